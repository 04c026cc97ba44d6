/*
 * Encrypts and decrypts text with AES, keyed by the SHA-256 hash of the PasswordEncryptionKey app
 * setting. Encrypt writes the IV that Aes.Create generated ahead of the ciphertext, and Decrypt
 * reads it back from there, so both sides need the same setting.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// Passwords kept so that they can be shown again (the web users' ones): AES with a key made
	/// from App.config's PasswordEncryptionKey setting, a new IV before each, as Base64.
	/// </summary>
	public static class HelperSecurity
	{
		private static Aes CreateAes()
		{
			string key = ConfigurationManager.AppSettings["PasswordEncryptionKey"];
			if (string.IsNullOrEmpty(key))
			{
				throw new Exception("App.config names no PasswordEncryptionKey");
			}
			Aes aes = Aes.Create();
			using (SHA256 sha256 = SHA256.Create())
			{
				// Hashing always gives a 32 byte key whatever the setting's length, which makes
				// this AES-256.
				aes.Key = sha256.ComputeHash(Encoding.UTF8.GetBytes(key));
			}
			return aes;
		}

		public static string Encrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				// Null or empty text maps to an empty string in both directions, and the key
				// setting is never read for it.
				return "";
			}
			using (Aes aes = CreateAes())
			using (MemoryStream stream = new MemoryStream())
			{
				// The IV is stored first and unencrypted. Decrypt takes the first BlockSize/8
				// bytes, 16 for AES, as the IV.
				stream.Write(aes.IV, 0, aes.IV.Length);
				using (CryptoStream cryptoStream = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
				{
					byte[] bytes = Encoding.UTF8.GetBytes(text);
					cryptoStream.Write(bytes, 0, bytes.Length);
				}
				// The CryptoStream is disposed before this line, and disposing it writes the final
				// padded block; reading the stream inside that using block would miss it.
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		internal static string Decrypt(string encryptedText)
		{
			if (string.IsNullOrEmpty(encryptedText))
			{
				return "";
			}
			byte[] bytes = Convert.FromBase64String(encryptedText);
			using (Aes aes = CreateAes())
			{
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(bytes, iv, iv.Length);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					// The ciphertext starts right after the IV, so its length is the total length
					// less 16.
					byte[] plain = decryptor.TransformFinalBlock(bytes, iv.Length, bytes.Length - iv.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}
	}
}
