/*
 * Turns a string into uppercase hex text with DES, using the framework's default CBC mode and
 * PKCS7 padding, and turns that hex back into the string. Encrypt and Decrypt build the same key
 * and IV from one constant, so only output from Encrypt round-trips through Decrypt. Both sides
 * use UTF-8 for the text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MELDADEX.RMSPOP.Common
{
    public class CryptoManagement
    {
        private CryptoManagement()
        { }

        /// <summary>
        /// The key is its first 8 ASCII characters and the IV the next 8, so it must be at least 16
        /// characters long.
        /// </summary>
        private const string constKey = "PLACEHOLDERKEY16";

        /// <summary>
        /// 암호화
        /// </summary>
        /// <param name="input">평문</param>
        /// <returns>암호화한 문장</returns>
        public static string Encrypt(string input)
        {
            // Null gives an empty string, while an empty string still encrypts to one padding
            // block of 16 hex characters.
            if (input == null)
                return string.Empty;

            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.IV = Encoding.ASCII.GetBytes(constKey.Substring(8, 8));
            des.Key = Encoding.ASCII.GetBytes(constKey.Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputBytes, 0, inputBytes.Length);
            // Padding is added here: 5 UTF-8 bytes become one 8-byte block, and 8 bytes become 16,
            // so the output is always a multiple of 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            byte[] arrayOfByte = ms.ToArray();

            for (int i = 0; i < arrayOfByte.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, for example 10 becomes 0A.
                ret.AppendFormat("{0:X2}", arrayOfByte[i]);
            }
            return ret.ToString();
        }

        /// <summary>
        /// 복호화
        /// </summary>
        /// <param name="input">암호화한 문장</param>
        /// <returns>평문</returns>
        public static string Decrypt(string input)
        {
            if (input == null)
                return string.Empty;

            // Each pair of hex characters is one byte. An odd trailing character is ignored, and a
            // non-hex pair makes Convert.ToInt32 throw.
            byte[] bytes = new byte[input.Length / 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                int num = Convert.ToInt32(input.Substring(i * 2, 2), 16);
                bytes[i] = (byte)num;
            }
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.IV = Encoding.ASCII.GetBytes(constKey.Substring(8, 8));
            des.Key = Encoding.ASCII.GetBytes(constKey.Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(bytes, 0, bytes.Length);
            // Bytes that are not whole 8-byte blocks, or that were made with another key, can
            // throw a CryptographicException here.
            cs.FlushFinalBlock();

            byte[] arrayOfByte = ms.ToArray();

            // 복호화한 바이트를 암호화 때와 같은 UTF8로 문자열화
            return Encoding.UTF8.GetString(arrayOfByte);
        }
    }
}
