using System;

/// <summary>
/// Kind of the token Tokenizer.NextToken read last; Nothing ends the input.
/// </summary>
public enum ParserState
{
	Error,
	Nothing,
	Number,
	Operator,
	Function
}
