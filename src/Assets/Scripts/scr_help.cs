/*
 * Spends the hint counters kept in scr_status. clickhelp reveals the next unfound pair the same
 * way a correct tap does, lowering scr_clickphoto.numpic. helpTime refills the timer slider.
 * Update shows the remaining counts every frame, so rewards added by scr_reward appear at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class scr_help : MonoBehaviour {

	public Text txtHintQuiz;
	public Text txtHintTime;
	
	// Update is called once per frame
	void Update () {
		txtHintQuiz.text=""+scr_status.hintQuiz;
		txtHintTime.text=""+scr_status.hintTime;
	}

	/// <summary>
	/// Pairs are tried in order 1, 2, 3; the first whose original button is still enabled is
	/// revealed with its clone, and only that one.
	/// </summary>
	public void clickhelp(){
		if (scr_status.hintQuiz > 0) {
			
			if (GameObject.Find ("Btn_clickphoto1").GetComponent<Button> ().enabled== true) {
				GameObject.Find ("Btn_clickphoto1").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				GameObject.Find ("Btn_clickphoto1(Clone)").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				GameObject.Find ("Btn_clickphoto1").GetComponent<Button> ().enabled = false;
				GameObject.Find ("Btn_clickphoto1(Clone)").GetComponent<Button> ().enabled = false;
				scr_clickphoto.numpic--;
				Debug.Log ("Help1");

			} else if (GameObject.Find ("Btn_clickphoto2").GetComponent<Button> ().enabled== true) {
				GameObject.Find ("Btn_clickphoto2").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				GameObject.Find ("Btn_clickphoto2(Clone)").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				GameObject.Find ("Btn_clickphoto2").GetComponent<Button> ().enabled = false;
				GameObject.Find ("Btn_clickphoto2(Clone)").GetComponent<Button> ().enabled = false;
				scr_clickphoto.numpic--;
				Debug.Log ("Help2");

			} else if (GameObject.Find ("Btn_clickphoto3").GetComponent<Button> ().enabled== true) {
				GameObject.Find ("Btn_clickphoto3").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				GameObject.Find ("Btn_clickphoto3(Clone)").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
				GameObject.Find ("Btn_clickphoto3").GetComponent<Button> ().enabled = false;
				GameObject.Find ("Btn_clickphoto3(Clone)").GetComponent<Button> ().enabled = false;
				scr_clickphoto.numpic--;
				Debug.Log ("Help3");
			} 
			// One hint is spent whenever hintQuiz is above zero, including when no branch above
			// matched, such as when all three pairs are already found.
			scr_status.hintQuiz--;	
		}
	}

	public void helpTime(){
		if (scr_status.hintTime > 0) {
			// 60 is the maxValue scr_timer sets, so this restores a full minute of countdown.
			GameObject.Find ("timer_gate").GetComponent<Slider> ().value = 60;
			scr_status.hintTime--;
		}
	}


}
