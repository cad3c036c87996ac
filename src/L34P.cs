/*
 * Skips this level once key "L34" is saved by loading the next scene in build order, and saves
 * that key when Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L34P : MonoBehaviour
{
    public static int l34_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L34"))
        {
            PlayerPrefs.GetInt("L34");
            l34_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l34_Pass == 1)
        {
            PlayerPrefs.GetInt("L34");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        // The key is written each frame while complete is true, without changing scene.
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L34", 1);
        }
    }
}
