using System;
using System.Collections.Generic;
using Mimenia.SDK.Items;

namespace Mimenia.SDK.Quests
{
	[Serializable]
	public class RewardList
	{
		public List<ItemData> items = new List<ItemData>();

		public List<ItemData> GetItems()
		{
			return items;
		}
	}
}
