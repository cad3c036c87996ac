/*
 * Plays the level-end animations and switches scenes. Each frame it checks Player_Controller's
 * static gameOver and complete flags and starts a coroutine that sets an Animator bool after a
 * delay. Trigger contact with an object tagged Repeat reloads the current build index, and contact
 * with one tagged NextLevel loads the next build index. Both cases also show an ad through
 * Admanager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour {
	
	Animator anim;
	public static bool restart;



	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		anim.SetBool ("GameOver",false);
		anim.SetBool ("NextLevel",false);
		restart = false;
		}
		// Update is called once per frame
		void Update(){
		if (Player_Controller.gameOver){
			StartCoroutine (Slide ());
		}
		if(Player_Controller.complete){
			StartCoroutine (SlideRight ());
		}
		}

	public void OnTriggerEnter2D(Collider2D collision){
		if (collision.gameObject.tag == "Repeat") {
				
				SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().buildIndex);
				ShowBanner ();
		}
		if (collision.gameObject.tag == "NextLevel") {

				SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().buildIndex + 1);
				ShowAd ();
		}
	}

	IEnumerator Slide(){
		yield return new WaitForSeconds (3f);
		anim.SetBool ("GameOver",true);

	}

	IEnumerator SlideRight(){
		yield return new WaitForSeconds (2f);
		anim.SetBool ("NextLevel",true);

	}

	public void ShowAd(){
		Admanager.Instance.ShowVideo ();
	}

	public void ShowBanner (){
		Admanager.Instance.ShowBanner ();
	}







}
