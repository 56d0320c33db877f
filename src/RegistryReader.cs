using Microsoft.Win32;

/// <summary>
/// Reads a binary value of the program's registry key; the second name is the value's older name,
/// read when the first is missing.
/// </summary>
public static class RegistryReader
{
	public static byte[] ReadValue(RegistryKey key, string name, string oldName)
	{
		byte[] data = key.GetValue(name) as byte[];
		if (data == null)
		{
			data = key.GetValue(oldName) as byte[];
		}
		return data;
	}
}
