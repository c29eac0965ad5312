using System;
using System.Collections.Generic;
using System.Globalization;

namespace App.Devices
{
    partial class FormulaParser
    {
        private static readonly HeaterState[] operatorStates = { HeaterState.State0, HeaterState.State1, HeaterState.State2, HeaterState.State3, HeaterState.State4, HeaterState.State5, HeaterState.State6 };

        /// <summary>The operator characters in the order of their reference states.</summary>
        internal static readonly char[] OperatorSymbols = { ':', '&', '+', '-', '*', '/', '^' };

        /// <summary>
        /// A formula's tokens: byte names, literals and function names, numbers, the text between
        /// square brackets (a PID number), single-character operators and brackets, and runs of blanks.
        /// </summary>
        internal static List<string> Tokenize(string formula)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < formula.Length)
            {
                char c = formula[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                    while (i < formula.Length && char.IsWhiteSpace(formula[i])) i++;
                else if (char.IsDigit(c) || c == '.')
                    while (i < formula.Length && (char.IsDigit(formula[i]) || formula[i] == '.')) i++;
                else if (char.IsLetter(c))
                    while (i < formula.Length && char.IsLetterOrDigit(formula[i])) i++;
                else
                    i++;
                tokens.Add(formula.Substring(start, i - start));
                if (c == '[')
                {
                    int end = formula.IndexOf(']', i);
                    end = end < 0 ? formula.Length : end;
                    if (end > i)
                        tokens.Add(formula.Substring(i, end - i).Trim());
                    i = end;
                }
            }
            return tokens;
        }

        /// <summary>The byte position a byte name stands for (A is the first data byte).</summary>
        internal static bool TryGetBytePosition(string name, out int position)
        {
            return codes.TryGetValue(name, out position);
        }

        internal static char GetOperator(HeaterState state)
        {
            return OperatorSymbols[Array.IndexOf(operatorStates, state)];
        }

        // True between a '[' and its ']', where a number is a PID number.
        private bool insideBrackets;

        /// <summary>Blanks are skipped; every token passes here first, so this also follows the square brackets.</summary>
        protected internal override bool IsSkippable(string token)
        {
            insideBrackets = token == "[" || (insideBrackets && token != "]");
            return string.IsNullOrWhiteSpace(token);
        }

        /// <summary>A byte name, a literal or a number.</summary>
        protected internal override ExpressionNode CreateOperand(string token)
        {
            if (codes.ContainsKey(token))
                return new IdentifierNode(token);
            if (types.ContainsKey(token))
                return new BooleanNode(types[token]);
            int integer;
            if (int.TryParse(token, NumberStyles.None, CultureInfo.InvariantCulture, out integer))
                return new IntegerNode(integer);
            return new DoubleNode(double.Parse(token, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture));
        }

        protected internal override bool IsOperand(string token)
        {
            double number;
            return codes.ContainsKey(token) || types.ContainsKey(token)
                || double.TryParse(token, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
        }

        protected internal override int ComparePrecedence(char first, char second)
        {
            return operators[first].Prec.CompareTo(operators[second].Prec);
        }

        protected internal override PrecedensAssociativity.OperatorAssociativity GetAssociativity(char symbol)
        {
            return operators[symbol].Associativity;
        }

        protected internal override bool IsOperator(char? symbol)
        {
            return symbol.HasValue && operators.ContainsKey(symbol.Value);
        }

        protected internal override char? GetOperatorSymbol(string token)
        {
            return token.Length == 1 && operators.ContainsKey(token[0]) ? token[0] : (char?)null;
        }

        /// <summary>An operator node; an opening bracket still on the stack at the end was never closed.</summary>
        protected internal override ExpressionNode CreateOperator(char symbol)
        {
            int index = Array.IndexOf(OperatorSymbols, symbol);
            if (index < 0)
            {
                // "Missing (" with the missing closing bracket instead.
                string missing = (string)App.Strings.StringTable.TextAt7400();
                throw new Exception(missing.Substring(0, missing.Length - 1) + (symbol == '(' ? ')' : symbol == '{' ? '}' : ']'));
            }
            return new ReferenceNode(operatorStates[index]);
        }

        protected internal override bool IsFunctionToken(string token)
        {
            return functions.ContainsKey(token);
        }

        protected internal override ExpressionNode CreateFunction(string token)
        {
            return new ErrorNode(functions[token]);
        }

        /// <summary>The PID number between square brackets, which waits with its bracket until the bracket closes.</summary>
        protected internal override bool IsNumberToken(string token)
        {
            return insideBrackets && IsPidNumber(token);
        }

        protected internal override ExpressionNode CreateNumber(string token)
        {
            return new IntegerNode(int.Parse(token, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
        }

        protected internal override bool IsPendingFunction(ExpressionNode item)
        {
            return item is ErrorNode;
        }

        /// <summary>The argument of a function, read while the function waits for its closing bracket.</summary>
        protected internal override bool CanApplyOperator(ExpressionNode item, string token)
        {
            return IsOperand(token);
        }

        protected internal override ExpressionNode ApplyOperator(ExpressionNode item, string token)
        {
            return CreateOperand(token);
        }

        protected internal override ExpressionNode CreateArrayValue(string token)
        {
            return new ArrayNode(token);
        }

        /// <summary>A mode 01 PID number in hexadecimal, as written between square brackets.</summary>
        private static bool IsPidNumber(string token)
        {
            int number;
            return token.Length > 0 && token.Length <= 2 && int.TryParse(token, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number);
        }
    }
}
