using Mimenia.SDK.Entities;

namespace Mimenia.SDK
{
	public class Player
	{
		public static Player Current;
		public static Player Active;

		public int level;
		public EntityList Entities = new EntityList();

		public bool IsCurrent()
		{
			return this == Current;
		}
	}
}
