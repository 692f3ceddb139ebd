/*
 * Keeps weapon store state in PlayerPrefs. Each weapon name keys a status string, "NON" or
 * "Purchase", and "_Equiped" holds the equipped weapon's name. Awake keeps the first instance
 * alive across scene loads and seeds any missing statuses. Buying a weapon marks it purchased and
 * equips it.
 */
using UnityEngine;

public class GunStoreController : MonoBehaviour {

	public Weapons[] AllWeapons;
	[System.Serializable]
	public  class Weapons{
		public string WeaponName;
		public int Price;
	}

    public static GunStoreController _instance = null;
	/// <summary>
	/// Set by the first Awake, so every later instance destroys itself.
	/// </summary>
	private static bool ObjCreated=false;
	public static GunStoreController Instance{
		get{
			// This lazy lookup lets callers reach the store before its Awake has assigned
			// _instance.
			if(_instance == null)
				_instance = FindObjectOfType(typeof(GunStoreController)) as GunStoreController;
			return _instance;
		}
	}

	void Awake()
	{
		if(ObjCreated==false)
		{
			DontDestroyOnLoad(this.gameObject);
			if(_instance==null)
				_instance=this;
			
			ObjCreated=true;
		}
		else
		{
			Destroy (this.gameObject);
		}
		SetInitialReference ();
	}

	public void EquipWeapon(string WeaponName)
	{
		PlayerPrefs.SetString ("_Equiped", WeaponName);
	}

	public string GetEquipedWeapon()
	{
		return PlayerPrefs.GetString ("_Equiped");
	}

	void SetInitialReference()
	{
		foreach(Weapons w in AllWeapons)
		{
			if(!PlayerPrefs.HasKey(w.WeaponName))
			{
				PlayerPrefs.SetString (w.WeaponName , "NON");
			}
		}

		// This one-time marker key makes sure "_Equiped" is reset to "NON" only on first launch
		// and never overwrites a later choice.
		if (!PlayerPrefs.HasKey ("Set_WeaponsRef")) {

            PlayerPrefs.SetString ("_Equiped", "NON");
			PlayerPrefs.SetString ("Set_WeaponsRef", "Set");
		}
	}

	/// <summary>
	/// Leaves the equipped weapon unchanged.
	/// </summary>
	public void UnlockAllWeapons()
	{
		foreach(Weapons w in AllWeapons)
		{
			PlayerPrefs.SetString (w.WeaponName, "Purchase");

		}
	}

	public void PurchaseWeapon(string WeaponName)
	{
		PlayerPrefs.SetString (WeaponName, "Purchase");
		EquipWeapon (WeaponName);
	}

	public string GetWeaponStatus(string WeaponName)
	{
		return PlayerPrefs.GetString (WeaponName);
	}

	public int GetWeaponPrice(string WeaponName)
	{
		int price=0;
		// An unknown name yields 0, and with duplicate names the last match wins.
		foreach (Weapons w in AllWeapons) {
			if (w.WeaponName.Equals (WeaponName)) {
				price = w.Price;
			}
		}
		return price;
	}

}
