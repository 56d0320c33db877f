/*
 * Encrypts or decrypts a whole stream with Rijndael, using a key and IV that PasswordDeriveBytes
 * derives from a fixed password string and a fixed salt, so Encrypt and Decrypt always reach the
 * same key material. Each method wraps the output in a ConditionalCloseStream built with false,
 * pipes the input through a write-mode CryptoStream via CopyStream, and calls SetCloseBase(true)
 * only after that CryptoStream has been disposed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

internal sealed class StreamCipher
{
	internal static void CopyStream(Stream input, Stream output)
	{
		byte[] array = new byte[32768];
		for(;;)
		{
			int max = input.Read(array, 0, array.Length - 1);
			if (max <= 0)
			{
				break;
			}
			output.Write(array, 0, max);
		}
		output.Flush();
	}

	internal static void CopyStreamBytes(Stream input, Stream output, long maxLength)
	{
		byte[] array = new byte[32768];
		while (maxLength > 0L)
		{
			// Caps each read at whatever is left, so no more than maxLength bytes are copied; with
			// maxLength 40000 it reads 32768 and then 7232.
			int num = (int)Math.Min(maxLength, (long)array.Length);
			int read = input.Read(array, 0, num);
			if (read <= 0)
			{
				// A short source ends the copy early, with no error.
				break;
			}
			output.Write(array, 0, read);
			maxLength -= (long)read;
		}
	}

	internal static void Encrypt(Stream input, Stream output)
	{
		using (ConditionalCloseStream closeStream = new ConditionalCloseStream(output, false))
		{
			PasswordDeriveBytes passwordBytes = new PasswordDeriveBytes(551.ToString() + StringTable.Get(1491563152), StreamCipher.GetSalt());
			using (Rijndael rijndael = Rijndael.Create())
			{
				// PasswordDeriveBytes hands out bytes in sequence, so the key is the first 32
				// bytes and the IV the next 16; swapping these calls would change both values and
				// break decryption of existing data.
				rijndael.Key = passwordBytes.GetBytes(32);
				rijndael.IV = passwordBytes.GetBytes(16);
				// Disposing the CryptoStream writes the final padded block, so it has to happen
				// before the wrapper's flag is changed.
				using (CryptoStream cryptoStream = new CryptoStream(closeStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write))
				{
					StreamCipher.CopyStream(input, cryptoStream);
				}
			}
			closeStream.SetCloseBase(true);
		}
	}

	private static byte[] GetSalt()
	{
		return Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
	}

	internal static void Decrypt(Stream input, Stream output)
	{
		using (ConditionalCloseStream closeStream = new ConditionalCloseStream(output, false))
		{
			PasswordDeriveBytes passwordBytes = new PasswordDeriveBytes(551.ToString() + StringTable.Get(1491563152), StreamCipher.GetSalt());
			using (Rijndael rijndael = Rijndael.Create())
			{
				rijndael.Key = passwordBytes.GetBytes(32);
				rijndael.IV = passwordBytes.GetBytes(16);
				using (CryptoStream cryptoStream = new CryptoStream(closeStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write))
				{
					StreamCipher.CopyStream(input, cryptoStream);
				}
			}
			closeStream.SetCloseBase(true);
		}
	}
}
