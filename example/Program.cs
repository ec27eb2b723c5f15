// The example host: it plays the Unity player's part, building each scene's objects, running the frames and taking typed lines as taps.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Holds the taps of the scene now built, keyed by object name; objects that share a name share
	/// one tap.
	/// </summary>
	static Dictionary<string, Action<GameObject>> taps;

	public static void Main (string[] args) {
		// Invariant culture makes "wait 2.5" parse, and makes printed positions and slider values
		// use a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// An optional first argument names a RuntimePlatform member, such as Android, and replaces
		// the platform taken from the host; a name that is not a member makes Enum.Parse throw.
		if (args.Length > 0)
			Application.platform = Enum.Parse<RuntimePlatform> (args [0]);
		// Build indices follow this order: the four menu scenes are 0 to 3 and game_ep1 to
		// game_ep35 are 4 to 38, which is what loadedLevel and loading by index refer to.
		var scenes = new List<string> { "game_start", "game_main", "game_mode", "game_over" };
		for (int i = 1; i <= 35; i++)
			scenes.Add ("game_ep" + i);
		SceneManager.buildList = scenes.ToArray ();
		SceneManager.build = Build;
		// LoadScene only queues index 0; the Apply at the start of Frames builds it, so the first
		// screen is printed after one frame.
		SceneManager.LoadScene (0);
		Frames (1);
		// Lines are read until input ends; each wait or accepted tap ends with one screen printed,
		// while a rejected line prints only its message.
		for (string line; (line = Console.ReadLine ()) != null;) {
			line = line.Trim ();
			if (line.StartsWith ("wait ")) {
				// Seconds become frames at 60 per second, rounded, so "wait 6.9" runs 414 frames
				// and "wait 0.1" runs 6.
				Frames (Math.Round (double.Parse (line.Substring (5)) * 60));
			} else if (Tappable (GameObject.Find (line))) {
				taps [line] (GameObject.Find (line));
				// The frame after a tap lets a load the tap queued take effect and the new scene's
				// scripts start before the screen is printed.
				Frames (1);
			} else {
				Console.WriteLine (line + ": not shown or not tappable");
			}
		}
	}

	// Frames go on until every script shown has started, as in the Unity player before it shows a scene and takes taps.
	static void Frames (double count) {
		// A load queued by the last tap is applied before any frame runs.
		SceneManager.Apply ();
		// The loop continues past count while Frame reports a shown script not yet started, so a
		// load applied at the end of a frame gets one more frame; a count of 0 runs no frame at
		// all.
		for (var starting = false; count > 0 || starting; count--)
			starting = MonoBehaviour.Frame (1 / 60f);
		Show ();
	}

	static bool Tappable (GameObject o) {
		// The null-conditional makes a missing Button count as enabled, so an object needs only a
		// registered tap and, if it has a Button, an enabled one.
		return o && taps.ContainsKey (o.name) && o.GetComponent<Button> ()?.enabled != false;
	}

	static void Show () {
		// The header names the scene at loadedLevel in the build list and adds a mark while sound
		// is paused.
		Console.WriteLine ("== " + SceneManager.buildList [Application.loadedLevel] + (AudioListener.pause ? " (sound paused)" : "") + " ==");
		// Objects print in creation order, skipping any that is inactive itself or under an
		// inactive parent.
		foreach (var o in SceneManager.objects) {
			if (!o.activeInHierarchy)
				continue;
			var line = o.name;
			if (o.GetComponent<Text> ())
				line += " \"" + o.GetComponent<Text> ().text + "\"";
			if (o.GetComponent<Slider> ())
				line += " " + o.GetComponent<Slider> ().value.ToString ("0.0");
			if (o.GetComponent<Toggle> ())
				line += o.GetComponent<Toggle> ().isOn ? " on" : " off";
			if (o.GetComponent<Image> ())
				line += (o.GetComponent<Image> ().color.a == 0 ? " hidden" : " found") + " at " + o.transform.localPosition.x + "," + o.transform.localPosition.y;
			if (o.transform.localEulerAngles.z != 0)
				line += " turned " + o.transform.localEulerAngles.z;
			Console.WriteLine (line + (Tappable (o) ? " [tap]" : ""));
		}
	}

	/// <summary>
	/// Registering by name replaces any earlier tap of the same name in this scene, such as a
	/// second Btn_setting.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, Action<GameObject> tap = null) {
		var o = new GameObject (name);
		if (parent)
			o.transform.SetParent (parent.transform, false);
		if (tap != null)
			taps [name] = tap;
		return o;
	}

	/// <summary>
	/// Panels start inactive, so they and their children are neither listed, found nor tapped until
	/// a script activates them.
	/// </summary>
	static GameObject Panel (string name, Action<GameObject> tap = null) {
		var panel = Make (name, null, tap);
		panel.active = false;
		return panel;
	}

	static void Build (string scene) {
		// A fresh map per build drops the previous scene's taps.
		taps = new Dictionary<string, Action<GameObject>> ();
		// Every scene gets a menu object whose scr_menu the scene buttons call.
		var menu = Make ("menu").AddComponent<scr_menu> ();
		if (scene == "game_start") {
			Make ("ads").AddComponent<ads_ini> ();
			Make ("logo").AddComponent<Scr_SELTANOR> ();
		} else if (scene == "game_main") {
			Make ("ads").AddComponent<ads_banner> ();
			Make ("Btn_play", null, o => menu.go_ep ());
			Make ("Btn_mode", null, o => menu.go_mode ());
			var sound = Make ("Btn_setting", null, o => o.GetComponent<scr_sound> ().btn_setting ()).AddComponent<scr_sound> ();
			sound.panel_setting = Panel ("panel_setting");
			// A tap flips the toggle before calling the handler with it, as a clicked Unity toggle
			// changes its value before its listener runs.
			sound.toggle_music = Make ("toggle_music", sound.panel_setting, o => {
				var toggle = o.GetComponent<Toggle> ();
				toggle.isOn = !toggle.isOn;
				sound.Toggle_set_music (toggle);
			}).AddComponent<Toggle> ();
			Make ("Btn_vote", null, o => o.GetComponent<scr_url> ().urlVote ()).AddComponent<scr_url> ();
		} else if (scene == "game_mode") {
			Make ("ads").AddComponent<ads_remove> ();
			Make ("Btn_easy", null, o => menu.go_easy ());
			Make ("Btn_hard", null, o => menu.go_hard ());
			Make ("Btn_hardx2", null, o => menu.go_hardx2 ());
			Make ("Btn_back", null, o => menu.go_main ());
		} else if (scene == "game_over") {
			Make ("ads").AddComponent<ads_popup> ();
			var over = Make ("over").AddComponent<scr_overlv> ();
			// The two level texts are children of over, so they show only while it is active.
			over.overlvgame = Make ("overlvgame", over.gameObject).AddComponent<Text> ();
			over.overHiglvgame = Make ("overHiglvgame", over.gameObject).AddComponent<Text> ();
			Make ("Btn_retry", null, o => menu.go_retry ());
			Make ("Btn_menu", null, o => menu.go_main ());
		} else {
			// Any other scene name, that is game_ep1 to game_ep35, gets this same level layout.
			Make ("audio").AddComponent<Scr_Audio> ();
			var level = Make ("txtlvgame");
			level.AddComponent<scr_lvgame> ().txtlvgame = level.AddComponent<Text> ();
			var gate = Make ("timer_gate");
			gate.AddComponent<Slider> ();
			var timer = gate.AddComponent<scr_timer> ();
			var photo1 = Make ("obj_photo01");
			var clickfalse = photo1.AddComponent<scr_clickfalse> ();
			photo1.AddComponent<AudioSource> ();
			var photo2 = Make ("obj_photo02");
			// Both photos share one miss handler, which calls click on obj_photo01's
			// scr_clickfalse and clickfalse on the timer.
			taps [photo1.name] = taps [photo2.name] = o => {
				clickfalse.click ();
				timer.clickfalse ();
			};
			var next = Panel ("Panel_Nextgame", o => menu.go_random ());
			Action<scr_clickphoto>[] found = { c => c.photo_ture01 (), c => c.photo_ture02 (), c => c.photo_ture03 () };
			// Counting down creates Btn_clickphoto3 first, so the differences are listed 3, 2, 1
			// under obj_photo01, and n picks photo_ture01 to photo_ture03 from found.
			for (int n = 3; n > 0; n--) {
				var difference = Make ("Btn_clickphoto" + n, photo1);
				difference.AddComponent<Image> ();
				difference.AddComponent<Button> ();
				difference.AddComponent<AudioSource> ();
				// n = 1 puts a difference at (-210, 50), n = 2 at (-120, -50) and n = 3 at (-30,
				// -150).
				difference.transform.localPosition = new Vector3 (-300 + 90 * n, 150 - 100 * n, 0);
				var click = difference.AddComponent<scr_clickphoto> ();
				click.emptyGameObjectPrefab = difference;
				click.panel = photo2;
				click.Panel_Nextgame = next;
				var tap = found [n - 1];
				// Instantiate names a copy with "(Clone)" appended, so a copy gets the same tap,
				// which calls the method on the tapped object's own scr_clickphoto.
				taps [difference.name] = taps [difference.name + "(Clone)"] = o => tap (o.GetComponent<scr_clickphoto> ());
			}
			var help = Make ("help").AddComponent<scr_help> ();
			help.txtHintQuiz = Make ("txtHintQuiz", help.gameObject, o => help.clickhelp ()).AddComponent<Text> ();
			help.txtHintTime = Make ("txtHintTime", help.gameObject, o => help.helpTime ()).AddComponent<Text> ();
			var reward = Make ("Btn_reward", null, o => o.GetComponent<scr_reward> ().btn_reward ()).AddComponent<scr_reward> ();
			reward.reTextl = reward.gameObject.AddComponent<Text> ();
			reward.panel_reward = Panel ("panel_reward");
			// Btn_watch and Btn_no live in the inactive reward panel, so they are tappable only
			// while it is shown.
			Make ("Btn_watch", reward.panel_reward, o => reward.btn_watch ());
			Make ("Btn_no", reward.panel_reward, o => reward.btn_no ());
			var setting = Make ("Btn_setting", null, o => o.GetComponent<scr_gameseeting> ().btn_setting ()).AddComponent<scr_gameseeting> ();
			setting.panel_setting = Panel ("panel_setting");
			// In a level the settings panel holds Btn_retry, which restarts through the timer.
			Make ("Btn_retry", setting.panel_setting, o => timer.retry ());
		}
	}
}
