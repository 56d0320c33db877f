using System;

/// <summary>
/// A node of the expression tree: a number, an operator with its two children, or a named variable (Fuggveny).
/// </summary>
public sealed class Token
{
	public enum TokenKind
	{
		Szam,
		Operator,
		Fuggveny
	}

	/// <summary>Value: the number, the operator text, or the variable's value once set.</summary>
	public object hqk;

	/// <summary>Name of a variable.</summary>
	public string hql;

	public TokenKind hqm;

	public Token hqn;

	public Token hqo;

	/// <summary>
	/// Gives every variable of this name in the tree its value.
	/// </summary>
	public void hqp(string name, double value)
	{
		if (this.hqm == TokenKind.Fuggveny && this.hql == name)
		{
			this.hqk = value;
		}
		if (this.hqn != null)
		{
			this.hqn.hqp(name, value);
		}
		if (this.hqo != null)
		{
			this.hqo.hqp(name, value);
		}
	}

	/// <summary>
	/// Before evaluation: every variable in the tree must have a value (an assigned one gets -1 from the parser).
	/// </summary>
	public void hqp()
	{
		if (this.hqm == TokenKind.Fuggveny && this.hqk == null)
		{
			throw new CalcException("no value for variable " + this.hql);
		}
		if (this.hqn != null)
		{
			this.hqn.hqp();
		}
		if (this.hqo != null)
		{
			this.hqo.hqp();
		}
	}
}
