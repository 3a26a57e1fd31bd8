/*
 * Example window that wires a close button to Close and another button to a log message; its show
 * and hide hooks do nothing.
 */
using Mimenia.SDK.GUI;
using UnityEngine;
using UnityEngine.UI;

public class SampleWindow : WindowBase
{
	[SerializeField]
	private Button closeButton;
	[SerializeField]
	private Button someButton;

	protected override void Awake()
	{
		base.Awake();
		
		closeButton.onClick.AddListener(Close);
		someButton.onClick.AddListener(ButtonClick);
	}

	private void ButtonClick()
	{
		Debug.Log("Button click!");
	}

	public override void OnShow()
	{
		
	}

	public override void OnHide()
	{
		
	}
}
