/*
 * Loads the next scene in build order when key "L25" is already saved, and saves that key while
 * Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L25P : MonoBehaviour
{
    public static int l25_Pass;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("L25"))
        {
            PlayerPrefs.GetInt("L25");
            l25_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        // Being static, the flag keeps its value of 1 after the scene changes.
        if (l25_Pass == 1)
        {
            PlayerPrefs.GetInt("L25");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L25", 1);
        }
    }
}
