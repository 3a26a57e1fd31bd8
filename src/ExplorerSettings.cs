/*
 * Serializable explorer data: a mob entry carrying a Customer database filter, plus icon,
 * category, tag, chance bonus and level.
 */
using Mimenia.SDK.Entities;
using Mimenia.SDK.Items;
using UnityEngine;

[System.Serializable]
public class ExplorerSettings
{
	[DatabaseEntryFilter("Customer")]
	public EntityData Mob;
	public Sprite IconSprite;
	public ItemCategory Category;
	public string Tag;
	public int AddedChance;
	public int Level;
}
