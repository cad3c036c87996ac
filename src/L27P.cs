/*
 * Skips this level once key "L27" is saved by loading the next scene in build order, and saves
 * that key when Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L27P : MonoBehaviour
{
    public static int l27_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L27"))
        {
            PlayerPrefs.GetInt("L27");
            l27_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l27_Pass == 1)
        {
            PlayerPrefs.GetInt("L27");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        // The key is rewritten every frame while complete stays true, but no scene load happens
        // here.
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L27", 1);
        }
    }
}
