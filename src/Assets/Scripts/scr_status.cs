using UnityEngine;

/// <summary>
/// Shared game state is kept in statics so it persists across scene loads.
/// </summary>
public class scr_status : MonoBehaviour {

	public static int hintQuiz;
	public static int hintTime;

	public static float rewardTime;

	public static int lvgame;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {

	}
}
