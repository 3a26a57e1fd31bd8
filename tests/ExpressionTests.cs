using System;
using System.Collections.Generic;
using System.Reflection;
using Mimenia.SDK;
using Xunit;

public class ExpressionTests
{
	private static readonly Dictionary<string, double> none = new Dictionary<string, double>();

	/// <summary>
	/// The field's formula evaluated for the default values of its ExpressionArgument attributes.
	/// </summary>
	private static double EvaluateWithDefaults(object owner, string field)
	{
		FieldInfo info = owner.GetType().GetField(field);
		Dictionary<string, double> arguments = new Dictionary<string, double>();
		foreach (ExpressionArgumentAttribute argument in info.GetCustomAttributes<ExpressionArgumentAttribute>())
		{
			arguments[argument.name] = argument.defaultValue;
		}

		return ((Expression)info.GetValue(owner)).Evaluate(arguments);
	}

	[Fact]
	public void OrderFormulasGiveTheirValuesForTheDefaultArguments()
	{
		TaskDatabase.CategorySettings settings = new TaskDatabase.CategorySettings();

		Assert.Equal(10, EvaluateWithDefaults(new TaskDatabase.CurrencyReward(), "PriceFormula"));
		Assert.Equal(150, EvaluateWithDefaults(settings, "TaskPrice"));
		Assert.Equal(2.5, EvaluateWithDefaults(settings, "TaskItemCount"));
	}

	[Fact]
	public void PowersGroupFromTheRightAndNamesKeepTheirCase()
	{
		Dictionary<string, double> arguments = new Dictionary<string, double> { { "L", 3 }, { "l", 1 } };

		Assert.Equal(512, new Expression("2^3^2").Evaluate(none));
		Assert.Equal(4, new Expression(" -2 * -(L - l)").Evaluate(arguments));
	}

	[Fact]
	public void MissingArgumentsAndBrokenFormulasThrow()
	{
		Assert.Throws<KeyNotFoundException>(() => new Expression("P * C").Evaluate(new Dictionary<string, double> { { "P", 10 } }));
		Assert.Throws<FormatException>(() => new Expression("2 +").Evaluate(none));
		Assert.Throws<FormatException>(() => new Expression("(2").Evaluate(none));
	}
}
