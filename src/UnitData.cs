/*
 * Unit database entry holding an appearance transform and per-level stat lists. It reports the
 * Unit entry type and fixed category values, and ignores category changes.
 */
using System;
using System.Collections.Generic;
using Mimenia.SDK;
using UnityEngine;

[Serializable]
public class UnitData : DatabaseEntry
{
	public Transform		appearance;

	public List<UnitLevelData> levels = new List<UnitLevelData>();
	

	public override List<ScriptableObject> ComponentList()
	{
		return null;
	}

	public override EntryTypes Type
	{
		get { return EntryTypes.Unit; }
	}

	public override string GetCategoryKey()
	{
		// The key and ID are constants, so every unit shares one category.
		return "none";
	}

	public override byte GetCategoryID()
	{
		return 0;
	}

	public override void SetCategory(byte _categoryID)
	{
		
	}
}

[Serializable]
public class UnitLevelData
{
	public List<Stat> stats = new List<Stat>();
}
