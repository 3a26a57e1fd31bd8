using System;

namespace Mimenia.SDK
{
	/// <summary>
	/// Ties an int field to the ids of the entries of a database type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class IdAttribute : Attribute
	{
		public Type database;

		public IdAttribute(Type database)
		{
			this.database = database;
		}
	}
}
