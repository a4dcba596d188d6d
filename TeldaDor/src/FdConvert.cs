using System;
using System.Text;

namespace TeldaDor
{
	/// <summary>
	/// 文字列の変換クラスです.
	/// </summary>
	public class FdConvert
	{
		// クラス
		private FdConvert() { }

		#region Unicode,Utf8,Base64文字列変換関数
		/// <summary>
		///	UTF-8形式のバイト配列にエンコードします.
		/// </summary>
		/// <param name="unicodeString">変換する Unicode の文字列</param>
		/// <returns>UTF-8 バイト配列</returns>
		public static byte[] UnicodeToUTF8Encoding(string unicodeString)
		{
			// A null string gives null instead of throwing.
			System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
			byte[] bt = null;
			try
			{
				bt = ue.GetBytes(unicodeString);
			}
			catch(System.ArgumentNullException)
			{
				return null;
			}
			catch(System.ArgumentException)
			{
				return null;
			}
			return bt;
		}
		/// <summary>
		///	UTF-8のバイト配列を Base64 文字列に変換します.
		/// </summary>
		/// <param name="utf8ByteArray">Base64 文字列に変換する、UTF-8のバイト配列</param>
		/// <returns>Base64 文字列</returns>
		public static string UTF8ToBase64Encoding(byte[] utf8ByteArray)
		{
			string base64String;
			try
			{
				base64String = System.Convert.ToBase64String(utf8ByteArray);
			}
			catch(System.ArgumentNullException)
			{
				return null;
			}
			return base64String;
		}
		/// <summary>
		///	Base64 文字列を UTF-8 のバイト配列に変換します.
		/// </summary>
		/// <param name="base64String">UTF-8 のバイト配列に変換する Base64 文字列</param>
		/// <returns>UTF-8 バイト配列</returns>
		public static byte[] Base64ToUTF8Decoding(string base64String)
		{
			byte[] utf8ByteArray;
			try
			{
				// A null or malformed Base64 string gives null instead of throwing.
				utf8ByteArray = System.Convert.FromBase64String(base64String);
			}
			catch(System.ArgumentNullException)
			{
				return null;
			}
			catch(System.FormatException)
			{
				return null;
			}
			return utf8ByteArray;
		}
		/// <summary>
		///	UTF-8 のバイト配列を Unicode の文字列に変換します.
		/// </summary>
		/// <param name="utf8ByteArray">Unicode 文字列に変換する、UTF-8 バイト配列</param>
		/// <returns>Unicode 文字列</returns>
		public static string UTF8ToUnicodeDecoding(byte[] utf8ByteArray)
		{
			System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
			string unicodeString;
			try
			{
				// A null array gives null instead of throwing.
				unicodeString = ue.GetString(utf8ByteArray);
			}
			catch(System.ArgumentNullException)
			{
				return null;
			}
			return unicodeString;
		}
		/// <summary>
		///	Base64 文字列を Unicode 文字列に変換します.
		/// </summary>
		/// <param name="base64String">Unicode 文字列に変換する、Base64 文字列</param>
		/// <returns>Unicode 文字列</returns>
		public static string Base64ToUnicodeDecoding(string base64String)
		{
			string unicodeString = null;
			// If the Base64 step returns null, the UTF-8 step is skipped and null is returned.
			byte[] utf8ByteArray = Base64ToUTF8Decoding(base64String);
			if(utf8ByteArray != null)
			{
				unicodeString = UTF8ToUnicodeDecoding(utf8ByteArray);
			}
			return unicodeString;
		}
		#endregion
	}
}
