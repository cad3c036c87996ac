/*
 * Skips this scene once "L13" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L13" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L13P : MonoBehaviour {
	public static int l13_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L13")) {
			l13_Pass = PlayerPrefs.GetInt ("L13");
			l13_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l13_Pass == 1) {
			PlayerPrefs.GetInt ("L13");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L13", 1);
		}
	}
}
