/*
 * Skips this scene once "L15" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L15" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L15P : MonoBehaviour {
	public static int l15_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L15")) {
			l15_Pass = PlayerPrefs.GetInt ("L15");
			l15_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l15_Pass == 1) {
			PlayerPrefs.GetInt ("L15");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L15", 1);
		}
	}
}
