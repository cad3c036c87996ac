/*
 * Loads the next scene in build order when key "L31" is already saved, and saves that key while
 * Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L31P : MonoBehaviour
{
    public static int l31_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L31"))
        {
            PlayerPrefs.GetInt("L31");
            l31_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l31_Pass == 1)
        {
            PlayerPrefs.GetInt("L31");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

        // Saving here does not load a scene; the skip takes effect on a later Start.
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L31", 1);
        }
    }
}
