/*
 * Skips this scene once "L2" exists in PlayerPrefs: Start sets the static l2_Pass to 1 and loads
 * the next build index. Update repeats that load while l2_Pass is 1, and stores and logs "L2" as 1
 * on Player_Controller.complete.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L2_Pass : MonoBehaviour {

	public static int l2_Pass;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("L2")) {
			l2_Pass = PlayerPrefs.GetInt ("L2");
			l2_Pass = 1;
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (l2_Pass == 1) {
			PlayerPrefs.GetInt ("L2");
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		}
		if (Player_Controller.complete) {
			PlayerPrefs.SetInt ("L2", 1);
			Debug.Log ("Game saved 2!");
		}
	}
}
