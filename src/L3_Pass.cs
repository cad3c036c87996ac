/*
 * Skips this level when key "L3" is saved by loading the next build-index scene, and saves "L3"
 * and logs a message once Player_Controller.complete is true.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class L3_Pass : MonoBehaviour
{
    public static int l3_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Only the key's presence is tested, so any stored value counts as passed.
        if (PlayerPrefs.HasKey("L3"))
        {
            PlayerPrefs.GetInt("L3");
            l3_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l3_Pass == 1)
        {
            PlayerPrefs.GetInt("L1");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L3", 1);
            // This logs on every frame while complete stays true, because the branch repeats each
            // Update.
            Debug.Log("Game saved 3!");             
        }
    }
}
