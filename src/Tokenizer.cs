/*
 * Builds a token tree from an expression string in shunting-yard style. NextToken strips the next
 * operator, function name or number from the front of the remaining text. Numbers and function
 * names go onto the output stack and operators onto the operator stack. ReduceOperator pops one
 * operator, joins it with two operands and pushes the result back as a subtree, so the last output
 * item is the root. Both stacks outlive a parse, so Reset must run before each Parse.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

public sealed class Tokenizer : ExpressionParser
{
	private Regex operatorRegex;
	private Regex numberRegex;
	private Regex functionRegex;
	/// <summary>
	/// Kind of the last token NextToken read; Parse switches on it.
	/// </summary>
	private ParserState state;
	private string functionName;
	private string operatorText;
	private double numberValue;
	private int position;
	/// <summary>
	/// Unread text; each match is cut off its front.
	/// </summary>
	private string remaining;
	private TokenStack operatorStack;
	private TokenStack outputStack;

	public Tokenizer()
	{
		// Patterns are compiled once per instance; NextToken tries them in the order operator,
		// function, number, so text matching more than one pattern is taken by the earliest.
		this.operatorRegex = new Regex(StringTable.Get(1491456083), RegexOptions.Compiled);
		this.functionRegex = new Regex(StringTable.Get(1491456100), RegexOptions.Compiled);
		this.numberRegex = new Regex(StringTable.Get(1491456394), RegexOptions.Compiled);
		// Both stacks are created with 100 and are emptied only by Reset.
		TokenStack operators = new TokenStack(100);
		TokenStack output = new TokenStack(100);
		this.operatorStack = operators;
		this.outputStack = output;
	}

	/// <param name="expression"></param>
	/// <returns></returns>
	public string Describe(Token expression)
	{
		return string.Empty;
	}

	private void ReduceOperator()
	{
		Token op = this.operatorStack.Pop();
		// The right operand is popped first because it was pushed last: for output [a, b], b
		// becomes right and a becomes left.
		op.right = this.outputStack.Pop();
		// For this operator the left side must be a Fuggveny token without both children, and its
		// value is replaced by -1.
		if (op.value.ToString() == StringTable.Get(1491403877))
		{
			Token operand = this.outputStack.Pop();
			if (operand.kind != Token.TokenKind.Fuggveny)
			{
				CalcException kindError = new CalcException(StringTable.Get(1491456428));
				throw kindError;
			}
			if (operand.left != null && operand.right != null)
			{
				CalcException operandError = new CalcException(StringTable.Get(1491456491));
				throw operandError;
			}
			operand.value = -1;
			op.left = operand;
			this.outputStack.Push(op);
			return;
		}
		op.left = this.outputStack.Pop();
		this.outputStack.Push(op);
	}

	/// <param name="operatorToken"></param>
	/// <param name="cType"></param>
	/// <returns></returns>
	public bool Accept(string operatorToken, ParserState cType)
	{
		return true;
	}

	/// <param name="tokenString"></param>
	/// <returns></returns>
	public int Precedence(string tokenString)
	{
		// Ranks use the same table strings as Arithmetic.Apply: the sum and difference names get
		// 1, product and quotient 2, and power 3. Any other name, including the logical ones, the
		// right-operand one and the opening marker, gets 0.
		if (tokenString == StringTable.Get(1491456299) || tokenString == StringTable.Get(1491420901))
		{
			return 1;
		}
		if (tokenString == StringTable.Get(1491411840) || tokenString == StringTable.Get(1491433960))
		{
			return 2;
		}
		if (tokenString == StringTable.Get(1491456339))
		{
			return 3;
		}
		return 0;
	}

	/// <summary>
	/// A zrjel tartalmt kell paramnak adni.
	/// </summary>
	/// <param name="expression"></param>
	/// <returns></returns>
	public Token Parse(string expression)
	{
		// The balance check runs before any state changes; failure throws CalcException.
		if (!this.HasBalancedParentheses(expression))
		{
			CalcException error = new CalcException(StringTable.Get(1491456347));
			throw error;
		}
		// Parse does not clear the stacks itself, so leftovers from an earlier parse remain unless
		// Reset ran first.
		this.remaining = expression;
		// The first token is read before the loop. Each continue jumps to the do-while condition,
		// which reads the next token, so every case ends by advancing.
		this.NextToken();
		do
		{
			switch (this.state)
			{
			case ParserState.Number:
			{
				Token numberToken = new Token();
				numberToken.value = this.numberValue;
				numberToken.kind = Token.TokenKind.Szam;
				this.outputStack.Push(numberToken);
				continue;
			}
			case ParserState.Operator:
			{
				Token operatorToken = new Token();
				operatorToken.value = this.operatorText;
				operatorToken.kind = Token.TokenKind.Operator;
				// The opening marker always goes onto the operator stack, where it stops
				// reductions from reaching operators beneath it.
				if (this.operatorText == StringTable.Get(1491456360))
				{
					this.operatorStack.Push(operatorToken);
					continue;
				}
				// The closing marker reduces operators until the opening marker is on top and then
				// discards it, so neither marker becomes a node.
				if (this.operatorText == StringTable.Get(1491421976))
				{
					while (StringTable.Get(1491456360) != (string)this.operatorStack.Peek().value)
					{
						this.ReduceOperator();
					}
					this.operatorStack.Pop();
					continue;
				}
				// With an empty stack, or an opening marker on top, there is nothing to compare
				// against and the operator is simply pushed.
				if (this.operatorStack.IsEmpty())
				{
					this.operatorStack.Push(operatorToken);
					continue;
				}
				if ((string)this.operatorStack.Peek().value == StringTable.Get(1491456360))
				{
					this.operatorStack.Push(operatorToken);
					continue;
				}
				// Only a strictly higher rank pushes without reducing; a tie falls through to the
				// reduce loop below.
				if (this.Precedence(this.operatorStack.Peek().value.ToString()) < this.Precedence(operatorToken.value.ToString()))
				{
					this.operatorStack.Push(operatorToken);
					continue;
				}
				// Reduces while the top ranks at least as high, so a op b op c with two rank-1
				// operators becomes (a op b) op c.
				do
				{
					this.ReduceOperator();
				}
				while (!this.operatorStack.IsEmpty() && (string)this.operatorStack.Peek().value != StringTable.Get(1491456360) && this.Precedence(this.operatorStack.Peek().value.ToString()) >= this.Precedence(operatorToken.value.ToString()));
				this.operatorStack.Push(operatorToken);
				continue;
			}
			case ParserState.Function:
			{
				Token functionToken = new Token();
				functionToken.name = this.functionName;
				// A function name becomes a childless operand; ReduceOperator may later overwrite
				// its value with -1.
				functionToken.kind = Token.TokenKind.Fuggveny;
				this.outputStack.Push(functionToken);
				continue;
			}
			}
		}
		while (this.NextToken() != ParserState.Nothing);
		// Operators still stacked at the end are applied from the top down.
		while (!(this.operatorStack.IsEmpty()))
		{
			this.ReduceOperator();
		}
		return this.outputStack.Peek();
	}

	/// <summary>
	/// Kifejezs kirtkelst elokszt vgz metdus,
	///gy kszren ll a kvetkez kirtkelsre az oszly.
	/// </summary>
	public void Reset()
	{
		// Clears all per-parse state and both stacks so the next Parse starts empty.
		this.state = ParserState.Error;
		this.functionName = null;
		this.operatorText = null;
		this.numberValue = 0.0;
		this.position = 0;
		this.remaining = null;
		while (!(this.operatorStack.IsEmpty()))
		{
			this.operatorStack.Pop();
		}
		while (!(this.outputStack.IsEmpty()))
		{
			this.outputStack.Pop();
		}
	}

	/// <param name="expression"></param>
	/// <returns></returns>
	private bool HasBalancedParentheses(string expression)
	{
		char[] m = new char[]
		{
			'('
		};
		// Split gives one piece more than the number of separators, so "(1+2)*(3)" gives 3 pieces
		// for each character. The check passes whenever both characters occur equally often.
		string[] n = expression.Split(m);
		char[] p = new char[]
		{
			')'
		};
		string[] q = expression.Split(p);
		if (n.Length != q.Length)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// belsoleg szamolkot figyel, a kiadott tokeneket operator, fuggveny, numeric osztalyokban adja vissza
	/// </summary>
	protected ParserState NextToken()
	{
		// Group 1 supplies the token value, while the full match length is cut from remaining.
		Match match = this.operatorRegex.Match(this.remaining);
		if (match.Length != 0)
		{
			this.operatorText = match.Groups[1].Value;
			this.position += match.Length;
			this.remaining = this.remaining.Substring(match.Length);
			this.state = ParserState.Operator;
		}
		else
		{
			match = this.functionRegex.Match(this.remaining);
			if (match.Length != 0)
			{
				this.functionName = match.Groups[1].Value;
				this.position += match.Length;
				this.remaining = this.remaining.Substring(match.Length);
				this.state = ParserState.Function;
			}
			else
			{
				match = this.numberRegex.Match(this.remaining);
				if (match.Length != 0)
				{
					// InvariantCulture parses a '.' decimal point whatever the system locale is.
					this.numberValue = double.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
					this.position += match.Length;
					this.remaining = this.remaining.Substring(match.Length);
					this.state = ParserState.Number;
				}
				else
				{
					// When no pattern matches, remaining is left as it is and Parse stops,
					// building the tree from the tokens read so far.
					this.state = ParserState.Nothing;
				}
			}
		}
		return this.state;
	}
}
