using System;
using System.Collections.Generic;
using Mimenia.SDK;
using Mimenia.SDK.Entities;
using Mimenia.SDK.Items;
using Mimenia.SDK.Quests;
using UnityEngine;
using Xunit;

// The engine stand-in and the SDK keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameDataTests
{
	[Fact]
	public void UnitDatabaseFindsUnitsByIdInOneCategory()
	{
		UnitDatabase units = ScriptableObject.CreateInstance<UnitDatabase>();
		units.entries.Add(ScriptableObject.CreateInstance<UnitData>());
		UnitData knight = ScriptableObject.CreateInstance<UnitData>();
		knight.id = 7;
		units.entries.Add(knight);

		Assert.Same(knight, units[7]);
		Assert.Null(units[1]);
		Assert.Equal("Main", units.GetCategory(0));
		Assert.Equal("Main", units.GetCategory(3));
		knight.SetCategory(2);
		Assert.Equal(0, knight.GetCategoryID());
		Assert.Equal(EntryTypes.Unit, knight.Type);
	}

	private static TaskData Task(TaskDatabase tasks, int id, QuestType category, params ItemData[] rewards)
	{
		TaskData task = ScriptableObject.CreateInstance<TaskData>();
		task.id = id;
		task.Category = category;
		task.RewardList.items.AddRange(rewards);
		tasks.entries.Add(task);
		return task;
	}

	[Fact]
	public void TaskDatabaseFindsTasksByIdAndCategory()
	{
		TaskDatabase tasks = ScriptableObject.CreateInstance<TaskDatabase>();
		TaskData first = Task(tasks, 10, QuestType.Normal);
		TaskData second = Task(tasks, 11, QuestType.Urgent);
		TaskData third = Task(tasks, 12, QuestType.Normal);

		Assert.Same(second, tasks[11]);
		Assert.Null(tasks[1]);
		Assert.Equal(new DatabaseEntry[] { first, third }, tasks.GetByCategory(QuestType.Normal));
		Assert.Equal(new DatabaseEntry[] { first, second, third }, tasks.GetByCategory(QuestType.Urgent, QuestType.Normal));
		Assert.Empty(tasks.GetByCategory());
		foreach (QuestType type in Enum.GetValues(typeof(QuestType)))
		{
			Assert.Equal(type.ToString(), tasks.GetCategory((byte)type));
		}
	}

	[Fact]
	public void TaskDatabaseListsTheProducersOfAnItemInEntryOrder()
	{
		TaskDatabase tasks = ScriptableObject.CreateInstance<TaskDatabase>();
		ItemData wood = ScriptableObject.CreateInstance<ItemData>();
		ItemData stone = ScriptableObject.CreateInstance<ItemData>();
		TaskData first = Task(tasks, 1, QuestType.Normal, stone, wood);
		Task(tasks, 2, QuestType.Normal, stone);
		TaskData third = Task(tasks, 3, QuestType.Large, wood);

		Assert.Equal(new[] { first, third }, tasks.GetProducers(wood));
		Assert.Empty(tasks.GetProducers(ScriptableObject.CreateInstance<ItemData>()));
	}

	[Fact]
	public void TaskDatabaseIndexerThrowsOnANonTaskEntry()
	{
		TaskDatabase tasks = ScriptableObject.CreateInstance<TaskDatabase>();
		UnitData unit = ScriptableObject.CreateInstance<UnitData>();
		unit.id = 5;
		tasks.entries.Add(unit);

		Assert.Throws<InvalidCastException>(() => tasks[5]);
	}

	[Fact]
	public void ResearchRoundTripsThroughJsonAndFallsBackWithoutKeys()
	{
		EntityData mob = ScriptableObject.CreateInstance<EntityData>();
		mob.id = 4;
		DataManager.entities = ScriptableObject.CreateInstance<EntityDatabase>();
		DataManager.entities.entries.Add(mob);
		Player player = new Player();
		EntityBase atZero = new GameObject("Entity 0").AddComponent<EntityBase>();
		EntityBase ancient = new GameObject("Ancient").AddComponent<EntityBase>();
		ancient.ID = 300;
		player.Entities.Add(atZero);
		player.Entities.Add(ancient);

		string json = new Research(ancient, mob).Serialize().ToJson();
		Research loaded = new Research(player, JsonObject.FromJson(json));
		Assert.Same(mob, loaded.Mob);
		Assert.Same(ancient, loaded.Ancient);

		Research empty = new Research(player, new JsonObject());
		Assert.Null(empty.Mob);
		Assert.Same(atZero, empty.Ancient);
	}

	[Fact]
	public void AncientBonusChanceIsClampedToAPercentage()
	{
		Assert.Equal(0, new AncientBonus(1, 1, -5).Chance);
		Assert.Equal(40, new AncientBonus(1, 1, 40).Chance);
		Assert.Equal(100, new AncientBonus(1, 1, 150).Chance);
	}
}
