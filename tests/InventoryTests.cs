/*
 * Checks the inventory scripts against a two-item database: equipping listed ids, equipping a
 * random item on click, showing an equipped item's model at an attachment point, and moving items
 * between a storage slot and an equipment slot by clicks. Character builds the shared setup, and
 * each test calls it inside Scene.Play so the objects exist when the player starts the first
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InventoryTests
{
	/// <summary>
	/// These static items are shared by every test. The sword's level range is 3 to 5, but the
	/// shield's is fixed at 7, so an equipped shield must report exactly level 7.
	/// </summary>
	static readonly InvBaseItem sword = new InvBaseItem { id = 0, slot = InvBaseItem.Slot.Weapon, minItemLevel = 3, maxItemLevel = 5 };
	static readonly InvBaseItem shield = new InvBaseItem { id = 1, slot = InvBaseItem.Slot.Shield, minItemLevel = 7, maxItemLevel = 7 };

	static InvEquipment Character ()
	{
		Scene.Add<InvDatabase>("Database").items = new List<InvBaseItem> { sword, shield };
		return Scene.Add<InvEquipment>("Character");
	}

	[Fact]
	public void EquipItemsEquipsEachKnownIdAndSkipsUnknownOnes ()
	{
		EquipItems equip = null;
		Scene.Play(() =>
		{
			equip = Character().gameObject.AddComponent<EquipItems>();
			// Id 1 is the shield and 99 matches no item, so the test expects the unknown id to be
			// skipped.
			equip.itemIDs = new[] { 1, 99 };
		});
		Scene.Run(UnityPlayer.fixedDeltaTime);
		InvGameItem item = equip.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Shield);
		Assert.Same(shield, item.baseItem);
		Assert.Equal(7, item.itemLevel);
		Assert.NotEqual(InvGameItem.Quality._LastDoNotUse, item.quality);
		Assert.Null(InvDatabase.FindByID(99));
		// This uses == rather than Assert.Null so that a destroyed component counts as null; the
		// test expects EquipItems to remove itself once it has run.
		Assert.True(equip == null);
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheFirstDatabaseOnClick ()
	{
		EquipRandomItem button = null;
		Scene.Play(() =>
		{
			button = Scene.Add<EquipRandomItem>("Button");
			button.equipment = Character();
		});
		Scene.Run(UnityPlayer.fixedDeltaTime);
		button.gameObject.SendMessage("OnClick");
		InvGameItem item = button.equipment.GetItem(InvBaseItem.Slot.Weapon) ?? button.equipment.GetItem(InvBaseItem.Slot.Shield);
		Assert.Equal(item.id, item.baseItem.id);
		Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
	}

	[Fact]
	public void AttachmentPointShowsTheModelOfTheItemEquippedInItsSlot ()
	{
		InvEquipment equipment = null;
		InvAttachmentPoint hand = null;
		Scene.Play(() =>
		{
			equipment = Character();
			equipment.transform.position = new Vector3(5, 0, 0);
			hand = Scene.Add<InvAttachmentPoint>("Hand");
			hand.slot = InvBaseItem.Slot.Weapon;
			hand.transform.parent = equipment.transform;
			hand.transform.localPosition = new Vector3(0, 1, 0);
			sword.attachment = UnityPlayer.Prefab(new GameObject("SwordModel"));
		});
		equipment.Equip(new InvGameItem(0, sword));
		GameObject model = GameObject.Find("SwordModel");
		Assert.Same(hand.transform, model.transform.parent);
		// The hand sits at local (0,1,0) under a character at (5,0,0), so a model placed at the
		// hand lands at world (5,1,0).
		Assert.Equal(new Vector3(5, 1, 0), model.transform.position);

		equipment.Equip(new InvGameItem(1, shield));
		Assert.NotNull(GameObject.Find("SwordModel"));
		equipment.Replace(InvBaseItem.Slot.Weapon, null);
		// Removal is checked only after a frame because Unity's Object.Destroy takes effect at the
		// end of the frame.
		Scene.Run(UnityPlayer.fixedDeltaTime);
		Assert.Null(GameObject.Find("SwordModel"));
	}

	[Fact]
	public void ClickingSlotsPicksUpAndSwapsItemsBetweenStorageAndEquipment ()
	{
		UIStorageSlot bag = null;
		UIEquipmentSlot hand = null;
		Scene.Play(() =>
		{
			bag = Scene.Add<UIStorageSlot>("BagSlot");
			bag.storage = Scene.Add<UIItemStorage>("Bag");
			bag.slot = 2;
			hand = Scene.Add<UIEquipmentSlot>("HandSlot");
			hand.equipment = Character();
			hand.slot = InvBaseItem.Slot.Weapon;
		});
		InvGameItem dagger = new InvGameItem(0, sword), axe = new InvGameItem(0, sword);
		bag.storage.Replace(2, dagger);
		hand.equipment.Equip(axe);

		// The first click takes the dagger from bag slot 2. The click on the hand swaps it with
		// the equipped axe, and the last click drops the held axe into the emptied bag slot.
		bag.gameObject.SendMessage("OnClick");
		Assert.Null(bag.storage.GetItem(2));
		hand.gameObject.SendMessage("OnClick");
		Assert.Same(dagger, hand.equipment.GetItem(InvBaseItem.Slot.Weapon));
		bag.gameObject.SendMessage("OnClick");
		Assert.Same(axe, bag.storage.GetItem(2));
	}
}
