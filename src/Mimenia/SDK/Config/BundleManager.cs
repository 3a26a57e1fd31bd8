namespace Mimenia.SDK.Config
{
	/// <summary>
	/// Build settings. The Google ids are Google's published test ids.
	/// </summary>
	public static class BundleManager
	{
		public static string GoogleAdsID = "ca-app-pub-3940256099942544~3347511713";
		public static string GoogleAdUnitId = "ca-app-pub-3940256099942544/5224354917";

		/// <summary>
		/// Keywords for ad requests; null for none.
		/// </summary>
		public static string[] AdsKeywords = null;
	}
}
