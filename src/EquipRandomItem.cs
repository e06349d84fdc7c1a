/*
 * On click, equips a random item from the first database list onto the assigned InvEquipment, with
 * random quality and level. It does nothing when no equipment is assigned or the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		List<InvBaseItem> list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		int qualityMax = (int)InvGameItem.Quality._LastDoNotUse;
		int itemIndex = Random.Range(0, list.Count);
		InvBaseItem item = list[itemIndex];

		InvGameItem gi = new InvGameItem(itemIndex, item);
		gi.quality = (InvGameItem.Quality)Random.Range(0, qualityMax);
		gi.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);

		equipment.Equip(gi);
	}
}
