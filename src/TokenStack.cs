using System;

/// <summary>
/// Fixed-size stack of tokens for Tokenizer: Push pushes, Pop pops, Peek peeks, IsEmpty tells whether it is empty.
/// </summary>
public sealed class TokenStack
{
	private Token[] items;
	private int count;

	public TokenStack(int capacity)
	{
		this.items = new Token[capacity];
	}

	public void Push(Token token)
	{
		this.items[this.count++] = token;
	}

	public bool IsEmpty()
	{
		return this.count == 0;
	}

	public Token Pop()
	{
		Token top = this.items[--this.count];
		this.items[this.count] = null;
		return top;
	}

	public Token Peek()
	{
		return this.items[this.count - 1];
	}
}
