/*
 * Encrypts and decrypts strings with AES-256 in CBC mode with PKCS#7 padding. The text is UTF-8
 * inside and Base64 outside. Encrypt makes a fresh random IV on each call and writes it as the
 * first 16 bytes of the output, ahead of the ciphertext. Decrypt reads those 16 bytes back as its
 * IV and decrypts the rest. Both take the key from GetKey, so any change to how that method builds
 * the key stops earlier output from decrypting.
 */
using System;
using ZalroDex.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ZalroDex.Common.Sequrity
{
    public static class VirtSecurityAES
    {
        /// <summary>
        /// 暗号化メソッド。
        /// </summary>
        /// <param name="srcStr">暗号化する文字列</param>
        /// <returns>暗号化されたbase64形式の文字列</returns>
        public static string Encrypt(string srcStr)
        {
            // 暗号化する文字列をバイト配列にUTF8エンコーディング
            byte[] src = Encoding.UTF8.GetBytes(srcStr);

            // AES暗号サービスプロバイダ
            AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();

            // ブロックサイズを128bitに設定
            aesProvider.BlockSize = 128;

            // 鍵サイズを256bitに設定
            aesProvider.KeySize = 256;

            // CBCモード
            aesProvider.Mode = CipherMode.CBC;

            // PKCS#7 padding
            aesProvider.Padding = PaddingMode.PKCS7;

            // GenerateIV()メソッドを使用してランダムな初期化ベクトルを生成
            aesProvider.GenerateIV();

            // 初期化ベクトルを取得
            byte[] iv = aesProvider.IV;

            // 32バイトの暗号鍵を設定
            aesProvider.Key = GetKey();

            // CreateEncryptor()メソッドを使用して作成した暗号器
            ICryptoTransform ct = aesProvider.CreateEncryptor();

            // 暗号化結果を書き込むストリーム
            MemoryStream ms = new MemoryStream();

            // GenerateIV()で獲得した初期化ベクトルは常に16バイトなので、
            // 暗号化の前に16バイトを書く。
            ms.Write(iv, 0, 16);

            // 暗号器にデータを渡すストリーム。ICryptoTransformを利用して、
            // ブロック単位に暗号処理を行う。
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

            // 暗号化したい文字列のバイト配列を書く
            cs.Write(src, 0, src.Length);

            // 最終ブロックをPKCS#7でパディングして書く
            cs.FlushFinalBlock();

            // バイト配列で取得した結果
            byte[] dest = ms.ToArray();

            // 解放
            cs.Close();
            // Output size is the 16 IV bytes plus ciphertext padded to whole 16-byte blocks. A
            // 5-byte input gives 16 + 16 = 32 bytes, which is 44 Base64 characters.
            cs.Dispose();
            ms.Close();
            ms.Dispose();
            ct.Dispose();

            // 結果のバイト配列をbase64エンコーディング
            return Convert.ToBase64String(dest);
        }

        /// <summary>
        /// 復号化関数。
        /// </summary>
        /// <param name="srcStr">複号化するbase64形式の文字列</param>
        /// <returns>複号化された文字列</returns>
        public static string Decrypt(string srcStr)
        {
            // Null or empty input returns an empty string without decrypting. Encrypt has no such
            // check: Encrypt("") yields 32 bytes of IV and padding block, not empty text.
            if (string.IsNullOrEmpty(srcStr))
            {
                return "";
            }

            // AES暗号サービスプロバイダ
            AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();

            // ブロックサイズを128bitに設定
            aesProvider.BlockSize = 128;

            // 鍵サイズを256bitに設定
            aesProvider.KeySize = 256;

            // CBCモード
            aesProvider.Mode = CipherMode.CBC;

            // PKCS#7 padding
            aesProvider.Padding = PaddingMode.PKCS7;


            // 32バイトの暗号鍵を設定
            aesProvider.Key = GetKey();


            // 復号化する文字列をbase64でデコードしてバイト配列に変更
            byte[] srcArr = Convert.FromBase64String(srcStr);

            // 復号化するデータを読み込むストリーム
            MemoryStream ms = new MemoryStream(srcArr);


            // IVは常に16バイトだから暗号化した文字列の先頭から16バイトを獲得する
            byte[] iv = new byte[16];

            // 獲得した16バイトを配列に保存し、読み込み位置を進める
            ms.Read(iv, 0, 16);

            // 初期化ベクトルを配列に保存した初期化値で設定
            aesProvider.IV = iv;

            // CreateDecryptor()メソッドを使用して作成した複号化器
            ICryptoTransform ct = aesProvider.CreateDecryptor();

            // Reads the ciphertext from ms starting after the IV, since the earlier Read moved the
            // position forward 16 bytes. A wrong key or damaged data usually fails the padding
            // check and throws from ReadToEnd.
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs, Encoding.UTF8);
            string decStr = sr.ReadToEnd();

            //　Release resources.
            sr.Close();
            // Disposing the StreamReader also closes the streams under it, including ms.
            sr.Dispose();
            cs.Close();
            cs.Dispose();
            ct.Dispose();

            return decStr;
        }


        /// <summary>
        /// 暗号化及び複号化に使う32バイトの暗号キーを生成する
        /// </summary>
        /// <returns>32バイトの配列に格納された鍵値</returns>
        private static byte[] GetKey()
        {

            // 32バイト(256bit)の暗号キーを作る。
            byte[] pool0 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool1 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool2 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool3 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool4 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool5 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool6 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] pool7 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            // Builds the 32 bytes from the eight 4-byte arrays in the order pool3, pool0, pool6,
            // pool5, pool2, pool4, pool7, pool1. Pass j writes byte j of each array to indices j,
            // j+4 and so on up to j+28, so pool6[2] lands at index 10.
            byte[] pool = new byte[32];

            // 暗号化及び複号化のキーに使う32(0から31)バイトを作る。
            for (int j = 0; j < 4; j++)
            {
                pool[j] = pool3[j];
                pool[j + 4] = pool0[j];
                pool[j + 8] = pool6[j];
                pool[j + 12] = pool5[j];
                pool[j + 16] = pool2[j];
                pool[j + 20] = pool4[j];
                pool[j + 24] = pool7[j];
                pool[j + 28] = pool1[j];
            }

            // A new array is built on each call, so each provider's Key gets its own copy.
            return pool;
        }
    }
}
