using System.Collections.Generic;
using UnityEngine;

namespace Mimenia.SDK
{
	public enum EntryTypes
	{
		Unit,
		Task,
		Entity
	}

	public abstract class DatabaseEntry : ScriptableObject
	{
		public int id;

		public abstract List<ScriptableObject> ComponentList();

		public abstract EntryTypes Type { get; }

		public abstract string GetCategoryKey();

		public abstract byte GetCategoryID();

		public abstract void SetCategory(byte _categoryID);
	}
}
