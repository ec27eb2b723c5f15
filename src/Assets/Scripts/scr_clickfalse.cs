/*
 * In hard mode, obj_photo02 is turned 90 degrees at start; click plays this object's AudioSource.
 */
using UnityEngine;

public class scr_clickfalse : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (scr_menu.modegame == "hard")
		{
			GameObject obj_photo02 = GameObject.Find ("obj_photo02");
			obj_photo02.transform.Rotate (0, 0, 90);
		} 
	}

	public void click()
	{
		
		gameObject.transform.GetComponent<AudioSource>().Play(1);   
	}
	
}
