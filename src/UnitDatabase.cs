/*
 * Unit database whose indexer finds an entry by id, returning null when the id is absent or the
 * entry is not UnitData; every category reads Main.
 */
using Mimenia.SDK;
using PlayerPrefs = Mimenia.SDK.Tools.ProtectedPrefs;
using UnityEngine;

public class UnitDatabase : Database
{
	public UnitData this[int id]
	{
		get
		{
			return entries.Find(e => e.id == id) as UnitData;
		}
	}

	public static UnitDatabase instance
	{
		get { return DataManager.units; }
	}
	public override string GetCategory(byte _index)
	{
		return "Main";
	}
}
