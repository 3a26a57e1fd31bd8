/*
 * Rewarded-video provider on Google Mobile Ads. The first instance registers as the shared
 * AdsMimenia instance, restores its pool from PlayerPrefs, subscribes to the SDK's
 * RewardBasedVideoAd and loads an ad five seconds later. A show stores the caller's callback.
 * Rewarded reports true and spends one pool slot, while Closed or FailedToLoad report false. Each
 * result clears the callback and schedules a new load. The pool refills by one per CoolDownTime of
 * elapsed Clocks.time, capped at poolSize, and is saved when the app pauses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mimenia.SDK;
using Mimenia.SDK.Config;
using Mimenia.SDK.Tools;
using Firebase;
using Firebase.RemoteConfig;
using GoogleMobileAds.Api;
using UnityEngine;




namespace Mimenia.SDK.Plugins
{
	public class GoogleAdsMimenia : AdsMimenia
	{
		/// <summary>
		/// Null until SubscribeEvents runs; OnDestroy relies on that to skip unsubscribing.
		/// </summary>
		private RewardBasedVideoAd rewardBasedVideo;

		void Awake()
		{
			if (instance != null)
			{
				Destroy(this);
			}
			else
			{
				instance = this;
			}
		}

		void Start()
		{
			// Deserialize comes first: it restores pool state before any readiness check and ends
			// by reading instance.CoolDownTime, which Awake has set.
			Deserialize();
			MobileAds.Initialize(BundleManager.GoogleAdsID);
 
			SubscribeEvents();
			StartCoroutine(RequestRewardBasedVideo());
		}

		private void OnApplicationPause(bool pauseStatus)
		{
			if (pauseStatus)
				Serialize();
		}

		void OnDestroy()
		{
			// A duplicate destroyed in Awake never subscribed.
			if (rewardBasedVideo != null)
			{
				UnsubscribeEvents();
			}
		}

		void SubscribeEvents()
		{
			// Get singleton reward based video ad reference.
			this.rewardBasedVideo = RewardBasedVideoAd.Instance;

			// RewardBasedVideo callback handlers.
			RewardBasedVideoAd.Instance.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
			this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
			this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
			this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
			this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
			this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
			this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
		}

		void UnsubscribeEvents()
		{
			// RewardBasedVideo callback handlers.
			this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
			this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
			this.rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
			this.rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStarted;
			this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
			this.rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
			this.rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
		}

		/// <summary>
		/// Loads after a 5-second wait. Every result, including a failed load, restarts this, so
		/// loading retries every 5 seconds until an ad loads.
		/// </summary>
		IEnumerator RequestRewardBasedVideo()
		{
			yield return new WaitForSeconds(5);

			rewardBasedVideo.LoadAd(CreateAdRequest(), BundleManager.GoogleAdUnitId);
		}

		/// <summary>
		/// Adds the keywords in reverse order; a null array gives a request with no keywords.
		/// </summary>
		private AdRequest CreateAdRequest()
		{
			AdRequest.Builder request = new AdRequest.Builder();
			string[] keywords = BundleManager.AdsKeywords;
			
			if (keywords != null)
				for (int i = keywords.Length - 1; i >= 0; i--)
				{
					request.Keywords.Add(keywords[i]);
				}

			return request.Build();
		}

		/// <summary>
		/// Guards run in this order: instance, a current player, Player.Active being current, level
		/// 5 or more, a loaded ad and a free pool slot. For example, a level-7 player with a loaded
		/// ad but a pool of 0 is refused until a cooldown elapses.
		/// </summary>
		protected override bool rewardVideoReady()
		{
			if (instance == null)
			{
				return false;
			}

			if (Player.Current == null)
			{
				return false;
			}

			if (!Player.Active.IsCurrent())
			{
				return false;
			}

			if (Player.Current.level < 5)
			{
				return false;
			}

			if (!rewardBasedVideo.IsLoaded())
			{
				return false;
			}

			if (currentPoolSize <= 0)
			{
				return false;
			}
			

			return true;
		}

		protected override void showRewardVideo(onAdsShowComplete pOnAdsShowComplete)
		{
			// Stored first so the event handlers can answer it; a second call before any result
			// replaces the earlier callback.
			OnAdsShowComplete = pOnAdsShowComplete;
			if (rewardBasedVideo.IsLoaded())
			{
				rewardBasedVideo.Show();
			}
			else
			{
				HandleShowResult(false);
			}
		}

		private static onAdsShowComplete OnAdsShowComplete = null;
		
		/// <summary>
		/// If both Rewarded and Closed fire for one show, the first reports the result. The later
		/// call finds no callback and only reschedules the load.
		/// </summary>
		private void HandleShowResult(bool isOk)
		{
			if (isOk)
			{
				currentPoolSize--;
			}

			if (OnAdsShowComplete != null)
			{
				OnAdsShowComplete(isOk);
			}

			OnAdsShowComplete = null;

			StopAllCoroutines();

			StartCoroutine(RequestRewardBasedVideo());
		}

		#region RewardBasedVideo callback handlers

		private void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
		{
		}

		private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			HandleShowResult(false);
		}

		private void HandleRewardBasedVideoOpened(object sender, EventArgs args)
		{
		}

		private void HandleRewardBasedVideoStarted(object sender, EventArgs args)
		{
		}

		private void HandleRewardBasedVideoClosed(object sender, EventArgs args)
		{
			HandleShowResult(false);
		}

		private void HandleRewardBasedVideoRewarded(object sender, Reward args)
		{
			HandleShowResult(true);
		}

		/// <summary>
		/// A tap on the ad leaves the app while the video goes on; Rewarded or Closed ends the show.
		/// </summary>
		private void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
		{
		}

		#endregion

		#region Save/Load

		private void Serialize()
		{
			JsonObject data = new JsonObject();

			data.Add("last", lastShow);
			data.Add("pool", _currentPoolSize);

			PlayerPrefs.SetString("ads", data.ToJson());
			PlayerPrefs.Save();
		}

		private void Deserialize()
		{
			// The defaults are a full pool anchored at now. Saved values replace them, and a parse
			// failure keeps them.
			lastShow = Clocks.time;
			_currentPoolSize = poolSize;

			try
			{
				string dataStr = PlayerPrefs.HasKey("ads") ? PlayerPrefs.GetString("ads") : string.Empty;

				if (!String.IsNullOrEmpty(dataStr))
				{
					JsonObject data = JsonObject.FromJson(dataStr);

					if (data != null)
					{
						if (data.ContainsKey("last"))
						{
							lastShow = JSONHelper.Get<long>(data, "last", Clocks.time);
						}

						_currentPoolSize = JSONHelper.Get<int>(data, "pool", poolSize);
					}
				}
			}
			catch
			{
				// do nothing
			}

			// This self-assignment folds elapsed cooldowns into the stored count through the
			// getter and re-anchors lastShow through the setter.
			currentPoolSize = currentPoolSize;
		}

		private static long lastShow;
		private static int _currentPoolSize;

		private static int currentPoolSize
		{
			get
			{
				// For example, with CoolDownTime 14400, a stored count of 1 and 30000 elapsed,
				// this gives 1 + floor(2.08) = 3, capped at poolSize 3.
				int size = _currentPoolSize + Mathf.FloorToInt((float)(Clocks.time - lastShow) / instance.CoolDownTime);
				return Math.Min(size, instance.poolSize);
			}
			set
			{
				_currentPoolSize = value;
				// Keeps the partial cooldown: 20000 elapsed gives a diff of 5600, so lastShow
				// becomes now − 5600 and the next slot arrives 8800 later. The getter then returns
				// the set value, capped.
				long diff = ((Clocks.time - lastShow) % instance.CoolDownTime);
				lastShow = Clocks.time - diff;
			}
		}

		#endregion
	}
}
