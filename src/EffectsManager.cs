/*
 * Publishes this component through a static field assigned in Awake.
 */
using UnityEngine;

public class EffectsManager : MonoBehaviour {

	public static EffectsManager instance;

	void Awake () {
		// A later instance's Awake overwrites the earlier one.
		instance = this;
	}

}
