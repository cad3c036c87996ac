/*
 * Skips this scene once "L20" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L20" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L20P : MonoBehaviour {
	public static int l20_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L20")) {
			l20_Pass = PlayerPrefs.GetInt ("L20");
			l20_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l20_Pass == 1) {
			PlayerPrefs.GetInt ("L20");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L20", 1);
		}
	}
}
