using UnityEngine;

/// <summary>
/// Shows one hair, one body and one pair of boots of a player's model and hides the others.
/// </summary>
public class PlayerCustomization : MonoBehaviour {

	public GameObject[] PlayerHairs;
	public GameObject[] PlayerBodies;
	public GameObject[] PlayerShoes;

	/// <summary>
	/// The saved look from the customization screen.
	/// </summary>
	public void CharacterCustomization() {
		ShowOnly(PlayerHairs, DataManager.instance.PlayerHair());
		ShowOnly(PlayerBodies, DataManager.instance.PlayerBody());
		ShowOnly(PlayerShoes, DataManager.instance.PlayerShoes());
	}

	public void RandomCustomization() {
		ShowOnly(PlayerHairs, Random.Range(0, PlayerHairs.Length));
		ShowOnly(PlayerBodies, Random.Range(0, PlayerBodies.Length));
		ShowOnly(PlayerShoes, Random.Range(0, PlayerShoes.Length));
	}

	void ShowOnly(GameObject[] items, int index) {
		for (int i = 0; i < items.Length; i++) {
			items[i].SetActive(i == index);
		}
	}
}
