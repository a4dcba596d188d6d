/*
 * Holds a form registration record and moves it to and from a FileStream or a byte array through
 * FdFileIO helpers. Both Get overloads read the fields in the order both Set overloads write them:
 * the size, three strings, two ints, then the file name. Each Set first recomputes length from the
 * current strings, so the size written first matches the fields that follow it. The readers store
 * whatever size they read without comparing it with the data.
 */
using System.IO;

namespace TeldaDor
{
	/// <summary>
	/// PclForm情報格納クラスです.
	/// </summary>
	public class FdBinDataPclForm
	{
		// 変数
		private int length;		// バイナリデータの長さ
		private string modelName;
		private string ipAddress;
		private string macAddress;
		private int destination;
		private int formID;
		private string fileName;

		#region 初期化
		/// <summary>
		/// 初期化を行います.
		/// </summary>
		public FdBinDataPclForm()
			: this(null, null, null, 0, 0, null) { }	// 必要に応じて設定値を追加して下さい。
		/// <summary>
		/// Constructors never set length. It stays 0 until a Get, ResetBinDataPclFormLength,
		/// BinDataPclFormLength or the Length setter assigns it.
		/// </summary>
		public FdBinDataPclForm(string modelName, string ipAddress, string macAddress, int destination, int formID, string fileName)
		{
			this.modelName = modelName;
			this.ipAddress = ipAddress;
			this.macAddress = macAddress;
			this.destination = destination;
			this.formID = formID;
			this.fileName = fileName;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// バイナリデータの長さを取得・設定します.
		/// </summary>
		public int Length
		{
			get { return length; }
			set { length = value; }
		}
		/// <summary>
		/// モデル名を取得・設定します.
		/// </summary>
		public string ModelName
		{
			get { return modelName; }
			set { modelName = value; }
		}
		/// <summary>
		/// IPアドレスを取得・設定します.
		/// </summary>
		public string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}
		/// <summary>
		/// MACアドレスを取得・設定します.
		/// </summary>
		public string MacAddress
		{
			get { return macAddress; }
			set { macAddress = value; }
		}
		/// <summary>
		/// 送信先装置情報（0:内蔵フラッシュメモリ/1:CompactFlash/3:HDD）を取得・設定します.
		/// </summary>
		public int Destination
		{
			get { return destination; }
			set { destination = value; }
		}
		/// <summary>
		/// 登録先フォームのIDを取得・設定します.
		/// </summary>
		public int FormID
		{
			get { return formID; }
			set { formID = value; }
		}
		/// <summary>
		/// PclForm の保存先ファイル名を取得・設定します.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}
		#endregion

		#region GetBinDataPclForm
		/// <summary>
		/// ファイルストリームからPclForm登録設定を取得します.
		/// </summary>
		/// <param name="fs">ファイルストリーム</param>
		public void GetBinDataPclForm(FileStream fs)
		{
			// The stored size is taken as is. Changing the field order here without also changing
			// both Set methods and both length sums breaks the reading of data already written.
			length			= FdFileIO.GetInt32FromFile(fs);	// バイナリデータのサイズ
			modelName		= FdFileIO.GetStringFromFile(fs);	// モデル名
			ipAddress		= FdFileIO.GetStringFromFile(fs);	// IPアドレス
			macAddress		= FdFileIO.GetStringFromFile(fs);	// MACアドレス
			destination		= FdFileIO.GetInt32FromFile(fs);	// 送信先装置情報
			formID = FdFileIO.GetInt32FromFile(fs);	// 登録フォームID
			fileName = FdFileIO.GetStringFromFile(fs);	// ファイル名

		}
		/// <summary>
		/// バイナリ配列からPclForm登録情報を取得します.
		/// </summary>
		/// <param name="offset">オフセット</param>
		/// <param name="bt">バイナリデータ</param>
		public void GetBinDataPclForm(ref int offset, byte[] bt)
		{
			// All helpers share offset by ref, so the fields are taken one after another. The
			// caller's offset ends wherever the last helper leaves it, ready for the next record.
			length			= FdFileIO.GetInt32FromByte(ref offset, bt);		// バイナリデータのサイズ
			modelName		= FdFileIO.GetStringFromByte(ref offset, bt);		// モデル名
			ipAddress		= FdFileIO.GetStringFromByte(ref offset, bt);		// IPアドレス
			macAddress		= FdFileIO.GetStringFromByte(ref offset, bt);		// MACアドレス
			destination		= FdFileIO.GetInt32FromByte(ref offset, bt);		// 送信先装置情報（0:内蔵フラッシュメモリ/1:CompactFlash/3:HDD）
			formID = FdFileIO.GetInt32FromByte(ref offset, bt);		// 登録フォームID
			fileName = FdFileIO.GetStringFromByte(ref offset, bt);		// ファイル名
		}
		#endregion

		#region ResetBinDataPclFormLength
		/// <summary>
		/// PclFormバイナリデータの長さをリセットします.
		/// </summary>
		public void ResetBinDataPclFormLength()
		{
			// The total counts its own 4-byte slot. Example: if GetStringByteArrayLength gives 5,
			// 11, 17 and 8 for the four strings, length is 4 + 9 + 15 + 21 + 4 + 4 + 12 = 69.
			length = 4;													// バイナリデータの長さ
			length += 4 + FdFileIO.GetStringByteArrayLength(modelName);			// モデル名
			length += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);			// IPアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(macAddress);			// MACアドレス
			length += 4;												// 送信先装置情報
			length += 4;												// 登録フォームID
			length += 4 + FdFileIO.GetStringByteArrayLength(fileName);        // ファイル名

		}
		#endregion

		#region PclForm バイナリデータの長さチェック
		/// <summary>
		/// PclForm登録設定バイナリデータの長さをチェックします.
		/// </summary>
		public int BinDataPclFormLength()
		{
			// 文字のバイナリデータ長を加算する
			length = 4;													// バイナリデータの長さ
			// This is the same sum as ResetBinDataPclFormLength, and it also overwrites the length
			// field, so calling it changes Length as a side effect.
			length += 4 + FdFileIO.GetStringByteArrayLength(modelName);			// モデル名
			length += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);			// IPアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(macAddress);			// MACアドレス
			length += 4;												// 送信先装置情報
			length += 4;												// 登録フォームID
			length += 4 + FdFileIO.GetStringByteArrayLength(fileName);        // ファイル名

			return length;
		}
		#endregion

		#region SetBinDataPclForm
		/// <summary>
		/// ファイルストリームへPclForm登録設定を設定します.
		/// </summary>
		/// <param name="fs">ファイルストリーム</param>
		public void SetBinDataPclForm(FileStream fs)
		{
			// This must run before the size is written. Without it, a stale value would precede
			// fields whose strings have since changed, such as 0 from construction or a size read
			// earlier.
			ResetBinDataPclFormLength();					// 長さをセットします
			FdFileIO.SetInt32ToFile(fs, length);			// バイナリデータのサイズ
			FdFileIO.SetStringToFile(fs, modelName);			// モデル名
			FdFileIO.SetStringToFile(fs, ipAddress);			// IPアドレス
			FdFileIO.SetStringToFile(fs, macAddress);			// MACアドレス
			FdFileIO.SetInt32ToFile(fs, destination);		// 送信先装置情報（0:内蔵フラッシュメモリ/1:CompactFlash/3:HDD）
			FdFileIO.SetInt32ToFile(fs, formID);			// 登録フォームID
			FdFileIO.SetStringToFile(fs, fileName);       // ファイル名

		}
		/// <summary>
		/// バイナリ配列PclForm登録情報を設定します.
		/// </summary>
		/// <param name="offset">オフセット</param>
		/// <param name="bt">バイナリデータ</param>
		public void SetBinDataPclForm(ref int offset, ref byte[] bt)
		{
			ResetBinDataPclFormLength();					// 長さをセットします
			// bt is passed by ref, so a helper may hand back a different array and the caller then
			// holds that one.
			FdFileIO.SetInt32ToByte(ref offset, ref bt, length);			// バイナリデータのサイズ
			FdFileIO.SetStringToByte(ref offset, ref bt, modelName);			// モデル名
			FdFileIO.SetStringToByte(ref offset, ref bt, ipAddress);			// IPアドレス
			FdFileIO.SetStringToByte(ref offset, ref bt, macAddress);			// MACアドレス
			FdFileIO.SetInt32ToByte(ref offset, ref bt, destination);		// 送信先装置情報（0:内蔵フラッシュメモリ/1:CompactFlash/3:HDD）
			FdFileIO.SetInt32ToByte(ref offset, ref bt, formID);			// 登録フォームID
			FdFileIO.SetStringToByte(ref offset, ref bt, fileName);         // ファイル名

		}
		#endregion
	}
}
