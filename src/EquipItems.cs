using UnityEngine;

/// <summary>
/// The simplest item equipping example possible.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	/// <summary>
	/// Runs once. Each listed item gets a random quality from 0 to 11, because the integer
	/// Random.Range excludes its maximum. The script then removes itself.
	/// </summary>
	void Start ()
	{
		// With no IDs nothing is equipped, but the component is still destroyed below.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			// Get the inventory equipment
			InvEquipment myEquipment = GetComponent<InvEquipment>();

			// If the equipment component is missing, add it
			if (myEquipment == null) myEquipment = gameObject.AddComponent<InvEquipment>();

			// Maximum quality for this demo.
			int maxQuality = 12;

			// Go through all valid item IDs
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				// Get the unique ID of the item in the list
				int id = itemIDs[i];

				// Find the base item by its unique ID
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				// If such item exists, so continue
				if (baseItem != null)
				{
					// Create a new game item
					InvGameItem gameItem = new InvGameItem(id, baseItem);

					// Give this item a random quality
					gameItem.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);

					// Give this item a random item level
					gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					// Equip the item
					myEquipment.Equip(gameItem);
				}
				else
				{
					// An unknown ID is logged and skipped, and the remaining IDs are still
					// equipped.
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}

		// The below code is not a necessary part of the script, and can be safely deleted.
		// It's how this one-time example script cleans itself up after being executed.
		Destroy(this);
	}
}
