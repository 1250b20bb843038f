// Stands in for Unity's engine: GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		bool active = true;
		/// <summary>
		/// Plain fields with no checks, unlike Unity, which rejects tags not defined in the project
		/// and layers outside 0 to 31.
		/// </summary>
		public int layer;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (active != value)
				Rearrange (transform, () => active = value);
		}

		// makes a change that may turn objects on or off, then sends the messages
		internal static void Rearrange (Transform root, Action change)
		{
			List<GameObject> objects = new List<GameObject> ();
			List<bool> before = new List<bool> ();
			foreach (Transform t in root.Tree ()) {
				objects.Add (t.gameObject);
				before.Add (t.gameObject.activeInHierarchy);
			}
			change ();
			for (int i = 0; i < objects.Count; i++)
				if (objects [i].activeInHierarchy != before [i])
					foreach (Component c in objects [i].components.ToArray ()) {
						MonoBehaviour b = c as MonoBehaviour;
						if (b == null || !objects [i].components.Contains (b))
							continue;
						if (before [i])
							b.TurnOff (true);
						else
							b.TurnOn ();
					}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.m_Type0) == null)
					AddComponent (r.m_Type0);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy)
				b.TurnOn ();
			return c;
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof(T));
		}

		// the object itself is always searched, its children only when active, as in Unity
		public T GetComponentInChildren<T> ()
		{
			foreach (Transform t in transform.Tree ())
				if (t == transform || t.gameObject.activeInHierarchy) {
					T c = t.gameObject.GetComponent<T> ();
					if (c != null)
						return c;
				}
			return default(T);
		}
	}
}
