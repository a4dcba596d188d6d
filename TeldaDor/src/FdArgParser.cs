/*
 * Collects and checks the five command-line switches that describe one device entry. The ArgParser
 * base hands each switch to OnSwitch. OnSwitch stores values for a:, n:, m:, p: and l:, setting
 * the flag for a switch only when its value passes a check: n: must Base64-decode via FdConvert,
 * m: must be a colon-separated hex MAC, and p: must be all digits. OnDoneParse accepts the parse
 * only when all five flags are set. Exceptions are caught in every method, traced under the switch
 * shared from MainForm, and turned into Error or false.
 */
using System;
namespace TeldaDor
{
	/// <summary>
	/// ArgParser の概要の説明です。
	/// </summary>
	internal class FdArgParser : ArgParser
	{
		/// <summary>
		/// Shared with MainForm, so its trace level controls the error messages written from every
		/// method here.
		/// </summary>
		static private System.Diagnostics.TraceSwitch
			trcSwitch = MainForm.TrcSwitch;
		/// <summary>
		/// Each flag is set only by its own switch with an accepted value, and OnDoneParse requires
		/// all of them.
		/// </summary>
		private bool	fIpAddressOrDNS = false;	//フラグ追加
		private bool	fRegDevName = false;		//フラグ追加
        private bool	fMacAddress = false;		//フラグ追加
        private bool    fDataAccessNumber = false;  //フラグ追加
		private bool	fCultureUI = false;		    //フラグ追加
		private string	ipAddressOrDNS = null;		//IP追加
		private string	regDevName = null;			//名前追加
		private string	macAddress = null;			//Mac追加
		private string	dataAccessNumber = null;    //登録装置への登録番号
		/// <summary>
		/// Even with this default value, the l: switch is still required, because fCultureUI is set
		/// only when that switch appears.
		/// </summary>
		private string	cultureUI = "en-us";	    //カルチャー追加

		public string IpAddressOrDNS{
			get {return ipAddressOrDNS;}//追加
		}
		public string RegDevName{
			get {return regDevName;}//追加
		}
		public string MacAddress{
			get {return macAddress;}//追加
		}
		public string DataAccessNumber{
			get {return dataAccessNumber;}//追加
		}
        public string CultureUI{
				get {return cultureUI;}//追加
        }
		/// <summary>
		/// Writes nothing, so a failed parse produces no usage text from this class.
		/// </summary>
		public override void OnUsage(string errorInfo)
		{
		}

		/// <summary>
		/// switchSymbol includes the trailing colon. An unknown symbol returns Error. A known
		/// symbol with a rejected value still returns NoError but leaves its flag unset, so the
		/// problem only shows up in OnDoneParse. A repeated accepted switch replaces the earlier
		/// value.
		/// </summary>
		protected override SwitchStatus OnSwitch(string switchSymbol, string switchValue)
		{
			try
			{
				SwitchStatus retVal = SwitchStatus.NoError;		//retVal初期化はdefaultで行うように修正
				switch (switchSymbol)
				{
					case "a:":
						fIpAddressOrDNS = true;
						ipAddressOrDNS = switchValue;
						break;
					case "n:":
						// The decoded text is stored even when null, but only a non-null result
						// marks the switch as present.
						regDevName = FdConvert.Base64ToUnicodeDecoding(switchValue);
						if (regDevName != null)
						{//パラメータエラー判定追加（過去Verとの互換不可能）
							fRegDevName = true;
						}
						break;
					case "m:":
						if (IsMacAddress(switchValue))
						{//パラメータエラー判定追加
							fMacAddress = true;
							macAddress = switchValue;
						}
						break;
					case "p:":
						// An empty value fails IsStringDigit, so p: with nothing after it leaves
						// the flag unset.
						if (IsStringDigit(switchValue))
						{
							fDataAccessNumber = true;
							dataAccessNumber = switchValue;
						}
						break;
					case "l:":
						fCultureUI = true;
						cultureUI = switchValue;
						break;
					default:
						retVal = SwitchStatus.Error;
						break;
				}	//switch
				return retVal;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[FdArgParser.OnSwitch] Exception");
				return SwitchStatus.Error;
			}
		}
	
		protected override SwitchStatus OnDoneParse()
		{
			try
			{
				// Starts at Error and changes to NoError only when all five switches were
				// accepted.
				SwitchStatus retVal = SwitchStatus.Error;
				if (fIpAddressOrDNS	//「A」switch
					&& fRegDevName	//「n」switch
					&& fMacAddress	//「m」switch
					&& fDataAccessNumber	//「p」switch
					&& fCultureUI	//「l」switch
					)
				{
					retVal = SwitchStatus.NoError;
				}
				return retVal;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[FdArgParser.OnDoneParse] Exception");
				return SwitchStatus.Error;
			}
		}

		/// <summary>
		/// IpAddress検査
		/// </summary>
		/// <param name="words"></param>
		/// <returns></returns>
		public static bool IsIpAddress(string words)
		{
			try
			{
			if(words == null)
			{ //エラーでfalse返さないと、引数なしでエラーしなくなってしまう
				return false;
			}
			char[] wordschar = words.ToCharArray();
			foreach (Char wrd2char in wordschar)
			{ //dot以外の文字を含んでいたらfalse
				if (!Char.IsDigit(wrd2char) && wrd2char != '.')
				{
					return false;
				}
			}
				
			// With exactly four parts and an early return on any bad part, this is true once the
			// loop completes.
			bool IpCkFlg = false;		
			string[] bytestr = words.Split('.');		//'.'で分割して配列に格納
			int i=0;
			if(bytestr.Length != 4)				//4分割できなければ不当なアドレス情報
			{
				return false;
			}
			foreach (string strs in bytestr)
			{				
					int valueBytestr = Convert.ToInt32(strs, 10);		//数値に変換
					if ((valueBytestr < 0 || 255 < valueBytestr || 4 <= i ))
					{
						return false;
					}
					else
					{
						i++;				//byte配列番号更新
						IpCkFlg = true;		//条件を満たしたらフラグをtrue
					}
			}
			return IpCkFlg;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[FdArgParser.IsIpAddress] Exception");
				return false;
			}
		}

		/// <summary>
		/// IpAddress先頭値取得
		/// </summary>
		/// <param name="words"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public static int GetToInt32FromIpAddressString(string words, int index)
		{
			try
			{
			int retUnti = -1;
			string[] bytestr = words.Split('.');		//'.'で分割して配列に格納
			int i=0;
			foreach (string strs in bytestr)
			{				
				int valueBytestr = Convert.ToInt32(strs, 10);		//数値に変換
				if ((valueBytestr < 0 || 255 < valueBytestr || 4 <= i ))
				{
					break;
				}
				if (i == index)
				{
					retUnti = valueBytestr;
					break;
				}
				i++;				//byte配列番号更新
			}
			return retUnti;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[FdArgParser.GetToInt32FromIpAddressString] Exception");
				return -1;
			}
		}
		/// <summary>
		/// MacAddress検査
		/// </summary>
		/// <param name="words"></param>
		/// <returns></returns>
		public bool IsMacAddress(string words)
		{
			// Each colon-separated part must be exactly two hex digits, and a seventh part fails
			// the i < 6 test. Example: "00:1A:2b:3C:4d:5E" passes and "0:1A:2B:3C:4D:5E" fails on
			// length. An empty string fails, and null throws on Split and returns false through
			// the catch.
			try
			{
			bool MacCkFlg = false;		//throwの場合falseを返す
			string[] macbyte = words.Split(':');		//':'で分割して配列に格納
			int i = 0;
			foreach (string value in macbyte)
			{				
				// Uri.IsHexDigit accepts both upper-case and lower-case letters A to F.
				if (value.Length == 2 && i < 6 && Uri.IsHexDigit(value[0]) && Uri.IsHexDigit(value[1]))
				{
					i++;
					MacCkFlg = true;
				}
				else
				{
					MacCkFlg = false;
					break;
				}
			}
			return MacCkFlg;
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[FdArgParser.IsMacAddress] Exception");
				return false;
			}
		}
        /// <summary>
        /// string の中身に数値以外の値が含まれていたら
        /// false を返す
        /// </summary>
        /// <param name="words"></param>
        /// <returns></returns>
        public bool IsStringDigit(string words)
        {
            // True only when every character is a digit. An empty string returns false because the
            // loop never runs, and null throws on Length and returns false through the catch.
            try
            {
                bool IsDigit = false;

                for (int i = 0; i < words.Length; i++)
                {
                    if (Char.IsDigit(words, i))
                    {
                        IsDigit = true;
                    }
                    else
                    {
                        IsDigit = false;
                        break;
                    }
                }
                return IsDigit;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError, "[FdArgParser.IsStringDigit] Exception");
                return false;
            }
        }
    }
}
