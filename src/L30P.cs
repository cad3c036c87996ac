/*
 * Skips this level when key "L30" exists by loading the next build-index scene, and writes that
 * key once Player_Controller.complete turns true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L30P : MonoBehaviour
{
    public static int l30_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Key presence alone decides the skip, regardless of its stored value.
        if (PlayerPrefs.HasKey("L30"))
        {
            PlayerPrefs.GetInt("L30");
            l30_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l30_Pass == 1)
        {
            PlayerPrefs.GetInt("L30");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L30", 1);
        }
    }
}
