// Stand-in for UnityEngine.SceneManagement: the host's build list, the loaded scene's objects, and a load that takes effect at the end of the frame or tap.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string[] buildList;
		public static Action<string> build;
		public static List<GameObject> objects = new List<GameObject> ();
		static int next = -1;

		public static void LoadScene (int sceneBuildIndex) {
			next = sceneBuildIndex;
		}

		public static void Apply () {
			if (next < 0)
				return;
			objects.Clear ();
			Application.loadedLevel = next;
			next = -1;
			build (buildList [Application.loadedLevel]);
		}
	}
}
