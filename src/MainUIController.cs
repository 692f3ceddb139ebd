/*
 * Holds menu button handlers that forward purchases to the weapon store and start the gameplay
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainUIController : MonoBehaviour {


	public GameObject purchaseWeapon;

	public void PurchaseWeapon(string gunName)
	{
		GunStoreController.Instance.PurchaseWeapon (gunName);
	}

	public void PurchaseAllWeapon()
	{
		GunStoreController.Instance.UnlockAllWeapons ();
	}

	public void LoadScene()
	{ 
		// The "GamePlay" scene loads only once some weapon is equipped; otherwise the purchase
		// prompt is shown, if it is assigned.
		if (!GunStoreController.Instance.GetEquipedWeapon ().Equals ("NON")) {
			print ("inside");
			SceneManager.LoadScene ("GamePlay");
		} 
		else if (purchaseWeapon) {
			purchaseWeapon.SetActive(true);
		}
	}

}
