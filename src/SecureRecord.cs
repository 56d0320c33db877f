using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// A machine record kept beside the program (imported from a record file or a record archive and
/// backed up with SaveProject): the recorded moves, read as program text.
/// </summary>
public sealed class SecureRecord : Segment3
{
	private readonly byte[] data;

	private SecureRecord(byte[] data)
	{
		this.data = data;
	}

	/// <summary>
	/// A record with no content has not been written by a machine yet.
	/// </summary>
	public bool IsNew
	{
		get { return this.data.Length == 0; }
	}

	public static SecureRecord FromBytes(byte[] data)
	{
		return new SecureRecord(data ?? new byte[0]);
	}

	public static SecureRecord LoadFromFile(string path)
	{
		return FromBytes(File.ReadAllBytes(path));
	}

	public bool SameContent(SecureRecord other)
	{
		if (other == null || other.data.Length != this.data.Length)
			return false;
		for (int i = 0; i < this.data.Length; i++)
		{
			if (other.data[i] != this.data[i])
				return false;
		}
		return true;
	}
}

/// <summary>
/// The machine records loaded at start; a record with the same content is held once.
/// </summary>
public sealed class SecureRecordList : List<Segment3>
{
	public bool ContainsRecord(SecureRecord record)
	{
		foreach (Segment3 segment in this)
		{
			SecureRecord held = segment as SecureRecord;
			if (held != null && held.SameContent(record))
				return true;
		}
		return false;
	}
}
