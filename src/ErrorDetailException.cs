/*
 * Exception that carries a title and a detail string as public fields.
 */
using System;

internal sealed class ErrorDetailException : System.Exception
{		
	public String Title;
	public String Detail; 
    public ErrorDetailException(string title, string detail)
	{
		Title = title;
		Detail = detail;
	}
}
