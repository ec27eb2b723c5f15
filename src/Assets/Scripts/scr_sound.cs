/*
 * Keeps the music preference in PlayerPrefs key music, where 1 is on and 0 is off. Scr_Audio reads
 * this key to pause or resume audio. btn_setting shows or hides the settings panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class scr_sound : MonoBehaviour {
	public Toggle toggle_music;
	public GameObject panel_setting;

	// Use this for initialization
	void Start ()
	{
		// On first launch music defaults to on, so GetInt below and in Scr_Audio finds a set
		// value.
		if (!PlayerPrefs.HasKey ("music")) {
			PlayerPrefs.SetInt ("music", 1);
		}
			
		toggle_music.isOn = PlayerPrefs.GetInt ("music") == 1;
	}
		
	public void Toggle_set_music(Toggle toggle)
	{
		if (toggle.isOn == true) {
				PlayerPrefs.SetInt ("music", 1); 
			} 
			else {
				PlayerPrefs.SetInt ("music", 0); 
			}
	}

	public void btn_setting()
	{
		if (!panel_setting.active)
		{
			panel_setting.active = true;	
		}
		else
		{
			panel_setting.active = false;	
		}
	}
}
