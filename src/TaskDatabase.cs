/*
 * Database of TaskData entries, with category filters, a reverse lookup of tasks by reward item,
 * and per-QuestType formula settings. CategorySettings holds one set of Expression formulas for
 * task price, size, item counts, reward sizes and weighting, and CurrencyReward adds currency
 * payouts. Each ExpressionArgument names a variable a formula may use, with a numeric default and
 * a description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mimenia.SDK;
using Mimenia.SDK.Items;
using Mimenia.SDK.Quests;
using PlayerPrefs = Mimenia.SDK.Tools.ProtectedPrefs;
using UnityEngine;

public class TaskDatabase : Database
{
	/// <summary>
	/// Formula sets, each tagged with the QuestType it configures.
	/// </summary>
	public List<CategorySettings> Settings = new List<CategorySettings>(); 

	public TaskData this[int id]
	{
		get
		{
			// Casts the base lookup: a non-TaskData entry throws InvalidCastException, and a null
			// passes through.
			return (TaskData)base[id];
		}
	}

	public List<DatabaseEntry> GetByCategory(QuestType cat)
	{
		// Casts every entry, so all entries must be TaskData; FindAll returns a new list, empty
		// when nothing matches.
		return entries.FindAll(e => ((TaskData)e).Category == cat);
	}
	public List<DatabaseEntry> GetByCategory(params QuestType[] cat)
	{
		// Matches any of the given types; called with no arguments, the array is empty and so is
		// the result.
		return entries.FindAll(e => cat.Contains(((TaskData)e).Category));
	}

	public List<TaskData> GetProducers(ItemData _item)
	{
		List<TaskData> producers = new List<TaskData>();
		// foreach casts each entry to TaskData, and producers keep entry order.
		foreach (TaskData task in entries)
		{
			if (task.RewardList.GetItems().Contains(_item))
			{
				producers.Add(task);
			}
		}

		return producers;
	}
	public static TaskDatabase instance
	{
		// Read from DataManager.tasks on each access.
		get { return DataManager.tasks; }
	}

	public override string GetCategory(byte _index)
	{
		// The byte is read as a QuestType value; a value with no named member yields its digits as
		// text.
		return ((QuestType)_index).ToString();
	}

	[Serializable]
	public class CurrencyReward
	{
		public ItemData					Type;
		
		[ExpressionArgument("P", 10.0, "Цена текущего товара"), 
		 ExpressionArgument("C", 1.0, "Количество текущих товаров"),
		 ExpressionArgument("L", 1.0, "Уровень игрока"),
		 ExpressionArgument("l", 1.0, "Уровень товара"),
		 ExpressionArgument("E", 10.0, "Опыт текущего товара")]
		public Expression				PriceFormula = new Expression("P * C");

		public QuestRewardVisibility	Visibility = QuestRewardVisibility.Normal;

		public CurrencyReward()
		{
			
		}

		/// <summary>
		/// Replaces the default P * C formula with the given text.
		/// </summary>
		public CurrencyReward(ItemData _item, string _expression)
		{
			Type = _item;
			PriceFormula = new Expression(_expression);
		}
	}

	[Serializable]
	public class CategorySettings
	{
		public QuestType Category;
		
		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина.")]
		public Expression	TaskPrice = new Expression("50 + 25*(R*3+L^1.3)");

		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина.")]
		public Expression	TaskSize = new Expression("3 + 0.5*(L^0.5)");

		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина.")]
		public Expression	TaskPositionsMax = new Expression("4");

		[ExpressionArgument("E", 10.0, "Опыт текущего товара"),
		 ExpressionArgument("l", 1.0, "Уровень товара"),
		 ExpressionArgument("P", 10.0, "Цена текущего товара"),
		 ExpressionArgument("PF", 100.0, "Ориентировачная стоимость всего заказа"),
		 ExpressionArgument("S", 1.0, "Место, занимаемое данным товаром в заказе"),
		 ExpressionArgument("SF", 4.0, "Общее количество места в заказе"),
		 ExpressionArgument("L", 1.0, "Уровень игрока"),
		 ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина."),
		 ExpressionArgument("r", 0.5, "Уникальная случайная величина.")]
		public Expression	TaskItemCount = new Expression("PF * S / (SF * P)");

		[ExpressionArgument("E", 10.0, "Опыт текущего товара"),
		 ExpressionArgument("l", 1.0, "Уровень товара"),
		 Tooltip("Расчетная цена единицы товара. Нестандартные значения могут увеличить или уменьшить количество товаров в заказе в обход оптимизации цены."),
		 ExpressionArgument("P", 10.0, "Цена текущего товара"),
		 ExpressionArgument("S", 1.0, "Место, занимаемое данным товаром в заказе"),
		 ExpressionArgument("L", 1.0, "Уровень игрока"),
		 ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина."),]
		public Expression	TaskPositionPrice = new Expression(String.Empty);

		[Tooltip("Общая формула для расчета веса товара при выборе случаного из списка. Её задание может вызывать подтормаживания."),
		 ExpressionArgument("W", 1.0, "Вес товара"),
		 ExpressionArgument("L", 1.0, "Уровень игрока"),
		 ExpressionArgument("A", 1.0, "Количество активных запросов на данный товар"),
		 ExpressionArgument("C", 1.0, "Количество данного товара на складе"),
		 ExpressionArgument("l", 1.0, "Уровень товара")]
		
		public Expression	TaskWeightFormula = new Expression(String.Empty);

		/// <summary>
		/// Currency payouts, each with its own price formula.
		/// </summary>
		public List<CurrencyReward> CurrencyRewards = new List<CurrencyReward>();

		[ExpressionArgument("PF", 75.0, "Расчетная цена заказа."),
		 ExpressionArgument("L", 1.0, "Уровень игрока"),
		 ExpressionArgument("P", 65.0, "Общая цена заказа."),
		 ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина.")]
		public Expression	ItemDropProbability = new Expression("0.25 + R*0.25");

		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина.")]
		public Expression	RewardSize = new Expression("2 + R * 2");
		
		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина.")]
		public Expression	RewardPositionsMax = new Expression("1");

		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		 ExpressionArgument("E", 10.0, "Опыт текущего товара"),
		 ExpressionArgument("l", 1.0, "Уровень товара"),
		 ExpressionArgument("PF", 100.0, "Ориентировачная стоимость всего заказа"),
		 ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина."),
		 ExpressionArgument("S", 1.0, "Место, занимаемое данным товаром в заказе"),
		 ExpressionArgument("SF", 4.0, "Общее количество места в заказе"),
		 ExpressionArgument("P", 10.0, "Цена текущего товара")]
		public Expression	RewardItemCount = new Expression("1");

		[ExpressionArgument("L", 1.0, "Уровень игрока"),
		ExpressionArgument("R", 1.0, "Фиксированная для данного заказа случайная величина."),
		 ExpressionArgument("E", 10.0, "Опыт текущего товара"),
		 Tooltip("Расчетная цена единицы товара. Нестандартные значения могут увеличить или уменьшить количество товаров в заказе в обход оптимизации цены."),
		 ExpressionArgument("l", 1.0, "Уровень товара"),
		 ExpressionArgument("S", 1.0, "Место, занимаемое данным товаром в заказе"),
		 ExpressionArgument("P", 10.0, "Цена текущего товара")]
		public Expression	RewardPositionPrice = new Expression(String.Empty);

		[ExpressionArgument("C", 1.0, "Количество данного товара на складе"),
		 ExpressionArgument("A", 1.0, "Количество активных запросов на данный товар"),
		 Tooltip("Общая формула для расчета веса товара при выборе случаного из списка. Её задание может вызывать подтормаживания."),
		 ExpressionArgument("W", 1.0, "Вес товара"),
		 ExpressionArgument("l", 1.0, "Уровень товара"),
		 ExpressionArgument("L", 1.0, "Уровень игрока")]
		public Expression	RewardWeightFormula = new Expression(String.Empty);
	}

}
