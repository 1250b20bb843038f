/*
 * Registers itself as MissionManager.instance in Awake and holds nothing else.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

	public static MissionManager instance;

	void Awake () {
		instance = this;
	}

}
