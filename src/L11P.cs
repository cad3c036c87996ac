/*
 * Skips this scene once "L11" exists in PlayerPrefs: Start sets the static flag and loads the next
 * build index. Update stores "L11" as 1 when Player_Controller.complete is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class L11P : MonoBehaviour {
	public static int l11_Pass;
	void Start () {
		if (PlayerPrefs.HasKey ("L11")) {
			l11_Pass = PlayerPrefs.GetInt ("L11");
			l11_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}

	// Update is called once per frame
	void Update () {
		if (l11_Pass == 1) {
			PlayerPrefs.GetInt ("L11");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L11", 1);
		}
	}
}
