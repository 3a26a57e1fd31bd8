namespace Mimenia.SDK.Quests
{
	/// <summary>
	/// The kinds of order; a task's category.
	/// </summary>
	public enum QuestType
	{
		Normal,
		Urgent,
		Large
	}

	public enum QuestRewardVisibility
	{
		Normal
	}
}
