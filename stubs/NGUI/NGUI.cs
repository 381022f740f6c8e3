// Small working replacement of the NGUI members the scripts call, written from those callers:
// UI events, NGUITools, labels, buttons, the item slot and the inventory classes.
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);
	public VoidDelegate onClick;

	void OnClick () { if (onClick != null) onClick(gameObject); }

	/// <summary>
	/// The object's listener, added when it has none.
	/// </summary>
	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener ?? go.AddComponent<UIEventListener>();
	}
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state) { go.SetActive(state); }

	/// <summary>
	/// Both bounds are included.
	/// </summary>
	public static int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}

public class UILabel : MonoBehaviour
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set
		{
			if (value != mText) System.Console.WriteLine(name + ": " + value);
			mText = value;
		}
	}
}

public class UIButton : MonoBehaviour { }

/// <summary>
/// A slot that shows an item on its label; a click swaps the item held on the cursor with the slot's.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;

	// The item held on the cursor, one for all slots.
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () { mDraggedItem = Replace(mDraggedItem); }

	void Update ()
	{
		InvGameItem item = observedItem;
		label.text = (item == null) ? "" : item.quality + " " + item.baseItem.name + ", level " + item.itemLevel;
	}
}

public class InvBaseItem
{
	public enum Slot { None, Weapon, Head, Body }

	public int id16;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality { Broken, Cracked, Worn, Plain, Sturdy, Fine, Sharp, Superior, Masterwork, Enchanted, Heroic, Legendary }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem baseItem) { this.id = id; this.baseItem = baseItem; }
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>
	/// Puts the item into its slot and returns what was there.
	/// </summary>
	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	/// <summary>
	/// Swaps the item into the slot and returns the one it held; an item of another slot is handed back.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = GetItem(slot);
		mItems[slot] = item;
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		mItems.TryGetValue(slot, out item);
		return item;
	}
}

public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> mAll = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	public InvDatabase () { mAll.Add(this); }

	/// <summary>
	/// The loaded databases: those whose objects still stand.
	/// </summary>
	public static List<InvDatabase> list { get { mAll.RemoveAll(db => !db); return mAll; } }

	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
		{
			InvBaseItem item = db.items.Find(i => i.id16 == id);
			if (item != null) return item;
		}
		return null;
	}
}
