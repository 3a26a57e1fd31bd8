using UnityEngine;

namespace Mimenia.SDK.Entities
{
	/// <summary>
	/// An entity placed by the player.
	/// </summary>
	public class EntityBase : MonoBehaviour
	{
		public ushort ID;
	}
}
