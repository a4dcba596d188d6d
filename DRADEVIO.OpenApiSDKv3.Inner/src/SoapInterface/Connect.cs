/*
 * Sets up the shared session. It copies the caller's address, credentials and timeout into
 * SoapInnerBase, then finds the device's OpenAPI version and SSL setting over HTTP. It next
 * creates the shared request object and sends AppReqGetOpenApiVersion to confirm that the device
 * answers. Each stage that fails returns its own negative code, and a SOAP fault reply is parsed
 * into m_Fault and copied to the shared LastOapError fields. After an ack over SSL, the server
 * certificate's issuer, subject and validity strings are stored in SoapInnerBase.
 */
using System;
using System.Net;
using System.Net.Sockets;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenAPISDK.BaseLayer.AppRequest;
using DRADEVIO.OpenAPISDK.BaseLayer.Discovery;




namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    public class Connect
    {
        /// <summary>
        /// Set only from a fault reply and read by GetOpenApiError.
        /// </summary>
        private CFault m_Fault;

        /// <summary>
        /// OpenApi接続確認と変数の初期化
        /// </summary>
        /// <returns>結果コード</returns>
        public int Execute(cConnectionInf ConnectData, ref cConnectOPData OutputData) 
        {
            SoapInnerBase.m_HostAddress = ConnectData.IPAddress;
            SoapInnerBase.m_OpenApiUserName = ConnectData.ComInf.UserName;
            SoapInnerBase.m_OpenApiPassword = ConnectData.ComInf.Password;
            SoapInnerBase.m_TimeOut = ConnectData.ComInf.TimeOut;


            // Checked before any network access; a null or empty address returns SOAPERR_PARA
            // after the other inputs have already been stored.
            if ((SoapInnerBase.m_HostAddress == null) || (SoapInnerBase.m_HostAddress == ""))
            {
                return (int)SoapException.ErrorCode.SOAPERR_PARA;
            }

            // A timeout of 0 is replaced by 180000, not by the 300000 field default.
            if (0 == SoapInnerBase.m_TimeOut)
            {
                SoapInnerBase.m_TimeOut = 180000;
            }
            // Must come before InitAppReq, which builds m_Req from the version, SSL flag and port
            // found here; on failure the product ID is still copied out and may be empty or left
            // over from an earlier connection.
            if (!SoapInnerBase.GetOpenApiVersionByHttp(ConnectData.ComInf.ConnectVersionList))
            {
                OutputData.ComInf.ProductID = SoapInnerBase.m_ProductID;
                SoapInnerBase.m_LastErrorApi = "GetOpenApiVersionByHttp";
                return (int)SoapException.ErrorCode.SOAPERR_CONNECTION;
            }
            if (!SoapInnerBase.InitAppReq())
            {
                SoapInnerBase.m_LastErrorApi = "InitAppReq";
                return (int)SoapException.ErrorCode.SOAPERR_INNER;
            }

            // The body carries an empty OperatorInfo, so the version request is sent without an
            // AuthKey.
            string msg = string.Format("<AppReqGetOpenApiVersion><OperatorInfo></OperatorInfo></AppReqGetOpenApiVersion>", SoapInnerBase.m_OpenApiPassword, 60);
            
            int AuthKind  = 0;
            int NonPreAuthSet = 0;

            

            try
            {
                OutputData.ComInf.Ssl = SoapInnerBase.m_Req.UseSSL;
                OutputData.ComInf.ProductID = SoapInnerBase.m_ProductID;
                SoapInnerBase.m_Req.OpenAPIUserName = ConnectData.ComInf.UserName;
                SoapInnerBase.m_Req.OpenAPIPassword = ConnectData.ComInf.Password;
                SoapInnerBase.m_Req.DevPortNo = SoapInnerBase.m_Port;
                SoapInnerBase.m_Req.UseSSL = SoapInnerBase.m_Ssl;

                SoapInnerBase.log("Connect_In" + msg, false);
                string sResponse = SoapInnerBase.m_Req.Request("AppReqGetOpenApiVersion", AuthKind, NonPreAuthSet, msg);
                SoapInnerBase.log("Connect_Out" + msg, false);
                // An ack means the device replied without a SOAP fault; when SSL is on, the
                // certificate held by m_Req is recorded for later reading.
                if (CMessageUtility.IsAck(sResponse, SoapInnerBase.m_MessageNamespace))
                {
                    if(SoapInnerBase.m_Ssl){
                        SoapInnerBase.m_Issuer = SoapInnerBase.m_Req.Certificate.Issuer;
                        SoapInnerBase.m_Subject = SoapInnerBase.m_Req.Certificate.Subject;
                        SoapInnerBase.m_notBefore = SoapInnerBase.m_Req.Certificate.GetEffectiveDateString();
                        SoapInnerBase.m_notAfter = SoapInnerBase.m_Req.Certificate.GetExpirationDateString();
                    }
						
                }
                else
                {
                    // If GetFault returns null, the next line throws and the catch returns the
                    // same SOAPERR_OPENAPIINF.
                    m_Fault = CMessageUtility.GetFault(sResponse, SoapInnerBase.m_MessageNamespace);
                    System.Diagnostics.Debug.WriteLine(m_Fault.detail.Result.ErrorDetails);
                    GetOpenApiError();
                    return (int)SoapException.ErrorCode.SOAPERR_OPENAPIINF;
                }

            }
            catch (Exception ex)
            {
                // Any exception in this block, such as malformed reply XML raised by IsAck, gives
                // SOAPERR_OPENAPIINF.
                System.Diagnostics.Debug.WriteLine(ex);
                return (int)SoapException.ErrorCode.SOAPERR_OPENAPIINF;
            }

            return (int)SoapException.ErrorCode.SOAPERR_OK;
        }
        /// <summary>
        /// 直前のAPIエラー情報を取得
        /// </summary>
        /// <returns>true:成功</returns>
        protected bool GetOpenApiError()
        {
            // Reads this instance's m_Fault, not SoapInnerBase.m_Fault, and writes into the shared
            // LastOapError fields, which later calls overwrite.
            if (m_Fault != null)
            {
                //---直前のAPIのFaultを取得する。
                SoapInnerBase.LastOapError_FaultRequest = m_Fault.detail.Result.FaultRequest;
                SoapInnerBase.LastOapError_ErrorDetails = m_Fault.detail.Result.ErrorDetails;
                SoapInnerBase.LastOapError_ErrorDescription = "";
                if (m_Fault.detail.Result.ErrorDescription != null) SoapInnerBase.LastOapError_ErrorDescription = m_Fault.detail.Result.ErrorDescription;

                System.Diagnostics.Debug.WriteLine("LastOapError_FaultRequest = " + SoapInnerBase.LastOapError_FaultRequest);
                System.Diagnostics.Debug.WriteLine("LastOapError_ErrorDetails = " + SoapInnerBase.LastOapError_ErrorDetails);
            }
            else
            {
                SoapInnerBase.log("GetLastOpenApiError", false);
                return false;
            }
            return true;
        }

    }
}
