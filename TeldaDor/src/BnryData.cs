/*
 * Serializes two pieces of a settings blob to and from bytes. FdBinDataDefault holds saved default
 * credentials and flags, and reads and writes them in one fixed field order through FdFileIO
 * helpers that advance a shared offset. FdBinDataHeader is a 32-byte block of four 64-bit values:
 * its own length and the start positions of three sections. It can be written to the start of a
 * FileStream or into a byte array. The writers in FdBinData write this header first as a
 * placeholder, add up the section sizes as they write, then write the header again with the final
 * offsets.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using TeldaDor.PluginGui;
namespace TeldaDor
{
	/// <summary>
	/// FdBinDataDefault の概要の説明です。
	/// </summary>
	public class FdBinDataDefault
	{
		/// <summary>
		/// Serialized byte size of this record, counting its own 4-byte prefix; it is taken as read
		/// by GetBinDataDefault and recomputed before every write.
		/// </summary>
		private     int length;
		private     string adminPwd;
		private     bool saveAdminPwd;
		private     string openApiUserName;
		private     string openApiPwd;
		private     bool saveOpenApiIdPwd;

		private		bool dataDefaultChk;		//追加
		/// <summary>
		/// All strings start null and all flags false; length stays 0 until one of the length
		/// methods runs.
		/// </summary>
		public FdBinDataDefault() : this(null, false, null, null, false, false){}
		public FdBinDataDefault(string adminPwd, bool saveAdminPwd, string openApiUserName, string openApiPwd, bool saveOpenApiIdPwd, bool dataDefaultChk)
		{//コンストラクタ
			this.adminPwd        = adminPwd;
			this.saveAdminPwd    = saveAdminPwd;
			this.openApiUserName = openApiUserName;
			this.openApiPwd      = openApiPwd;
			this.saveOpenApiIdPwd    = saveOpenApiIdPwd;
			this.dataDefaultChk = dataDefaultChk;		//追加
		}
		public int Length
		{// Length
			get
			{
				return this.length;
			}
			set
			{
				this.length = value;
			}
		}
		public string AdminPwd
		{// AdminPwd
			get
			{
				return this.adminPwd;
			}
			set
			{
				this.adminPwd = value;
			}
		}
		public bool SaveAdminPwd
		{// SaveAdminPwd
			get
			{
				return this.saveAdminPwd;
			}
			set
			{
				this.saveAdminPwd = value;
			}
		}
		public string OpenApiUserName
		{// openApiUserName
			get
			{
				return this.openApiUserName;
			}
			set
			{
				this.openApiUserName = value;
			}
		}
		public string OpenApiPwd
		{// openApiPwd
			get
			{
				return this.openApiPwd;
			}
			set
			{
				this.openApiPwd = value;
			}
		}
		public bool SaveOpenApiIdPwd
		{// SaveOpenApiIdPwd
			get
			{
				return this.saveOpenApiIdPwd;
			}
			set
			{
				this.saveOpenApiIdPwd = value;
			}
		}

		public bool DataDefaultChk	//追加
		{// DataDefaultChk
			get
			{
				return this.dataDefaultChk;
			}
			set
			{
				this.dataDefaultChk = value;
			}
		}
		/// <summary>
		/// Reads the fields in exactly the order SetBinDataDefault writes them. Each FdFileIO call
		/// consumes bytes at offset and moves it forward, so on return offset points just past this
		/// record. The stored length is accepted without being checked against the fields.
		/// </summary>
		public void GetBinDataDefault(ref int offset, byte[] bt)
		{
			this.length                 = FdFileIO.GetInt32FromByte(ref offset, bt);
			this.adminPwd               = FdFileIO.GetStringFromByte(ref offset, bt);
			this.saveAdminPwd           = FdFileIO.GetBooleanFromByte(ref offset, bt);
			this.openApiUserName        = FdFileIO.GetStringFromByte(ref offset, bt);
			this.openApiPwd             = FdFileIO.GetStringFromByte(ref offset, bt);
			this.saveOpenApiIdPwd       = FdFileIO.GetBooleanFromByte(ref offset, bt);
			this.dataDefaultChk         = FdFileIO.GetBooleanFromByte(ref offset, bt);
			return;
		}

		/// <summary>
		/// Adds up the serialized size: 4 for the length prefix, 4 plus GetStringByteArrayLength
		/// for each string, and 1 for each boolean. Example: adminPwd counting 6 bytes and both
		/// OpenAPI strings counting 0 give 4 + (4 + 6) + 1 + 4 + 4 + 1 + 1 = 25.
		/// </summary>
		public void ResetBinDataDefaultLength()
		{//FdDefalutBinDataのサイズを取得する
			this.length = 4;

			this.length += 4 + FdFileIO.GetStringByteArrayLength(this.adminPwd);
			this.length += 1;
			this.length += 4 + FdFileIO.GetStringByteArrayLength(this.openApiUserName);
			this.length += 4 + FdFileIO.GetStringByteArrayLength(this.openApiPwd);
			this.length += 1;
			this.length += 1;
		}
		/// <summary>
		/// Same sum as ResetBinDataDefaultLength, but it also returns the result.
		/// FdBinData.GetByteSize uses it to size the buffer before SetBinDataDefault fills it.
		/// </summary>
		public int BinDataDefaultLength()
		{
			this.length = 4;
			length += 4 + FdFileIO.GetStringByteArrayLength(this.adminPwd);
			length += 1;
			length += 4 + FdFileIO.GetStringByteArrayLength(this.openApiUserName);
			length += 4 + FdFileIO.GetStringByteArrayLength(this.openApiPwd);
			length += 1;
			length += 1;
			return this.length;
		}
		
		/// <summary>
		/// Recomputes length first so the prefix matches the current strings; bt must already have
		/// room for that many bytes from offset.
		/// </summary>
		public void SetBinDataDefault(ref int offset, ref byte[] bt)
		{
			this.ResetBinDataDefaultLength();
			FdFileIO.SetInt32ToByte(ref offset, ref bt, this.length);
			FdFileIO.SetStringToByte(ref offset, ref bt, this.adminPwd);
			FdFileIO.SetBooleanToByte(ref offset, ref bt, this.saveAdminPwd);
			FdFileIO.SetStringToByte(ref offset, ref bt, this.openApiUserName);
			FdFileIO.SetStringToByte(ref offset, ref bt, this.openApiPwd);
			FdFileIO.SetBooleanToByte(ref offset, ref bt, this.saveOpenApiIdPwd);
			FdFileIO.SetBooleanToByte(ref offset, ref bt, this.dataDefaultChk);
			return;
		}
	}

	/// <summary>
	/// FdBinDataHeader の概要の説明です。
	/// </summary>
	public class FdBinDataHeader
	{
		/// <summary>
		/// length is 32, four 8-byte fields; the three offsets are absolute byte positions, counted
		/// from the start of the blob, where each section begins.
		/// </summary>
		private long        length;
		private long        regDevOffset;
		private long        searchOffset;
                private long        pclFormOffset;

		public FdBinDataHeader() : this(0, 0, 0){}
		public FdBinDataHeader(long regDevOffset, long searchOffset, long pclFormOffset)
		{
			this.length         = 32;
			this.regDevOffset   = regDevOffset;
			this.searchOffset   = searchOffset;
			this.pclFormOffset  = pclFormOffset;
		}

		public long Length
		{
			get { return length; }
		}

		public long RegDevOffset
		{
			get { return regDevOffset; }
			set { regDevOffset = value; }
		}

		public long SearchOffset
		{
			get { return searchOffset; }
			set { searchOffset = value; }
		}

		public long PclFormOffset
		{
			get { return pclFormOffset; }
			set { pclFormOffset = value; }
		}

		/// <summary>
		/// Returns false without reading when the stream is shorter than 32 bytes, and also on a
		/// short read or any exception. Otherwise it seeks to 0, replaces all four fields (length
		/// included) from the first 32 bytes, and leaves the stream at position 32.
		/// </summary>
		public bool GetBinDataHeader(FileStream fs)
		{
			if (fs.Length < this.length)
			{
				return false;
			}

			try
			{
				byte[] tmp = new byte[this.length];
				fs.Seek(0, SeekOrigin.Begin);
				if (fs.Read(tmp, 0, tmp.Length) == tmp.Length)
				{
					this.length         = BitConverter.ToInt64(tmp, 0);
					this.regDevOffset   = BitConverter.ToInt64(tmp, 8);
					this.searchOffset   = BitConverter.ToInt64(tmp, 16);
					this.pclFormOffset  = BitConverter.ToInt64(tmp, 24);
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads 8-byte values at positions 0, 8, 16 and 24. An array that is too short or null
		/// makes BitConverter throw and the method returns false, possibly with some fields already
		/// overwritten.
		/// </summary>
		public bool GetBinDataHeader(byte[] bt)
		{
			try
			{
				this.length         = BitConverter.ToInt64(bt, 0);
				this.regDevOffset   = BitConverter.ToInt64(bt, 8);
				this.searchOffset   = BitConverter.ToInt64(bt, 16);
				this.pclFormOffset  = BitConverter.ToInt64(bt, 24);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Always writes at position 0, so it can be called again after the sections are written to
		/// patch in the final offsets.
		/// </summary>
		public bool SetBinDataHeader(FileStream fs)
		{
			try
			{
				fs.Seek(0, SeekOrigin.Begin);
				byte[] bufLength        = BitConverter.GetBytes(this.length);
				byte[] bufRegDevOffset  = BitConverter.GetBytes(this.regDevOffset);
				byte[] bufSrchOffset    = BitConverter.GetBytes(this.searchOffset);
				byte[] bufPclFormOffset = BitConverter.GetBytes(this.pclFormOffset);
				fs.Write(bufLength, 0, bufLength.Length);
				fs.Write(bufRegDevOffset, 0, bufRegDevOffset.Length);
				fs.Write(bufSrchOffset, 0, bufSrchOffset.Length);
				fs.Write(bufPclFormOffset, 0, bufPclFormOffset.Length);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the 32 header bytes one at a time from offset and advances offset by 32. An index
		/// past the end of bt is caught and gives false, with offset left where the copy stopped.
		/// </summary>
		public bool SetBinDataHeader(ref int offset, ref byte[] bt)
		{
			try
			{
				byte[] bufLength        = BitConverter.GetBytes(this.length);
				byte[] bufRegDevOffset  = BitConverter.GetBytes(this.regDevOffset);
				byte[] bufSrchOffset    = BitConverter.GetBytes(this.searchOffset);
				byte[] bufPclFormOffset = BitConverter.GetBytes(this.pclFormOffset);
				foreach (byte value in bufLength)
				{
					bt[offset] = value;
					offset = offset + 1;
				}
				foreach (byte value in bufRegDevOffset)
				{
					bt[offset] = value;
					offset = offset + 1;
				}
				foreach (byte value in bufSrchOffset)
				{
					bt[offset] = value;
					offset = offset + 1;
				}
				foreach (byte value in bufPclFormOffset)
				{
					bt[offset] = value;
					offset = offset + 1;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the three given offsets, then writes the header at the start of the stream.
		/// </summary>
		public bool SetBinDataHeader(FileStream fs, long regDevOffset, long searchOffset, long pclFormOffset)
		{
			this.regDevOffset   = regDevOffset;
			this.searchOffset   = searchOffset;
			this.pclFormOffset  = pclFormOffset;
			return this.SetBinDataHeader(fs);
		}
	}
}
