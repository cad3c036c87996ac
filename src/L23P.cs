/*
 * Skips this level when key "L23" exists by loading the next build-index scene, and writes that
 * key once Player_Controller.complete turns true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L23P : MonoBehaviour
{
    public static int l23_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L23"))
        {
            PlayerPrefs.GetInt("L23");
            l23_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        // The flag is static, so it stays 1 across scene loads for the whole run.
        if (l23_Pass == 1)
        {
            PlayerPrefs.GetInt("L23");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L23", 1);
        }
    }
}
