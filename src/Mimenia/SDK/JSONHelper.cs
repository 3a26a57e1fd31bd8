using System;

namespace Mimenia.SDK
{
	public static class JSONHelper
	{
		/// <summary>
		/// The value under the key converted to T, or the default when the key is missing.
		/// </summary>
		public static T Get<T>(JsonObject _data, string _key, T _default)
		{
			object value;
			if (!_data.TryGetValue(_key, out value))
			{
				return _default;
			}

			return (T)Convert.ChangeType(value, typeof(T));
		}
	}
}
