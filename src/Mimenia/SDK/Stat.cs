using System;

namespace Mimenia.SDK
{
	[Serializable]
	public class Stat
	{
	}
}
