using Mimenia.SDK.Entities;

namespace Mimenia.SDK
{
	/// <summary>
	/// The loaded game databases, set by whoever loads the game data.
	/// </summary>
	public static class DataManager
	{
		public static UnitDatabase units;
		public static TaskDatabase tasks;
		public static EntityDatabase entities;
	}
}
