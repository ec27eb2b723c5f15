using UnityEngine;
using UnityEngine.UI;

public class scr_lvgame : MonoBehaviour {

	public Text txtlvgame;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Rewritten every frame, so a level change shows at once.
		txtlvgame.text = "LEVEL : " + scr_status.lvgame;
	}
}
