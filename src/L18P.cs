/*
 * Skips this scene once "L18" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L18" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L18P : MonoBehaviour {
	public static int l18_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L18")) {
			l18_Pass = PlayerPrefs.GetInt ("L18");
			l18_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l18_Pass == 1) {
			PlayerPrefs.GetInt ("L18");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L18", 1);
		}
	}
}
