/*
 * Skips this level once key "L33" is saved by loading the next scene in build order, and saves
 * that key when Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L33P : MonoBehaviour
{
    public static int l33_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Only existence matters, so any stored value skips the level.
        if (PlayerPrefs.HasKey("L33"))
        {
            PlayerPrefs.GetInt("L33");
            l33_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l33_Pass == 1)
        {
            PlayerPrefs.GetInt("L33");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L33", 1);
        }
    }
}
