/*
 * Holds the program's saved data in memory: a header, registered devices, search settings or
 * ranges, PCL form records, SNMP values and default credentials. It can store this data under a
 * current-user registry key or in a file under local application data. The registry path builds
 * one byte array (header, version string, devices, search settings, PCL forms, defaults),
 * AES-encrypts it through FdEncript and splits it into numbered 255-byte values; loading
 * reassembles, decrypts and parses it in the same order using the header offsets. The file path
 * writes a different layout (devices, SNMP values, search ranges, PCL forms) to a temporary file,
 * encrypts that file to fullPath, and reads it back through another decrypted temporary file.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Collections;
using Microsoft.Win32;
using System.Diagnostics;
using TeldaDor.PluginGui;
namespace TeldaDor
{
	/// <summary>
	/// BinData の概要の説明です。
	/// </summary>
	public class FdBinData
	{
		/// <summary>
		/// バッファサイズ
		/// </summary>
		private const int   BINBUF_SIZE = 255;	//レジストリに１値でセットできる容量は255byte
                                //保存上限値は32512
        private readonly   static   string  installPath =   @"SOFTWARE\SYVOZA JALNEVO\Font Management Utility";
        private readonly   static   string  installKey  =   @"InstallPath";
        /// <summary>
        /// Prefix of the registry value names. Each chunk of up to BINBUF_SIZE (255) bytes is
        /// stored under this prefix plus a number starting at 1, such as BinData1, BinData2 and so
        /// on.
        /// </summary>
        private readonly   static   string  binKey       =   @"BinData";
        static private System.Diagnostics.TraceSwitch trcSwitch = MainForm.TrcSwitch;
		
		/// <summary>
		/// The constructor joins these to the local application data folder to build fullPath.
		/// </summary>
		private string fileName         = "TeldaDor.bin";
		private string directoryName    = "FMU";
        public string fullPath;

		/// <summary>
		/// Stored only in the registry layout, just before the device count, and replaced by the
		/// value read on load.
		/// </summary>
		private string fmuVersion       = "2.0.0";
		/// <summary>
		/// Its offsets are recalculated on every save, so values from an earlier load do not carry
		/// over.
		/// </summary>
		public FdBinDataHeader binDataHeader            = new FdBinDataHeader();
		/// <summary>
		/// searchSettingAList belongs to the registry layout and searchRangeDataAList to the file
		/// layout; neither path reads or writes the other list.
		/// </summary>
		public ArrayList regDevBinDataAList         = new ArrayList();
		public ArrayList searchRangeDataAList       = new ArrayList();
		public ArrayList searchSettingAList         = new ArrayList();
		public ArrayList pclFormBinDataAList        = new ArrayList();
        /// <summary>
        /// The four SNMP values are written and read only by the file path, SetFdDataToBinFile and
        /// GetFdDataToBinFile.
        /// </summary>
        public string Snmpv1CommName
        {
            get
            {
                return snmpv1CommName;
            }
            set
            {
                snmpv1CommName = value;
            }
        }
        public int Snmpv1PortNum
        {
            get
            {
                return snmpv1PortNum;
            }
            set
            {
                snmpv1PortNum = value;
            }
        }
        public string Snmpv3UserName
        {
            get
            {
                return snmpv3UserName;
            }
            set
            {
                snmpv3UserName = value;
            }
        }
        public int Snmpv3PortNum
        {
            get
            {
                return snmpv3PortNum;
            }
            set
            {
                snmpv3PortNum = value;
            }
        }        
		
		/// <summary>
		/// Saved and loaded only by the registry path, after the PCL forms.
		/// </summary>
		private FdBinDataDefault
		    defaultdata = new FdBinDataDefault();	//追加
		
		/// <summary>
		/// Copies the defaults into defaultdata. A password, or the OpenAPI login name and
		/// password, is kept only when its save flag is on; otherwise an empty string is stored.
		/// The flags themselves are always copied. Call this before SetFdDataToBinRegistryKey for
		/// the values to be written.
		/// </summary>
		public void DefaultDataToBin(FdDefaultInfo fd)
		{//FdDefaultInfo->FdBinDataDefault
			
			//管理者パスワード初期値
			if (fd.SaveAdminPwd)
			{//保存する場合は、管理者パスワードを保存
				defaultdata.AdminPwd     = fd.AdminPassword;
			}
			else
			{//保存しない場合は空白を保存
				defaultdata.AdminPwd     = "";
			}
			defaultdata.SaveAdminPwd = fd.SaveAdminPwd;
			
			//OpenAPI初期値
			if (fd.SaveOpenApiPwd)
			{//保存する場合は、OpenAPIを保存
				defaultdata.OpenApiUserName = fd.OpenApiLoginName;
				defaultdata.OpenApiPwd      = fd.OpenApiPassword;
			}
			else
			{//保存しない場合は空白を保存
				defaultdata.OpenApiUserName = "";
				defaultdata.OpenApiPwd      = "";
			}
			defaultdata.SaveOpenApiIdPwd = fd.SaveOpenApiPwd;
			defaultdata.DataDefaultChk   = fd.DefaultOnOff;
			return;
		}

		/// <summary>
		/// Builds a new FdDefaultInfo from defaultdata as last filled by CopyByteDataToFdData or
		/// DefaultDataToBin; strings are empty for any field whose saving was off.
		/// </summary>
		public FdDefaultInfo BinToDefaultData()
		{//FdBinDataDefault->FdDefaultInfo
			FdDefaultInfo retDefInfo = new FdDefaultInfo();
			
			//管理者パスワード初期値
			retDefInfo.AdminPassword = defaultdata.AdminPwd;
			retDefInfo.SaveAdminPwd  = defaultdata.SaveAdminPwd;
			
			//OpenAPI初期値
			retDefInfo.OpenApiLoginName = defaultdata.OpenApiUserName;
			retDefInfo.OpenApiPassword  = defaultdata.OpenApiPwd;
			retDefInfo.SaveOpenApiPwd   = defaultdata.SaveOpenApiIdPwd;
			retDefInfo.DefaultOnOff     = defaultdata.DataDefaultChk;
			
			return retDefInfo;
		}

        private string snmpv1CommName;
        private int snmpv1PortNum;
        private string snmpv3UserName;
        private int snmpv3PortNum;
		
		/// <summary>
		/// Opens the registry key, creating it if it is missing, and sets BaseForm.bVer2or1 when
		/// any value name starts with binKey. It then builds fullPath as local application data, a
		/// fixed vendor folder, FMU, TeldaDor.bin, creating the folders as needed. fullPath stays
		/// null if the key can be neither opened nor created.
		/// </summary>
		public FdBinData()
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(installPath, false);	//for Debug(.NetFworkによって起動パスが変更されるのを防ぐ)
			if (rk == null)
				rk = Registry.CurrentUser.CreateSubKey(installPath);
			if (rk != null)
			{
				string[] subKeys = rk.GetValueNames();
				string strValue;
						//ver2のレジストリチェック
                foreach (string keyValue in subKeys)                    // どっちのタイプでチェックするか
                {
                    // Compares only the first binKey.Length characters, so chunk names such as
                    // BinData1 match.
                    strValue = keyValue.Substring(0,binKey.Length);
                    if (strValue == binKey)
                    {
						// Only ever set to true here; the constructor never clears it.
						BaseForm.bVer2or1 = true;
                            break;
                    }
                }
				//ファイルの保存フルパス
				//環境変数を取得
				string commonFolder =
					Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYVOZA JALNEVO");
				if(!Directory.Exists(commonFolder))
				{
					Directory.CreateDirectory(commonFolder);
				}
				if (commonFolder != null)
				{
					// Adds a trailing backslash before plain string concatenation, so the folder
					// name is not glued onto the last path segment.
					if (commonFolder[commonFolder.Length - 1] != '\\')
						commonFolder += '\\';

					//Directory, FileとAppnameがEmpty
					this.fullPath = commonFolder + directoryName;
					if (!Directory.Exists(this.fullPath))
						Directory.CreateDirectory(this.fullPath);

					this.fullPath = Path.Combine(this.fullPath, this.fileName);
				}
			}
		}

		//--------------------------------------------------------------------------------
		//@@@srcのbyte配列にレジストリから取り出したBin値をセットする
		//--------------------------------------------------------------------------------
		public bool GetRegistryKeyToByteData(ref byte[] rbt)
		{
			// Reassembles the encrypted blob from its chunk values. If the key is missing, rbt is
			// left unchanged and true is still returned.
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(installPath, true);
			if (rk != null)
			{
				ArrayList  BinValueAList = new ArrayList();		//255byteの値をBINBUF_SIZE数格納するList
              		  	int        r;
				string     strValue = "";

				int        valueCount = 0;

				string[] subKeys = rk.GetValueNames();
                byte[] tmpValue = new byte[0];

				foreach (string keyValue in subKeys)			// 255byteのレジストリ分ループ
				{
					strValue = keyValue.Substring(0,binKey.Length);
					if(strValue == binKey)
					{
                        // Chunks are fetched by number (1, 2, 3 and so on), not by the enumerated
                        // name, so they come in order whatever order GetValueNames gives. tmpValue
                        // ends as the last chunk, whose length sizes the result.
                        tmpValue = (byte[])rk.GetValue(binKey + Convert.ToString(valueCount + 1));            //1byte加算               

                        valueCount++;
                        BinValueAList.Add(tmpValue);
					}
				}
				// Every chunk before the last holds exactly 255 bytes. Example: chunks of 255, 255
				// and 40 bytes give a 550-byte array, with chunk r copied to position 255 × r.
				rbt = new byte[(BinValueAList.Count - 1) * BINBUF_SIZE + tmpValue.Length];      //(レジストリ数 - 1) * 255 + 前回byte配列数
                for (r = 0; r < BinValueAList.Count; r++)
                {
                    byte[] tmp = (byte[])BinValueAList[r];
                    for (int index = 0; index < tmp.Length; index++)
                    {
                        rbt[BINBUF_SIZE * r + index] = tmp[index];
                    }
                }
			}
			return true;
		}
		/// <summary>
		/// Replaces rbt with the result of FdEncript.DecryptAES and always returns true.
		/// </summary>
		public bool DecryptToByteData(byte[] bt, ref byte[] rbt)
		{
			rbt = FdEncript.DecryptAES(bt);
			return true;
		}
		/// <summary>
		/// Parses the decrypted registry blob: the header first, then each section from its header
		/// offset. Defaults are read straight after the last PCL form because the header has no
		/// offset for them. Each list is cleared before it is refilled, so loading replaces the
		/// data rather than merging it.
		/// </summary>
		public bool CopyByteDataToFdData(byte[] bt)
		{
			int offset = 0;
			//Binヘッダ
			binDataHeader.GetBinDataHeader(bt);
			
			//登録装置データ取得
			offset = (int)binDataHeader.RegDevOffset;
			// In this layout the version string sits at RegDevOffset, ahead of the device count.
			fmuVersion = FdFileIO.GetStringFromByte(ref offset, bt);
			//登録装置Listデータ
			int regDevCount = FdFileIO.GetInt32FromByte(ref offset, bt);
			regDevBinDataAList.Clear();
			for (int i = 0; i < regDevCount; i++)
			{
				FdBinDataRegDev regDev = new FdBinDataRegDev();
				regDev.GetBinDataRegDev(ref offset, bt);
				regDevBinDataAList.Add(regDev);
			}
		
			//登録装置検索設定Listデータ
			offset = (int)binDataHeader.SearchOffset;
			int srchSettingCount    = FdFileIO.GetInt32FromByte(ref offset, bt);
			searchSettingAList.Clear();
			for (int i = 0; i < srchSettingCount; i++)
			{
				//保存している検索設定値を取得
				FdBinDataSrchSetting srchSetting = new FdBinDataSrchSetting();
				srchSetting.GetBinDataSearchSetting(ref offset, bt);
				searchSettingAList.Add(srchSetting);
			}

			//PCLフォームデータ
			offset = (int)binDataHeader.PclFormOffset;
			int pclFormCount    = FdFileIO.GetInt32FromByte(ref offset, bt);
			pclFormBinDataAList.Clear();
			for (int r = 0; r < pclFormCount; r++)
			{
				//PCLフォームを取得
				FdBinDataPclForm pclForm = new FdBinDataPclForm();
				pclForm.GetBinDataPclForm(ref offset, bt);
				pclFormBinDataAList.Add(pclForm);
			}
			//Default設定
			defaultdata.GetBinDataDefault(ref offset, bt);

			return true;
		}
		//--------------------------------------------------------------------------------
		//@@@FdBinDataファイルをRegistryKeyから取得
		//--------------------------------------------------------------------------------
		public bool GetBinRegistryKeyToFdData()
		{
			// Load path: read the chunks, decrypt, then parse. The return values of the steps are
			// not checked, and the method always returns true.
			byte[] bufE = new byte[0];
			byte[] bufD = new byte[0];

			//レジストリ[borderQ(key名)]からbyte値をセット
			this.GetRegistryKeyToByteData(ref bufE);

			//暗号化byte値を復号化byte値へセットする
			this.DecryptToByteData(bufE, ref bufD);
			
			//bytedataクラスへbyte値をセットする
			this.CopyByteDataToFdData(bufD);
			return true;
		}
		//--------------------------------------------------------------------------------
		//@@@FdDataから、暗号化したByteArrayを、RegistryKeyにセットする
		//--------------------------------------------------------------------------------
		public bool SetFdDataToBinRegistryKey()
		{
			//バイト配列のサイズ取得
			int dsize = this.GetByteSize();
			//バイト配列データの領域を取得
			byte[] bufD = new byte[dsize];
			//FdDataのdataをbyte値にセット
			this.CopyFdDataToByteData(ref bufD);
			//復号化byte値を暗号化byte値へセットする
			byte[] bufE = new byte[0];
			// bufD was sized by GetByteSize and filled by CopyFdDataToByteData, which walk the
			// sections in the same order. A change to any record's serializer must be matched in
			// its length method, or the writes will overrun or under-fill the buffer.
			this.ByteDataToEncrypt(bufD, ref bufE);
			//bufEからレジストリへ書き込み
			this.ByteDataToRegistryKey(bufE);
			return true;
		}
		//Byte配列のサイズを返すメソッド
		private int GetByteSize()
		{
			// Total = 32 header bytes + the version string (4 plus its byte count) + a 4-byte
			// count and the items for each of the three lists + the defaults. Example: empty
			// lists, a version of 5 bytes and defaults of 19 bytes give 32 + 9 + 4 + 4 + 4 + 19 =
			// 72.
			int retSize = 0;
			retSize = 32;
				
			retSize += 4 + FdFileIO.GetStringByteArrayLength(fmuVersion);
				
			// GetBytes of an int is always 4 bytes, so each count adds 4.
			byte[] buf    = BitConverter.GetBytes(regDevBinDataAList.Count);
			retSize += buf.Length;
			foreach (FdBinDataRegDev registrationdevice in regDevBinDataAList)
			{
				retSize += registrationdevice.BinDataRegDevLength2();
			}
				
			buf = BitConverter.GetBytes(searchSettingAList.Count);
			retSize += buf.Length;

			foreach (FdBinDataSrchSetting srchSetting in searchSettingAList)
			{
				retSize += srchSetting.BinDataSearchSettingLength();
			}
				
			buf = BitConverter.GetBytes(pclFormBinDataAList.Count);
			retSize += buf.Length;

			foreach (FdBinDataPclForm pclForm in pclFormBinDataAList)
			{
				retSize += pclForm.BinDataPclFormLength();
			}
			retSize += defaultdata.BinDataDefaultLength();		//追加
			return retSize;
		}
		//--------------------------------------------------------------------------------
		//	private bool CopyFdDataToByteData(ref byte[] bt)
		//	[メソッド概要]
		//	FdData(データバインド用データ)をbyte値に変換し、byte配列へセット
		//--------------------------------------------------------------------------------
		private bool CopyFdDataToByteData(ref byte[] bt)
		{
			// Writes the registry layout into bt, which must have at least GetByteSize bytes.
			// RegDevOffset stays 32, pointing at the version string. SearchOffset and
			// PclFormOffset start at 32 and grow by the byte count of each write. Example: a
			// 9-byte version and no devices give SearchOffset = 32 + 9 + 4 = 45.
			int offset = 0;
			binDataHeader.RegDevOffset  = binDataHeader.SearchOffset = binDataHeader.PclFormOffset = 32;  //レジストリやファイルのヘッダの長さ
			//ヘッダ
			binDataHeader.SetBinDataHeader(ref offset, ref bt);
			//登録装置データ情報
			binDataHeader.SearchOffset += FdFileIO.SetStringToByte(ref offset, ref bt, fmuVersion);
			//登録装置List数
			binDataHeader.SearchOffset += FdFileIO.SetInt32ToByte(ref offset, ref bt, regDevBinDataAList.Count);
			//登録装置List情報
			foreach (FdBinDataRegDev regDev in regDevBinDataAList)
			{
				regDev.SetBinDataRegDev(ref offset, ref bt);
				binDataHeader.SearchOffset += regDev.Length;
			}
			// PCL offset counting continues from the end of the device section.
			binDataHeader.PclFormOffset = binDataHeader.SearchOffset;

			//登録装置の検索設定情報（SNMPver, User/Comment, port）
			//登録装置の検索設定List数
			binDataHeader.PclFormOffset += FdFileIO.SetInt32ToByte(ref offset, ref bt, searchSettingAList.Count);

			//登録装置の検索設定List情報
			foreach (FdBinDataSrchSetting srchSetting in searchSettingAList)
			{
				srchSetting.SetBinDataSearchSetting(ref offset, ref bt);
				binDataHeader.PclFormOffset += srchSetting.Length;
			}
			
			//PCLフォーム数
			FdFileIO.SetInt32ToByte(ref offset, ref bt, pclFormBinDataAList.Count);
			
			//フォーム情報
			foreach (FdBinDataPclForm pclForm in pclFormBinDataAList)
			{
				// The PCL forms and defaults do not change any header offset; the reader finds
				// them by reading on from PclFormOffset.
				pclForm.SetBinDataPclForm(ref offset, ref bt);
			}
			// Placed directly after the last PCL form, matching where CopyByteDataToFdData reads
			// it.
			defaultdata.SetBinDataDefault(ref offset, ref bt);	//追加
			//offsetが変化しているので0に戻す
			offset = 0;
			// Rewrites the header at offset 0 with the final offsets, replacing the placeholder
			// written first.
			binDataHeader.SetBinDataHeader(ref offset, ref bt);
			return true;
		}
		//--------------------------------------------------------------------------------
		//@@@FdDataByteをByteArrayに格納したものを暗号化する
		//--------------------------------------------------------------------------------
		private bool ByteDataToEncrypt(byte[] bt, ref byte[] rbt)
		{
			// Replaces rbt with FdEncript.EncryptAES of bt and always returns true.
			rbt = FdEncript.EncryptAES(bt);
			return true;
		}
		//--------------------------------------------------------------------------------
		//@@@FdDataByteをByteArrayに格納したものを、BinkeyをつけてRegistryKeyにセットする
		//--------------------------------------------------------------------------------
		private bool ByteDataToRegistryKey(byte[] bt)
		{
			// Deletes every existing chunk value first, so a shorter blob leaves no old trailing
			// chunks. It then writes bt.Length / 255 + 1 chunks. Example: 550 bytes gives chunks
			// of 255, 255 and 40. Exactly 510 bytes gives 255, 255 and an empty third chunk, so
			// the reader's size formula still yields 510.
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(installPath, true);
			if (rk != null)
			{
				//初めに全てBinKeyを見つけ次第削除していく
				
				string[] subKeys = rk.GetValueNames();

				foreach (string keyValue in subKeys)
				{
                    if (keyValue.Substring(0, binKey.Length) == binKey)
                    {
                        rk.DeleteValue(keyValue);
                    }
				}
				
				//レジストリが255文字を超える場合レジストリを分割して保存
				for (int valueCount = 0; valueCount < bt.Length / BINBUF_SIZE + 1 ; valueCount++ )
				{
                    byte[] tmpByte = null;                                                      //1valueにセットする情報
                    // True when fewer than 255 bytes remain from this chunk's start, which happens
                    // only for the last chunk.
                    if (bt.Length - BINBUF_SIZE * (valueCount + 1) < 0)                         //残り255未満なら
                    {//他と違う個数
                        int tmpSize = bt.Length - BINBUF_SIZE * valueCount;

                        tmpByte = new byte[tmpSize];
                        for (int valueIndex = 0; valueIndex < tmpSize; valueIndex++)
                        {
                            tmpByte[valueIndex] = bt[BINBUF_SIZE * valueCount + valueIndex];
                        }
                    }
                    else
                    {
                        tmpByte = new byte[BINBUF_SIZE];
                        for (int valueindex = 0; valueindex < BINBUF_SIZE; valueindex++)
                        {
                            if (BINBUF_SIZE * valueCount + valueindex < bt.Length) tmpByte[valueindex] = bt[BINBUF_SIZE * valueCount + valueindex];
                        }
                    }
                    // Numbering starts at 1, matching the count used by GetRegistryKeyToByteData.
                    rk.SetValue(binKey + Convert.ToString(valueCount + 1), tmpByte);
				}
			}
			return true;
		}
		//--------------------------------------------------------------------------------
		//@@@FdBinDataファイルをFileから取得
		//--------------------------------------------------------------------------------
		public bool GetFdDataToBinFile()
		{
			//Fileが存在するか
			if(!File.Exists(fullPath))
				return false;
			//Fileから一時的にFdDataファイルを作成
			string tmpFile = Path.GetTempFileName();
			//暗号化された物を復号化し、一時的なファイルを作成
			FdEncript.DecryptFile(fullPath, tmpFile);
			//４Byteから順に作成した一時的なファイルの値をセットしていく
			using (FileStream fs = File.Open(tmpFile, FileMode.Open, FileAccess.Read, FileShare.None))
			{
				//ヘッダ
				binDataHeader.GetBinDataHeader(fs);
				
				//登録装置List
				fs.Seek(binDataHeader.RegDevOffset, SeekOrigin.Begin);

				// The file layout has no version string: the device count sits right at
				// RegDevOffset, as SetFdDataToBinFile writes it.
				int regDevCount = FdFileIO.GetInt32FromFile(fs);

				regDevBinDataAList.Clear();
				for (int i = 0; i < regDevCount; i++)
				{
					FdBinDataRegDev regDev = new FdBinDataRegDev();
					regDev.GetBinDataRegDev(fs);
					regDevBinDataAList.Add(regDev);
				}

				//登録装置の検索設定情報（SNMPver, User/Comment, port）
				fs.Seek(binDataHeader.SearchOffset, SeekOrigin.Begin);
				// The SNMP values come before the search-range count at SearchOffset, mirroring
				// the writer. Defaults and search settings are not part of the file layout.
				this.snmpv1CommName    = FdFileIO.GetStringFromFile(fs);
				this.snmpv1PortNum     = FdFileIO.GetInt32FromFile(fs);
				this.snmpv3UserName    = FdFileIO.GetStringFromFile(fs);
				this.snmpv3PortNum     = FdFileIO.GetInt32FromFile(fs);

				//検索設定リストを取得
				int srchRangeCount    = FdFileIO.GetInt32FromFile(fs);
				searchRangeDataAList.Clear();
				for (int r = 0; r < srchRangeCount; r++)
				{
					//検索範囲を取得
					FdBinDataSrchRange sr = new FdBinDataSrchRange();
					sr.GetBinDataSearchRange(fs);
					searchRangeDataAList.Add(sr);
				}

				//PCLフォーム読み込み
				fs.Seek(binDataHeader.PclFormOffset, SeekOrigin.Begin);
				int pclFormCount    = FdFileIO.GetInt32FromFile(fs);
				
				pclFormBinDataAList.Clear();
				for (int r = 0; r < pclFormCount; r++)
				{
					//PCLフォームを取得
					FdBinDataPclForm pclForm = new FdBinDataPclForm();
					pclForm.GetBinDataPclForm(fs);
					pclFormBinDataAList.Add(pclForm);
				}

				fs.Close();
			}
			//一時ファイルを削除
			if (File.Exists(tmpFile))
				File.Delete(tmpFile);
			// Returns false only when the file does not exist; otherwise true once the temporary
			// file has been read and deleted.
			return true;
		}
		//--------------------------------------------------------------------------------
		//@@@FdDataファイルを、FileSystemFileへ保存する
		//--------------------------------------------------------------------------------
		public bool SetFdDataToBinFile()
		{
			// Deletes the old file, writes the plain layout to a temporary file, encrypts it to
			// fullPath, then removes the temporary file.
			if(File.Exists(fullPath))
				File.Delete(fullPath);
			//File System Fileから一時的なFdDataファイルを作成
			string tmpFile = Path.GetTempFileName();
			//FdDataファイルから暗号化されたFileを作成
			using (FileStream fs = File.Open(tmpFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
			{
				//Binヘッダ
				binDataHeader.RegDevOffset  = binDataHeader.SearchOffset = binDataHeader.PclFormOffset = 32;
				// A placeholder header whose offsets all point just past it; it is written again
				// at the end once the section sizes are known.
				this.binDataHeader.SetBinDataHeader(fs);
				
				//登録装置List数
				binDataHeader.SearchOffset += FdFileIO.SetInt32ToFile(fs, this.regDevBinDataAList.Count);
				//登録装置List情報
				foreach (FdBinDataRegDev regDev in this.regDevBinDataAList)
				{
					regDev.SetBinDataRegDev(fs);
					binDataHeader.SearchOffset += regDev.Length;
				}

				// From here PclFormOffset grows through the SNMP values and the search ranges,
				// ending at the PCL form count.
				binDataHeader.PclFormOffset = binDataHeader.SearchOffset;

				//SNMP
				binDataHeader.PclFormOffset += FdFileIO.SetStringToFile(fs, this.snmpv1CommName);
				binDataHeader.PclFormOffset += FdFileIO.SetInt32ToFile(fs,  this.snmpv1PortNum);
				binDataHeader.PclFormOffset += FdFileIO.SetStringToFile(fs, this.snmpv3UserName);
				binDataHeader.PclFormOffset += FdFileIO.SetInt32ToFile(fs,  this.snmpv3PortNum);

				//検索範囲数
				binDataHeader.PclFormOffset += FdFileIO.SetInt32ToFile(fs, this.searchRangeDataAList.Count);
				//検索範囲情報
				foreach (FdBinDataSrchRange srchRange in this.searchRangeDataAList)
				{
					// SetBinDataSearchRange returns the number of bytes it wrote, and that count
					// advances the offset.
					binDataHeader.PclFormOffset += srchRange.SetBinDataSearchRange(fs);
				}
				//PCLフォーム数
				FdFileIO.SetInt32ToFile(fs, this.pclFormBinDataAList.Count);
				//フォーム情報
				foreach (FdBinDataPclForm pclForm in this.pclFormBinDataAList)
				{
					pclForm.SetBinDataPclForm(fs);
				}
				//最後にヘッダを書き直す
				binDataHeader.SetBinDataHeader(fs);

				fs.Close();
			}
			//一時ファイルを暗号化して配置
			FdEncript.EncryptFile(tmpFile, fullPath);
			//一時ファイルを削除
			if (File.Exists(tmpFile))
				File.Delete(tmpFile);
			
			return true;
		}
		/// <summary>
		/// Destinationを数値化
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public int GetDestinationInt(FdSource source)
		{
			// Maps Hdd to 0 and Ram to 1. Unknown, Internal and any other value give 0, the same
			// as Hdd.
			int retUnti = 0;
            switch (source)
            {
                case FdSource.Hdd:
                    retUnti = 0;
                    break;
                case FdSource.Ram:
                    retUnti = 1;
                    break;
                case FdSource.Unknown:
                    break;
				case FdSource.Internal:
					break;
            }
			return retUnti;
		}

		/// <summary>
		/// PCLフォームのフォームＩＤと装置のＭＡＣアドレスをセットする
		/// </summary>
		/// <param name="f"></param>
		/// <param name="d"></param>
		/// <returns></returns>
		public bool AddPclFormBinDataArrayList(FdDevFontInfo f, FdDevInfo d)
		{
			// Only PCL5 macro files with non-null arguments are recorded. Any existing record with
			// the same MAC address, destination and form ID is removed first, so each such key
			// appears at most once. The form ID is stored as an absolute value: Id -12 and Id 12
			// both become 12. Returns false when nothing was added.
			bool retUnti = false;
			if (f != null && d != null
				&& f.PdlType == FdPdlType.PCL5
				&& f.FileType == FdFileType.Macro)
			{
				//保存するメモリのタイプ
				int DestinationNo = GetDestinationInt(f.Source);
				//フォームIDを取得
				int frmId = Math.Abs(f.Id);
				//既にあるデータを取り除く
				RemovePclFormBinDataArrayList(f, d);
				//フォームのインスタンスを作成
				//FormName, IpAddress, MacAddress, Destination, FormID, FileName
				FdBinDataPclForm frmBinData = new FdBinDataPclForm(d.ModelName, d.IpAddress, d.MacAddress, DestinationNo, frmId, Path.GetFileName(f.Name));
				//Private変数にセットする
				pclFormBinDataAList.Add(frmBinData);
				retUnti = true;
			}
			return retUnti;
		}
		//引数のデータと一致するデータをPrivate変数から削除する
		private void RemovePclFormBinDataArrayList(FdDevFontInfo f, FdDevInfo d)
		{
			// Restarts the scan after each RemoveAt because removal shifts later items. It repeats
			// until a full pass finds no match, so every matching record is removed.
			bool flg = true;
			int frmId = Math.Abs(f.Id);
			while (flg)
			{
				flg = false;
				for (int i = 0; i < pclFormBinDataAList.Count; i++)
				{
					//ArrayListからデータを抽出
					FdBinDataPclForm tmpPclForm = (FdBinDataPclForm)pclFormBinDataAList[i];
					//ArrayList内にDevInfoと一致するデータがあるか検索
					if (tmpPclForm.MacAddress == d.MacAddress && tmpPclForm.Destination == GetDestinationInt(f.Source) && tmpPclForm.FormID == frmId)
					{
						//一致するデータを見つけたらPrivate変数から削除
						pclFormBinDataAList.RemoveAt(i);
						flg = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// PCLフォームからファイル名を返す
		/// 例)保存されていないモノが入る場合は"NotSaved"
		/// </summary>
		/// <param name="f"></param>
		/// <param name="d"></param>
		/// <returns></returns>
		public string GetPCLFormName(FdDevFontInfo f, FdDevInfo d)
		{
			// Returns the file name of the first record whose MAC address, destination and
			// absolute form ID match; otherwise it returns FdResource.GetListViewSpaceChar().
			string retFormaName = FdResource.GetListViewSpaceChar();
			int FormId = f.Id < 0 ? -f.Id : f.Id;//フォームＩＤ
			foreach (FdBinDataPclForm tmpPclForm in this.pclFormBinDataAList)
			{
				if (tmpPclForm.MacAddress == d.MacAddress
					&& tmpPclForm.Destination == this.GetDestinationInt(f.Source)
					&& tmpPclForm.FormID == FormId)
				{
					retFormaName = tmpPclForm.FileName;
					break;
					//ここまでこずに終わってしまった場合は、GetListViewSpaceChar() ← ""　がセットされる
				}
			}
			return retFormaName;
		}
	}
}
