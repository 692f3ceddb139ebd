/*
 * Tests the scripts through Program.LoadScene and the engine stub. State lives in statics and a
 * prefs file, so parallel runs are off and the constructor resets it before each test. It deletes
 * the prefs, empties the live and kept lists, and clears the store singleton and its private
 * ObjCreated flag. Then it loads the main menu.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	/// <summary>
	/// Read anew each time, so after a reload it gives the current singleton.
	/// </summary>
	GunStoreController Store => GunStoreController.Instance;

	public Tests()
	{
		File.Delete("PlayerPrefs.txt");
		Live.Clear();
		Kept.Clear();
		GunStoreController._instance = null;
		typeof(GunStoreController).GetField("ObjCreated", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Program.LoadScene("MainMenu");
	}

	[Fact]
	public void FirstLaunchAndRelaunch()
	{
		Assert.All(new[] { "Pistol", "Rifle", "Shotgun" }, w => Assert.Equal("NON", Store.GetWeaponStatus(w)));
		Assert.Equal("NON", Store.GetEquipedWeapon());
		GunStoreController store = Store;
		store.EquipWeapon("Rifle");
		// The store survives the reload and keeps the equipped weapon, and Assert.Same shows the
		// first store found is the original one.
		Program.LoadScene("MainMenu");
		Assert.Equal("Rifle", Store.GetEquipedWeapon());
		Assert.Same(store, FindObjectOfType<GunStoreController>());
	}

	[Fact]
	public void PurchaseUnlockAllAndPrice()
	{
		FindObjectOfType<MainUIController>().PurchaseWeapon("Rifle");
		Assert.Equal("Purchase", Store.GetWeaponStatus("Rifle"));
		FindObjectOfType<MainUIController>().PurchaseAllWeapon();
		Assert.Equal("Purchase", Store.GetWeaponStatus("Shotgun"));
		Assert.Equal(1000, Store.GetWeaponPrice("Shotgun"));
		// A name not among the weapons is priced 0.
		Assert.Equal(0, Store.GetWeaponPrice("Knife"));
	}

	[Fact]
	public void PlayNeedsAnEquippedWeapon()
	{
		FindObjectOfType<MainUIController>().LoadScene();
		// With nothing equipped, play shows the pop-up and asks for no scene.
		Assert.Null(SceneManager.sceneAsked);
		Assert.True(FindObjectOfType<POPup>().gameObject.activeSelf);
		Store.EquipWeapon("Pistol");
		FindObjectOfType<MainUIController>().LoadScene();
		Assert.Equal("GamePlay", SceneManager.sceneAsked);
	}

	[Fact]
	public void PopUp()
	{
		POPup popUp = FindObjectOfType<POPup>();
		popUp.InitPopUp(1);
		// The buttons are Ok, Yes and No, so mode 1 shows Yes and No, and mode 0 shows only Ok.
		Assert.Equal(new[] { false, true, true }, popUp.PopUpBtns.Select(b => b.activeSelf));
		popUp.InitPopUp(0);
		Assert.Equal(new[] { true, false, false }, popUp.PopUpBtns.Select(b => b.activeSelf));
		popUp.uiController.weaponName = "Shotgun";
		popUp.YesBtn();
		Assert.Equal("Purchase", Store.GetWeaponStatus("Shotgun"));
		Assert.Equal("Shotgun", Store.GetEquipedWeapon());
		Assert.False(popUp.gameObject.activeSelf);
	}

	[Fact]
	public void GamePlayCyclesBoughtWeapons()
	{
		Store.PurchaseWeapon("Pistol");
		Store.PurchaseWeapon("Shotgun");
		Program.LoadScene("GamePlay");
		GameController game = FindObjectOfType<GameController>();
		GameObject[] weapons = FindObjectOfType<PlayerWeapons>().weaponOrder;
		// Shotgun, at index 2, is shown first. NextWeapon then goes to Pistol and back, skipping
		// the unbought Rifle.
		Assert.Equal("Shotgun", game.UnlockedWeapons[0].name);
		Assert.Equal(new[] { false, false, true }, weapons.Select(w => w.activeSelf));
		game.NextWeapon();
		Assert.Equal(new[] { true, false, false }, weapons.Select(w => w.activeSelf));
		game.NextWeapon();
		Assert.Equal(new[] { false, false, true }, weapons.Select(w => w.activeSelf));
	}

	[Fact]
	public void Sensitivity()
	{
		Store.EquipWeapon("Pistol");
		Program.LoadScene("GamePlay");
		Assert.Equal(0.9f, FindObjectOfType<SmoothMouseLook>().sensitivity);
		FindObjectOfType<GameController>().CHANGESensitivity(0.4f);
		Program.LoadScene("GamePlay");
		// With no saved value the sensitivity starts at 0.9, and the changed 0.4 outlives a
		// reload.
		Assert.Equal(0.4f, FindObjectOfType<SmoothMouseLook>().sensitivity);
	}

	[Fact]
	public void PauseClose()
	{
		Store.EquipWeapon("Pistol");
		Program.LoadScene("GamePlay");
		// The test pauses time itself, so ClosePopUp must restore it to 1.
		Time.timeScale = 0f;
		FindObjectOfType<PauseUI>().ClosePopUp();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(FindObjectOfType<PauseUI>().gameObject.activeSelf);
	}
}
