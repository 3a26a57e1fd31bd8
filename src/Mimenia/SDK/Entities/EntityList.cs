using System.Collections.Generic;

namespace Mimenia.SDK.Entities
{
	/// <summary>
	/// A player's placed entities.
	/// </summary>
	public class EntityList : List<EntityBase>
	{
		/// <summary>
		/// The entity with the id, or null when none has it.
		/// </summary>
		public EntityBase GetEntityByID(ushort _id)
		{
			return Find(e => e.ID == _id);
		}
	}
}
