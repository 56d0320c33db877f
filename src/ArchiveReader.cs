using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Reads the entries of a zip archive, optionally password protected (language tables, machine
/// records), through SharpZipLib.
/// </summary>
public sealed class ArchiveReader : IDisposable
{
	public enum ArchiveMode
	{
		Read
	}

	private readonly ZipFile zip;

	public ArchiveReader(string path, ArchiveMode mode, string password) : this(File.OpenRead(path), mode, password)
	{
	}

	public ArchiveReader(Stream stream, ArchiveMode mode, string password)
	{
		this.zip = new ZipFile(stream);
		this.zip.IsStreamOwner = true;
		if (password != null)
		{
			this.zip.Password = password;
		}
	}

	/// <summary>
	/// True when the stream starts with the zip local-header signature; the position is restored.
	/// </summary>
	public static bool IsArchive(Stream stream)
	{
		long position = stream.Position;
		byte[] signature = new byte[4];
		int read = stream.Read(signature, 0, 4);
		stream.Position = position;
		return read == 4 && signature[0] == 0x50 && signature[1] == 0x4B && signature[2] == 3 && signature[3] == 4;
	}

	/// <summary>
	/// Every file entry by name with its bytes.
	/// </summary>
	public Dictionary<string, byte[]> ReadAll()
	{
		Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
		foreach (ZipEntry entry in this.zip)
		{
			if (!entry.IsFile)
			{
				continue;
			}
			using (Stream input = this.zip.GetInputStream(entry))
			using (MemoryStream output = new MemoryStream())
			{
				input.CopyTo(output);
				entries[entry.Name] = output.ToArray();
			}
		}
		return entries;
	}

	public Dictionary<string, byte[]> Read() { return ReadAll(); }

	public void Dispose()
	{
		this.zip.Close();
	}
}
