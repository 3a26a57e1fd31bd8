using UnityEngine;

namespace Mimenia.SDK.GUI
{
	/// <summary>
	/// An object that takes drops, with the animator and trigger that play when something is dropped.
	/// </summary>
	public interface IDropTarget
	{
		GameObject GetTarget();

		Animator GetAnimator();

		string GetAnimatorDropTriggerName();
	}
}
