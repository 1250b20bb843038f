// Stands in for Unity's engine: Object, Component, Behaviour, MonoBehaviour and the script attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// Only a null reference is false here; Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T> (); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				if (gameObject != null && gameObject.activeInHierarchy)
					Switched (value);
			}
		}
		internal virtual void Switched (bool on) { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;
		internal List<Coroutine> routines = new List<Coroutine> ();

		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		// Unity's messages: a method of that name on the concrete type, private ones too
		internal static MethodInfo FindMessage (Type type, string message)
		{
			string key = type.FullName + ":" + message;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters ().Length <= 1 && !m.IsGenericMethod) {
						found = m;
						break;
					}
			methods [key] = found;
			return found;
		}

		internal object Send (string message, object arg = null)
		{
			MethodInfo m = FindMessage (GetType (), message);
			if (m == null)
				return null;
			// Exceptions from a message are rethrown to the caller and stop the rest of the frame;
			// Unity logs them and goes on with the other scripts.
			try {
				return m.Invoke (this, m.GetParameters ().Length == 1 ? new object[] { arg } : null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				return null;
			}
		}

		internal void TurnOn ()
		{
			if (!awoken) {
				awoken = true;
				Send ("Awake");
			}
			if (enabled && !live && gameObject.activeInHierarchy) {
				live = true;
				Send ("OnEnable");
			}
		}

		internal void TurnOff (bool objectOff)
		{
			if (live) {
				live = false;
				Send ("OnDisable");
			}
			if (objectOff)
				routines.Clear ();
		}

		internal override void Switched (bool on)
		{
			if (on)
				TurnOn ();
			else
				TurnOff (false);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Begin (routine, null);
		}

		public Coroutine StartCoroutine (string methodName)
		{
			MethodInfo m = FindMessage (GetType (), methodName);
			if (m == null)
				throw new ArgumentException ("Coroutine '" + methodName + "' couldn't be started: no such method on " + GetType ().Name);
			return Begin ((IEnumerator)m.Invoke (this, null), methodName);
		}

		Coroutine Begin (IEnumerator routine, string methodName)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.Log ("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine (routine, methodName);
			routines.Add (c);
			c.Step (this);
			return c;
		}

		public void StopCoroutine (string methodName)
		{
			routines.RemoveAll (c => c.methodName == methodName);
		}

		public void StopAllCoroutines ()
		{
			routines.Clear ();
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// Holds one required type only; Unity's attribute also takes a second and a third.
		/// </summary>
		public Type m_Type0;
		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
