using System;
using System.IO;
using System.Security.Cryptography;

namespace fenvavik.utils.Crypto
{
	/// <summary>
	/// Decrypts data written with a crypt word: 16 bytes of salt, 16 bytes of IV, then AES-256-CBC
	/// ciphertext (PKCS7) whose key is derived from the crypt word and the salt with PBKDF2
	/// (RFC 2898, 10000 iterations).
	/// </summary>
	public sealed class CryptManager
	{
		public const int ITERATIONS = 10000;

		private CryptManager()
		{
		}

		public static byte[] Decrypt(byte[] data, string cryptWord)
		{
			byte[] salt = new byte[16];
			byte[] iv = new byte[16];
			Array.Copy(data, 0, salt, 0, 16);
			Array.Copy(data, 16, iv, 0, 16);

			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(cryptWord, salt, ITERATIONS);
			Aes aes = Aes.Create();
			aes.Key = derive.GetBytes(32);
			aes.IV = iv;

			MemoryStream result = new MemoryStream();
			CryptoStream cs = new CryptoStream(result, aes.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(data, 32, data.Length - 32);
			cs.FlushFinalBlock();
			return result.ToArray();
		}
	}
}
