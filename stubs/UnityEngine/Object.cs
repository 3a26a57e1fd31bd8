// Stand-in for the Unity engine's Object, ScriptableObject and Sprite: names, Destroy, and the
// engine's == under which a destroyed object equals null.
#pragma warning disable 660, 661

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.Release();
		}

		internal virtual void Release()
		{
			destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			if (aGone || bGone)
			{
				return aGone && bGone;
			}

			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	public class Sprite : Object
	{
	}
}
