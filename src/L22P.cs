/*
 * Skips this level once key "L22" is saved by loading the next scene in build order, and saves
 * that key when Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L22P : MonoBehaviour
{
    public static int l22_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Any stored value counts as passed, because only presence is checked.
        if (PlayerPrefs.HasKey("L22"))
        {
            PlayerPrefs.GetInt("L22");
            l22_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l22_Pass == 1)
        {
            PlayerPrefs.GetInt("L22");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        // This branch saves but never loads a scene.
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L22", 1);
        }
    }
}
