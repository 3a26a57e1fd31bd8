/*
 * Pairs a mob entry with an ancient entity and round-trips them as JSON: Serialize writes their
 * ids under m_id and a_id, and the JsonObject constructor resolves them through EntityDatabase and
 * the player's entities.
 */
using Mimenia.SDK;
using Mimenia.SDK.Entities;

using UnityEngine;
using Object = UnityEngine.Object;

public class Research
{
	public EntityData Mob;
	public EntityBase Ancient;

	public Research(EntityBase ancient, EntityData mob)
	{
		Ancient = ancient;
		this.Mob = mob;
	}
	

	public Research(Player player, JsonObject _data)
	{
		var mId = JSONHelper.Get<int>(_data, "m_id", -1);
		var aId = JSONHelper.Get<ushort>(_data, "a_id", 0);

		Mob = EntityDatabase.instance[mId];
		Ancient = player.Entities.GetEntityByID(aId);

	}
	
	public JsonObject Serialize()
	{
		JsonObject data = new JsonObject();
		data["m_id"] = Mob.id;
		data["a_id"] = Ancient.ID;
		return data;
	}
}
