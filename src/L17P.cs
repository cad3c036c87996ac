/*
 * Skips this scene once "L17" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L17" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L17P : MonoBehaviour {
	public static int l17_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L17")) {
			l17_Pass = PlayerPrefs.GetInt ("L17");
			l17_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l17_Pass == 1) {
			PlayerPrefs.GetInt ("L17");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L17", 1);
		}
	}
}
