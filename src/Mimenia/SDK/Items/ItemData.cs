using UnityEngine;

namespace Mimenia.SDK.Items
{
	public enum ItemCategory
	{
	}

	public class ItemData : ScriptableObject
	{
	}
}
