/*
 * Skips this level when key "L29" exists by loading the next build-index scene, and writes that
 * key once Player_Controller.complete turns true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L29P : MonoBehaviour
{
    public static int l29_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L29"))
        {
            PlayerPrefs.GetInt("L29");
            l29_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        // Static, so once set it remains 1 for the rest of the run.
        if (l29_Pass == 1)
        {
            PlayerPrefs.GetInt("L29");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L29", 1);
        }
    }
}
