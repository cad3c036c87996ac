/*
 * Skips a scene already marked cleared: if PlayerPrefs has "L100", Start sets the static flag and
 * loads the next build index. Player_Controller.complete stores "L100" as 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L100P : MonoBehaviour {
	public static int l100_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L100")) {
			l100_Pass = PlayerPrefs.GetInt ("L100");
			l100_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l100_Pass == 1) {
			PlayerPrefs.GetInt ("L100");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L100", 1);
		}
	}
}
