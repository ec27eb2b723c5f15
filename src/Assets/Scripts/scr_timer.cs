/*
 * Drains a 60-second slider while pairs remain and loads game_over when it is empty. clickfalse
 * cuts time sharply, and retry reloads the current scene with three pairs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scr_timer : MonoBehaviour
{
	public Slider timerSlider;
	public GameObject Panel_Over;

	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<Slider> ().maxValue=60; 
		gameObject.GetComponent<Slider> ().value = 60; 
	}  

	// Update is called once per frame
	void Update ()
	{
		// Once every pair is found, the countdown freezes.
		if (scr_clickphoto.numpic == 0) {
		} else {
			gameObject.GetComponent<Slider> ().value = gameObject.GetComponent<Slider> ().value - (1 * Time.deltaTime);
		}

		// The slider clamps at its minValue, so with a minimum of 0 the drain stops exactly at 0
		// and this comparison fires.
		if(gameObject.GetComponent<Slider>().value == 0)
		{
			gameover ();
		}
	}

	public void clickfalse(){
		// This takes 100 times one frame's drain, about 1.7 seconds at 60 frames per second.
		gameObject.GetComponent<Slider> ().value = gameObject.GetComponent<Slider> ().value - (100*Time.deltaTime);
	}
		
	public void gameover()
	{
		Application.LoadLevel("game_over");
	}
	public void retry()
	{
		scr_clickphoto.numpic = 3;
		Application.LoadLevel (Application.loadedLevel);
	}

}
