/*
 * Each call to btn_setting flips the settings panel between shown and hidden.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
using UnityEngine.SceneManagement;

public class scr_gameseeting : MonoBehaviour {
	
	public GameObject panel_setting;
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
