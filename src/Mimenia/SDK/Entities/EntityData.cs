using System.Collections.Generic;
using UnityEngine;

namespace Mimenia.SDK.Entities
{
	public class EntityData : DatabaseEntry
	{
		public byte category;

		public override List<ScriptableObject> ComponentList()
		{
			return null;
		}

		public override EntryTypes Type
		{
			get { return EntryTypes.Entity; }
		}

		/// <summary>
		/// The entity database's name for this entry's category, such as "Customer".
		/// </summary>
		public override string GetCategoryKey()
		{
			return EntityDatabase.instance.GetCategory(category);
		}

		public override byte GetCategoryID()
		{
			return category;
		}

		public override void SetCategory(byte _categoryID)
		{
			category = _categoryID;
		}
	}
}
