// Stand-in for the Unity engine's GameObject: components, activation and SendMessage.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			all.Add(this);
		}

		/// <summary>
		/// Awake is sent at once on an active object, and on an inactive one when it is activated.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeSelf)
			{
				component.Wake();
			}

			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				foreach (Component component in components.ToArray())
				{
					component.Wake();
				}
			}
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				component.Send(methodName, value);
			}
		}

		internal override void Release()
		{
			foreach (Component component in components.ToArray())
			{
				component.Release();
			}

			all.Remove(this);
			base.Release();
		}
	}
}
