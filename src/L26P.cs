/*
 * Loads the next scene in build order when key "L26" is already saved, and saves that key while
 * Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L26P : MonoBehaviour
{
    public static int l26_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Any stored value counts, since only the key's existence is tested.
        if (PlayerPrefs.HasKey("L26"))
        {
            PlayerPrefs.GetInt("L26");
            l26_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l26_Pass == 1)
        {
            PlayerPrefs.GetInt("L26");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L26", 1);
        }
    }
}
