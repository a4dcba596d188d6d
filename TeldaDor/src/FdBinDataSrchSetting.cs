/*
 * Holds search settings (an address, a mask, SNMP names and a port) and moves them to and from a
 * byte array only, through FdFileIO helpers. The layout is a 4-byte size that counts itself, then
 * five strings, then the port. SetBinDataSearchSetting recomputes length before writing it, while
 * GetBinDataSearchSetting stores the size it reads without checking it. The read order, the write
 * order and both length sums must stay in step.
 */
namespace TeldaDor
{
	/// <summary>
	/// 探索設定情報の格納クラスです.
	/// </summary>
	public class FdBinDataSrchSetting
	{
		// 変数
		private int length;	// バイナリデータの長さ
		private string ipAddress;
		private string subnetMask;
		private string snmpv1ComName;
		private string snmpv3UserName;
		private string snmpv3ContextName;
		/// <summary>
		/// Written and read as a 4-byte int, like length.
		/// </summary>
		private int snmpPortNum;

		#region 初期化
		/// <summary>
		/// 変数の初期化を行います.
		/// </summary>
		public FdBinDataSrchSetting()
			: this(null, null, null, null, null, 0) { }
		/// <summary>
		/// length is not set here and stays 0 until it is read, reset or assigned.
		/// </summary>
		public FdBinDataSrchSetting(string ipAddress, string subnetMask, string snmpv1ComName, string snmpv3UserName, string snmpv3ContextName, int snmpPortNum)
		{
			this.ipAddress			= ipAddress;
			this.subnetMask			= subnetMask;
			this.snmpv1ComName		= snmpv1ComName;
			this.snmpv3UserName		= snmpv3UserName;
			this.snmpv3ContextName	= snmpv3ContextName;
			this.snmpPortNum		= snmpPortNum;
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
		/// IPアドレスを取得・設定します.
		/// </summary>
		public string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}
		/// <summary>
		/// サブネットマスクを取得・設定します.
		/// </summary>
		public string SubnetMask
		{
			get { return subnetMask; }
			set { subnetMask = value; }
		}
		/// <summary>
		/// SNMPv1のコミュニティ名を取得・設定します.
		/// </summary>
		public string Snmpv1ComName
		{
			get { return snmpv1ComName; }
			set { snmpv1ComName = value; }
		}
		/// <summary>
		/// SNMPv3のユーザー名を取得・設定します.
		/// </summary>
		public string Snmpv3UserName
		{
			get { return snmpv3UserName; }
			set { snmpv3UserName = value; }
		}
		/// <summary>
		/// SNMPv3のコンテキスト名を取得・設定します.
		/// </summary>
		public string Snmpv3ContextName
		{
			get { return snmpv3ContextName; }
			set { snmpv3ContextName = value; }
		}
		/// <summary>
		/// SNMPポート番号を取得・設定します.
		/// </summary>
		public int SnmpPortNum
		{
			get { return snmpPortNum; }
			set { snmpPortNum = value; }
		}
		#endregion

		#region GetBinDataSearchSetting
		/// <summary>
		/// offset is shared by ref across all seven reads, so the caller's offset ends wherever the
		/// last helper leaves it.
		/// </summary>
		public void GetBinDataSearchSetting(ref int offset, byte[] bt)
		{
			length				= FdFileIO.GetInt32FromByte(ref offset, bt);	// バイナリデータのサイズ
			ipAddress			= FdFileIO.GetStringFromByte(ref offset, bt);		// IPアドレス
			subnetMask			= FdFileIO.GetStringFromByte(ref offset, bt);		// サブネットマスク
			snmpv1ComName		= FdFileIO.GetStringFromByte(ref offset, bt);		// SNMPv1 コミュニティ名
			snmpv3UserName		= FdFileIO.GetStringFromByte(ref offset, bt);		// SNMPv3 ユーザー名
			snmpv3ContextName	= FdFileIO.GetStringFromByte(ref offset, bt);		// SNMPv3 コンテキスト名
			snmpPortNum			= FdFileIO.GetInt32FromByte(ref offset, bt);	// SNMPポート番号
		}
		#endregion

		#region ResetBinDataSearchSettingLength
		/// <summary>
		/// SearchSettingバイナリデータの長さをリセットします.
		/// </summary>
		public void ResetBinDataSearchSettingLength()
		{
			// Example: if GetStringByteArrayLength gives 11, 13, 6, 5 and 3 for the five strings,
			// length is 4 + 15 + 17 + 10 + 9 + 7 + 4 = 66.
			length = 4;														// バイナリデータの長さ
			length += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);				// IPアドレス
			length += 4 + FdFileIO.GetStringByteArrayLength(subnetMask);				// サブネットマスク
			length += 4 + FdFileIO.GetStringByteArrayLength(snmpv1ComName);			// SNMPv1 コミュニティ名
			length += 4 + FdFileIO.GetStringByteArrayLength(snmpv3UserName);			// SNMPv3 ユーザー名
			length += 4 + FdFileIO.GetStringByteArrayLength(snmpv3ContextName);		// SNMPv3 コンテキスト名
			length += 4;												// SNMPポート番号
		}
		#endregion

		#region SearchSetting バイナリデータの長さチェック
		/// <summary>
		/// SearchSetting設定バイナリデータの長さをチェックします.
		/// </summary>
		public int BinDataSearchSettingLength()
		{
			// 文字のバイナリデータ長を加算する
			int d = 4;														// バイナリデータの長さ
			// This is the same sum as ResetBinDataSearchSettingLength, but it is kept in a local,
			// so unlike BinDataPclFormLength it leaves the length field unchanged.
			d += 4 + FdFileIO.GetStringByteArrayLength(ipAddress);			// IPアドレス
			d += 4 + FdFileIO.GetStringByteArrayLength(subnetMask);			// サブネットマスク
			d += 4 + FdFileIO.GetStringByteArrayLength(snmpv1ComName);		// SNMPv1 コミュニティ名
			d += 4 + FdFileIO.GetStringByteArrayLength(snmpv3UserName);		// SNMPv3 ユーザー名
			d += 4 + FdFileIO.GetStringByteArrayLength(snmpv3ContextName);	// SNMPv3 コンテキスト名
			d += 4;															// SNMPポート番号

			return d;
		}
		#endregion

		#region SetBinDataSearchSetting
		/// <summary>
		/// Resetting first keeps the size written ahead of the fields in line with the current
		/// strings. bt is passed by ref, so a helper may replace the caller's array.
		/// </summary>
		public void SetBinDataSearchSetting(ref int offset, ref byte[] bt)
		{
			ResetBinDataSearchSettingLength();					// 長さをセットします
			FdFileIO.SetInt32ToByte(ref offset, ref bt, length);			// バイナリデータのサイズ
			FdFileIO.SetStringToByte(ref offset, ref bt, ipAddress);			// IPアドレス
			FdFileIO.SetStringToByte(ref offset, ref bt, subnetMask);			// サブネットマスク
			FdFileIO.SetStringToByte(ref offset, ref bt, snmpv1ComName);		// SNMPv1 コミュニティ名
			FdFileIO.SetStringToByte(ref offset, ref bt, snmpv3UserName);		// SNMPv3 ユーザー名
			FdFileIO.SetStringToByte(ref offset, ref bt, snmpv3ContextName);	// SNMPv3 コンテキスト名
			FdFileIO.SetInt32ToByte(ref offset, ref bt, snmpPortNum);		// SNMPポート番号
		}
		#endregion
	}
}
