namespace Mimenia.SDK.Tools
{
	/// <summary>
	/// Prefs kept protected on the device; nothing of it is called yet.
	/// </summary>
	public static class ProtectedPrefs
	{
	}
}
