/*
 * Encrypts and decrypts strings, byte arrays and files with symmetric ciphers. The string and file
 * methods use DES: a text key is UTF-8 encoded and folded by ResizeBytesArray into both the key
 * and the IV, and encrypted strings are carried as Base64. The overloads without a key pass a
 * built-in key text to the keyed versions. EncryptAES and DecryptAES use Rijndael with _Key,
 * reshaped by bitConvert, and _IV. Data comes back only through the matching decrypt method with
 * the same key text, because key and IV both come from it.
 */
using System;

using System.IO;

using System.Text;

using System.Security.Cryptography;//DES

namespace TeldaDor
{
    /// <summary>
    /// 文字列をDESアルゴリズムを用いて暗号化または復号化するクラス
    /// </summary>
    public class FdEncript
    {
        /// <summary>
        /// constructor
        /// </summary>
        private FdEncript()
        {
        }

        /// <summary>
        /// 文字列を暗号化する
        /// </summary>
        /// <param name="str">暗号化する文字列</param>
        /// <returns>暗号化された文字列</returns>
        public static string EncryptString(string str)
        {
            // This key text must match the one in DecryptString(string), or the resulting Base64
            // cannot be decrypted by it.
            string fixedKey = "FIXED_KEY_PLACEHOLDER";

            return EncryptString(str, fixedKey);
        }

        /// <summary>
        /// 文字列を暗号化する
        /// </summary>
        /// <param name="str">暗号化する文字列</param>
        /// <param name="key">暗号化に使用するキー</param>
        /// <returns>暗号化された文字列</returns>
        public static string EncryptString(string str, string key)
        {
            //文字列をバイト型配列に
            byte[] bytesIn = System.Text.Encoding.UTF8.GetBytes(str);

            //DESCryptoServiceProviderオブジェクトの作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //共有鍵と初期化ベクタを設定
            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(key);
            // DES keys are 8 bytes, so the UTF-8 key bytes are zero-padded or XOR-folded to
            // exactly that length.
            des.Key = ResizeBytesArray(bytesKey, des.Key.Length);
            // The IV is also 8 bytes for DES and is built from the same key bytes, so key and IV
            // end up identical and a given string always encrypts to the same output.
            des.IV = ResizeBytesArray(bytesKey, des.IV.Length);

            //メモリストリームオブジェクトの作成
            MemoryStream ms = new MemoryStream();

            //暗号化するためのオブジェクトを作成
            ICryptoTransform encryptor = des.CreateEncryptor();

            //書き込み用のCryptoStreamオブジェクトの作成
            CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

            //ストリームに書き込む
            cs.Write(bytesIn, 0, bytesIn.Length);
            // Writes the padded last block into the memory stream; without it, ToArray would miss
            // the final block and decryption would fail.
            cs.FlushFinalBlock();

            //書き込んだデータをバイト配列に変換
            byte[] bytesOut = ms.ToArray();

            //閉じる
            cs.Close();
            // The ciphertext was already copied out by ToArray, so closing the streams here loses
            // nothing.
            ms.Close();

            //バイト型配列を文字列に変換して返す
            return System.Convert.ToBase64String(bytesOut);
        }

        /// <summary>
        /// Encrypts raw bytes with Rijndael using its default 128-bit block, a 256-bit key from
        /// bitConvert(_Key) and _IV. The output length is rounded up to a whole block, so 20 input
        /// bytes give 32.
        /// </summary>
        public static byte[] EncryptAES(byte[] bt)
        {
            byte[] plainBytes = bt;

            RijndaelManaged myRijndael = new RijndaelManaged();
            byte[] decResult;

            using (MemoryStream msDecrypt = new MemoryStream())
            {
                // bitConvert also rewrites _Key in place, but because it only sets and clears
                // fixed bits, each call yields the same key.
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, myRijndael.CreateEncryptor(bitConvert(_Key), _IV), CryptoStreamMode.Write))
                {

                    csDecrypt.Write(plainBytes, 0, plainBytes.Length);
                    // Closing the tags writes padding characters in the output buffer.  
                    csDecrypt.FlushFinalBlock();
                    // Read before the using blocks end, while the memory stream is still open.
                    decResult = msDecrypt.ToArray();
                }
            }
            return decResult;
        }

        /// <summary>
        /// 文字列を復号化する
        /// </summary>
        /// <param name="str">暗号化された文字列</param>
        /// <returns>復号化された文字列</returns>
        public static string DecryptString(string str)
        {
            // Must be the same key text as in EncryptString(string) so its output round-trips.
            string fixedKey = "FIXED_KEY_PLACEHOLDER";

            return DecryptString(str, fixedKey);
        }

        /// <summary>
        /// Reverses EncryptAES with the same key and IV; input that is not a whole number of
        /// blocks, or was made with another key, normally fails when the padding is removed.
        /// </summary>
        public static byte[] DecryptAES(byte[] bt)
        {
            byte[] cipherBytes = bt;

            RijndaelManaged myRijndael = new RijndaelManaged();
            byte[] decResult;


            using (MemoryStream msDecrypt = new MemoryStream())
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, myRijndael.CreateDecryptor(bitConvert(_Key), _IV), CryptoStreamMode.Write))
                {

                    csDecrypt.Write(cipherBytes, 0, cipherBytes.Length);
                    // Closing the tags writes padding characters in the output buffer.  
                    csDecrypt.FlushFinalBlock();
                    decResult = msDecrypt.ToArray();
                }
            }
            return decResult;
        }

        /// <summary>
        /// 文字列を復号化する
        /// </summary>
        /// <param name="str">暗号化された文字列</param>
        /// <param name="key">復号化に使用するキー</param>
        /// <returns>復号化された文字列</returns>
        public static string DecryptString(string str, string key)
        {
            //DESCryptoServiceProviderオブジェクトの作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //共有鍵と初期化ベクタを設定
            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(key);
            des.Key = ResizeBytesArray(bytesKey, des.Key.Length);
            des.IV = ResizeBytesArray(bytesKey, des.IV.Length);

            //文字列をバイト型配列に戻す
            byte[] bytesIn = System.Convert.FromBase64String(str);

            //メモリストリームオブジェクトの作成
            MemoryStream ms = new MemoryStream(bytesIn);

            //復号化するためのオブジェクトを作成
            ICryptoTransform decryptor = des.CreateDecryptor();

            //読み込み用のCryptoStreamオブジェクトの作成
            CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);

            //読み込む
            //復号化されたデータは、文字列として取得できる
            StreamReader sr = new StreamReader(cs, System.Text.Encoding.UTF8);

            string result = sr.ReadToEnd();

            //閉じる
            sr.Close();
            cs.Close();
            ms.Close();


            return result;
        }

        /// <summary>
        /// サイズの変更されたバイト配列を返します。
        /// key.Length以上が使用される
        /// </summary>
        /// <param name="bytes">値を取得するバイト配列</param>
        /// <param name="newSize">新しいサイズ</param>
        /// <returns>サイズ変更後のバイト配列</returns>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            //新しい配列を作成
            byte[] newBytes = new byte[newSize];

            // Key text no longer than the target is copied and the rest stays zero; for example, 5
            // bytes into 8 leave bytes 5 to 7 as 0.
            if (bytes.Length <= newSize)
            {
                //品数が少なくなった時は、後ろに0を埋める
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                //品数が多くなった時は、XORを後ろに繰り返す
                int j = 0;
                // Longer key text is XOR-folded onto the target in a loop, so every byte still
                // affects the result. With 10 bytes into 8, bytes 8 and 9 are XORed onto positions
                // 0 and 1.
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[j] ^= bytes[i];
                    j++;
                    // Wraps the write position back to the start after the last slot.
                    if (j >= newBytes.Length)
                        j = 0;
                }
            }

            return newBytes;
        }

        /// <summary>
        /// ファイルを暗号化する
        ///</summary>
        ///<param name="inFileName">暗号化するファイル</param>
        /// <param name="outFileName">暗号化されたデータを書き込むファイル</param>
        public static void EncryptFile(string inFileName, string outFileName)
        {
            // Uses the same built-in key text as DecryptFile(string, string), so the two overloads
            // pair up.
            string fixedKey = "FIXED_KEY_PLACEHOLDER";
            EncryptFile(inFileName, outFileName, fixedKey);
        }

        /// <summary>
        /// ファイルを復号化する
        /// </summary>
        /// <param name="inFileName">復号化するファイル</param>
        /// <param name="outFileName">復号化されたデータを書き込むファイル</param>
        public static void DecryptFile(string inFileName, string outFileName)
        {
            string fixedKey = "FIXED_KEY_PLACEHOLDER";
            DecryptFile(inFileName, outFileName, fixedKey);
        }

        /// <summary>
        /// ファイルを暗号化する
        /// </summary>
        /// <param name="inFileName">暗号化するファイル</param>
        /// <param name="outFileName">暗号化されたデータを書き込むファイル</param>
        /// <param name="key">暗号化に使用するキー</param>
        public static void EncryptFile(string inFileName, string outFileName, string key)
        {
            //入力用のストリーム(読み込むファイルのパス。ファイルが無ければ例外）
            FileStream streamIn = new FileStream(inFileName, FileMode.Open, FileAccess.Read);

            //バイト型配列
            byte[] bytesIn = new byte[streamIn.Length];
            //ファイルのすべてをバイト型配列に読み込む
            streamIn.Read(bytesIn, 0, bytesIn.Length);
            //ファイルを閉じる
            streamIn.Close();

            //DESCryptoServiceProviderオブジェクトの作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //共有鍵と初期化ベクタを設定
            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(key);
            // Key and IV are derived exactly as in EncryptString, so the file and string forms
            // share one key scheme.
            des.Key = ResizeBytesArray(bytesKey, des.Key.Length);
            des.IV = ResizeBytesArray(bytesKey, des.IV.Length);

            //出力用のストリーム(ファイルを開く）
            FileStream streamOut = new FileStream(outFileName, FileMode.Create, FileAccess.Write);

            //暗号化するためのオブジェクトを作成
            ICryptoTransform encryptor = des.CreateEncryptor();

            //書き込み用のCryptoStreamの作成
            CryptoStream cs = new CryptoStream(streamOut, encryptor, CryptoStreamMode.Write);

            //出力ストリームに書き込み
            cs.Write(bytesIn, 0, bytesIn.Length);

            //閉じる
            cs.Close();
            // Closing the CryptoStream above writes the final padded block, so it has to be closed
            // before the output file is treated as complete.
            streamOut.Close();
        }

        /// <summary>
        /// ファイルを復号化する
        /// </summary>
        /// <param name="inFileName">復号化するファイル</param>
        /// <param name="outFileName">復号化されたデータを書き込むファイル</param>
        /// <param name="key">復号化に使用するキー</param>
        public static void DecryptFile(string inFileName, string outFileName, string key)
        {
            //DESCryptoServiceProviderオブジェクトの作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //共有鍵と初期化ベクタを設定
            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(key);
            // The derivation must match EncryptFile, or the last block will not unpad.
            des.Key = ResizeBytesArray(bytesKey, des.Key.Length);
            des.IV = ResizeBytesArray(bytesKey, des.IV.Length);

            //入力用のストリーム(ファイルを開く）
            FileStream streamIn =
                new FileStream(inFileName, FileMode.Open, FileAccess.Read);

            //復号化するための設定
            //復号化するためのオブジェクトを作成
            ICryptoTransform decryptor = des.CreateDecryptor();

            //読み込み用のCryptoStreamオブジェクトを作成
            CryptoStream cs = new CryptoStream(streamIn, decryptor, CryptoStreamMode.Read);

            //出力用のストリーム(ファイルを開く）
            FileStream streamOut =
                new FileStream(outFileName, FileMode.Create, FileAccess.Write);

            //読み込んだデータを出力先に書き込む
            byte[] buffer = new byte[256];
            int readSize;
            // Reads decrypted data in 256-byte chunks until Read returns 0, so files of any size
            // are handled without loading them whole.
            while ((readSize = cs.Read(buffer, 0, buffer.Length)) > 0)
            {
                streamOut.Write(buffer, 0, readSize);
            }

            //閉じる
            cs.Close();
            streamIn.Close();
            streamOut.Close();
        }

        /// <summary>
        /// For each byte, bit 6 is set and bit 2 is cleared; for example, 0x04 becomes 0x44 and
        /// then 0x40. The result goes both into the returned copy and back into bt itself.
        /// </summary>
        private static byte[] bitConvert(byte[] bt)
        {
            byte[] convBt = new byte[bt.Length];
            for (int i = 0; i < bt.Length; i++)
            {
                bt[i] = (byte)((int)bt[i] | (1 << (int)6));
                bt[i] = (byte)((int)bt[i] & ~(1 << (int)2));
                convBt[i] = bt[i];
            }
            return convBt;
        }

        // Placeholder key material; supply the real values at build time.
        private static readonly byte[] _Key = new byte[32];
        /// <summary>
        /// 16 bytes matches Rijndael's default 128-bit block size, which CreateEncryptor and
        /// CreateDecryptor require for the IV.
        /// </summary>
        private static readonly byte[] _IV = new byte[16];
    }
}
