// Stand-in for the inventory classes of NGUI's examples: item definitions, their databases, equipment, storage and the slots that show them.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body }

	public int id;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	// The model that an attachment point shows while the item is equipped.
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Poor, Common, Fine, Rare, Epic, _LastDoNotUse }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvDatabase : MonoBehaviour
{
	static readonly List<InvDatabase> databases = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The databases of the scene, each added when it wakes.
	public static List<InvDatabase> list
	{
		get
		{
			databases.RemoveAll(d => d == null);
			return databases;
		}
	}

	void Awake () { databases.Add(this); }

	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase database in list)
			foreach (InvBaseItem item in database.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	// Puts the item in the slot, shows its model on the slot's attachment points, and returns what was there.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		InvGameItem previous = GetItem(slot);
		items[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot) { return items.TryGetValue(slot, out InvGameItem item) ? item : null; }
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	readonly Dictionary<int, InvGameItem> items = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem (int slot) { return items.TryGetValue(slot, out InvGameItem item) ? item : null; }

	// A slot outside the storage takes nothing and hands the item back.
	public InvGameItem Replace (int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		InvGameItem previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	// The item picked up by the last click, shared by all slots.
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	// Picks up this slot's item, or puts the picked-up one here and picks up what was here.
	void OnClick ()
	{
		if (mDraggedItem != null || observedItem != null) mDraggedItem = Replace(mDraggedItem);
	}
}
