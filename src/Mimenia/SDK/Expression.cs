using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mimenia.SDK
{
	/// <summary>
	/// Names one argument of an Expression field, with its default value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class ExpressionArgumentAttribute : Attribute
	{
		public string name;
		public double defaultValue;
		public string description;

		public ExpressionArgumentAttribute(string name, double defaultValue, string description)
		{
			this.name = name;
			this.defaultValue = defaultValue;
			this.description = description;
		}
	}

	/// <summary>
	/// A formula over named arguments: numbers, + - * /, ^ for a power, unary minus and parentheses.
	/// </summary>
	[Serializable]
	public class Expression
	{
		public string formula;

		public Expression(string formula)
		{
			this.formula = formula;
		}

		/// <summary>
		/// Computes the formula for the argument values; a missing argument throws
		/// KeyNotFoundException and text that is no formula throws FormatException.
		/// </summary>
		public double Evaluate(Dictionary<string, double> _arguments)
		{
			int pos = 0;
			double value = ParseSum(_arguments, ref pos);
			if (Peek(ref pos) != '\0')
			{
				throw new FormatException("Unexpected '" + formula[pos] + "' in \"" + formula + "\"");
			}

			return value;
		}

		private char Peek(ref int pos)
		{
			while (pos < formula.Length && formula[pos] == ' ')
			{
				pos++;
			}

			return pos < formula.Length ? formula[pos] : '\0';
		}

		private double ParseSum(Dictionary<string, double> _arguments, ref int pos)
		{
			double value = ParseProduct(_arguments, ref pos);
			for (char op = Peek(ref pos); op == '+' || op == '-'; op = Peek(ref pos))
			{
				pos++;
				double right = ParseProduct(_arguments, ref pos);
				value = op == '+' ? value + right : value - right;
			}

			return value;
		}

		private double ParseProduct(Dictionary<string, double> _arguments, ref int pos)
		{
			double value = ParseUnary(_arguments, ref pos);
			for (char op = Peek(ref pos); op == '*' || op == '/'; op = Peek(ref pos))
			{
				pos++;
				double right = ParseUnary(_arguments, ref pos);
				value = op == '*' ? value * right : value / right;
			}

			return value;
		}

		private double ParseUnary(Dictionary<string, double> _arguments, ref int pos)
		{
			if (Peek(ref pos) == '-')
			{
				pos++;
				return -ParseUnary(_arguments, ref pos);
			}

			double value = ParseOperand(_arguments, ref pos);
			if (Peek(ref pos) == '^')
			{
				pos++;
				// The exponent is parsed as a whole power, so 2^3^2 is 2^(3^2).
				return Math.Pow(value, ParseUnary(_arguments, ref pos));
			}

			return value;
		}

		private double ParseOperand(Dictionary<string, double> _arguments, ref int pos)
		{
			char c = Peek(ref pos);
			int start = pos;
			if (c == '(')
			{
				pos++;
				double value = ParseSum(_arguments, ref pos);
				if (Peek(ref pos) != ')')
				{
					throw new FormatException("Missing ')' in \"" + formula + "\"");
				}

				pos++;
				return value;
			}

			if (char.IsDigit(c) || c == '.')
			{
				while (pos < formula.Length && (char.IsDigit(formula[pos]) || formula[pos] == '.'))
				{
					pos++;
				}

				return double.Parse(formula.Substring(start, pos - start), CultureInfo.InvariantCulture);
			}

			if (char.IsLetter(c))
			{
				while (pos < formula.Length && char.IsLetterOrDigit(formula[pos]))
				{
					pos++;
				}

				string name = formula.Substring(start, pos - start);
				double value;
				if (!_arguments.TryGetValue(name, out value))
				{
					throw new KeyNotFoundException("No value for argument " + name + " in \"" + formula + "\"");
				}

				return value;
			}

			throw new FormatException("Expected a number, an argument or '(' in \"" + formula + "\"");
		}
	}
}
