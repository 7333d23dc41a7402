/*
 * A saveable stack of one item type held by an entity; only the ids and the count are saved, and
 * the item data is looked up again.
 */
using UnityEngine;

public class CollectibleItem : ISaveable {

	public string EntityId;
	public string ItemId;
	public int Num;
	public ItemVO Vo;
	public CollectibleItem(){}

	public CollectibleItem(string entityId, string itemId, int num, ItemVO vo){
		EntityId = entityId;
		ItemId = itemId;
		Num = num;
		Vo = vo;
	}

	/// <summary>
	/// Reads fields in the same order Save writes them, then rebuilds Vo from ItemId.
	/// </summary>
	public void Load (ES2Reader reader){
		EntityId = reader.Read<string> ();
		ItemId = reader.Read<string> ();
		Num = reader.Read<int> ();
		Vo = BaseVO.GetVO<ItemVO> (ItemId);
	}

	public void Save (ES2Writer writer){
		writer.Write (EntityId);
		writer.Write (ItemId);
		writer.Write (Num);
	}
}
