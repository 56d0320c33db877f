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
	public object value;

	/// <summary>Name of a variable.</summary>
	public string name;

	public TokenKind kind;

	public Token left;

	public Token right;

	/// <summary>
	/// Gives every variable of this name in the tree its value.
	/// </summary>
	public void SetVariable(string name, double value)
	{
		if (this.kind == TokenKind.Fuggveny && this.name == name)
		{
			this.value = value;
		}
		if (this.left != null)
		{
			this.left.SetVariable(name, value);
		}
		if (this.right != null)
		{
			this.right.SetVariable(name, value);
		}
	}

	/// <summary>
	/// Before evaluation: every variable in the tree must have a value (an assigned one gets -1 from the parser).
	/// </summary>
	public void CheckVariablesAssigned()
	{
		if (this.kind == TokenKind.Fuggveny && this.value == null)
		{
			throw new CalcException("no value for variable " + this.name);
		}
		if (this.left != null)
		{
			this.left.CheckVariablesAssigned();
		}
		if (this.right != null)
		{
			this.right.CheckVariablesAssigned();
		}
	}
}
