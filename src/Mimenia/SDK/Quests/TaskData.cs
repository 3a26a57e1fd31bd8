using System.Collections.Generic;
using UnityEngine;

namespace Mimenia.SDK.Quests
{
	/// <summary>
	/// An order; its QuestType is its category id and key.
	/// </summary>
	public class TaskData : DatabaseEntry
	{
		public QuestType Category;
		public RewardList RewardList = new RewardList();

		public override List<ScriptableObject> ComponentList()
		{
			return null;
		}

		public override EntryTypes Type
		{
			get { return EntryTypes.Task; }
		}

		public override string GetCategoryKey()
		{
			return Category.ToString();
		}

		public override byte GetCategoryID()
		{
			return (byte)Category;
		}

		public override void SetCategory(byte _categoryID)
		{
			Category = (QuestType)_categoryID;
		}
	}
}
