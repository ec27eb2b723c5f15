/*
 * Menu button handlers that set the shared game state before loading a scene. They set the
 * difficulty string and the level counter, and every handler resets scr_clickphoto.numpic to 3 so
 * the next puzzle starts with three pairs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;
using UnityEngine.Advertisements;


public class scr_menu : MonoBehaviour {

	/// <summary>
	/// Read in Start by scr_clickfalse and scr_clickphoto; it stays set across scene loads.
	/// </summary>
	public static string modegame="easy";

	public void go_ep(){
		scr_clickphoto.numpic = 3;
		Application.LoadLevel("game_ep1");
	}

	public void go_main(){
		scr_clickphoto.numpic = 3;
		Application.LoadLevel("game_main");
	}

	public void go_mode()
	{
		scr_status.lvgame = 1;
		scr_clickphoto.numpic = 3;
		Application.LoadLevel("game_mode");
	}
	public void go_random(){
		// Advances the level shown by scr_lvgame; go_mode, go_retry and go_hard set it back to 1.
		scr_status.lvgame ++;
		scr_clickphoto.numpic = 3;
		// The integer Random.Range excludes its maximum, so this loads a build index from 4 to 38.
		SceneManager.LoadScene (Random.Range (4, 39));
	}
	public void go_retry(){
		scr_status.lvgame = 1;
		scr_clickphoto.numpic = 3;
		SceneManager.LoadScene(Random.Range(4, 39));
	}

	public void go_easy()
	{
		modegame = "easy";
		scr_clickphoto.numpic = 3;
		Application.LoadLevel("game_ep1");
	}
	public void go_hard(){
		modegame = "hard";
		scr_status.lvgame = 1;
		scr_clickphoto.numpic = 3;
		Application.LoadLevel("game_ep1");
	}
	public void go_hardx2(){
		scr_clickphoto.numpic = 3;
		Application.LoadLevel("game_ep1");
	}
}
