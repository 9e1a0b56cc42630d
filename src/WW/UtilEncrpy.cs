/*
 * Provides a repeating-key additive byte cipher, RSA text encryption through named key containers
 * or key XML embedded in the code, and MD5 hex digests of file contents. The byte cipher pairs
 * encrypt with decrypt. The string RSA pairs reverse each other's encoding steps: text bytes, RSA
 * with PKCS#1 v1.5 padding, then base64. Three file-hash methods differ only in hex case and in
 * how a missing file is handled.
 */
using LitJson;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WW
{
	public class UtilEncrpy
	{
		//加密
		public static byte[] encrypt(byte[] msg, byte[] key)
		{
			if (msg == null || key == null)
				return new byte[0];
			if (msg.Length == 0 || key.Length == 0)
				return new byte[0];
			int num = 0;
			for (int i = 0; i < msg.Length; i++)
			{
				// The byte cast wraps modulo 256: with key {10}, msg {250, 3} becomes {4, 13}, and
				// decrypt's subtraction turns 4 back into 250.
				msg[i] = (byte)(msg[i] + key[num++]);
				// Resetting the index makes the key repeat over messages longer than itself.
				if (num == key.Length)
					num = 0;
			}
			return msg;
		}
		//解密
		public static byte[] decrypt(byte[] msg, byte[] key)
		{
			if (msg == null || key == null)
				return new byte[0];
			if (msg.Length == 0 || key.Length == 0)
				return new byte[0];
			int num = 0;
			for (int i = 0; i < msg.Length; i++)
			{
				msg[i] = (byte)(msg[i] - key[num++]);
				if (num == key.Length)
					num = 0;
			}
			return msg;
		}
		//C#加密
		public static string encrypt(string paramStr, string sourceStr)
		{
			CspParameters param = new CspParameters();
			param.KeyContainerName = paramStr;
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
			{
				// Encoding.Default depends on the platform, so a round trip also relies on decrypt
				// running with the same default encoding.
				byte[] bytes = Encoding.Default.GetBytes(sourceStr);
				// false selects PKCS#1 v1.5 padding rather than OAEP.
				return Convert.ToBase64String(rsa.Encrypt(bytes, false)); ;
			}
		}
		//C#解密
		public static string decrypt(string paramStr, string sourceStr)
		{
			CspParameters param = new CspParameters();
			param.KeyContainerName = paramStr;
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
			{
				byte[] bytes = Convert.FromBase64String(sourceStr);
				byte[] buffer = rsa.Decrypt(bytes, false); ;
				return Encoding.Default.GetString(buffer);
			}
		}
		/// <summary>
		/// Encodes the content as UTF-8, encrypts it with the key in the XML below using PKCS#1
		/// v1.5, and returns base64.
		/// </summary>
		public static string RSAEncrypt(string publickey, string content)
		{
			publickey = "<RSAKeyValue><Modulus>2qWok6BFdkUPNBHCkXpG3biz1Ocmyj9HL8XGyNFvhyG4ZU6AiOfWZT6vJqupGz1N1hdRvZ0ZJAXw5Cs+cXeIIwMctR7FFAqjIPDcBRQZIOpEbXPcmX+wlajC041SHcdxlhNg6enE72Pb8Qj8CyMdfglNT9HXm2dee0R0thyBhG8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(publickey);
			return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(content), false));
		}
		/// <summary>
		/// Reverses RSAEncrypt's steps: base64 decode, RSA decrypt with PKCS#1 v1.5 using the XML
		/// parameters below, then UTF-8 decode.
		/// </summary>
		public static string RSADecrypt(string privatekey, string content)
		{
			privatekey = "<RSAKeyValue><Modulus>2qWok6BFdkUPNBHCkXpG3biz1Ocmyj9HL8XGyNFvhyG4ZU6AiOfWZT6vJqupGz1N1hdRvZ0ZJAXw5Cs+cXeIIwMctR7FFAqjIPDcBRQZIOpEbXPcmX+wlajC041SHcdxlhNg6enE72Pb8Qj8CyMdfglNT9HXm2dee0R0thyBhG8=</Modulus><Exponent>AQAB</Exponent><P>+zJyFQil2EjIO9d4UqwxYgLxnlxA2MiGslQgKT0j8q8n71AwbiN/yJEIPY0luyNesE+Zkm0T6BmuAeRVooZWtQ==</P><Q>3tPjVTmbrKlGb3rWjuQl0avgDsAgV6j0Jjf487A3gqCxLE7feYLRR+4DyrrAlKhjpYgSoa5t7ff8iVrzUYThEw==</Q><DP>ZPCFdTxPYFUG2T0hZZ86DNd//hG2ISabMceqUMf3zQpjcr/3Zhqvu4nEFO/GDKgO4axq2rMoP6kqCiqV2sQ+zQ==</DP><DQ>JB81OxuboOHQCUJghcl2WAcEy19Z3twEuC1ariZi2Uozbntavtf2FTMAalzb2z1w6eSlIJCmQW1yAtI7n3trAQ==</DQ><InverseQ>YceIjP2fhd0mPnPeGrlFaP+NEwleniNa6hhZJVIVSFfAkIpxcZOsbnP3mI7Yqfvnu+dp/yz8Uu8UD84nfcjpFw==</InverseQ><D>yAHt2U0s/Wli5PCyGT3PgZcp+cGRPETyK4MxuhXLfcOc2B8deR8Kggb7VdaFlMNZZlRik58XllpQ54efUVBUmHDrZJTNbyKYvewacy567no1FRCUWW40faSly5pwsUlMT34cN/7kX1RGj707DMy54YfiPs9Vd9XwfKZPdxEiVjE=</D></RSAKeyValue>";

			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(privatekey);
			byte[] cipherbytes = rsa.Decrypt(Convert.FromBase64String(content), false);
			return Encoding.UTF8.GetString(cipherbytes);
		}

		/// <summary>
		/// Reads the whole file into memory and returns 32 uppercase hex characters. A missing file
		/// prints its message and returns "", while other I/O errors still propagate.
		/// </summary>
		public static string getFileHash(string filePath)
		{
			try
			{
				byte[] objData = null;
				using (FileStream file = new FileStream(filePath, FileMode.Open))
				{
					int nFileLen = (int)file.Length;
					objData = new byte[nFileLen];
					file.Read(objData, 0, nFileLen);
					file.Dispose();
					file.Close();
				}

				MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
				byte[] result = md5.ComputeHash(objData);
				StringBuilder builder = new StringBuilder(result.Length);
				for (int i = 0; i < result.Length; ++i)
				{
					builder.Append(result[i].ToString("X2"));
				}

				return builder.ToString();
			}
			catch (FileNotFoundException ex)
			{
				System.Console.WriteLine(ex.Message);
				return "";
			}
		}
		public static string Md5Sum(string input)
		{
			MD5 md5 = MD5.Create();
			byte[] bytes = File.ReadAllBytes(input);
			byte[] array = md5.ComputeHash(bytes);
			string text = "";
			byte[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				byte b = array2[i];
				// Each byte becomes two lowercase hex digits, for example 0x0A becomes "0a".
				// Nothing here catches a missing file.
				text += System.Convert.ToString(b, 16).PadLeft(2, '0');
			}
			return text;
		}
		/// <summary>
		/// Gives the same uppercase digest as getFileHash, but checks existence first and returns
		/// empty instead of catching.
		/// </summary>
		public static string GenerateFileMD5Upper(string url)
		{
			if (!File.Exists(url))
				return string.Empty;
			byte[] data = File.ReadAllBytes(url);
			if (data == null)
				return string.Empty;
			return byteArrayToString(new MD5CryptoServiceProvider().ComputeHash(data));
		}
		// 把字节数组转换成字符串
		private static string byteArrayToString(byte[] arrInput)
		{
			StringBuilder sOutput = new StringBuilder(arrInput.Length);
			for (int i = 0; i < arrInput.Length; i++)
			{
				// "X2" gives two uppercase digits per byte, so 10 becomes "0A".
				sOutput.Append(arrInput[i].ToString("X2"));
			}
			return sOutput.ToString();
		}
	}
}
