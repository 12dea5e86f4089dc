/*
 * Encrypts and decrypts strings with DES, turning UTF-8 text into Base64 and back. Both directions
 * build the transform from the key the same way, so a string only round-trips with the same key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LabelPrinting
{
    //DES 加密解密，密钥取字符串的前8个字符，结果为Base64文本
    public static class EncryptHelper
    {
        private static ICryptoTransform CreateTransform(string key, bool encrypt)
        {
            // The key is padded with spaces or cut to 8 characters, so "abc" becomes "abc" plus
            // five spaces. The same bytes serve as both key and IV.
            byte[] rgbKey = Encoding.UTF8.GetBytes(key.PadRight(8).Substring(0, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            return encrypt ? des.CreateEncryptor(rgbKey, rgbKey) : des.CreateDecryptor(rgbKey, rgbKey);
        }

        private static byte[] Transform(byte[] data, ICryptoTransform transform)
        {
            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
            {
                cs.Write(data, 0, data.Length);
                // FlushFinalBlock writes the last padded block; reading the memory stream before
                // it would miss that block.
                cs.FlushFinalBlock();
                return ms.ToArray();
            }
        }

        public static string EncryptDES(string encryptString, string key)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(encryptString), CreateTransform(key, true)));
        }

        //解密失败(不是用这个密钥加密的Base64文本)时返回空串
        public static string DecryptDES(string decryptString, string key)
        {
            try
            {
                return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(decryptString), CreateTransform(key, false)));
            }
            catch (FormatException)
            {
                // An encrypted empty string also decrypts to "", so this result alone does not
                // tell a failure apart.
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }
    }
}
