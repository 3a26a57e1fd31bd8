using System.Collections.Generic;
using UnityEngine;

namespace Mimenia.SDK
{
	/// <summary>
	/// A list of entries looked up by their id, grouped into named categories.
	/// </summary>
	public abstract class Database : ScriptableObject
	{
		public List<DatabaseEntry> entries = new List<DatabaseEntry>();

		/// <summary>
		/// The entry with the id, or null when none has it.
		/// </summary>
		public DatabaseEntry this[int id]
		{
			get
			{
				return entries.Find(e => e.id == id);
			}
		}

		public abstract string GetCategory(byte _index);
	}
}
