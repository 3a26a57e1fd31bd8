/*
 * Checks scene components by running them through Engine and reading their console output, which
 * Log captures by redirecting Console.Out. One test looks a unit's name up by id in
 * DataManager.units. The other fills a window's private button fields by reflection before
 * activating it.
 */
using System;
using System.IO;
using System.Reflection;
using Mimenia.SDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests
{
	/// <summary>
	/// What the engine stand-in logs while the action runs.
	/// </summary>
	private static string Log(Action action)
	{
		// The previous writer is kept so the finally block can put it back even if the action
		// throws.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}

		return log.ToString();
	}

	private static void SetSerializedField(object target, string field, object value)
	{
		// GetField returns null for a missing or public field, so SetValue then throws.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	[Fact]
	public void IdPropertyExamplePrintsItsUnitsNameOnStart()
	{
		DataManager.units = ScriptableObject.CreateInstance<UnitDatabase>();
		UnitData knight = ScriptableObject.CreateInstance<UnitData>();
		knight.id = 7;
		knight.name = "Knight";
		DataManager.units.entries.Add(knight);
		new GameObject("Unit").AddComponent<IdPropertyExample>().id = 7;

		// Trim removes the line ending that the captured output carries.
		Assert.Equal("Knight", Log(() => Engine.RunFrame(0)).Trim());

		// Id 8 has no entry in the database, and the test expects the next frame's output to
		// report a NullReferenceException.
		new GameObject("Unknown").AddComponent<IdPropertyExample>().id = 8;
		Assert.StartsWith("NullReferenceException", Log(() => Engine.RunFrame(0)));
	}

	[Fact]
	public void SampleWindowButtonsLogAndClose()
	{
		GameObject window = new GameObject("Window");
		window.SetActive(false);
		SampleWindow sampleWindow = window.AddComponent<SampleWindow>();
		Button closeButton = new GameObject("Close").AddComponent<Button>();
		Button someButton = new GameObject("Some").AddComponent<Button>();
		// Set on the serialized fields before the window wakes, as a scene load does.
		SetSerializedField(sampleWindow, "closeButton", closeButton);
		SetSerializedField(sampleWindow, "someButton", someButton);
		window.SetActive(true);

		Assert.Equal("Button click!", Log(() => someButton.onClick.Invoke()).Trim());
		Assert.True(window.activeSelf);
		closeButton.onClick.Invoke();
		// Invoking the close button deactivates the window's own GameObject.
		Assert.False(window.activeSelf);
	}
}
