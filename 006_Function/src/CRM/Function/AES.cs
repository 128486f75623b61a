/*
 * Encrypts and decrypts text with 256-bit Rijndael in the platform's default CBC mode with PKCS7
 * padding, using one IV that the static constructor sets. Encode and Decode build the key the same
 * way: CutString trims the password to 32 bytes without splitting a double-byte character,
 * PadRight fills it to 32 characters with spaces, and the leading 32 UTF-8 bytes become the key.
 * Ciphertext is passed around as Base64.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace CRM.Function
{
	/// <summary>
	/// AES加密解密类
	/// </summary>
	public class AES
	{
		/// <summary>
		/// 初始化向量
		/// </summary>
		private static byte[] InitVector;

		public AES()
		{
		}

		static AES()
		{
			// Sixteen bytes, the size of Rijndael's default 128-bit block; ciphertext only decodes
			// under this same array.
			InitVector = new byte[]{0x00,0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x09,0x0A,0x0B,0x0C,0x0D,0x0E,0x0F};
		}

		/// <summary>
		/// AES加密
		/// </summary>
		/// <param name="encryptString">待加密的字符串</param>
		/// <param name="encryptKey">密钥</param>
		/// <returns></returns>
		public static string Encode(string encryptString, string encryptKey)
		{
			encryptKey = CutString(encryptKey, 32, string.Empty);
			encryptKey = encryptKey.PadRight(32, ' ');

			RijndaelManaged rijndael = new RijndaelManaged();
			// The key is the first 32 bytes: characters of more than one byte make the padded key longer.
			byte[] keyBytes = new byte[32];
			Array.Copy(Encoding.UTF8.GetBytes(encryptKey.Substring(0, 32)), keyBytes, 32);
			rijndael.Key = keyBytes;
			rijndael.IV = InitVector;

			ICryptoTransform encryptor = rijndael.CreateEncryptor();
			byte[] inputBytes = Encoding.UTF8.GetBytes(encryptString);
			// TransformFinalBlock pads to whole 16-byte blocks, so a 5-byte input gives 16 bytes
			// of ciphertext and 24 Base64 characters.
			byte[] outputBytes = encryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length);
			return Convert.ToBase64String(outputBytes);
		}

		/// <summary>
		/// AES解密，失败时返回空字符串
		/// </summary>
		/// <param name="decryptString">待解密的字符串</param>
		/// <param name="decryptKey">密钥</param>
		/// <returns></returns>
		public static string Decode(string decryptString, string decryptKey)
		{
			try
			{
				decryptKey = CutString(decryptKey, 32, string.Empty);
				decryptKey = decryptKey.PadRight(32, ' ');

				RijndaelManaged rijndael = new RijndaelManaged();
				byte[] keyBytes = new byte[32];
				// Gets the same 32 bytes as Encode: the leading UTF-8 bytes of the whole padded
				// string equal those of its first 32 characters.
				Array.Copy(Encoding.UTF8.GetBytes(decryptKey), keyBytes, 32);
				rijndael.Key = keyBytes;
				rijndael.IV = InitVector;

				ICryptoTransform decryptor = rijndael.CreateDecryptor();
				byte[] inputBytes = Convert.FromBase64String(decryptString);
				byte[] outputBytes = decryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length);
				return Encoding.UTF8.GetString(outputBytes);
			}
			catch
			{
				// Bad Base64, a key that breaks the padding check, or a null argument all end here
				// as an empty string.
				return string.Empty;
			}
		}

		/// <summary>
		/// 按字节长度截取字符串，不截断双字节字符
		/// </summary>
		/// <param name="text">原字符串</param>
		/// <param name="length">字节长度</param>
		/// <param name="suffix">截取后追加的字符串</param>
		/// <returns></returns>
		private static string CutString(string text, int length, string suffix)
		{
			string result = text;
			// A negative length, or text already within length bytes, comes back unchanged and
			// without the suffix.
			if(length >= 0)
			{
				byte[] textBytes = Encoding.Default.GetBytes(text);
				if(textBytes.Length > length)
				{
					int cutLength = length;
					int[] byteFlags = new int[length];
					byte[] cutBytes = null;
					int counter = 0;

					// Marks each high byte by its place in a run, 1 for a first half and 2 for a
					// second. Bytes 0x41 0x42 0xB0 0xA1 with length 3 give flags 0 0 1, so the cut
					// grows to 4 bytes and keeps the pair whole.
					for(int i = 0; i < length; i++)
					{
						if(textBytes[i] > 127)
						{
							counter++;
							if(counter == 3)
							{
								counter = 1;
							}
						}
						else
						{
							counter = 0;
						}
						byteFlags[i] = counter;
					}

					//最后一个字节是双字节字符的前半部分时多取一个字节
					if(textBytes[length - 1] > 127 && byteFlags[length - 1] == 1)
					{
						cutLength = length + 1;
					}

					cutBytes = new byte[cutLength];
					Array.Copy(textBytes, cutBytes, cutLength);
					result = Encoding.Default.GetString(cutBytes);
					result += suffix;
				}
			}
			return result;
		}
	}
}
