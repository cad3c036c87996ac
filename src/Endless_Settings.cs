/*
 * Keeps a persisted loss counter and a settings panel for an endless mode. Start reads the saved
 * deaths, the counter-visibility flag and the volume from PlayerPrefs. Each frame it watches the
 * static Endless_Controller.lost flag, then counts, shows and saves one loss. Button handlers
 * write volume and counter choices back to PlayerPrefs, and pause time through Time.timeScale
 * while settings are open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Endless_Settings : MonoBehaviour {

	public GameObject volumeOn;
	public GameObject volumeOff;
	public GameObject settingsBox;
	public GameObject loseTextOn;
	public GameObject loseTextOff;
	public GameObject loseText;
	public GameObject Menu;
	public GameObject htpPanel;
	public GameObject CloseHtp;


	public bool oneTime = false;
	public bool on = false;
	public Text lText;

	public int LOn;
	public int Loses;
	public int buttonClick = 0;




	// Use this for initialization
	public void Awake () {
		// FindObjectsOfType counts this instance too, so a result above 1 means a copy already
		// exists and this one removes itself.
		if (FindObjectsOfType (GetType ()).Length > 1) {
			Destroy (gameObject);
		}
	}

	void Start (){
		buttonClick = 0;
		lText.text = Loses.ToString ();
		oneTime = false;
		// GetInt returns 0 when "Deaths" was never saved, so a first run starts the counter at 0.
		Loses = PlayerPrefs.GetInt ("Deaths");
		lText.text = PlayerPrefs.GetInt ("Deaths").ToString ();
		if (PlayerPrefs.HasKey ("Deaths")) {
			lText.text = Loses.ToString ();
		}
		// The counter display is turned on only when the stored flag is 1.
		if (PlayerPrefs.HasKey ("LosesOn") && PlayerPrefs.GetInt ("LosesOn") == 1) {
			loseText.SetActive (true);
			loseTextOn.SetActive (true);
			loseTextOff.SetActive (false);
			Debug.Log (PlayerPrefs.GetInt ("LosesOn"));
		}

		if (PlayerPrefs.HasKey ("Volume")){
			// Only a saved volume overrides the listener; with no key the current volume stays as
			// it is.
			AudioListener.volume = PlayerPrefs.GetFloat("Volume",0);
		}


	}
	
	// Update is called once per frame
	void Update () {
		if (Endless_Controller.lost) {
			if (oneTime == false) {
				Loses = Loses + 1;
				lText.text = Loses.ToString ();
				AddLoses();
				oneTime = true;
			}
			oneTime = false;
			// Clearing the shared flag makes each loss count once, because otherwise Update would
			// add to the counter on every frame until Endless_Controller reset it.
			Endless_Controller.lost = false;
		}

	}

	public void OpenSettings(){
		settingsBox.SetActive (true);
		Time.timeScale = 0;
	}


	public void CloseSettings(){
		settingsBox.SetActive (false);
		Time.timeScale = 1;

	}

	public void VolumeOn(){
		AudioListener.volume = 1;
		PlayerPrefs.SetFloat ("Volume", 1);
		volumeOn.SetActive (true);
		volumeOff.SetActive (false);
		Time.timeScale = 0;  
	}

	public void VolumeOff(){
		AudioListener.volume = 0;
		PlayerPrefs.SetFloat ("Volume", 0);
		volumeOn.SetActive (false);
		volumeOff.SetActive (true);
		Time.timeScale = 0;  
		PlayerPrefs.Save ();
	}

	public void LosingOn(){
		LOn = 1;
		loseTextOn.SetActive (true);
		loseTextOff.SetActive (false);
		loseText.SetActive (true);
		PlayerPrefs.SetInt ("LosesOn", 1);
		PlayerPrefs.Save ();
		Debug.Log ("LON");
		print (PlayerPrefs.GetInt ("LosesOn"));

	}
	
	public void LosingOff(){
		LOn = 0;
		loseTextOn.SetActive (false);
		loseTextOff.SetActive (true);
		loseText.SetActive (false);
		PlayerPrefs.SetInt ("LosesOn", 0);
		PlayerPrefs.Save ();
		Debug.Log ("LOFF");
		print (PlayerPrefs.GetInt ("LosesOn"));
	}

	public void OpenHTP(){
		htpPanel.SetActive (true);
		CloseHtp.SetActive (true);
	}

	public void CloseHTP(){
		htpPanel.SetActive (false);
		CloseHtp.SetActive (false);
	}



	public void AddLoses(){
		PlayerPrefs.SetInt ("Deaths", Loses);
		PlayerPrefs.Save ();
	}

	public void Menuu(){
		settingsBox.SetActive (false);
		SceneManager.LoadScene ("Menu");
		Time.timeScale = 1;
	}

}
