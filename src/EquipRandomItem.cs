using UnityEngine;

/// <summary>
/// Example script showing how you can equip an item when you receive it.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Fetch the database
		System.Collections.Generic.List<InvBaseItem> list = InvDatabase.list[0].items;
		// Without this, Random.Range(0, 0) gives 0 and list[0] throws on an empty database.
		if (list.Count == 0) return;

		const int totalRarities = 12;

		// The database index values are always sequential, but you can always have
		// some more complex scheme, such as for instance read from an array of item IDs.
		int databaseIndex = Random.Range(0, list.Count);
		InvBaseItem bi = list[databaseIndex];

		// Create a new item and initialize its values
		InvGameItem item = new InvGameItem(databaseIndex, bi);
		// Integer Random.Range excludes 12, so quality is 0 to 11.
		item.quality = (InvGameItem.Quality)Random.Range(0, totalRarities);
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
		
		// We can now equip this item. If the character already had something equipped
		// into that slot, we'll receive that item instead, a.k.a. "swap items".
		equipment.Equip(item);
	}
}
