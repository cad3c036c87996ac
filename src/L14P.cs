/*
 * Skips this scene once "L14" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L14" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L14P : MonoBehaviour {
	public static int l14_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L14")) {
			l14_Pass = PlayerPrefs.GetInt ("L14");
			l14_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l14_Pass == 1) {
			PlayerPrefs.GetInt ("L14");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L14", 1);
		}
	}
}
