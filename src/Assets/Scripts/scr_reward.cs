/*
 * Runs a reward button with a cooldown. btn_watch plays a rewarded video, grants three quiz hints
 * and one time hint, and starts a 180-second cooldown. Update counts that down and shows it on the
 * button.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
using UnityEngine.UI;

public class scr_reward : MonoBehaviour {

	public GameObject panel_reward;
	public Text reTextl;
	void Start () {
	
	}

	public void btn_reward()
	{	
		// The panel opens only once Update has clamped the cooldown to exactly 0.
		if (scr_status.rewardTime == 0)
		{
				panel_reward.active = true; 
		}	
	}

	public void btn_watch(){

			Advertisement.Show("rewardedVideo");

			scr_status.hintQuiz+=3;
			scr_status.hintTime++;

			panel_reward.active = false; 

		scr_status.rewardTime = 180;

	}
	public void btn_no(){
		panel_reward.active = false; 
	}

	// Update is called once per frame
	void Update () {
		// Remaining time below 1 is clamped to 0 so btn_reward can open again. For example, 0.4
		// seconds becomes 0 and the label reads REWARD.
		if (scr_status.rewardTime < 1) {
			scr_status.rewardTime = 0;
			reTextl.text = "REWARD";
		} else {
			scr_status.rewardTime -= Time.deltaTime;
			reTextl.text = "" + Mathf.Round(scr_status.rewardTime);
		}
	}
}
