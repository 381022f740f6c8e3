using UnityEngine;

/// <summary>
/// This class is responsible for equipping/unequipping. Will work even without the UI,
/// so you're free to provide your own custom UI, should you choose to do so.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	// Observed item is determined by the equipment
	protected override InvGameItem observedItem
	{
		get { return (equipment != null) ? equipment.GetItem(slot) : null; }
	}
	
	// Retrieve an item from the equipment
	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment the item is handed back unchanged, so the caller keeps it instead of
		// losing it.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
