/*
 * Waits seven seconds after the scene starts, then loads the game_main scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Scr_SELTANOR : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("GOTOroom_mode",7f);
	}

	public void GOTOroom_mode()
	{
		UnityEngine.Application.LoadLevel("game_main");
	}

}
