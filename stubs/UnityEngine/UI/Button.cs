// Stand-in for the Unity engine's UI Button: its onClick event.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public UnityEvent onClick = new UnityEvent();
	}
}
