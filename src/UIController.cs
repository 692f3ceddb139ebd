/*
 * Buys the weapon named in weaponName through the store singleton.
 */
using UnityEngine;

public class UIController : MonoBehaviour
{
	public string weaponName;

	public void SuccessPurchasedProducts()
	{
		GunStoreController.Instance.PurchaseWeapon(weaponName);
	}
}
