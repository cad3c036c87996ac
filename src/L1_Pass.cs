/*
 * Skips this scene once "L1" exists in PlayerPrefs: Start sets the static l_Pass to 1 and loads
 * the next build index. Update repeats that load while l_Pass is 1 and stores "L1" as 1 on
 * Player_Controller.complete.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L1_Pass : MonoBehaviour {

	public static int l_Pass;

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.HasKey ("L1")) {
			l_Pass = PlayerPrefs.GetInt ("L1");
				l_Pass = 1;
				SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (l_Pass == 1) {
			PlayerPrefs.GetInt ("L1");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L1", 1);
		}
	}
}
