/*
 * Turns strings into Base64 AES ciphertext and back, using the KEY and IV held in the class and
 * RijndaelManaged's default CBC mode with PKCS7 padding. Both directions return "" for null or
 * empty input. On any exception, each logs and returns the input unchanged.
 */
namespace Zenvitor.ScreenCapture
{
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	internal static class CryptoString
	{
		private static readonly byte[] KEY = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		private static readonly byte[] IV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(CryptoString));

		public static string Enctrypt(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}
			try
			{
				// Text is encoded as ASCII, so characters outside it become '?' before encryption.
				// With PKCS7 padding, a 5-byte string becomes one 16-byte block and 24 Base64
				// characters.
				byte[] bytes = Encoding.ASCII.GetBytes(str);
				using (MemoryStream stream = new MemoryStream(bytes.Length))
				{
					using (RijndaelManaged managed = new RijndaelManaged())
					{
						using (ICryptoTransform transform = managed.CreateEncryptor(KEY, IV))
						{
							using (CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write))
							{
								stream2.Write(bytes, 0, bytes.Length);
								// Writes the padded last block so the memory stream holds the
								// whole ciphertext; ToArray still works after the CryptoStream has
								// closed that stream.
								stream2.FlushFinalBlock();
							}
						}
					}
					return Convert.ToBase64String(stream.ToArray());
				}
			}
			catch (Exception exception)
			{
				log.ErrorFormat("Failed to decrypt, will use original str, {0}.", exception.Message);
				return str;
			}
		}

		public static string Decrypt(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}
			try
			{
				string str2;
				using (RijndaelManaged managed = new RijndaelManaged())
				{
					byte[] buffer = Convert.FromBase64String(str);
					using (MemoryStream stream = new MemoryStream(buffer))
					{
						using (ICryptoTransform transform = managed.CreateDecryptor(KEY, IV))
						{
							using (CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read))
							{
								// Ciphertext is never shorter than its plaintext, so a buffer of
								// the ciphertext's length fits the result, and bytes past the
								// decrypted text stay zero.
								byte[] buffer2 = new byte[buffer.Length];
								stream2.Read(buffer2, 0, buffer2.Length);
								str2 = Encoding.ASCII.GetString(buffer2);
								// Cuts the string at the first null character, which removes the
								// zero bytes left in the buffer; a null character inside the
								// original text would also end it here.
								int index = str2.IndexOf('\0');
								if (index >= 0)
								{
									str2 = str2.Remove(index);
								}
							}
						}
					}
				}
				return str2;
			}
			catch (Exception exception)
			{
				log.ErrorFormat("Failed to decrypt, will use original str, {0}.", exception.Message);
				return str;
			}
		}
	}
}
