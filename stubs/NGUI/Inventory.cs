// NGUI replacement (not NGUI): the inventory classes under NGUI's example scripts, written from
// their calls: items, the database, equipment with its attachment points, storage and the slots.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem {
	public enum Slot { None, Head, Body, Weapon, Feet }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	public GameObject attachment;
}

public class InvGameItem {
	public enum Quality { Broken, Worn, Plain, Sound, Fine, Keen, Rare, Grand, Noble, Heroic, Mythic, Divine }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem baseItem) {
		this.id = id;
		this.baseItem = baseItem;
	}

	public string name { get { return quality + " " + baseItem.name + " (level " + itemLevel + ")"; } }
}

public class InvDatabase : MonoBehaviour {
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The databases in the scene.
	/// </summary>
	public static InvDatabase[] list { get { return FindObjectsOfType<InvDatabase>(); } }

	public static InvBaseItem FindByID (int id) {
		foreach (InvDatabase db in list) {
			InvBaseItem item = db.items.Find(i => i.id == id);
			if (item != null) return item;
		}
		return null;
	}
}

public class InvEquipment : MonoBehaviour {
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>
	/// Returns what was in the item's slot.
	/// </summary>
	public InvGameItem Equip (InvGameItem item) {
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Returns what was in the slot; an item of another slot is handed back. The item's model goes
	/// to the attachment points of the slot.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item) {
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint point in gameObject.GetComponentsInChildren<InvAttachmentPoint>()) {
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		}
		return prev;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot) {
		InvGameItem item;
		mItems.TryGetValue(slot, out item);
		return item;
	}
}

public class UIItemStorage : MonoBehaviour {
	public int maxItemCount = 8;
	Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem (int slot) {
		InvGameItem item;
		mItems.TryGetValue(slot, out item);
		return item;
	}

	/// <summary>
	/// Returns what was in the slot; past maxItemCount the item is handed back.
	/// </summary>
	public InvGameItem Replace (int slot, InvGameItem item) {
		if (slot >= maxItemCount) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		return prev;
	}
}

/// <summary>
/// A click swaps the slot's item with the item in hand; the label shows the slot's item.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour {
	public static InvGameItem inHand;
	public UILabel label;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () {
		inHand = Replace(inHand);
	}

	void Update () {
		InvGameItem item = observedItem;
		label.text = item != null ? item.name : "";
	}
}
