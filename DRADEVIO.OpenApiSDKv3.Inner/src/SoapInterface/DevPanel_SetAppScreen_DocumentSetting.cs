/*
 * Builds an AppReqSetApplicationDocumentSetting request that sets one application's fax and scan
 * document options, sends it through SoapInnerBase.m_Req, and reports the outcome as an
 * Enum.ExecuteResult code. Execute passes sSettingMode to MakeXml_DocumentSettingInfo, which picks
 * one of 32 builders. Each builder formats the application index, five Enable values from AppInfo
 * and a chosen subset of Default values from AppInfoProxy into an XML fragment. Execute lowercases
 * True/False text in that fragment, embeds it with the auth and lock keys in MESSAGE, logs a copy
 * with the auth key masked, and sends it. The raw reply is kept in m_Response, and a non-Ack reply
 * is parsed into m_Fault.
 */
using System;
using System.Linq;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Inner.Data;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// DevicePanel操作（画面編集）結果取得要求(AppReqSetApplicationDocumentSetting)
    /// </summary>
    public class DevPanel_SetAppScreen_DocumentSetting
    {

        // 制御コマンド
        const string COMMAND = "AppReqSetApplicationDocumentSetting";

        // 制御電文
        // 0:ユーザ認証キー(認証機能連携有りの場合のみ使用。なしの場合は、空文字)
        // 1:ロックキー(認証機能連携無しの場合のみ使用。なしの場合は、空文字)
        // 2:立替アプリ結果情報ノード(「結果情報ノードの制御電文へ値を立替オブジェクトの制御電文に差込」参照)
        const string MESSAGE =
            "<AppReqSetApplicationDocumentSetting>" +
            "<OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo>" +
            "<LockKey>{1}</LockKey>" +
            "{2}" +
            "</AppReqSetApplicationDocumentSetting>";

        /// <summary>
        /// Raw reply text from the latest call whose Request returned. It is set before the Ack
        /// check, so it holds both Ack and fault replies. When Request throws, it keeps the
        /// previous call's reply.
        /// </summary>
        public string m_Response;
        /// <summary>
        /// Fault parsed from the reply when the reply is not an Ack. It is written only on that
        /// path and never cleared, so after an Ack it can still hold a fault from an earlier
        /// Execute on the same instance. Read it only when Execute returned
        /// ATTESTION_APP_SERVICE_ERROR.
        /// </summary>
        public CFault m_Fault;

        /// <summary>
        /// Runs one request: build the fragment, format the envelope, log, send, then classify the
        /// reply. reqAuthKey fills AuthKey and reqLockKey fills LockKey. The builder call, the
        /// envelope formatting and the request log all run before the try block, so an exception
        /// thrown there reaches the caller instead of becoming ATTESTION_PARS_ERROR. InputData is
        /// only read.
        /// </summary>
        public int Execute(string reqAuthKey, string reqLockKey, string sSettingMode,
            ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData,
            ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenOPData OutputData)
        {
            /////////////////////////////////////////////////////////////////////////////////////////////
            // 立替アプリ結果情報ノードの制御電文へ値を立替オブジェクトの制御電文に差込
            /////////////////////////////////////////////////////////////////////////////////////////////

            // 立替アプリ結果情報ノードの制御電文へ値を立替オブジェクトの制御電文に差込 - 返却値
            string doc = this.MakeXml_DocumentSettingInfo(sSettingMode,ref  InputData);
            // string.Format writes boolean values as True and False. These two Replace calls turn
            // element text that is exactly True or False into lowercase XML boolean text. Example:
            // <Enable>True</Enable> becomes <Enable>true</Enable>. Text such as >TrueColor< is
            // untouched, because the match needs an angle bracket on both sides.
            doc = doc.Replace(">False<", ">false<");
            // The two replacements cannot overlap, so their order does not matter. The result
            // feeds both the sent message and the logged copy, so the log shows exactly what is
            // sent, except for the masked auth key.
            doc = doc.Replace(">True<", ">true<");
            // 立替アプリ結果情報ノードの制御電文へ値を立替オブジェクトの制御電文に差込 - ログ出力
            // ＜重要＞XMLログは送信用に修正済みのパラメータの出力としています。
            // ＜重要＞ユーザ認証キーはログ採取時にマスキング

            /////////////////////////////////////////////////////////////////////////////////////////////
            // データ送信
            /////////////////////////////////////////////////////////////////////////////////////////////
            // 戻り値受け取り
            string resString;

            // ログ出力用制御電文置換
            string outputString = String.Format(MESSAGE, reqAuthKey, reqLockKey, doc);

            // パラメータ
            int iAlarmRetryCount = 0;		// アラーム発生時のリトライ回数
            // Both retry counts stay 0 and are passed unchanged as the second and third arguments
            // of Request. The request log below formats MESSAGE a second time with the auth key
            // replaced by asterisks, while the lock key is written as given.
            int connectRetryCount = 0;		// 接続異常発生時のリトライ回数

            // ログ出力
            SoapInnerBase.xmllog("AppReqSetApplicationDocumentSetting Request", String.Format(MESSAGE, "********", reqLockKey, doc));

            /////////////////////////////////////////////////////////////////////////////////////////////
            // データ送受信
            /////////////////////////////////////////////////////////////////////////////////////////////
            try
            {
                // 制御要求命令送信 - 取得
                resString = SoapInnerBase.m_Req.Request(COMMAND, iAlarmRetryCount, connectRetryCount, outputString);

                // レスポンス文字列保持
                m_Response = resString;

                // ログ出力
                SoapInnerBase.xmllog("AppReqSetApplicationDocumentSetting Response", resString);

                /////////////////////////////////////////////////////////////////////////////////////////////
                // パース
                /////////////////////////////////////////////////////////////////////////////////////////////
                // Ackの場合
                if (CMessageUtility.IsAck(resString, SoapInnerBase.m_MessageNamespace))
                {
                    // Ack path: logs success under this class name and falls through to NO_ERROR,
                    // leaving m_Fault as it was.
                    SoapInnerBase.log("DevPanel_SetAppScreen_DocumentSetting", true);
                }
                // Faultの場合
                else
                {
                    // Any reply that IsAck rejects is handed to GetFault with the same namespace.
                    // If GetFault throws on a reply it cannot parse, the catch below returns
                    // ATTESTION_PARS_ERROR and m_Fault keeps its old value.
                    m_Fault = CMessageUtility.GetFault(resString, SoapInnerBase.m_MessageNamespace);

                    // ログ出力
                    SoapInnerBase.log("DevPanel_SetAppScreen_DocumentSetting", false);

                    // 終了
                    return (int)Enum.ExecuteResult.ATTESTION_APP_SERVICE_ERROR;
                }

                // Reached only when the reply was an Ack, because the fault branch returns first.
                return (int)Enum.ExecuteResult.NO_ERROR;
            }
            /////////////////////////////////////////////////////////////////////////////////////////////
            // エラー処理
            /////////////////////////////////////////////////////////////////////////////////////////////
            catch (Exception e)
            {
                // Catches every exception from the try block: a failed Request, a logging failure,
                // or IsAck or GetFault failing on the reply. The exception goes only to Debug
                // output, which builds without DEBUG drop, so the caller sees only the result
                // code.
                Debug.WriteLine(e);
                // All such failures share ATTESTION_PARS_ERROR, so the code alone cannot tell a
                // transport failure from an unparsable reply.
                return (int)Enum.ExecuteResult.ATTESTION_PARS_ERROR;
            }
        }

        #region 立替アプリ結果情報ノードの制御電文へ値を立替オブジェクトの制御電文に差込

        /// <summary>
        /// Maps sSettingMode to a builder by exact, case-sensitive string equality. The mode name
        /// lists five slots in fixed order: FF fax file format, FR fax resolution, SF scan file
        /// format, SR scan resolution, SC color mode. A slot's code means that element gets a
        /// Default child, while XX means it carries Enable only. The 32 branches cover every
        /// combination. Any other value, including null, gets an empty string.
        /// </summary>
        private string MakeXml_DocumentSettingInfo(string sSettingMode, ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Branches run from all five defaults down to none, like a five-bit count. FF stays on
            // for the first 16 branches, FR flips every 8, SF every 4, SR every 2, and SC on each
            // step.
            if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_SR_SC")
            {
                // Every Default is present, giving the largest fragment, with eleven placeholders.
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_XX_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_XX_XX")
            {
                // Only the two fax defaults; this is the last branch of the block that keeps both
                // of them.
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_XX_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_XX_XX")
            {
                // Last branch that keeps the fax file format Default. From the next branch on, fax
                // FileFormat carries Enable only.
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_XX_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_XX_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_XX_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_XX_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_SR_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_SR_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_SR_XX")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_SR_XX(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_XX_SC")
            {
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_XX_SC(ref InputData);
            }
            else if (sSettingMode == "DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_XX_XX")
            {
                // No Default at all: only ApplicationNo and the five Enable values are sent.
                return MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_XX_XX(ref InputData);
            }
            else
            {
                // An unknown mode yields an empty fragment rather than an exception. Execute then
                // still sends MESSAGE with {2} empty, so the request has the keys but no
                // ApplicationNo or DocumentSettingInfo, and the result code depends on the reply.
                return "";
            }
        }

        /// <summary>
        /// Emits every Default. In all builders each Enable comes from AppInfo and each Default
        /// from AppInfoProxy. The argument count is therefore six (Index plus five Enables) plus
        /// one per kept Default, here 6 + 5 = 11.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Element order is the same in every builder: Fax FileFormat, FaxResolution, then Scan
            // FileFormat, ScanResolution, ColorMode, each as Enable followed by an optional
            // Default. Here the placeholders run from {0} to {10} with no gaps.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable><Default>{6}</Default></FileFormat><ScanResolution><Enable>{7}</Enable><Default>{8}</Default></ScanResolution><ColorMode><Enable>{9}</Enable><Default>{10}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // Arguments come in Enable-then-Default pairs in template order. string.Format throws
            // FormatException when a template index has no argument and ignores extra arguments,
            // so any template edit needs the matching edit here. Because this runs before
            // Execute's try block, such an exception reaches Execute's caller.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            // Returns only the inner fragment; Execute wraps it in MESSAGE and lowercases the
            // boolean text.
            return doc;
        }

        /// <summary>
        /// Same as the all-defaults builder except that ColorMode has no Default, so ColorEnum is
        /// not sent and the count drops to 10.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Only the closing ColorMode element changes: it holds Enable {9} alone.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable><Default>{6}</Default></FileFormat><ScanResolution><Enable>{7}</Enable><Default>{8}</Default></ScanResolution><ColorMode><Enable>{9}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // The last argument is ColorEnable, for {9}. Adding ColorEnum here without a {10} in
            // the template would be silently ignored by string.Format.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Drops the ScanResolution Default and keeps the ColorMode Default, for 10 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Because ScanResolution has no Default, the indices after it shift down by one.
            // ColorMode Enable is {8} and its Default {9}, where the all-defaults template used
            // {9} and {10}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable><Default>{6}</Default></FileFormat><ScanResolution><Enable>{7}</Enable></ScanResolution><ColorMode><Enable>{8}</Enable><Default>{9}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionScanEnable stands alone on its line, and the next pair, ColorEnable and
            // ColorEnum, fills {8} and {9}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the two fax defaults and the scan file format Default: 6 + 3 = 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_SF_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ScanResolution and ColorMode each hold Enable only, at {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable><Default>{6}</Default></FileFormat><ScanResolution><Enable>{7}</Enable></ScanResolution><ColorMode><Enable>{8}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionScanEnable fills {7} and ColorEnable fills {8}. No proxy value is read for
            // scan resolution or color.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }


        /// <summary>
        /// Drops only the scan file format Default, giving 10 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat holds Enable {5} alone, so ScanResolution moves to {6} and {7}, and
            // ColorMode to {8} and {9}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable></FileFormat><ScanResolution><Enable>{6}</Enable><Default>{7}</Default></ScanResolution><ColorMode><Enable>{8}</Enable><Default>{9}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // ScanSetup.FileFormEnable is followed directly by ResolutionScanEnable;
            // AppInfoProxy.ScanSetup.FileFormEnum is not read in this builder.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax defaults plus the scan resolution Default, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat {5} and ColorMode {8} carry Enable only, while ScanResolution keeps
            // {6} and {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable></FileFormat><ScanResolution><Enable>{6}</Enable><Default>{7}</Default></ScanResolution><ColorMode><Enable>{8}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // The list ends with ColorEnable, for {8}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax defaults plus the color mode Default, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat {5} and ScanResolution {6} are both Enable-only, and ColorMode takes
            // {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable></FileFormat><ScanResolution><Enable>{6}</Enable></ScanResolution><ColorMode><Enable>{7}</Enable><Default>{8}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // ColorEnum is the only AppInfoProxy.ScanSetup value read here, placed last for {8}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,  
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps only the two fax defaults; every scan element is Enable-only, for 8 arguments in
        /// all.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_FR_XX_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // The scan section uses placeholders {5}, {6} and {7}, one per element.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable><Default>{4}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{5}</Enable></FileFormat><ScanResolution><Enable>{6}</Enable></ScanResolution><ColorMode><Enable>{7}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // The three scan Enable values close the list in template order: file format,
            // resolution, color.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Starts the eight builders that drop the fax resolution Default. This one keeps the other
        /// four defaults, for 10 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // FaxResolution holds Enable {3} alone, so every scan placeholder is one lower than in
            // the all-defaults template: scan file format {4} and {5}, resolution {6} and {7},
            // color {8} and {9}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable><Default>{7}</Default></ScanResolution><ColorMode><Enable>{8}</Enable><Default>{9}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionFaxEnable is the only fax resolution value read; ResolutionFaxEnum from
            // AppInfoProxy is skipped.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax file format, scan file format and scan resolution defaults, for 9
        /// arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ColorMode ends the fragment with Enable {8} only.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable><Default>{7}</Default></ScanResolution><ColorMode><Enable>{8}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Ends with ColorEnable; compared with the previous builder, only ColorEnum is gone.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax file format, scan file format and color mode defaults, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ScanResolution is Enable-only at {6}, and ColorMode uses {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable></ScanResolution><ColorMode><Enable>{7}</Enable><Default>{8}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // After the scan file format pair at {4} and {5}, ResolutionScanEnable fills {6} by
            // itself.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable,  
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax file format and scan file format defaults only, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_SF_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // The fragment ends with two Enable-only elements, {6} and {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable></ScanResolution><ColorMode><Enable>{7}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Two Default values are read from AppInfoProxy: fax FileFormEnum for {2} and scan
            // FileFormEnum for {5}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax file format, scan resolution and color mode defaults, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat is Enable-only at {4}; ScanResolution uses {5} and {6}, and
            // ColorMode uses {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable><Default>{6}</Default></ScanResolution><ColorMode><Enable>{7}</Enable><Default>{8}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // Scan FileFormEnable sits alone before the scan resolution pair.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable,  
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax file format and scan resolution defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Placeholders: fax {1} to {3}, scan file format {4}, scan resolution {5} and {6},
            // color {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable><Default>{6}</Default></ScanResolution><ColorMode><Enable>{7}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionScanEnum is the only scan Default read here, for {6}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax file format and color mode defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ColorMode keeps its Default as {7}, the highest index.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable></ScanResolution><ColorMode><Enable>{6}</Enable><Default>{7}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // Scan FileFormEnable {4} and ResolutionScanEnable {5} are single values ahead of the
            // color pair.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps only the fax file format Default, for 7 arguments; this is the last of the sixteen
        /// builders that keep it.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_FF_XX_XX_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Every element after fax FileFormat is Enable-only, at indices {3} to {6}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable><Default>{2}</Default></FileFormat><FaxResolution><Enable>{3}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable></ScanResolution><ColorMode><Enable>{6}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // FaxSetup.FileFormEnum is the single AppInfoProxy value read, for {2}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// First of the sixteen builders without the fax file format Default. The other four
        /// defaults remain, for 10 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Fax FileFormat holds Enable {1} alone, so FaxResolution moves to {2} and {3}. The
            // scan part keeps the same indices as in the FF_XX_SF_SR_SC template, {4} to {9}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable><Default>{7}</Default></ScanResolution><ColorMode><Enable>{8}</Enable><Default>{9}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // FileFormEnable is followed directly by the fax resolution pair;
            // AppInfoProxy.FaxSetup.FileFormEnum is not read.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax resolution, scan file format and scan resolution defaults, for 9
        /// arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ColorMode is Enable-only at {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable><Default>{7}</Default></ScanResolution><ColorMode><Enable>{8}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Ends with ColorEnable; ColorEnum is not passed.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax resolution, scan file format and color mode defaults, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ScanResolution is Enable-only at {6}, and ColorMode uses {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable></ScanResolution><ColorMode><Enable>{7}</Enable><Default>{8}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // The order is Index, fax file format Enable, fax resolution pair, scan file format
            // pair, scan resolution Enable, then the color pair.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax resolution and scan file format defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_SF_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ScanResolution {6} and ColorMode {7} close the fragment with Enable only.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable><Default>{5}</Default></FileFormat><ScanResolution><Enable>{6}</Enable></ScanResolution><ColorMode><Enable>{7}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Two proxy values are read: ResolutionFaxEnum for {3} and scan FileFormEnum for {5}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax resolution, scan resolution and color mode defaults, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat is Enable-only at {4}, so ScanResolution uses {5} and {6}, and
            // ColorMode uses {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable><Default>{6}</Default></ScanResolution><ColorMode><Enable>{7}</Enable><Default>{8}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // Scan FileFormEnable has no partner; ResolutionScanEnable and ResolutionScanEnum
            // follow it.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the fax resolution and scan resolution defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Placeholders: fax {1} to {3}, scan file format {4}, scan resolution {5} and {6},
            // color {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable><Default>{6}</Default></ScanResolution><ColorMode><Enable>{7}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Ends with ColorEnable, for {7}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the fax resolution and color mode defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat {4} and ScanResolution {5} are Enable-only, and ColorMode takes {6}
            // and {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable></ScanResolution><ColorMode><Enable>{6}</Enable><Default>{7}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // Reads only ResolutionFaxEnum, for {3}, and ColorEnum, for {7}, from AppInfoProxy.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps only the fax resolution Default, for 7 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_FR_XX_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // The scan section is three Enable-only elements, {4} to {6}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable><Default>{3}</Default></FaxResolution></Fax><Scan><FileFormat><Enable>{4}</Enable></FileFormat><ScanResolution><Enable>{5}</Enable></ScanResolution><ColorMode><Enable>{6}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionFaxEnum, for {3}, is the single proxy value.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, InputData.AppInfoInner.AppInfoProxy.FaxSetup.ResolutionFaxEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Both fax elements are Enable-only and all three scan defaults are kept, for 9 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // The fax section uses only {1} and {2}, so the scan pairs start at {3}: file format
            // {3} and {4}, resolution {5} and {6}, color {7} and {8}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable><Default>{4}</Default></FileFormat><ScanResolution><Enable>{5}</Enable><Default>{6}</Default></ScanResolution><ColorMode><Enable>{7}</Enable><Default>{8}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // No AppInfoProxy.FaxSetup value is read in this builder or in any builder after it.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,  InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps the scan file format and scan resolution defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ColorMode holds Enable {7} only.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable><Default>{4}</Default></FileFormat><ScanResolution><Enable>{5}</Enable><Default>{6}</Default></ScanResolution><ColorMode><Enable>{7}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Ends with ColorEnable. The two scan Default values are FileFormEnum for {4} and
            // ResolutionScanEnum for {6}.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the scan file format and color mode defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ScanResolution is Enable-only at {5}, and ColorMode takes {6} and {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable><Default>{4}</Default></FileFormat><ScanResolution><Enable>{5}</Enable></ScanResolution><ColorMode><Enable>{6}</Enable><Default>{7}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionScanEnable stands alone between the file format pair and the color pair.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps only the scan file format Default, for 7 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_SF_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ScanResolution {5} and ColorMode {6} carry Enable only.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable><Default>{4}</Default></FileFormat><ScanResolution><Enable>{5}</Enable></ScanResolution><ColorMode><Enable>{6}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Scan FileFormEnum, for {4}, is the single proxy value.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.FileFormEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps the scan resolution and color mode defaults, for 8 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_SR_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Scan FileFormat is Enable-only at {3}; ScanResolution uses {4} and {5}, and
            // ColorMode uses {6} and {7}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable></FileFormat><ScanResolution><Enable>{4}</Enable><Default>{5}</Default></ScanResolution><ColorMode><Enable>{6}</Enable><Default>{7}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // The line breaks differ from the other builders, but the order still matches the
            // template: scan FileFormEnable {3}, ResolutionScanEnable {4}, ResolutionScanEnum {5},
            // then the color pair.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// Keeps only the scan resolution Default, for 7 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_SR_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Placeholders {1} to {3} are Enable-only, {4} and {5} are the resolution pair, and
            // {6} is color Enable.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable></FileFormat><ScanResolution><Enable>{4}</Enable><Default>{5}</Default></ScanResolution><ColorMode><Enable>{6}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // ResolutionScanEnum fills {5} and is the only proxy value here.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ResolutionScanEnum, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            return doc;
        }

        /// <summary>
        /// Keeps only the color mode Default, for 7 arguments.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_XX_SC(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // ColorMode is the only element with a Default, at {6}.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable></FileFormat><ScanResolution><Enable>{4}</Enable></ScanResolution><ColorMode><Enable>{5}</Enable><Default>{6}</Default></ColorMode></Scan></DocumentSettingInfo>";

            // ColorEnum comes last and is the single AppInfoProxy value read.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable, InputData.AppInfoInner.AppInfoProxy.ScanSetup.ColorEnum);
            return doc;
        }

        /// <summary>
        /// No Default anywhere: the minimum of 6 arguments, the application index and the five
        /// Enable values.
        /// </summary>
        private string MakeXml_DevPanel_SetAppScreen_SetApplicationDocumentSetting_XX_XX_XX_XX_XX(ref OpenApiSDKv3.Outer.Struct.cDevPanelSetAppScreenIPDataForProxy InputData)
        {
            // Placeholders run from {0} to {5}, none of them for a Default element.
            string MsgTemplate = "<ApplicationNo>{0}</ApplicationNo><DocumentSettingInfo><Fax><FileFormat><Enable>{1}</Enable></FileFormat><FaxResolution><Enable>{2}</Enable></FaxResolution></Fax><Scan><FileFormat><Enable>{3}</Enable></FileFormat><ScanResolution><Enable>{4}</Enable></ScanResolution><ColorMode><Enable>{5}</Enable></ColorMode></Scan></DocumentSettingInfo>";

            // Nothing is read from AppInfoProxy, so this builder's output depends only on
            // InputData.AppInfoInner.AppInfo.
            string doc = string.Format(MsgTemplate,
                InputData.AppInfoInner.AppInfo.AppInfoMini.Index,
                InputData.AppInfoInner.AppInfo.FaxSetup.FileFormEnable,
                InputData.AppInfoInner.AppInfo.FaxSetup.ResolutionFaxEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.FileFormEnable, 
                InputData.AppInfoInner.AppInfo.ScanSetup.ResolutionScanEnable,
                InputData.AppInfoInner.AppInfo.ScanSetup.ColorEnable);
            // The fragment is returned with its boolean text not yet lowercased; Execute does that
            // after this returns.
            return doc;
        }

        #endregion
    }
}
