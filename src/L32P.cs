/*
 * Loads the next scene in build order when key "L32" is already saved, and saves that key while
 * Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L32P : MonoBehaviour
{
    public static int l32_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L32"))
        {
            PlayerPrefs.GetInt("L32");
            l32_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        // The flag is static, so it survives scene loads and stays 1.
        if (l32_Pass == 1)
        {
            PlayerPrefs.GetInt("L32");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L32", 1);
        }
    }
}
