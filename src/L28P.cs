/*
 * Skips this level once key "L28" is saved by loading the next scene in build order, and saves
 * that key when Player_Controller.complete is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L28P : MonoBehaviour
{
    public static int l28_Pass;
    // Start is called before the first frame update
    void Start()
    {
        // Only presence is checked, so a stored 0 would also count as passed.
        if (PlayerPrefs.HasKey("L28"))
        {
            PlayerPrefs.GetInt("L28");
            l28_Pass=1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void Update()
    {
        if (l28_Pass == 1)
        {
            PlayerPrefs.GetInt("L28");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if (Player_Controller.complete == true)
        {
            PlayerPrefs.SetInt("L28", 1);
        }
    }
}
