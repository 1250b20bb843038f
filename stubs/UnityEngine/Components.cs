// Stands in for Unity's engine: Camera, Animator, ParticleSystem, Material, Texture, AudioSource and AudioClip.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5;

		// the first enabled camera on an active object tagged "MainCamera", as in Unity
		public static Camera main {
			get {
				foreach (GameObject go in Host.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy) {
						Camera c = go.GetComponent<Camera> ();
						if (c != null && c.enabled)
							return c;
					}
				return null;
			}
		}

		// there is no renderer: world and screen coordinates are the same
		public Vector3 WorldToScreenPoint (Vector3 position) { return position; }
	}

	public class Animator : Behaviour
	{
		public string lastTrigger { get; private set; }
		public void SetTrigger (string name) { lastTrigger = name; }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip c = new AudioClip ();
			c.name = name;
			c.length = (float)lengthSamples / frequency;
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		// host log: every Play, in order
		public static List<AudioSource> Started = new List<AudioSource> ();

		public float volume = 1;
		public bool loop;
		public AudioClip clip;
		bool playing;
		double startedAt;

		// a sound that does not loop is over after its clip's length (at once without a clip)
		public bool isPlaying { get { return playing && (loop || Host.realClock - startedAt < (clip == null ? 0 : clip.length)); } }

		public void Play ()
		{
			playing = true;
			startedAt = Host.realClock;
			Started.Add (this);
		}

		public void Stop () { playing = false; }
	}
}
