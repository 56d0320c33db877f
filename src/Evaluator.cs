using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

/// <summary>
/// Kifejezsek kiszmtst vgz oszly.
/// </summary>
[DefaultMemberAttribute("Item")]
public sealed class Evaluator : Arithmetic
{
	private Arithmetic calculator;
	private ExpressionParser parser;
	private Token root;

	/// <param name="calcer"></param>
	public Evaluator(Arithmetic calcer)
	{
		// Leaves parser null, so Parse needs one of the other constructors.
		this.calculator = calcer;
	}

	/// <param name="expressionEvaluator"></param>
	public Evaluator(ExpressionParser expressionEvaluator)
	{
		this.parser = expressionEvaluator;
	}

	/// <param name="expressionEvaluator"></param>
	/// <param name="calcer"></param>
	public Evaluator(ExpressionParser expressionEvaluator, Arithmetic calcer)
	{
		this.calculator = calcer;
		this.parser = expressionEvaluator;
	}

	/// <summary>
	/// Ezt hvjuk meg, ha a fv tartalmazott vltoz, most kaptuk meg annak rtkt.
	///A hvsban eltte mint mindig van a Calculate msgeljrs,
	///s a calculate ujrahasznljk, amit itt bellitottunk.
	/// </summary>
	/// <param name="name"></param>
	/// <param name="value"></param>
	public void SetVariable(string name, double value)
	{
		// Throws until Parse has produced a tree.
		if (this.root != null)
		{
			this.root.SetVariable(name, value);
			return;
		}
		CalcException error = new CalcException(StringTable.Get(1491456021));
		throw error;
	}

	/// <summary>
	/// Az elso msgeljrs hvsa eltt ki kell vele vizsglni egy raw rtkadsos fv neveit.
	///Ha fv, akkor bejrdik.
	/// </summary>
	/// <param name="rawExpressionText"></param>
	/// <returns></returns>
	public bool Parse(string rawExpressionText)
	{
		// Reset comes first, because the previous tree otherwise stays on the parser's output
		// stack.
		this.parser.Reset();
		// An unbalanced expression throws CalcException, so a returned value is always true.
		this.root = this.parser.Parse(rawExpressionText);
		return true;
	}

	public bool HasResult()
	{
		return this.root != null;
	}

	public double Evaluate()
	{
		if (this.root == null)
		{
			CalcException error = new CalcException(StringTable.Get(1491456009));
			throw error;
		}
		this.root.CheckVariablesAssigned();
		return this.Evaluate(this.root);
	}

	/// <param name="expression"></param>
	/// <returns></returns>
	private double Evaluate(Token expression)
	{
		if (expression == null)
		{
			CalcException error = new CalcException(StringTable.Get(1491456009));
			throw error;
		}
		if (expression.kind == Token.TokenKind.Operator)
		{
			// The left subtree is evaluated before the right, and every operator node needs both
			// children.
			double left = this.Evaluate(expression.left);
			double right = this.Evaluate(expression.right);
			// A supplied calculator takes precedence; otherwise the Apply inherited from
			// Arithmetic is used.
			if (this.calculator != null)
			{
				return this.calculator.Apply(expression.value.ToString(), left, right);
			}
			return this.Apply(expression.value.ToString(), left, right);
		}
		// Leaves are converted with the invariant culture, so the result does not depend on the
		// user's locale.
		return System.Convert.ToDouble(expression.value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
