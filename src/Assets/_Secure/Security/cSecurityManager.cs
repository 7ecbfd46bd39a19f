/*
 * Encrypts and decrypts strings with DES, taking both the DES key and the IV from the same key
 * string. Because the IV is fixed per key, equal input always gives equal output.
 */
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 저장 데이터(PlayerPrefs) 암호화. 같은 키와 같은 글은 언제나 같은 암호문이 된다
/// (암호화한 키 이름으로 값을 다시 찾기 때문).
/// </summary>
public static class cSecurityManager
{
	public static class DES
	{
		public static string Encrypt(string key, string text)
		{
			// Empty or null text gives an empty string without encrypting, matching what Decrypt
			// returns for empty input.
			if (string.IsNullOrEmpty(text))
				return string.Empty;

			// The full name is needed because inside the nested class DES a bare DES would mean
			// this class itself.
			using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
			using (ICryptoTransform encryptor = des.CreateEncryptor(KeyBytes(key), IVBytes(key)))
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
				return Convert.ToBase64String(cipher);
			}
		}

		public static string Decrypt(string key, string cipherText)
		{
			if (string.IsNullOrEmpty(cipherText))
				return string.Empty;

			try
			{
				using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
				using (ICryptoTransform decryptor = des.CreateDecryptor(KeyBytes(key), IVBytes(key)))
				{
					byte[] cipher = Convert.FromBase64String(cipherText);
					byte[] plain = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("cSecurityManager.DES.Decrypt : " + e.Message);
				return string.Empty;
			}
		}

		// 키 문자열의 앞 8바이트가 DES 키, 그 다음 8바이트가 IV (모자라면 0 으로 채움)
		static byte[] KeyBytes(string key)
		{
			return Slice(key, 0);
		}

		static byte[] IVBytes(string key)
		{
			return Slice(key, 8);
		}

		/// <summary>
		/// A null key counts as empty; a key of "abcdefghij" gives the key bytes "abcdefgh" and IV
		/// bytes "ij" followed by six zeros.
		/// </summary>
		static byte[] Slice(string key, int offset)
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(key ?? string.Empty);
			byte[] result = new byte[8];
			for (int i = 0; i < result.Length && offset + i < keyBytes.Length; i++)
				result[i] = keyBytes[offset + i];
			return result;
		}
	}
}
