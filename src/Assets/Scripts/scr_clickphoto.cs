/*
 * Runs the tap-to-find game on paired buttons. Each pair is an original button plus a clone
 * spawned 564 units to its right inside panel. A tap on either one reveals and disables both, and
 * lowers the shared numpic. Update shows Panel_Nextgame when numpic reaches zero, and scr_timer
 * stops its countdown at that same zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;
using UnityEngine.Advertisements;

public class scr_clickphoto : MonoBehaviour { public GameObject emptyGameObjectPrefab;
	public GameObject panel;
	public GameObject Panel_Nextgame;
	public Vector3 pos;

	/// <summary>
	/// Static, so it keeps its value across scene loads. scr_menu and scr_timer.retry reset it to 3
	/// before loading a scene, and scr_help also decrements it.
	/// </summary>
	public static int numpic=3;

	void Start () {


		// Alpha 0 hides the button's image until a photo_ture method or a hint sets it to opaque
		// white.
		gameObject.GetComponent<Image>().color=new Color32(255,255,225,0);

		panel.AddComponent<CanvasRenderer> ();
		// Spawning stops once an object named Btn_clickphoto1(Clone) exists. Instantiate adds the
		// (Clone) suffix, and the Find calls below rely on those names.
		if (!GameObject.Find ("Btn_clickphoto1(Clone)")) {
			GameObject twin = GameObject.Instantiate (emptyGameObjectPrefab);

			// Passing false keeps the prefab's local layout, so the localPosition set below is
			// relative to panel.
			twin.transform.SetParent (panel.transform, false);
			// Both branches compute the same spot: 564 units right of this button at the same
			// height.
			if (scr_menu.modegame == "hard") {
				twin.transform.GetComponent<RectTransform> ().localPosition = new Vector3 (transform.GetComponent<RectTransform> ().localPosition.x + 564, transform.GetComponent<RectTransform> ().localPosition.y, 0);
			} else {
				twin.transform.GetComponent<RectTransform> ().localPosition = new Vector3 (transform.GetComponent<RectTransform> ().localPosition.x + 564, transform.GetComponent<RectTransform> ().localPosition.y, 0);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so the next-game panel appears as soon as the last pair is found,
		// whether by a tap or a hint.
		if (numpic == 0) {
			Panel_Nextgame.active = true;
		}
	}



	public void photo_ture01()
	{
		gameObject.transform.GetComponent<AudioSource>().Play(1);
		GameObject.Find ("Btn_clickphoto1").GetComponent<Image>().color = new Color32 (255, 255,255,255);
		GameObject.Find ("Btn_clickphoto1(Clone)").GetComponent<Image>().color = new Color32 (255, 255,255,255);
		// Disabling both buttons stops this pair from being counted again through its onClick.
		GameObject.Find ("Btn_clickphoto1").GetComponent<Button>().enabled = false;
		GameObject.Find ("Btn_clickphoto1(Clone)").GetComponent<Button>().enabled = false;
		numpic--;
		Debug.Log ("pic" + numpic);
	}

	public void photo_ture02()
	{
		gameObject.transform.GetComponent<AudioSource>().Play(1);
	
		GameObject.Find ("Btn_clickphoto2").GetComponent<Image>().color = new Color32 (255, 255,255,255);
		GameObject.Find ("Btn_clickphoto2(Clone)").GetComponent<Image>().color = new Color32 (255, 255,255,255);
		GameObject.Find ("Btn_clickphoto2").GetComponent<Button>().enabled = false;
		GameObject.Find ("Btn_clickphoto2(Clone)").GetComponent<Button>().enabled = false;
		numpic--;
		Debug.Log ("pic" + numpic);
	}

	public void photo_ture03()
	{
		gameObject.transform.GetComponent<AudioSource>().Play(1);

		GameObject.Find ("Btn_clickphoto3").GetComponent<Image>().color = new Color32 (255, 255,255,255);
		GameObject.Find ("Btn_clickphoto3(Clone)").GetComponent<Image>().color = new Color32 (255, 255,255,255);
		GameObject.Find ("Btn_clickphoto3").GetComponent<Button>().enabled = false;
		GameObject.Find ("Btn_clickphoto3(Clone)").GetComponent<Button>().enabled = false;
		numpic--;
		Debug.Log ("pic" + numpic);
	}

}
