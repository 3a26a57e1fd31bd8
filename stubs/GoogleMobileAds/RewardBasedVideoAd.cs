// Stand-in for Google Mobile Ads' rewarded video: it acts as the service does for a user who
// watches to the end. A load with an ad unit id succeeds, one with an empty id fails.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public List<string> Keywords = new List<string>();

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class Reward : EventArgs
	{
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		private bool loaded;

		/// <summary>
		/// Set by a test: the user taps the ad while it plays, leaves the app and comes back to finish it.
		/// </summary>
		public bool tapsAd;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = !String.IsNullOrEmpty(adUnitId);
			if (loaded)
			{
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			}
			else
			{
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
			}
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		/// <summary>
		/// Plays a loaded ad to the end: opened, started, (left application,) rewarded, closed; it is then
		/// no longer loaded.
		/// </summary>
		public void Show()
		{
			if (!loaded)
			{
				return;
			}

			loaded = false;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			if (tapsAd)
			{
				OnAdLeavingApplication?.Invoke(this, EventArgs.Empty);
			}
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
