using System;
using System.Collections.Generic;
using System.Text;

public sealed class LogEntryList : List<LogEntry>
{
	public void AddEntry(LogEntry item)
	{
		Add(item);
	}

	public LogEntry CreateAndAdd(int uid, string keyCode, string name, int paramNumber, string helpTitle, string help)
	{
		LogEntry item = new LogEntry(uid, keyCode, name, paramNumber, helpTitle, help);
		AddEntry(item);
		return item;
	}
	/// <summary>
	/// Each entry gives a message line, with its label in parentheses when IsDebug() is set. Then come
	/// the count and note lines, and the detail line prefixed with "[F1] ". The report ends with a
	/// blank line.
	/// </summary>
	public string ToReport()
	{
		StringBuilder str = new StringBuilder();

		foreach (LogEntry item in this)
		{
			str.Append(item.GetMessage());
			if (AppContext.IsDebug())
			{
				str.AppendLine(" (" + item.GetLabel() + ')');
			}
			else
			{
				str.AppendLine();
			}

			if (item.GetCount() > 0)
			{
				str.Append('(' + item.GetCount().ToString());
			}
			if (!String.IsNullOrEmpty(item.GetNote()))
			{
				// The space appears only when both a count and a note are present, so count 3 with
				// note "x" gives "(3 x".
				if (item.GetCount() > 0)
				{
					str.Append(' ');
				}
				str.AppendLine(item.GetNote());
			}
			if (!String.IsNullOrEmpty(item.GetDetail()))
			{
				str.AppendLine("[F1] " + item.GetDetail());
			}
		}
		str.AppendLine();

		return str.ToString();
	}
}

public sealed class LogEntry
{
	/// <summary>
	/// The parameters map onto differently named fields: keyCode becomes message, name becomes
	/// detail, paramNumber becomes count, helpTitle becomes note, and help becomes label.
	/// </summary>
	public LogEntry(int uid, string keyCode, string name, int paramNumber, string helpTitle, string help)
	{
		id = uid;
		message = keyCode;
		detail = name;
		count = paramNumber;
		note = helpTitle;
		label = help;
	}

	public int GetId()
	{
		return id;
	}

	private int id;

	public string GetMessage()
	{
		return message;
	}

	private string message;

	public string GetDetail()
	{
		return detail;
	}

	private string detail;

	public int GetCount()
	{
		return count;
	}

	private int count;

	public string GetNote()
	{
		return note;
	}

	private string note;

	public string GetLabel()
	{
		return label;
	}

	private string label;
}
