/*
 * Skips this scene once "L16" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L16" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L16P : MonoBehaviour {
	public static int l16_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L16")) {
			l16_Pass = PlayerPrefs.GetInt ("L16");
			l16_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l16_Pass == 1) {
			PlayerPrefs.GetInt ("L16");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L16", 1);
		}
	}
}
