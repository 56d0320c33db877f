using System;

/// <summary>
/// What Evaluator asks of a parser: parse a text into a Token tree, and clear what the last parse left.
/// </summary>
public interface ExpressionParser
{
	Token Parse(string expression);

	void Reset();
}
