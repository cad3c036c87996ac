/*
 * Skips this scene once "L19" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L19" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L19P : MonoBehaviour {
	public static int l19_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L19")) {
			l19_Pass = PlayerPrefs.GetInt ("L19");
			l19_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l19_Pass == 1) {
			PlayerPrefs.GetInt ("L19");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L19", 1);
		}
	}
}
