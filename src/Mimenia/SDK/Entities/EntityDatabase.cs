using System.Collections.Generic;

namespace Mimenia.SDK.Entities
{
	public class EntityDatabase : Database
	{
		/// <summary>
		/// Category names, by category index.
		/// </summary>
		public List<string> categories = new List<string>();

		public new EntityData this[int id]
		{
			get
			{
				return (EntityData)base[id];
			}
		}

		public static EntityDatabase instance
		{
			get { return DataManager.entities; }
		}

		public override string GetCategory(byte _index)
		{
			return categories[_index];
		}
	}
}
