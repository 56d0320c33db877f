/*
 * Exception carrying a text and a code; each constructor sets only what it receives.
 */
using System;

public sealed class CalcException : System.Exception
{
	public string Text;

	public long Code;

	public CalcException(long code, string text)
	{
		this.Text = text;
		this.Code = code;
	}

	public CalcException(string text)
	{
		this.Text = text;
	}

	public CalcException(long code)
	{
		this.Code = code;
	}
}
