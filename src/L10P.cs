/*
 * Skips this scene once "L10" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L10" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L10P : MonoBehaviour {
	public static int l10_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L10")) {
			l10_Pass = PlayerPrefs.GetInt ("L10");
			l10_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l10_Pass == 1) {
			PlayerPrefs.GetInt ("L10");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L10", 1);
		}
	}
}
