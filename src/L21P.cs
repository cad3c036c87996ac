/*
 * Skips this level once key "L21" is saved by loading the next scene in build order, and saves
 * that key when Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L21P : MonoBehaviour
{
    public static int l21_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Only the key's presence is checked, so any stored value counts as passed.
        if (PlayerPrefs.HasKey("L21"))
        {
            PlayerPrefs.GetInt("L21");
            l21_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l21_Pass == 1)
        {
            PlayerPrefs.GetInt("L21");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        // Saving here does not change scene by itself.
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L21", 1);
        }
    }
}
