using System.IO;

namespace TeldaDor
{
	/// <summary>
	/// RegDev情報格納クラスです.
	/// </summary>
	public class FdBinDataRegDev
	{
		// 変数
		private int length;							    // バイナリデータの長さ
		private string regDevName;					    // 登録装置名
		private string ipAddress;					    // IPアドレス
		private string macAddress;					    // MACアドレス
		private string sysName;						    // SysName
		private string modelName;						// モデル名
		private string devPassword;					    // 装置のIS管理者パスワード
		private string openApiUserName;               // IS OpenAPIログイン名
		private string openApiPassword;               // IS OpenAPIパスワード
		private int openApiPortNum;                   // IS OpenAPIポート番号
		private bool saveDevPwd;							// IS管理者パスワードを保存するか
		private bool saveOpenApiPwd;						// IS OpenAPAパスワードを保存するか

		#region 初期化
		/// <summary>
		/// 初期化を行います.
		/// </summary>
		public FdBinDataRegDev()
			: this(null, null, null, null, null, null, false, null, null, 0, false)	// 変数を追加した場合は、このコンストラクタを修正して下さい
		{
		}
		/// <summary>
		/// Parameter order differs from the record order (sysName comes before macAddress here, and
		/// the flags sit between other values), so pass arguments by position with care.
		/// </summary>
		public FdBinDataRegDev(string modelName, string regDevName, string ipAddress, string sysName, string macAddress, string devPassword, bool saveDevPwd, string openApiUserName, string openApiPassword, int openApiPortNum, bool saveOpenApiPwd)
		{
			// 登録項目の変数を追加した場合はここも修正して下さい
			this.modelName = modelName;
			this.regDevName = regDevName;
			this.ipAddress = ipAddress;
			this.sysName = sysName;
			this.macAddress = macAddress;
			this.devPassword = devPassword;
			this.saveDevPwd = saveDevPwd;
			this.openApiUserName = openApiUserName;
			this.openApiPassword = openApiPassword;
			this.openApiPortNum = openApiPortNum;
			this.saveOpenApiPwd = saveOpenApiPwd;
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
		/// 機種名を取得・設定します.
		/// </summary>
		public string ModelName
		{
			get { return modelName; }
			set { modelName = value; }
		}
		/// <summary>
		/// RegDev登録装置名を取得・設定します.
		/// </summary>
		public string RegDevName
		{
			get { return regDevName; }
			set { regDevName = value; }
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
		/// SysName を取得・設定します.
		/// </summary>
		public string SysName
		{
			get { return sysName; }
			set { sysName = value; }
		}
		/// <summary>
		/// MacAddress を取得・設定します.
		/// </summary>
		public string MacAddress
		{
			get { return macAddress; }
			set { macAddress = value; }
		}
		/// <summary>
		/// 装置のISネットワーク機能のパスワードを取得・設定します.
		/// </summary>
		public string DevPassword
		{
			get { return devPassword; }
			set { devPassword = value; }
		}
		/// <summary>
		/// IS OpenAPI ログイン名を取得・設定します.
		/// </summary>
		public string OpenApiUserName
		{
			get { return openApiUserName; }
			set { openApiUserName = value; }
		}
		/// <summary>
		/// IS OpenAPI パスワードを取得・設定します.
		/// </summary>
		public string OpenApiPassword
		{
			get { return openApiPassword; }
			set { openApiPassword = value; }
		}
		/// <summary>
		/// IS OpenAPI ポート番号を取得・設定します.
		/// </summary>
		public int OpenApiPortNum
		{
			get { return openApiPortNum; }
			set { openApiPortNum = value; }
		}
		/// <summary>
		/// IS管理者パスワードを保存するかを取得・設定します．
		/// </summary>
		public bool SaveDevPwd
		{
			get { return saveDevPwd; }
			set { saveDevPwd = value; }
		}
		/// <summary>
		/// IS OpenAPIパスワードを保存するかを取得・設定します．
		/// </summary>
		public bool SaveOpenApiPwd
		{
			get { return saveOpenApiPwd; }
			set { saveOpenApiPwd = value; }
		}
		#endregion

		#region GetBinDataRegDev
		/// <summary>
		/// ファイルストリームからRegDev登録設定を取得します.
		/// </summary>
		/// <param name="fs">ファイルストリーム</param>
		public void GetBinDataRegDev(FileStream fs)
		{
            // The stream reader uses the shorter layout with no sysName and no save flags,
            // matching SetBinDataRegDev(FileStream); those three fields keep whatever value they
            // already had.
            length = FdFileIO.GetInt32FromFile(fs);				// バイナリデータのサイズ
            modelName = FdFileIO.GetStringFromFile(fs);			// 装置機種名 追加
            regDevName = FdFileIO.GetStringFromFile(fs);		// 登録装置名
            ipAddress = FdFileIO.GetStringFromFile(fs);			// IPアドレス
            macAddress = FdFileIO.GetStringFromFile(fs);		// MACアドレス
            devPassword = FdFileIO.GetStringFromFile(fs);		// ISネットワーク機能のパスワード追加
            openApiUserName = FdFileIO.GetStringFromFile(fs);	// IS OpenAPIログイン名 追加
            openApiPassword = FdFileIO.GetStringFromFile(fs);	// IS OpenAPIパスワード 追加
            openApiPortNum = FdFileIO.GetInt32FromFile(fs);	// IS OpenAPIポート番号 追加
		}
		/// <summary>
		/// バイナリ配列からRegDev登録情報を取得します.
		/// </summary>
		/// <param name="offset">オフセット</param>
		/// <param name="bt">バイナリデータ</param>
		public void GetBinDataRegDev(ref int offset, byte[] bt)
		{
			// 取得するプロパティを変更した場合はここも修正して下さい
			length			= FdFileIO.GetInt32FromByte(ref offset, bt);		// バイナリデータのサイズ
			// The array layout puts sysName after ipAddress and adds a 1-byte flag after
			// devPassword and after the port; it must stay in step with SetBinDataRegDev(ref int,
			// ref byte[]) and ResetBinDataRegDevLength2.
			modelName		= FdFileIO.GetStringFromByte(ref offset, bt);		// 装置機種名 追加
			regDevName		= FdFileIO.GetStringFromByte(ref offset, bt);		// 登録装置名
			ipAddress		= FdFileIO.GetStringFromByte(ref offset, bt);		// IPアドレス
			sysName			= FdFileIO.GetStringFromByte(ref offset, bt);		// 追加(v1.0.2.9以降の追加項目）
			macAddress		= FdFileIO.GetStringFromByte(ref offset, bt);		// MACアドレス
			devPassword		= FdFileIO.GetStringFromByte(ref offset, bt);		// ISネットワーク機能のパスワード追加
			saveDevPwd = FdFileIO.GetBooleanFromByte(ref offset, bt);		// パスワードを保存するか 追加
			openApiUserName = FdFileIO.GetStringFromByte(ref offset, bt);		// IS OpenAPIログイン名 追加
			openApiPassword = FdFileIO.GetStringFromByte(ref offset, bt);		// IS OpenAPIパスワード 追加
			openApiPortNum	= FdFileIO.GetInt32FromByte(ref offset, bt);		// IS OpenAPIポート番号 追加
			saveOpenApiPwd = FdFileIO.GetBooleanFromByte(ref offset, bt);		// IS OpenAPIパスワードを保存するか 追加
		}
		#endregion

		#region ResetBinDataRegDevLength
		// v1.0.2.9 以下
		/// <summary>
		/// RegDevバイナリデータの長さをリセットします.
		/// </summary>
		public void ResetBinDataRegDevLength()
		{
			// 数値や文字のバイナリデータ長を加算する
			length = 4;													// バイナリデータの長さ
			// Size of the shorter layout the stream writer uses: each string is a 4-byte prefix
			// plus its bytes, and the port is 4.
			length += 4 + FdFileIO.GetStringByteArrayLength(modelName);			// 機種名 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(regDevName);			// 登録装置名
			length += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);			// IPアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(macAddress);			// MACアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(devPassword);		// ISネットワーク機能のパスワード追加
			length += 4 + FdFileIO.GetStringByteArrayLength(openApiUserName);					// IS OpenAPIログイン名 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(openApiPassword);					// IS OpenAPIパスワード 追加
			length += 4;												// IS OpenAPIポート番号 追加
		}
		// v1.0.2.10 以上
		public void ResetBinDataRegDevLength2()
		{
			// 数値や文字のバイナリデータ長を加算する
			length = 4;													// バイナリデータの長さ
			// The longer layout adds sysName (4 plus its bytes) and two booleans of 1 byte each.
			// If every string encodes to 3 bytes: 4 + 7 × 7 + 1 + 4 + 1 = 59.
			length += 4 + FdFileIO.GetStringByteArrayLength(modelName);			// 機種名 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(regDevName);			// 登録装置名
			length += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);			// IPアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(sysName);			// 追加(v1.0.2.9以降の追加項目）
			length += 4 + FdFileIO.GetStringByteArrayLength(macAddress);			// MACアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(devPassword);		// ISネットワーク機能のパスワード追加
			length += 1;												// IS管理者パスワードを保存するか 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(openApiUserName);					// IS OpenAPIログイン名 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(openApiPassword);					// IS OpenAPIパスワード 追加
			length += 4;												// IS OpenAPIポート番号 追加
			length += 1;												// IS OpenAPIパスワードを保存するか 追加
		}
		#endregion

		#region RegDev バイナリデータの長さチェック
		/// <summary>
		/// RegDev登録設定バイナリデータの長さをチェックします.
		/// </summary>
		public int BinDataRegDevLength2()
		{
			// 文字のバイナリデータ長を加算する
			length = 4;													// バイナリデータの長さ
			// Same sum as ResetBinDataRegDevLength2, and it also stores the result in length.
			length += 4 + FdFileIO.GetStringByteArrayLength(modelName);			// 機種名 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(regDevName);			// 登録装置名
			length += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);			// IPアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(sysName);			// 追加(v1.0.2.9以降の追加項目）
			length += 4 + FdFileIO.GetStringByteArrayLength(macAddress);			// MACアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(devPassword);		// ISネットワーク機能のパスワード追加
			length += 1;												// IS管理者パスワードを保存するか 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(openApiUserName);					// IS OpenAPIログイン名 追加
			length += 4 + FdFileIO.GetStringByteArrayLength(openApiPassword);					// IS OpenAPIパスワード 追加
			length += 4;												// IS OpenAPIポート番号 追加
			length += 1;												// IS OpenAPIパスワードを保存するか 追加

			return length;
		}
		#endregion

		#region SetBinDataRegDev
		/// <summary>
		/// ファイルストリームへRegDev登録設定を設定します.
		/// </summary>
		/// <param name="fs">ファイルストリーム</param>
		public void SetBinDataRegDev(FileStream fs)
		{
			// The stream writer uses the shorter size because it writes neither sysName nor the
			// flags.
			ResetBinDataRegDevLength();					// 長さをセットします
			FdFileIO.SetInt32ToFile(fs, length);			// バイナリデータのサイズ
			FdFileIO.SetStringToFile(fs, modelName);		// 装置機種名 追加
			FdFileIO.SetStringToFile(fs, regDevName);		// 登録装置名
			FdFileIO.SetStringToFile(fs, ipAddress);		// IPアドレス
			FdFileIO.SetStringToFile(fs, macAddress);		// MACアドレス
			FdFileIO.SetStringToFile(fs, devPassword);   // ISネットワーク機能のパスワード追加
			FdFileIO.SetStringToFile(fs, openApiUserName);	// OpenAPIログイン名　追加
			FdFileIO.SetStringToFile(fs, openApiPassword);	// OpenAPIパスワード　追加
			FdFileIO.SetInt32ToFile(fs, openApiPortNum);	// OpenAPIポート番号　追加
		}
		/// <summary>
		/// バイナリ配列RegDev登録情報を設定します.
		/// </summary>
		/// <param name="offset">オフセット</param>
		/// <param name="bt">バイナリデータ</param>
		public void SetBinDataRegDev(ref int offset, ref byte[] bt)
		{
			// The array writer uses the longer size because it writes sysName and both flags.
			ResetBinDataRegDevLength2();					// 長さをセットします
			FdFileIO.SetInt32ToByte(ref offset, ref bt, length);			// バイナリデータのサイズ
			FdFileIO.SetStringToByte(ref offset, ref bt, modelName);		// 機種名 追加
			FdFileIO.SetStringToByte(ref offset, ref bt, regDevName);		// 登録装置名
			FdFileIO.SetStringToByte(ref offset, ref bt, ipAddress);		// IPアドレス
			FdFileIO.SetStringToByte(ref offset, ref bt, sysName);			// SysName v1.0.2.9以降
			FdFileIO.SetStringToByte(ref offset, ref bt, macAddress);		// MACアドレス
			FdFileIO.SetStringToByte(ref offset, ref bt, devPassword);		// ISネットワーク機能のパスワード
			FdFileIO.SetBooleanToByte(ref offset, ref bt, saveDevPwd);		// IS管理者パスワードを保存するか
			FdFileIO.SetStringToByte(ref offset, ref bt, openApiUserName);	// OpenAPIログイン名　追加
			FdFileIO.SetStringToByte(ref offset, ref bt, openApiPassword);	// OpenAPIパスワード　追加
			FdFileIO.SetInt32ToByte(ref offset, ref bt, openApiPortNum);	// OpenAPIポート番号　追加
			FdFileIO.SetBooleanToByte(ref offset, ref bt, saveOpenApiPwd);	// OpenAPIパスワードを保存するか　追加

		}
		#endregion
	}
}
