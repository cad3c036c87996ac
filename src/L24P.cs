/*
 * Skips this level when key "L24" exists by loading the next build-index scene, and writes that
 * key once Player_Controller.complete turns true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L24P : MonoBehaviour
{
    public static int l24_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Presence of the key alone triggers the skip, whatever value it holds.
        if (PlayerPrefs.HasKey("L24"))
        {
            PlayerPrefs.GetInt("L24");
            l24_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l24_Pass == 1)
        {
            PlayerPrefs.GetInt("L24");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L24", 1);
        }
    }
}
