using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using Mimenia.SDK;
using Mimenia.SDK.Config;
using Mimenia.SDK.Plugins;
using Mimenia.SDK.Tools;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AdsTests : IDisposable
{
	private static readonly string adUnitId = BundleManager.GoogleAdUnitId;
	private GameObject ads = new GameObject("Ads");
	private List<bool> results = new List<bool>();

	public AdsTests()
	{
		BundleManager.GoogleAdUnitId = adUnitId;
		PlayerPrefs.SetString("ads", string.Empty);
		Player.Current = new Player();
		Player.Current.level = 5;
		Player.Active = Player.Current;
	}

	public void Dispose()
	{
		Object.Destroy(ads);
		RewardBasedVideoAd.Instance.tapsAd = false;
		// The shared ad stays loaded between tests unless it is shown.
		RewardBasedVideoAd.Instance.Show();
	}

	private GoogleAdsMimenia StartAds()
	{
		GoogleAdsMimenia component = ads.AddComponent<GoogleAdsMimenia>();
		Engine.RunFrame(0);
		return component;
	}

	private JsonObject Pause()
	{
		ads.SendMessage("OnApplicationPause", true);
		return JsonObject.FromJson(PlayerPrefs.GetString("ads"));
	}

	[Fact]
	public void RewardVideoIsReadyOnceLoadedForTheActivePlayerFromLevelFive()
	{
		Assert.False(AdsMimenia.RewardVideoReady());
		StartAds();
		Assert.False(AdsMimenia.RewardVideoReady());
		Engine.RunFrame(5);
		Assert.True(AdsMimenia.RewardVideoReady());

		Player.Current.level = 4;
		Assert.False(AdsMimenia.RewardVideoReady());
		Player.Current.level = 5;
		Player.Active = new Player();
		Assert.False(AdsMimenia.RewardVideoReady());
	}

	[Fact]
	public void EachRewardedViewUsesOnePoolSlot()
	{
		GoogleAdsMimenia component = StartAds();
		AdsMimenia.ShowRewardVideo(results.Add);
		Assert.Equal(new[] { false }, results);

		for (int view = 0; view < component.poolSize; view++)
		{
			Engine.RunFrame(5);
			Assert.True(AdsMimenia.RewardVideoReady());
			results.Clear();
			// On the second view the user taps the ad and comes back to finish it.
			RewardBasedVideoAd.Instance.tapsAd = view == 1;
			AdsMimenia.ShowRewardVideo(results.Add);
			Assert.Equal(new[] { true }, results);
		}

		Engine.RunFrame(5);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
		Assert.False(AdsMimenia.RewardVideoReady());
	}

	[Fact]
	public void FailedLoadIsRetriedFiveSecondsLater()
	{
		BundleManager.GoogleAdUnitId = string.Empty;
		StartAds();
		Engine.RunFrame(5);
		Assert.False(RewardBasedVideoAd.Instance.IsLoaded());

		BundleManager.GoogleAdUnitId = adUnitId;
		Engine.RunFrame(4);
		Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
		Engine.RunFrame(1);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
	}

	[Fact]
	public void PausedPoolIsReadBackOnTheNextStart()
	{
		GoogleAdsMimenia first = StartAds();
		Engine.RunFrame(5);
		AdsMimenia.ShowRewardVideo(results.Add);
		Assert.Equal(2, JSONHelper.Get<int>(Pause(), "pool", 0));

		// A pool of 1 saved 30000 s ago earns two slots back at the 14400 s cooldown, up to 3.
		Object.Destroy(first);
		long now = Clocks.time;
		PlayerPrefs.SetString("ads", "{\"last\":" + (now - 30000) + ",\"pool\":1}");
		StartAds();
		JsonObject saved = Pause();
		Assert.Equal(3, JSONHelper.Get<int>(saved, "pool", 0));
		Assert.Equal(now - 1200, JSONHelper.Get<long>(saved, "last", 0));
	}

	[Fact]
	public void ASecondInstanceRemovesOnlyItself()
	{
		GoogleAdsMimenia first = ads.AddComponent<GoogleAdsMimenia>();
		GoogleAdsMimenia second = ads.AddComponent<GoogleAdsMimenia>();
		Assert.True(second == null);
		Assert.False(ads == null);

		Engine.RunFrame(5);
		Assert.True(AdsMimenia.RewardVideoReady());
		Object.Destroy(first);
		Assert.False(AdsMimenia.RewardVideoReady());
	}
}
