/*
 * Implements a shunting-yard conversion from an infix token list to postfix order. Token
 * classification, precedence and output construction are left to abstract hooks that a subclass
 * supplies. Operator symbols sit on a char stack, while functions, numbers and array values wait
 * on a pending stack. The pending stack is flushed to the output whenever a group marked '(', '{'
 * or '[' closes. Malformed input throws System.Exception with a string-table message.
 */
namespace App.Devices
{
	internal abstract class ExpressionConverter<TInput, TOutput>
	{
		/// <summary>
		/// Pairs a precedence with an associativity; ConvertToPostfix itself only reads the nested
		/// enum, through GetAssociativity.
		/// </summary>
		protected internal struct PrecedensAssociativity
		{
			public int Prec;
			public OperatorAssociativity Associativity;
			public enum OperatorAssociativity
			{
				Left = 0,
				Right = 1,
			}
			public PrecedensAssociativity(int precedence, OperatorAssociativity associativity)
			{
				Prec = precedence;
				Associativity = associativity;
			}
		}
		public System.Collections.Generic.Stack<TOutput> ConvertToPostfix(System.Collections.Generic.List<TInput> tokens)
		{
			System.Collections.Generic.Stack<TOutput> output = new System.Collections.Generic.Stack<TOutput>();
			// Holds operator symbols along with the opening markers '(', '{' and '[' that delimit
			// groups.
			System.Collections.Generic.Stack<char> operators = new System.Collections.Generic.Stack<char>();
			// Function, number and array-value outputs wait here until the next closing marker
			// moves them to the output.
			System.Collections.Generic.Stack<TOutput> pending = new System.Collections.Generic.Stack<TOutput>();
			foreach(TInput token in tokens)
			{
				if(!IsSkippable(token))
				{
					System.Nullable<char> symbol = GetOperatorSymbol(token);
					if(IsOperator(symbol))
					{
						while(operators.Count > 0)
						{
							char top = operators.Peek();
							// Operators are popped while the top is an operator and the incoming
							// one is left-associative with precedence at or below the top, or
							// right-associative with strictly lower precedence. For example, with
							// a - b + c, the '-' on top pops before '+' is pushed, giving a b - c
							// +. A marker char on top stops the loop only if IsOperator rejects
							// it.
							if(!IsOperator(new System.Nullable<char>(top)) || !((GetAssociativity(symbol.Value) == PrecedensAssociativity.OperatorAssociativity.Left && ComparePrecedence(symbol.Value, top) <= 0) || (GetAssociativity(symbol.Value) == PrecedensAssociativity.OperatorAssociativity.Right && ComparePrecedence(symbol.Value, top) < 0)))
							{
								break;
							}

							output.Push(CreateOperator(operators.Pop()));
						}

						operators.Push(symbol.Value);
					}
					else if(IsFunctionToken(token))
					{
						pending.Push(CreateFunction(token));
					}
					else if(IsNumberToken(token))
					{
						pending.Push(CreateNumber(token));
					}
					else if(token.ToString() == (string) App.Strings.StringTable.TextAt7416())
					{
						operators.Push('(');
					}
					else if(token.ToString() == (string) App.Strings.StringTable.CloseParenthesisText())
					{
						// Operators are popped back to the matching '(' marker; if the stack
						// empties first, the group was never opened and the method throws.
						bool found = false;
						while(operators.Count > 0)
						{
							if(operators.Peek() == '(')
							{
								found = true;
								break;
							}

							output.Push(CreateOperator(operators.Pop()));
						}

						if(!found)
						{
							throw new System.Exception((string) App.Strings.StringTable.TextAt7400());
						}

						// After the marker is discarded, the whole pending stack is flushed, not
						// just the items queued since this group opened.
						operators.Pop();
						while(pending.Count > 0)
						{
							output.Push(pending.Pop());
						}
					}
					else if(token.ToString() == (string) App.Strings.StringTable.TextAt1096())
					{
						operators.Push('{');
					}
					else if(token.ToString() == (string) App.Strings.StringTable.TextAt1106())
					{
						bool foundBrace = false;
						while(operators.Count > 0)
						{
							if(operators.Peek() == '{')
							{
								foundBrace = true;
								break;
							}

							output.Push(CreateOperator(operators.Pop()));
						}

						if(!foundBrace)
						{
							throw new System.Exception((string) App.Strings.StringTable.TextAt103378());
						}

						operators.Pop();
						while(pending.Count > 0)
						{
							output.Push(pending.Pop());
						}
					}
					else if(token.ToString() == (string) App.Strings.StringTable.TextAt6660())
					{
						operators.Push('[');
						// An opening bracket both marks the group and queues an array value built
						// from the bracket token itself.
						pending.Push(CreateArrayValue(token));
					}
					else if(token.ToString() == (string) App.Strings.StringTable.TextAt11070())
					{
						bool foundBracket = false;
						while(operators.Count > 0)
						{
							if(operators.Peek() == '[')
							{
								foundBracket = true;
								break;
							}

							output.Push(CreateOperator(operators.Pop()));
						}

						if(!foundBracket)
						{
							throw new System.Exception((string) App.Strings.StringTable.TextAt6644());
						}

						operators.Pop();
						while(pending.Count > 0)
						{
							output.Push(pending.Pop());
						}
					}
					else if(pending.Count > 0 && IsPendingFunction(pending.Peek()))
					{
						TOutput function = pending.Peek();
						if(CanApplyOperator(function, token))
						{
							output.Push(ApplyOperator(function, token));
						}
						else
						{
							throw new System.Exception(string.Format((string) App.Strings.StringTable.TextAt43996(), (object) token, (object) function));
						}
					}
					else if(IsOperand(token))
					{
						output.Push(CreateOperand(token));
					}
					else if(!IsSkippable(token))
					{
						throw new System.Exception((string) App.Strings.StringTable.TextAt39642());
					}
				}
			}

			while(operators.Count > 0)
			{
				output.Push(CreateOperator(operators.Pop()));
			}

			// Anything still pending was never closed by a group. This includes a number or
			// function outside any brackets, and the conversion throws.
			if(pending.Count > 0)
			{
				throw new System.Exception((string) App.Strings.StringTable.TextAt4846());
			}

			// Output pops newest first, so pushing its items in that order reverses them. For
			// emitted A, B, +, ToArray gives +, B, A, and popping the result yields A, B, + in
			// emission order.
			System.Collections.Generic.Stack<TOutput> result = new System.Collections.Generic.Stack<TOutput>(output.Count);
			foreach(TOutput item in output.ToArray())
			{
				result.Push(item);
			}

			return result;
		}

		protected internal abstract bool IsSkippable(TInput token);
		protected internal abstract TOutput CreateOperand(TInput token);
		protected internal abstract bool IsOperand(TInput token);
		protected internal abstract int ComparePrecedence(char first, char second);
		protected internal abstract ExpressionConverter<TInput, TOutput>.PrecedensAssociativity.OperatorAssociativity GetAssociativity(char symbol);
		protected internal abstract bool IsOperator(System.Nullable<char> symbol);
		protected internal abstract System.Nullable<char> GetOperatorSymbol(TInput token);
		protected internal abstract TOutput CreateOperator(char symbol);
		protected internal abstract bool IsFunctionToken(TInput token);
		protected internal abstract TOutput CreateFunction(TInput token);
		protected internal abstract bool IsNumberToken(TInput token);
		protected internal abstract bool IsPendingFunction(TOutput item);
		protected internal abstract bool CanApplyOperator(TOutput item, TInput token);
		protected internal abstract TOutput ApplyOperator(TOutput item, TInput token);
		protected internal abstract TOutput CreateNumber(TInput token);
		protected internal abstract TOutput CreateArrayValue(TInput token);
	}
}
