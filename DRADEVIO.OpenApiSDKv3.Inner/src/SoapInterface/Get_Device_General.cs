/*
 * Reads general device information through four request/reply exchanges over SoapInnerBase.m_Req:
 * company, system details, market area and version list. Execute runs them in a fixed order. Each
 * step builds an XML request that carries the auth key and stores the reply in m_Response. An
 * acknowledged reply goes to its GetResponseNode parser, which fills OutputData.GetGeneralInf; any
 * other reply is stored in m_Fault. Each parser logs and swallows its own lookup errors, but XML
 * that cannot be loaded escapes the parser, so Execute returns -7 and the remaining steps are
 * skipped.
 */
using System;
using System.Diagnostics;
using System.Xml;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	/// <summary>
	/// The two public fields let a caller inspect the raw reply and any fault once Execute has
	/// returned.
	/// </summary>
	public class Get_Device_General
	{
        /// <summary>
        /// Each step overwrites this with its reply. If a step throws inside Request, the field
        /// keeps the previous step's reply.
        /// </summary>
        public String m_Response;
        /// <summary>
        /// Set only when a reply is not an acknowledgement and never cleared, so it can hold a
        /// fault from an earlier step or an earlier call even when later replies succeeded.
        /// </summary>
        public Data.CFault m_Fault;

        /// <summary>
        /// Returns -1 once all four steps have run and -7 if an exception reaches this level. Each
        /// step logs and passes on its exceptions, so a failed request returns -7; a fault reply still returns -1.
        /// Check m_Fault and the output fields to find out what was actually read.
        /// </summary>
        public Int32 Execute( String _AuthKey,
                              ref cGetDeviceGeneralOPData OutputData )
		{
            // Each step writes different fields of OutputData. A throw in any step skips every
            // later step, and fields from earlier steps stay filled.
            try
            {
                // ｴﾝﾄﾘｰ-2
                // 会社名取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します。
                GetDeviceInfo_Company(_AuthKey, ref OutputData);

                // ｴﾝﾄﾘｰ-3
                // システム情報取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します。
                GetDeviceInfoDetail_System(_AuthKey, ref OutputData);

                // ｴﾝﾄﾘｰ-4
                // マーケットエリア情報取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します。
                GetDeviceInfoDetail_MarketArea(_AuthKey, ref OutputData);

                // ｴﾝﾄﾘｰ-5
                // バージョン情報取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します。
                GetDeviceInfoDetail_Version(_AuthKey, ref OutputData);

                return -1;
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);
                return -7;
            }
		}

        #region Company取得
        /// <summary>
        /// 会社名取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します
		/// </summary>
        /// <param name="_AuthKey">認証キー</param>
        /// <param name="OutputData">応答内容</param>
        private void GetDeviceInfo_Company(String _AuthKey, ref cGetDeviceGeneralOPData OutputData)
        {
            // The auth key is inserted as is, so it must not contain characters that need XML
            // escaping, such as < or &.
            String strSendMessage = String.Format
            (
                "<AppReqGetDeviceInfo><RequestItem>Company</RequestItem>" +
                "<OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDeviceInfo>",
                _AuthKey
            );

            // These two values are passed to Request by value without ref, so nothing Request does
            // to them is visible here; both stay 0.
            Int32  iMsgRet = 0;
            Int32  iAppRet = 0;

            try
            {
                // ｴﾝﾄﾘｰ-3-1 応答メッセージを解析し返しますレスポンスメッセージを返します。
                String strresponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfo", iMsgRet, iAppRet, strSendMessage);

                // ｴﾝﾄﾘｰ-3-2 応答判定
                m_Response = strresponse;
                // After a non-acknowledgement the method returns normally once the fault is
                // logged, so Execute goes on to the next step.
                if (CMessageUtility.IsAck(strresponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // -2-2 解析完了
                    GetResponseNode_Company(m_Response, ref OutputData);
                }
                else
                {
                    // ｴﾝﾄﾘｰ-3-2-3 エラー情報をセットする。
                    m_Fault = CMessageUtility.GetFault(strresponse, SoapInnerBase.m_MessageNamespace);
                    // Assumes GetFault returns a fault with detail and Result set. If not, the
                    // resulting exception is caught below, logged and passed on.
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);
                // A bare throw keeps the original stack trace; the exception reaches Execute,
                // which returns -7.
                throw;
            }
        }
        #endregion

        #region システム情報取得
        /// <summary>
        /// システム情報取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します。
		/// </summary>
        /// <param name="_AuthKey">認証キー</param>
        /// <param name="OutputData">応答内容</param>
        private void GetDeviceInfoDetail_System(String _AuthKey, ref cGetDeviceGeneralOPData OutputData)
        {
            // Unlike the Company step, this uses the AppReqGetDeviceInfoDetail operation and
            // selects the item with RequestItem System.
            String strSendMessage = String.Format
            (
                "<AppReqGetDeviceInfoDetail><RequestItem>System</RequestItem>" +
                "<OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>",
                _AuthKey
            );

            Int32  iMsgRet = 0;
            Int32  iAppRet = 0;

            try
            {
                // ｴﾝﾄﾘｰ-4-1 応答メッセージを解析し返しますレスポンスメッセージを返します。
                String strresponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", iMsgRet, iAppRet, strSendMessage);

                // ｴﾝﾄﾘｰ-4-2 応答判定
                m_Response = strresponse;
                // The System parser runs only on an acknowledged reply; otherwise none of the
                // system or time fields change.
                if (CMessageUtility.IsAck(strresponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // -4-2 解析完了
                    GetResponseNode_System(m_Response, ref OutputData);
                }
                else
                {
                    // ｴﾝﾄﾘｰ-4-2-3 エラー情報をセットする。
                    m_Fault = CMessageUtility.GetFault(strresponse, SoapInnerBase.m_MessageNamespace);
                    // A fault without detail or Result throws here. The catch below logs it and
                    // rethrows it to Execute.
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
            }
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);
                throw;
            }
        }
        #endregion

        #region マーケットエリア情報取得
        /// <summary>
        /// マーケットエリア情報取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します
		/// </summary>
        /// <param name="_AuthKey">認証キー</param>
        /// <param name="OutputData">応答内容</param>
        private void GetDeviceInfoDetail_MarketArea(String _AuthKey, ref cGetDeviceGeneralOPData OutputData)
        {
            // This step sends the same operation as the System step; only the RequestItem differs,
            // here MarketArea.
            String strSendMessage = String.Format
            (
                "<AppReqGetDeviceInfoDetail><RequestItem>MarketArea</RequestItem>" +
                "<OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>",
                _AuthKey
            );

            Int32  iMsgRet = 0;
            Int32  iAppRet = 0;

            try
            {
                // ｴﾝﾄﾘｰ-5-1 応答メッセージを解析し返しますレスポンスメッセージを返します。
                String strresponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", iMsgRet, iAppRet, strSendMessage);

                // ｴﾝﾄﾘｰ-5-2 応答判定
                m_Response = strresponse;
                // On acknowledgement the reply is parsed for market area, Fls, Type8K and Type16K.
                if (CMessageUtility.IsAck(strresponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // -5-2 解析完了
                    GetResponseNode_MarketArea(m_Response, ref OutputData);
                }
                else
                {
                    // ｴﾝﾄﾘｰ-5-2-3 エラー情報をセットする。
                    m_Fault = CMessageUtility.GetFault(strresponse, SoapInnerBase.m_MessageNamespace);
                    // As in the other steps, the error details are only logged; the caller sees
                    // them through m_Fault.
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);
                // Rethrowing means the Version step does not run when this step fails.
                throw;
            }
        }
        #endregion

        #region バージョン情報取得
        /// <summary>
        /// バージョン情報取得のためのSOAPメッセージ作成、メッセージ送信、受信データを解析し返します
		/// </summary>
        /// <param name="_AuthKey">認証キー</param>
        /// <param name="OutputData">応答内容</param>
        private void GetDeviceInfoDetail_Version(String _AuthKey, ref cGetDeviceGeneralOPData OutputData)
        {
            // This is the last step, so m_Response ends up holding this reply whenever all four
            // requests complete.
            String strSendMessage = String.Format
            (
                "<AppReqGetDeviceInfoDetail><RequestItem>Version</RequestItem>" +
                "<OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo></AppReqGetDeviceInfoDetail>",
                _AuthKey
            );

            Int32  iMsgRet = 0;
            Int32  iAppRet = 0;

            try
            {
                // ｴﾝﾄﾘｰ-6-1 応答メッセージを解析し返しますレスポンスメッセージを返します。
                String strresponse = SoapInnerBase.m_Req.Request("AppReqGetDeviceInfoDetail", iMsgRet, iAppRet, strSendMessage);

                // ｴﾝﾄﾘｰ-6-2 応答判定
                m_Response = strresponse;
                // Only an acknowledged reply rebuilds the version array; otherwise VersionInf
                // keeps whatever it held before.
                if (CMessageUtility.IsAck(strresponse, SoapInnerBase.m_MessageNamespace) == true)
                {
                    // -6-2 解析完了
                    GetResponseNode_Version(m_Response, ref OutputData);
                }
                else
                {
                    // ｴﾝﾄﾘｰ-6-2-3 エラー情報をセットする。
                    m_Fault = CMessageUtility.GetFault(strresponse, SoapInnerBase.m_MessageNamespace);
                    // m_Fault is not reset, so after Execute it may hold this fault or one left by
                    // an earlier step.
                    Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                }
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);
                // An exception here still makes Execute return -7, even though the first three
                // steps' data is already in OutputData.
                throw;
            }
        }
        #endregion

        #region GetResponseシリーズ
        private void GetResponseNode_Company(String xmlMessage, ref cGetDeviceGeneralOPData OutputData)
        {
            // LoadXml sits outside the try, so a reply that is not well-formed XML throws up to
            // the request method instead of being swallowed here.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlMessage);

            XmlNode Node;

            try
            {
                //--------------------------Generalノード--------------------------//
				// Companyノード
                Node = doc.SelectSingleNode("//Company");
				
                if (Node != null)
                {
                    // If Company is empty, text() selects nothing and .Value throws
                    // NullReferenceException. The catch below logs it and Company keeps its
                    // earlier value.
                    OutputData.GetGeneralInf.Company = doc.SelectSingleNode("//Company/text()").Value;
                }
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);

                // The exception ends here, unlike in the request methods; clearing the local has
                // no effect outside this method.
                Node = null;
            }
        }

        private void GetResponseNode_System(String xmlMessage, ref cGetDeviceGeneralOPData OutputData)
        {
            // A reply that fails to load throws before the try, exactly as in the Company parser.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlMessage);

            XmlNode Node;

            try
            {
                //--------------------------Generalノード--------------------------//
				// Systemノード
                Node = doc.SelectSingleNode("//System");
                // Every field below depends on a System element being present; without one, the
                // method leaves all system and time fields unchanged.
                if (Node != null)
                {
					// ProductNameノード
					Node = doc.SelectSingleNode("//System/ProductName");
					// Here the element is checked, not its text. An empty ProductName passes the
					// check, then .Value on the null text node throws, and every later field in
					// this method is skipped.
					if (Node != null)
                        OutputData.GetGeneralInf.ProductName = doc.SelectSingleNode("//System/ProductName/text()").Value;

					// ProductIDノード
					Node = doc.SelectSingleNode("//System/ProductID");
					if (Node != null)
                        OutputData.GetGeneralInf.ProductID = doc.SelectSingleNode("//System/ProductID/text()").Value;

					// SerialNumberノード
					Node = doc.SelectSingleNode("//System/SerialNumber");
					if (Node != null)
                        OutputData.GetGeneralInf.SerialNumber = doc.SelectSingleNode("//System/SerialNumber/text()").Value;

					// ExternalIfModeノード
					Node = doc.SelectSingleNode("//System/ExternalIfMode");
					if (Node != null)
                    {
                        // An empty ExternalIfMode element makes .Value throw as well, since only
                        // the element was checked.
                        String strMode = doc.SelectSingleNode("//System/ExternalIfMode/text()").Value;
                        // Case labels match exactly, so a different letter case such as mode1
                        // falls to the default.
                        switch (strMode)
                        {
                            case "Mode1":
                                OutputData.GetGeneralInf.ExternalIfMode = Outer.Struct.eExternalIfMode.Mode1;
                                break;
                            case "Mode2":
                                OutputData.GetGeneralInf.ExternalIfMode = Outer.Struct.eExternalIfMode.Mode2;
                                break;
                            case "Mode3":
                                OutputData.GetGeneralInf.ExternalIfMode = Outer.Struct.eExternalIfMode.Mode3;
                                break;
                            case "None":
                                OutputData.GetGeneralInf.ExternalIfMode = Outer.Struct.eExternalIfMode.None;
                                break;
                            case "Other":
                                OutputData.GetGeneralInf.ExternalIfMode = Outer.Struct.eExternalIfMode.Other;
                                break;
                            default:
                                // Any unrecognised text is stored as the enum cast from -1, so it
                                // is never mistaken for one of the five listed modes.
                                OutputData.GetGeneralInf.ExternalIfMode = (Outer.Struct.eExternalIfMode)(-1);
                                break;
                        }
                    }

					// GeneralContactノード
					Node = doc.SelectSingleNode("//System/GeneralContact/Info/text()");
					if (Node != null)
                        OutputData.GetGeneralInf.GeneralContact.Info = doc.SelectSingleNode("//System/GeneralContact/Info/text()").Value;

					// UserContactノード
					Node = doc.SelectSingleNode("//System/UserContact/Contact/text()");
					// The value goes into the UserContanct field of the output.
					if (Node != null)
                        OutputData.GetGeneralInf.UserContanct.Contact = doc.SelectSingleNode("//System/UserContact/Contact/text()").Value;

                    //--------------------------Timeノード--------------------------//
                    // Yearノード
                    Node = doc.SelectSingleNode("//System/Time/Year/text()");
					// Int16.Parse uses the current culture and throws FormatException on
					// non-numeric text and OverflowException outside -32768 to 32767. Either one
					// stops parsing, so later time fields keep their old values.
					if (Node != null)
                        OutputData.GetGeneralInf.Time.Year = System.Int16.Parse(doc.SelectSingleNode("//System/Time/Year/text()").Value);

					// Monthノード
					Node = doc.SelectSingleNode("//System/Time/Month/text()");
					// No range check is made: a Month of 13 parses and is stored as 13.
					if (Node != null)
                        OutputData.GetGeneralInf.Time.Month = System.Int16.Parse(doc.SelectSingleNode("//System/Time/Month/text()").Value);

					// Dayノード
					Node = doc.SelectSingleNode("//System/Time/Day/text()");
					if (Node != null)
                        OutputData.GetGeneralInf.Time.Day = System.Int16.Parse(doc.SelectSingleNode("//System/Time/Day/text()").Value);

					// Hourノード
					Node = doc.SelectSingleNode("//System/Time/Hour/text()");
					if (Node != null)
                        OutputData.GetGeneralInf.Time.Hour = System.Int16.Parse(doc.SelectSingleNode("//System/Time/Hour/text()").Value);

					// Minuteノード
					Node = doc.SelectSingleNode("//System/Time/Minute/text()");
					if (Node != null)
                        OutputData.GetGeneralInf.Time.Minute = System.Int16.Parse(doc.SelectSingleNode("//System/Time/Minute/text()").Value);

					// Secondノード
					Node = doc.SelectSingleNode("//System/Time/Second/text()");
					// Second is read last, so any parse failure above leaves it unchanged.
					if (Node != null)
                        OutputData.GetGeneralInf.Time.Second = System.Int16.Parse(doc.SelectSingleNode("//System/Time/Second/text()").Value);
				}
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);

                // A failed time parse lands here; fields written before the failure stay written.
                Node = null;
            }
        }

        private void GetResponseNode_MarketArea(String xmlMessage, ref cGetDeviceGeneralOPData OutputData)
        {
            // As in the other parsers, load errors escape to the caller and only lookup or mapping
            // errors are caught.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlMessage);

            XmlNode Node;

            try
            {
                //--------------------------Generalノード--------------------------//
                // MarketAreaノード
				Node = doc.SelectSingleNode("//MarketArea/text()");
				if (Node != null)
                {
					String	strTmpMarketArea = doc.SelectSingleNode("//MarketArea/text()").Value;
                    switch (strTmpMarketArea)
                    {
                        case "Europe":        OutputData.GetGeneralInf.MarketArea = eMarketArea.Europe;      break;
                        case "Japan":         OutputData.GetGeneralInf.MarketArea = eMarketArea.Japan;       break;
                        case "NorthAmerica":  OutputData.GetGeneralInf.MarketArea = eMarketArea.NorthAmerica; break;
                        // Any other string, including a different letter case, is stored as -1
                        // cast to eMarketArea.
                        default:              OutputData.GetGeneralInf.MarketArea = (eMarketArea)(-1);       break;
                    }
                }

                // Flsノード
                Node = doc.SelectSingleNode("//Fls/text()");
                if (Node != null)
                {
                    String strTmpFls = doc.SelectSingleNode("//Fls/text()").Value;
                    switch (strTmpFls)
                    {
                         case "Fls1": OutputData.GetGeneralInf.Fls = eFls.Fls1; break;
                         case "Fls2": OutputData.GetGeneralInf.Fls = eFls.Fls2; break;
                         case "Fls3": OutputData.GetGeneralInf.Fls = eFls.Fls3; break;
                         case "Fls4": OutputData.GetGeneralInf.Fls = eFls.Fls4; break;
                         case "Fls5": OutputData.GetGeneralInf.Fls = eFls.Fls5; break;
                         case "Fls6": OutputData.GetGeneralInf.Fls = eFls.Fls6; break;
                         // For example, Fls4 maps to eFls.Fls4, while Fls7 maps to -1.
                         default:     OutputData.GetGeneralInf.Fls = (eFls)(-1); break;
                    }
                }

                // Type8Kノード
                Node = doc.SelectSingleNode("//Type8K/text()");
                if (Node != null)
				{
					String	strTmpType8K = doc.SelectSingleNode("//Type8K/text()").Value;
                    switch (strTmpType8K)
                    {
                        // The enum members carry an Item prefix because a C# identifier cannot
                        // start with a digit; for example, the text 8K_1 becomes eType8K.Item8K_1.
                        case "8K_1": OutputData.GetGeneralInf.Type8K = eType8K.Item8K_1; break;
                        case "8K_2": OutputData.GetGeneralInf.Type8K = eType8K.Item8K_2; break;
                        case "8K_3": OutputData.GetGeneralInf.Type8K = eType8K.Item8K_3; break;
                        case "8K_4": OutputData.GetGeneralInf.Type8K = eType8K.Item8K_4; break;
                        case "8K_5": OutputData.GetGeneralInf.Type8K = eType8K.Item8K_5; break;
                        default:     OutputData.GetGeneralInf.Type8K = (eType8K)(-1); break;
                    }
                }

                // Type16Kノード
                Node = doc.SelectSingleNode("//Type16K/text()");
                if (Node != null)
                {
					String	strTmpType16K = doc.SelectSingleNode("//Type16K/text()").Value;
                    switch (strTmpType16K)
                    {
                        case "16K_1": OutputData.GetGeneralInf.Type16K = eType16K.Item16K_1; break;
                        case "16K_2": OutputData.GetGeneralInf.Type16K = eType16K.Item16K_2; break;
                        case "16K_3": OutputData.GetGeneralInf.Type16K = eType16K.Item16K_3; break;
                        case "16K_4": OutputData.GetGeneralInf.Type16K = eType16K.Item16K_4; break;
                        case "16K_5": OutputData.GetGeneralInf.Type16K = eType16K.Item16K_5; break;
                        // 16K_6 or any other unlisted value becomes -1 cast to eType16K.
                        default:      OutputData.GetGeneralInf.Type16K = (eType16K)(-1);  break;
                    }
                }
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);

                Node = null;
            }
        }

        private void GetResponseNode_Version(String xmlMessage, ref cGetDeviceGeneralOPData OutputData)
        {
            XmlDocument doc = new XmlDocument();
            // A reply that fails to load throws before the try, so VersionInf is left as it was.
            doc.LoadXml(xmlMessage);

            XmlNode Node;

            try
            {
                //--------------------------Generalノード--------------------------//
                // VersionListノードの存在確認
                Node = doc.SelectSingleNode("//VersionList");
                if (Node != null)
				{
                    // Verisonノードの取得
                    XmlNodeList Versions;

					// ArraySizeノード
					OutputData.GetGeneralInf.VersionInf.ArraySize = System.Int16.Parse(doc.SelectSingleNode("//VersionList/ArraySize/text()").Value);
					// The array length comes from ArraySize, not from how many Version elements
					// the reply actually holds.
					OutputData.GetGeneralInf.VersionInf.Version = new cGeneralVersion[OutputData.GetGeneralInf.VersionInf.ArraySize];

                    // Despite being called on Node, a path starting with // searches the whole
                    // document, not only below this VersionList.
                    Versions = Node.SelectNodes("//VersionList/Version");
                    // With ArraySize 2 and three Version nodes, entries 0 and 1 are filled, then i
                    // = 2 throws IndexOutOfRangeException, which is caught below. With fewer nodes
                    // than ArraySize, the trailing entries stay at their defaults.
                    Int32 i = 0;

					// Verisonノードの取得
                    foreach (XmlNode Version in Versions)
                    {
						// Nameノード
						OutputData.GetGeneralInf.VersionInf.Version[i].Name = Version.SelectSingleNode("Name/text()").Value;

						// Codeノード
						OutputData.GetGeneralInf.VersionInf.Version[i].Code = Version.SelectSingleNode("Code/text()").Value;

                        i++;
                    }
                }

            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);

                // Any failure while reading versions ends here, so the array may be only partly
                // filled.
                Node = null;
            }
        }
        #endregion
	}
}
