using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
	public partial class CalculationSet
	{
		/// <summary>The formula as written.</summary>
		public string Text => expressionText;

		/// <summary>The parameters whose values the formula reads ([0C] reads PID 0x0C).</summary>
		public Parameter[] Inputs { get => inputs; private set => inputs = value; }

		/// <summary>True when the formula gives one value.</summary>
		public bool IsValid { get => isValid; private set => isValid = value; }

		/// <summary>
		/// Compiles a formula: byte names (A is the first data byte), numbers, [PID] values, the operators
		/// : (bit of), &amp;, +, -, *, / and ^, brackets, and the functions and literals of the formula language.
		/// Throws the parser's exception when the formula cannot be read.
		/// </summary>
		public static CalculationSet Parse(string formula)
		{
			Stack<ExpressionNode> nodes = new FormulaParser().ConvertToPostfix(FormulaParser.Tokenize(formula ?? string.Empty));
			List<Parameter> inputs = new List<Parameter>();
			int depth = 0;
			bool valid = true;
			ExpressionNode previous = null;
			foreach (ExpressionNode node in nodes)
			{
				if (node is ArrayNode)
				{
					Parameter input = previous is IntegerNode ? ParameterTable.Lookup(Parameter.Table, ((IntegerNode)previous).Value, 0) : null;
					valid &= input != null;
					if (input != null && !inputs.Contains(input))
						inputs.Add(input);
				}
				else
				{
					depth += node is ReferenceNode ? -1 : node is ErrorNode ? 0 : 1;
					valid &= depth > 0;
				}
				previous = node;
			}
			return new CalculationSet(formula, nodes, inputs.ToArray(), valid && depth == 1);
		}

		/// <summary>
		/// The formula's value for a response's data bytes; <paramref name="inputValue"/> gives the value of an input parameter.
		/// </summary>
		public double Evaluate(byte[] data, Func<Parameter, double> inputValue = null)
		{
			if (!IsValid)
				throw new InvalidOperationException(expressionText);
			Stack<double> values = new Stack<double>();
			foreach (ExpressionNode node in nodes)
			{
				if (node is IntegerNode)
					values.Push(((IntegerNode)node).Value);
				else if (node is DoubleNode)
					values.Push(((DoubleNode)node).Value);
				else if (node is BooleanNode)
					values.Push(((BooleanNode)node).Value == ConnectionState.Connected ? 1 : 0);
				else if (node is IdentifierNode)
					values.Push(ReadByte(data, ((IdentifierNode)node).Text));
				else if (node is ArrayNode)
					values.Push(ReadInput((int)values.Pop(), inputValue));
				else if (node is ErrorNode)
					values.Push(Apply(((ErrorNode)node).Value, values.Pop()));
				else if (node is ReferenceNode)
				{
					double right = values.Pop();
					values.Push(Apply(FormulaParser.GetOperator(((ReferenceNode)node).Value), values.Pop(), right));
				}
			}
			return values.Pop();
		}

		private static double ReadByte(byte[] data, string name)
		{
			int position;
			FormulaParser.TryGetBytePosition(name, out position);
			if (data == null || position >= data.Length)
				throw new InvalidResponseException();
			return data[position];
		}

		private double ReadInput(int number, Func<Parameter, double> inputValue)
		{
			Parameter input = inputs.First(parameter => parameter.Number == number);
			if (inputValue == null)
				throw new InvalidOperationException(input.Name);
			return inputValue(input);
		}

		private static double Apply(char symbol, double left, double right)
		{
			switch (symbol)
			{
				case ':': return ((long)left >> (int)right) & 1;
				case '&': return (long)left & (long)right;
				case '+': return left + right;
				case '-': return left - right;
				case '*': return left * right;
				case '/': return left / right;
				default: return Math.Pow(left, right);
			}
		}

		/// <summary>SIGNED, SIGNEDWORD and SIGNEDDWORD read a byte, word or double word as two's complement; ABS is the absolute value.</summary>
		private static double Apply(PumpMode function, double value)
		{
			switch (function)
			{
				case PumpMode.Off: return value >= 0x80 ? value - 0x100 : value;
				case PumpMode.Low: return value >= 0x8000 ? value - 0x10000 : value;
				case PumpMode.Medium: return value >= 0x80000000L ? value - 0x100000000L : value;
				default: return Math.Abs(value);
			}
		}
	}
}
