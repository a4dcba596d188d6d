/*
 * Holds a start and an end address for a search range and reads or writes them as two strings,
 * start first, to a FileStream or a byte array. Unlike the other records here it has no size
 * prefix. Its Set methods and its length method return the sum of what the FdFileIO helper gives
 * for each of the two strings.
 */
using System.IO;

namespace TeldaDor
{
	/// <summary>
	/// 探索範囲情報の格納クラスです.
	/// </summary>
	public class FdBinDataSrchRange
	{
		// 変数
		private string sIpAddress;
		private string eIpAddress;

		#region 初期化

		/// <summary>
		/// 変数の初期化を行います.
		/// </summary>
		public FdBinDataSrchRange()
			: this(null, null) { }
		public FdBinDataSrchRange(string sIpAddress, string eIpAddress)
		{
			this.sIpAddress = sIpAddress;
			this.eIpAddress = eIpAddress;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 始点IPアドレスを取得・設定します.
		/// </summary>
		public string SIpAddress
		{
			get { return sIpAddress; }
			set { sIpAddress = value; }
		}
		/// <summary>
		/// 終点IPアドレスを取得・設定します.
		/// </summary>
		public string EIpAddress
		{
			get { return eIpAddress; }
			set { eIpAddress = value; }
		}

		#endregion

		#region GetBinDataSearchRange
		/// <summary>
		/// ファイルストリームから探索範囲設定を取得します.
		/// </summary>
		/// <param name="fs">ファイルストリーム</param>
		public void GetBinDataSearchRange(FileStream fs)
		{
			sIpAddress	= FdFileIO.GetStringFromFile(fs);
			eIpAddress	= FdFileIO.GetStringFromFile(fs);
		}
		/// <summary>
		/// Reads the same two strings in the same order as the FileStream overload, with offset
		/// shared by ref between the two reads.
		/// </summary>
		public void GetBinDataSearchRange(ref int offset, byte[] bt)
		{
			sIpAddress	= FdFileIO.GetStringFromByte(ref offset, bt);	// 始点IPアドレス
			eIpAddress	= FdFileIO.GetStringFromByte(ref offset, bt);	// 終点IPアドレス
		}
		#endregion

		#region SetBinDataSearchRange
		/// <summary>
		/// ファイルストリームへ探索範囲設定を設定します.
		/// </summary>
		/// <param name="fs">ファイルストリーム</param>
		public int SetBinDataSearchRange(FileStream fs)
		{
			int d = 0;

			d += FdFileIO.SetStringToFile(fs, sIpAddress);	// 始点IPアドレス
			d += FdFileIO.SetStringToFile(fs, eIpAddress);	// 終点IPアドレス

			return d;
		}
		/// <summary>
		/// Sums GetStringLength for both strings without writing anything. Whatever it does with
		/// null is left to that helper.
		/// </summary>
		public int GetBinDataSearchRangeLength()
		{
			int d = 0;

			d += FdFileIO.GetStringLength(sIpAddress);	// 始点IPアドレス
			d += FdFileIO.GetStringLength(eIpAddress);	// 終点IPアドレス

			return d;
		}
		public int SetBinDataSearchRange(ref int offset, ref byte[] bt)
		{
			int d = 0;

			d += FdFileIO.SetStringToByte(ref offset, ref bt, sIpAddress);	// 始点IPアドレス
			d += FdFileIO.SetStringToByte(ref offset, ref bt, eIpAddress);	// 終点IPアドレス

			return d;
		}
		#endregion
	}
}
