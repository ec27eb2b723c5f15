using UnityEngine;
using UnityEngine.UI;

public class scr_overlv : MonoBehaviour {

	public Text overlvgame;
	public Text overHiglvgame;

	// Use this for initialization
	void Start () {
		overlvgame.text ="" + scr_status.lvgame;
		// The stored best is shown before it is updated, so a new record appears only on a later
		// visit.
		overHiglvgame.text = "" + PlayerPrefs.GetInt ("highscore");

		if (scr_status.lvgame > PlayerPrefs.GetInt ("highscore")) {
			PlayerPrefs.SetInt ("highscore", scr_status.lvgame);
		}

	}

	// Update is called once per frame
	void Update () {
	}
}
