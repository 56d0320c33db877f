using System;

/// <summary>
/// Fixed-size stack of tokens for Tokenizer: hsz(Token) pushes, xqg pops, hta peeks, hsz() tells whether it is empty.
/// </summary>
public sealed class TokenStack
{
	private Token[] items;
	private int count;

	public TokenStack(int capacity)
	{
		this.items = new Token[capacity];
	}

	public void hsz(Token token)
	{
		this.items[this.count++] = token;
	}

	public bool hsz()
	{
		return this.count == 0;
	}

	public Token xqg()
	{
		Token top = this.items[--this.count];
		this.items[this.count] = null;
		return top;
	}

	public Token hta()
	{
		return this.items[this.count - 1];
	}
}
