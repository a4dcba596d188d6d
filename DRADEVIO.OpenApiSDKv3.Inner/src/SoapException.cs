/*
 * Defines the SDK's result codes and an exception that carries one of them. Its message is a fixed
 * English text chosen by the code. Every code is negative and success is -1, so a test against
 * zero does not detect success. Command Execute methods return these values as ints. Both
 * constructors pass the code through DetectSoapExceptionMessage to the base exception and keep it
 * for the Code property.
 */
using System;

namespace DRADEVIO.OpenApiSDKv3.Inner
{
    [Serializable]
    public class SoapException : ApplicationException
    {
        /// <summary>
        /// Command classes cast these members to int for their return values, as in
        /// Connect.Execute.
        /// </summary>
        public enum ErrorCode
        {
            SOAPERR_OK                      =-1,
            SOAPERR_NOTSUPPORT              =-2,/* 未サポート機能 */
            SOAPERR_TIMEOUT                 =-3,/* タイムアウト   */
            SOAPERR_PARA                    =-4,/* パラメータエラー */
            SOAPERR_CONNECTION              =-5,/* 接続エラー      */
            SOAPERR_PROXY                   =-6,/* プロキシコマンドエラー */
            SOAPERR_INNER                   =-7,/* インナーエラー */
            SOAPERR_DATA                    =-8,/* データエラー */
            SOAPERR_LOGIN                   =-9,/* ログインエラー */
            SOAPERR_NONEEDAUTH              =-10,/* 本体側で認証の必要なし */
            SOAPERR_NONEEDTRCK              =-11,/* 本体側で認証の中断必要なし */
            SOAPERR_NOTLOGGEDIN             =-12,/* ログインしていない */
            SOAPERR_NOTCONNECTED            =-13,/* 本体と通信が切断されている */
            SOAPERR_SIZE                    =-14,/* メモリサイズエラー */
            SOAPERR_DATALACK                =-15,/* データ欠損           */
            SOAPERR_GETAUTHSETTING          =-16,/* 認証設定情報取得失敗 */
            SOAPERR_OPENAPIINF              =-17,/* OpenAPI情報取得失敗 */
            SOAPERR_SENDFILE_INVALIDFILE    =-18,/* SendFile_不正なファイル */
            SOAPERR_SENDFILE_SENDFAIL       =-19,/* SendFile_送信失敗 */
            SOAPERR_PROXY_ETC               =-20,
            SOAPERR_INVALID_WSDL			=-21,
            SOAPERR_INVALIDFILEPATH			=-22,
            SOAPERR_INVALID_IPADDRESS		=-23,
            SOAPERR_INVALID_XML             =-24,
            SOAPERR_INVALID_AUTH            =-25,
            SOAPERR_IMAGEDATA               =-26,
            SOAPERR_DEVICE_JAM              =-27,
            SOAPERR_NOTRESERVE_EVENT        =-28,
            SOAPERR_CANCEL                  =-29,

            SOAPERR_DUPLICATE_APICALL		=-30,
            SOAPERR_INVALID_SSL             =-31,
            SOAPERR_NOT_DEVPANEL_START      = -32,
            SOAPERR_COMMAND_FAILEDAUTHORITY = -33,/* Login: wrong administrator password */
            SOAPERR_COMMAND_LOGOUTFAILED    = -34 /* Logout: no AuthKey to log out with */
        }

        /// <summary>
        /// Result codes of the commands that return an int: ERR_NONE is SOAPERR_OK, and ERR_UNKNOWN,
        /// for an exception, is the same SOAPERR_INNER the other commands return then.
        /// </summary>
        public const int ERR_NONE = (int)ErrorCode.SOAPERR_OK;
        public const int ERR_UNKNOWN = (int)ErrorCode.SOAPERR_INNER;

        /// <summary>
        /// Message texts for the codes the switch below handles; every other code reuses the
        /// connection text.
        /// </summary>
        private const string strNotSupport = "Command not Saported";
        private const string strTimeout = "Connection Timeout";
        private const string strParameter = "Parameter Error";
        private const string strConnection = "Cannot Connection";
        private const string strProxy = "Proxy command Error";
        private const string strInner = "Inner Error";
        private const string strData = "Data Error";
        private const string strDataLack = "Lack of Data";
        private const string strSize = "Memory Size Error";
        private const string strProxyEtc = "Proxy other Error";
        private const string strNoRsvEvnt = "Not Reserve Event";

        /// <summary>
        /// Set by both constructors; Code returns it as an int, so SOAPERR_TIMEOUT gives -3.
        /// </summary>
        protected ErrorCode erCode;
        public int Code
        {
            get { return (int)erCode; }
        }

        /// <summary>
        /// The message depends only on the code, since no constructor takes a custom message.
        /// </summary>
        public SoapException(ErrorCode code)
            : base(DetectSoapExceptionMessage(code))
        {
            erCode = code;
        }

        public SoapException(ErrorCode code, Exception innerException)
            : base(DetectSoapExceptionMessage(code), innerException)
        {
            erCode = code;
        }

        /// <summary>
        /// Codes without a case, such as SOAPERR_OK, SOAPERR_LOGIN or SOAPERR_CANCEL, fall through
        /// to the default and get the Cannot Connection text, the same as SOAPERR_CONNECTION.
        /// </summary>
        private static string DetectSoapExceptionMessage(ErrorCode code)
        {
            switch (code)
            {
                case ErrorCode.SOAPERR_NOTSUPPORT:
                    return strNotSupport;
                case ErrorCode.SOAPERR_TIMEOUT:
                    return strTimeout;
                case ErrorCode.SOAPERR_PARA:
                    return strParameter;
                case ErrorCode.SOAPERR_CONNECTION:
                    return strConnection;
                case ErrorCode.SOAPERR_PROXY:
                    return strProxy;
                case ErrorCode.SOAPERR_INNER:
                    return strInner;
                case ErrorCode.SOAPERR_DATA:
                    return strData;
                case ErrorCode.SOAPERR_SIZE:
                    return strSize;
                case ErrorCode.SOAPERR_DATALACK:
                    return strDataLack;
                case ErrorCode.SOAPERR_PROXY_ETC:
                    return strProxyEtc;
                case ErrorCode.SOAPERR_NOTRESERVE_EVENT:
                    return strNoRsvEvnt;
                default:
                    break;
            }
            return strConnection;
        }
    }
}
