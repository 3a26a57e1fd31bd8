using System;

namespace Mimenia.SDK.Tools
{
	public static class Clocks
	{
		/// <summary>
		/// Now, in Unix seconds.
		/// </summary>
		public static long time
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
		}
	}
}
