using System;
using System.Reflection;
using Mimenia.SDK;
using Mimenia.SDK.Plugins;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the game data, builds the scene and runs its frames.
/// </summary>
public static class Program
{
	public static int Main()
	{
		// The game data, as its assets would hold it.
		UnitDatabase units = ScriptableObject.CreateInstance<UnitDatabase>();
		units.entries.Add(CreateUnit(1, "Archer"));
		units.entries.Add(CreateUnit(2, "Knight"));
		DataManager.units = units;
		Player player = new Player();
		player.level = 5;
		Player.Current = player;
		Player.Active = player;

		// The scene.
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<GoogleAdsMimenia>();

		GameObject window = new GameObject("Window");
		window.SetActive(false);
		SampleWindow sampleWindow = window.AddComponent<SampleWindow>();
		Button closeButton = new GameObject("Close").AddComponent<Button>();
		Button someButton = new GameObject("Some").AddComponent<Button>();
		SetSerializedField(sampleWindow, "closeButton", closeButton);
		SetSerializedField(sampleWindow, "someButton", someButton);
		window.SetActive(true);

		new GameObject("Unit").AddComponent<IdPropertyExample>().id = 2;
		DropTargetSample drop = new GameObject("Drop").AddComponent<DropTargetSample>();

		// The frames: the first starts everything, the ad loads 5 s later.
		for (int frame = 0; frame <= 5; frame++)
		{
			Engine.RunFrame(frame == 0 ? 0 : 1);
		}

		Console.WriteLine("Reward video ready: " + AdsMimenia.RewardVideoReady());
		AdsMimenia.ShowRewardVideo(isOk => Console.WriteLine("Reward video shown: " + isOk));

		someButton.onClick.Invoke();
		closeButton.onClick.Invoke();
		Console.WriteLine("Window active after close: " + window.activeSelf);

		ads.SendMessage("OnApplicationPause", true);
		Console.WriteLine("Saved ads prefs: " + PlayerPrefs.GetString("ads"));
		Console.WriteLine("Drop target: " + drop.GetTarget().name);
		return 0;
	}

	private static UnitData CreateUnit(int id, string name)
	{
		UnitData unit = ScriptableObject.CreateInstance<UnitData>();
		unit.id = id;
		unit.name = name;
		return unit;
	}

	/// <summary>
	/// Sets a [SerializeField] field, as a scene load does.
	/// </summary>
	private static void SetSerializedField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
