using UnityEngine;
using Soomla.Store;
using Soomla.Store.Game;

/// <summary>
/// Starts the store with the game's economy in Awake, so StoreInfo and StoreInventory are ready
/// when the other managers run Start.
/// </summary>
public class SoomlaManager : MonoBehaviour {

	public static SoomlaManager instance;

	void Awake () {
		instance = this;
		SoomlaStore.Initialize(new GameStoreAssets());
	}

}
