using UnityEngine;

/// <summary>
/// This script will equip one or multiple items at the beginning of the game.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// IDs that don't resolve in the database are logged and skipped, so one bad entry doesn't stop
	/// the others from being equipped.
	/// </summary>
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// Integer Random.Range excludes its upper bound, so quality comes out as 0 to 11.
			const int totalRarities = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int iid = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(iid);

				if (bi != null)
				{
					InvGameItem item = new InvGameItem(iid, bi);
					item.quality = (InvGameItem.Quality)Random.Range(0, totalRarities);
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + iid);
			}
		}

		// Don't forget to destroy this component -- it's no longer needed.
		Destroy(this);
	}
}
