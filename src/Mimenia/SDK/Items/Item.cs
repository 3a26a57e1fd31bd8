using System;

namespace Mimenia.SDK.Items
{
	/// <summary>
	/// A count of the item with the id.
	/// </summary>
	[Serializable]
	public class Item
	{
		public int id;
		public int count;

		public Item(int id, int count)
		{
			this.id = id;
			this.count = count;
		}
	}
}
