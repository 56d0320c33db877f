/*
 * Maps an operator name to a binary operation on two doubles: sum, difference, product, quotient,
 * power, logical and, logical or, or taking the right operand. Any other name throws
 * CalcException. Tokenizer ranks the same table strings for precedence.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

/// <summary>
/// Szmol fgvnyek rtkt.
/// </summary>
public abstract class Arithmetic
{
	/// <param name="functionName"></param>
	/// <param name="param1"></param>
	/// <param name="param2"></param>
	/// <returns></returns>
	public virtual double Apply(string functionName, double param1, double param2)
	{
		double m = 0.0;
		if (functionName == StringTable.Get(1491456299))
		{
			m = param1 + param2;
		}
		else if (functionName == StringTable.Get(1491420901))
		{
			m = param1 - param2;
		}
		else if (functionName == StringTable.Get(1491411840))
		{
			m = param1 * param2;
		}
		else if (functionName == StringTable.Get(1491433960))
		{
			// A zero param2 gives infinity or NaN here rather than an exception, as with any
			// double division.
			m = param1 / param2;
		}
		else if (functionName == StringTable.Get(1491456339))
		{
			m = System.Math.Pow(param1, param2);
		}
		else if (functionName == StringTable.Get(1491459813))
		{
			// Any nonzero operand counts as true, so 2 and 0 give 0.0, and 2 and 3 give 1.0.
			m = System.Convert.ToDouble(System.Convert.ToBoolean(param1) && System.Convert.ToBoolean(param2));
		}
		else if (functionName == StringTable.Get(1491459820))
		{
			m = System.Convert.ToDouble(System.Convert.ToBoolean(param1) || System.Convert.ToBoolean(param2));
		}
		else if (functionName == StringTable.Get(1491403877))
		{
			m = param2;
		}
		else
		{
			// An unmatched name throws, and the message is a table prefix followed by the name.
			CalcException r = new CalcException(StringTable.Get(1491459603) + functionName);
			throw r;
		}
		return m;
	}
}
