// Stands in for Unity's engine: the player loop that runs the scene frame by frame (the host part).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static float FrameTime = 1f / 30f;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static double clock, realClock;

		public static void Reset ()
		{
			objects.Clear ();
			Physics.Reset ();
			AudioSource.Started.Clear ();
			ETCInput.ResetHost ();
			Soomla.Store.SoomlaStore.ResetHost ();
			clock = realClock = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
		}

		static List<MonoBehaviour> Live ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							list.Add ((MonoBehaviour)c);
			return list;
		}

		public static void Frame ()
		{
			Time.frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			clock += Time.deltaTime;
			realClock += FrameTime;
			Time.time = (float)clock;
			List<MonoBehaviour> all = Live ();
			foreach (MonoBehaviour b in all)
				if (b.live && !b.started) {
					b.started = true;
					System.Collections.IEnumerator r = b.Send ("Start") as System.Collections.IEnumerator;
					if (r != null)
						b.StartCoroutine (r);
				}
			foreach (MonoBehaviour b in all)
				if (b.live && b.started)
					b.Send ("Update");
			foreach (MonoBehaviour b in all)
				foreach (Coroutine c in b.routines.ToArray ())
					if (b.routines.Contains (c) && c.Due ())
						c.Step (b);
			foreach (MonoBehaviour b in all)
				if (b.live && b.started)
					b.Send ("LateUpdate");
			// the physics steps at most FrameTime of game time at once, whatever the timeScale
			int steps = Math.Max (1, (int)Math.Ceiling (Time.deltaTime / FrameTime - 0.001f));
			// Physics runs here after LateUpdate, and FixedUpdate is never sent, whereas Unity
			// steps physics together with FixedUpdate before Update.
			for (int i = 0; i < steps; i++)
				Physics.Step (Time.deltaTime / steps);
		}

		public static void Run (float seconds)
		{
			int n = (int)Math.Round (seconds / FrameTime);
			for (int i = 0; i < n; i++)
				Frame ();
		}
	}
}
