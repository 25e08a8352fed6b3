/*
 * Encrypts and decrypts stored password strings with TripleDES using a fixed key held in the
 * class. Encrypt draws a new random IV each call and returns base64 of the IV followed by the
 * ciphertext; Decrypt splits that IV off and reverses the steps. Null or empty input maps to an
 * empty string in both directions.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZalroDex.Common.Sequrity
{
    /// <summary>
    /// 保存するパスワードの暗号化（TripleDES、CBC、PKCS#7）
    /// 暗号文は base64 形式で、先頭8バイトが初期化ベクトル。
    /// </summary>
    public static class VirtSecurityTripleDES
    {
        /// <summary>
        /// このプロジェクト固有の24バイトの暗号鍵
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("ZalroDex-StoredPwd-Key24");

        /// <summary>
        /// 暗号化メソッド。
        /// </summary>
        /// <param name="srcStr">暗号化する文字列</param>
        /// <returns>暗号化されたbase64形式の文字列</returns>
        public static string Encrypt(string srcStr)
        {
            if (string.IsNullOrEmpty(srcStr))
            {
                return "";
            }
            byte[] src = Encoding.UTF8.GetBytes(srcStr);

            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                des.Key = Key;
                // A fresh IV per call means the same password encrypts to different text each
                // time.
                des.GenerateIV();

                using (ICryptoTransform ct = des.CreateEncryptor())
                using (MemoryStream ms = new MemoryStream())
                {
                    // The IV goes first and Decrypt depends on that order; example: "abc" is 3
                    // UTF-8 bytes, padded to one 8-byte block, so 8 + 8 = 16 bytes, or 24 base64
                    // characters.
                    ms.Write(des.IV, 0, des.IV.Length);
                    byte[] enc = ct.TransformFinalBlock(src, 0, src.Length);
                    ms.Write(enc, 0, enc.Length);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 復号化関数。
        /// </summary>
        /// <param name="srcStr">複号化するbase64形式の文字列</param>
        /// <returns>複号化された文字列</returns>
        public static string Decrypt(string srcStr)
        {
            if (string.IsNullOrEmpty(srcStr))
            {
                return "";
            }
            // Text that is not valid base64 throws FormatException here.
            byte[] srcArr = Convert.FromBase64String(srcStr);

            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                des.Key = Key;
                // BlockSize is 64 bits, so the first 8 bytes are the IV; input shorter than 8
                // bytes makes Array.Copy throw.
                int ivLen = des.BlockSize / 8;
                byte[] iv = new byte[ivLen];
                Array.Copy(srcArr, iv, ivLen);
                des.IV = iv;

                using (ICryptoTransform ct = des.CreateDecryptor())
                {
                    // Ciphertext starts right after the IV; a different key or altered bytes
                    // typically fail here with a CryptographicException on bad padding.
                    byte[] dec = ct.TransformFinalBlock(srcArr, ivLen, srcArr.Length - ivLen);
                    return Encoding.UTF8.GetString(dec);
                }
            }
        }
    }
}
