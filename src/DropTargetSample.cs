/*
 * Minimal IDropTarget that offers its own GameObject as the target, with no animator or drop
 * trigger.
 */
using Mimenia.SDK.GUI;
using UnityEngine;
using UnityEngine.UI;

public class DropTargetSample : MonoBehaviour, IDropTarget
{
	public GameObject GetTarget()
	{
		return gameObject;
	}

	public Animator GetAnimator()
	{
		return null;
	}

	public string GetAnimatorDropTriggerName()
	{
		return null;
	}
}
