/*
 * Skips this scene once "L12" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L12" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L12P : MonoBehaviour {
	public static int l12_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L12")) {
			l12_Pass = PlayerPrefs.GetInt ("L12");
			l12_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l12_Pass == 1) {
			PlayerPrefs.GetInt ("L12");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L12", 1);
		}
	}
}
