/*
 * Sets up a gameplay scene by restoring the saved mouse sensitivity and building the list of
 * weapons the player can cycle through. The equipped weapon goes in first, then every weapon whose
 * saved status is "Purchase". Two parallel lists hold each weapon's GameObject and its position in
 * weaponOrder. NextWeapon steps through those positions in a loop and asks PlayerWeapons to
 * switch. LoadPlayerWeapon must run before AllUnlockedWeapons because it clears both lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
	public PlayerWeapons playerWeaponComponent;
	public SmoothMouseLook smoothMouseLookComponent;
	private int currentWeaponIndex = 0;

	public List<GameObject> UnlockedWeapons = new List<GameObject>();
	/// <summary>
	/// Entry k is the weaponOrder position of UnlockedWeapons[k]; both lists are always appended
	/// together.
	/// </summary>
	public List<int> UnlockedWeaponsIndex = new List<int>();

	void Awake()
	{

		if (playerWeaponComponent == null)
		{
			playerWeaponComponent = FindObjectOfType<PlayerWeapons>();
		}

		// On first launch the default of 0.9 is stored, so the read below always finds a value.
		if (!PlayerPrefs.HasKey("Sensitivity"))
		{
			PlayerPrefs.SetFloat("Sensitivity", 0.9f);
		}

		smoothMouseLookComponent.sensitivity = PlayerPrefs.GetFloat("Sensitivity");

		LoadPlayerWeapon();
		AllUnlockedWeapons();
	}

	void LoadPlayerWeapon()
	{
		UnlockedWeapons.Clear();
		UnlockedWeaponsIndex.Clear();

		for (int i = 0; i < playerWeaponComponent.weaponOrder.Length; i++)
		{
			// Matches the equipped name from the store against GameObject names; a match becomes
			// firstWeapon and takes slot 0. If nothing matches, such as the stored "NON", the
			// lists stay empty here.
			if (playerWeaponComponent.weaponOrder[i].gameObject.name.Equals(GunStoreController.Instance.GetEquipedWeapon()))
			{
				playerWeaponComponent.firstWeapon = i;
				UnlockedWeapons.Add(playerWeaponComponent.weaponOrder[i].gameObject);
				UnlockedWeaponsIndex.Add(i);
			}

		}

	}


	void AllUnlockedWeapons()
	{

		for (int i = 0; i < playerWeaponComponent.weaponOrder.Length; i++)
		{
			// A weapon already listed is skipped, so the equipped weapon is not added twice.
			if (PlayerPrefs.GetString(playerWeaponComponent.weaponOrder[i].gameObject.name).Equals("Purchase") && !IsLoaded(playerWeaponComponent.weaponOrder[i].gameObject.name))
			{
				UnlockedWeapons.Add(playerWeaponComponent.weaponOrder[i].gameObject);
				UnlockedWeaponsIndex.Add(i);
			}

		}
	}

	/// <summary>
	/// A linear scan by GameObject name that does not stop at the first match.
	/// </summary>
	bool IsLoaded(string weaponName)
	{
		bool returnValue = false;
		foreach (GameObject g in UnlockedWeapons)
		{
			if (g.name.Equals(weaponName))
			{
				returnValue = true;
			}

		}
		return returnValue;


	}

	public void NextWeapon()
	{


		// Slot 0 is the equipped weapon; with three unlocked weapons, successive calls select
		// slots 1, 2, then wrap to 0.
		currentWeaponIndex += 1;

		if (currentWeaponIndex < UnlockedWeaponsIndex.Count)
		{
			StartCoroutine(playerWeaponComponent.SelectWeapon(UnlockedWeaponsIndex[currentWeaponIndex], false, false));
		}
		else
		{
			currentWeaponIndex = 0;
			StartCoroutine(playerWeaponComponent.SelectWeapon(UnlockedWeaponsIndex[currentWeaponIndex], false, false));
		}

	}

	public void CHANGESensitivity(float value)
	{

        // The value is saved at once so the next Awake restores it.
        PlayerPrefs.SetFloat("Sensitivity", value);
        smoothMouseLookComponent.sensitivity = value;
	}
}
