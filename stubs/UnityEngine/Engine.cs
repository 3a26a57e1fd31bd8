// Stand-in for the Unity engine's player loop: the host runs each frame with Engine.RunFrame.
namespace UnityEngine
{
	public static class Engine
	{
		internal static double time;

		/// <summary>
		/// Starts each active component that has had Awake, moves the clock on by the seconds and
		/// resumes the coroutines whose wait has run out.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (gameObject.activeSelf && component.awoken && !component.started && !component.destroyed)
					{
						component.started = true;
						component.Send("Start");
					}
				}
			}

			time += seconds;
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (component is MonoBehaviour behaviour && !behaviour.destroyed)
					{
						behaviour.ResumeCoroutines();
					}
				}
			}
		}
	}
}
