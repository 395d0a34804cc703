/*
 * Encrypts a string with DES and returns the ciphertext as Base64. The key is derived from a fixed
 * pass phrase and salt with SHA1, and the IV is fixed, so equal inputs always give equal output.
 */
using System.Security.Cryptography;

namespace WeltaNo
{
	/// <summary>
	/// DES加密通用类
	/// </summary>
	public class DES_Encoder
	{		
		private const string m_sKeyWord = "<DES_KEY_WORD_PLACEHOLDER>";
		private static byte[] m_Salt = new byte[]{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};//16进制
		private static byte[] m_IV = new byte[]{0x10, 0x03, 0x05, 0x02, 0x08, 0x03, 0x08, 0x04};
		private const int KEY_SIZE = 64;
		private static byte[] generateKey(byte[] iv)
		{
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(m_sKeyWord, m_Salt);
			return pdb.CryptDeriveKey("DES","SHA1",KEY_SIZE, iv);
		}

		/// <summary>
		/// 利用DES算法加密字符串
		/// </summary>
		/// <param name="str">待加密字符串</param>
		/// <returns>已加密字符串</returns>
		public string EncodeString(string str)
		{
			DESCryptoServiceProvider cryptType = new DESCryptoServiceProvider();
			// KeySize is set before Key so that the 64-bit key is accepted.
			cryptType.KeySize = KEY_SIZE;
			cryptType.Key = generateKey(m_IV);
			cryptType.IV = m_IV;

			ICryptoTransform tx = cryptType.CreateEncryptor();
			System.Text.Encoding TeString = System.Text.Encoding.Unicode;
			// UTF-16 uses two bytes per character, so "ab" gives 4 bytes. With the default padding
			// this becomes one 8-byte block, which is 12 Base64 characters.
			byte[] bytes = TeString.GetBytes(str);
			byte[] outputBytes = tx.TransformFinalBlock(bytes, 0, bytes.Length);
			return System.Convert.ToBase64String(outputBytes);
		}
	}
}
