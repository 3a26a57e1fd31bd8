/*
 * Static front for one rewarded-video provider: a subclass registers itself in instance, and
 * callers check RewardVideoReady before ShowRewardVideo, which reports the outcome through the
 * callback.
 */
using UnityEngine;

public abstract class AdsMimenia : MonoBehaviour
{
	protected static AdsMimenia instance;

	public delegate void onAdsShowComplete(bool isOk);

	protected abstract bool rewardVideoReady();
	protected abstract void showRewardVideo(onAdsShowComplete pOnAdsShowComplete);
	

	[SerializeField]
	public int CoolDownTime = 4 * 60 * 60;

	[SerializeField]
	public int poolSize = 3;


	public static bool RewardVideoReady()
	{
		return instance != null && instance.rewardVideoReady();
	}

	public static void ShowRewardVideo(onAdsShowComplete pOnAdsShowComplete)
	{
		instance.showRewardVideo(pOnAdsShowComplete);
	}
}
