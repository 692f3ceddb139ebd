// Stand-in for the first-person controller's weapon switcher: shows the selected weapon and hides the others.
using System.Collections;
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;
	public int firstWeapon;

	void Start()
	{
		StartCoroutine(SelectWeapon(firstWeapon, false, false));
	}

	public IEnumerator SelectWeapon(int index, bool flagA, bool flagB)
	{
		for (int i = 0; i < weaponOrder.Length; i++)
		{
			weaponOrder[i].SetActive(i == index);
		}
		yield break;
	}
}
