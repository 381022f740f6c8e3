using UnityEngine;
using Xunit;

public class InventoryTests : Session
{
	InvEquipment equipment;

	public InventoryTests ()
	{
		Assert.Contains("warning: Can't resolve the item ID of 99", Run("load Inventory"));
		equipment = Script<InvEquipment>("Character");
	}

	[Fact]
	public void ListedItemsAreEquippedAndTheScriptRemovesItself ()
	{
		InvGameItem sword = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal("Sword", sword.baseItem.name);
		Assert.InRange((int)sword.quality, 0, 11);
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.Equal("Helmet", equipment.GetItem(InvBaseItem.Slot.Head).baseItem.name);
		Assert.Null(Script<EquipItems>("Character"));
	}

	[Fact]
	public void EquipmentIsAddedWhereItIsMissing ()
	{
		GameObject knight = new GameObject("Knight");
		knight.AddComponent<EquipItems>().itemIDs = new[] { 3 };
		knight.SendMessage("Start");
		Assert.InRange(knight.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Body).itemLevel, 20, 30);
	}

	[Fact]
	public void RandomItemButtonEquipsAnItemOfTheDatabase ()
	{
		InvEquipment fresh = new GameObject("Squire").AddComponent<InvEquipment>();
		Script<EquipRandomItem>("RandomItemButton").equipment = fresh;
		Run("click RandomItemButton");
		InvGameItem item = fresh.GetItem(InvBaseItem.Slot.Weapon) ?? fresh.GetItem(InvBaseItem.Slot.Head) ?? fresh.GetItem(InvBaseItem.Slot.Body);
		Assert.Contains(item.baseItem, InvDatabase.list[0].items);
		Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
	}

	[Fact]
	public void RandomItemButtonWithoutEquipmentOrItemsChangesNothing ()
	{
		Script<EquipRandomItem>("RandomItemButton").equipment = null;
		Assert.Equal("", Run("click RandomItemButton"));
		Script<EquipRandomItem>("RandomItemButton").equipment = equipment;
		InvDatabase.list[0].items.Clear();
		Assert.Equal("", Run("click RandomItemButton"));
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Body));
	}

	[Fact]
	public void SlotShowsItsItemAndSwapsItWithTheCursor ()
	{
		InvGameItem sword = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Run("frame 0.1");
		Assert.Equal(sword.quality + " Sword, level " + sword.itemLevel, Script<UILabel>("WeaponLabel").text);
		Run("click WeaponSlot", "frame 0.1");
		Assert.Equal("", Script<UILabel>("WeaponLabel").text);
		// A held item of another slot, or a slot without equipment, leaves the item on the cursor.
		Script<UIEquipmentSlot>("BodySlot").equipment = null;
		Run("click HeadSlot", "click BodySlot", "click WeaponSlot");
		Assert.Same(sword, equipment.GetItem(InvBaseItem.Slot.Weapon));
		Assert.Equal("Helmet", equipment.GetItem(InvBaseItem.Slot.Head).baseItem.name);
	}
}
