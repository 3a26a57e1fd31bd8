using System;

namespace Mimenia.SDK.Entities
{
	/// <summary>
	/// Limits an entry field's picker to the entries of the named category.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DatabaseEntryFilterAttribute : Attribute
	{
		public string filter;

		public DatabaseEntryFilterAttribute(string filter)
		{
			this.filter = filter;
		}
	}
}
