/*
 * Holds a bonus item with a percentage chance that the Chance property clamps to 0–100, editable
 * in the Unity inspector.
 */
using Mimenia.SDK.Items;
using UnityEngine;

[System.Serializable]
public class AncientBonus
{
	[SerializeField]
	public Item bonusItem;
	[SerializeField]
	private int chance;
	[HideInInspector]
	public bool isExplorerBonus;
	
	public AncientBonus(Item bonusItem, int currentChance)
	{
		this.bonusItem = bonusItem;
		chance = currentChance;
		this.isExplorerBonus = false;
	}
	public AncientBonus(Item bonusItem, int currentChance, bool isExplorerBonus)
	{
		this.bonusItem = bonusItem;
		chance = currentChance;
		this.isExplorerBonus = isExplorerBonus;
	}
	/// <summary>
	/// This constructor leaves isExplorerBonus at its default of false.
	/// </summary>
	public AncientBonus(int id, int count, int chance)
	{
		bonusItem = new Item(id, count);
		this.chance = chance;
	}

	/// <summary>
	/// Clamps on read without changing the stored value: -5 reads as 0, 150 as 100, 40 stays 40.
	/// </summary>
	public int Chance
	{
		get
		{
			if (chance < 0)
			{
				return 0;
			}

			if (chance > 100)
			{
				return 100;
			}

			return chance;
		}

	}
}
