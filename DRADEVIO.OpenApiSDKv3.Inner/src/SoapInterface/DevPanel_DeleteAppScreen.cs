/*
 * Sends AppReqDeleteApplication through the shared request object to delete the application
 * numbered InData.Index, using the caller's AuthKey and LockKey. It returns SOAPERR_OK on an ack
 * and SOAPERR_PARA after storing the parsed fault. Any exception returns SOAPERR_INNER.
 */
using System;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using DRADEVIO.OpenApiSDKv3.Inner.Data;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    public class DevPanel_DeleteAppScreen
    {
        private const string COMMAND = "AppReqDeleteApplication";
        /// <summary>
        /// Placeholders 0, 1 and 2 take the AuthKey, the LockKey and the application number, in
        /// that order.
        /// </summary>
        private const string MESSAGE = "<AppReqDeleteApplication><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo><LockKey>{1}</LockKey><ApplicationNo>{2}</ApplicationNo></AppReqDeleteApplication>";
        public string m_Response;
        public CFault m_Fault;

        public int Execute(string reqAuthKey, string reqLockKey, cDevPanelDeleteAppScreenIPData InData)
        {
            string msg = string.Format(MESSAGE, reqAuthKey, reqLockKey, InData.Index);


            int AuthKind  = 0;
            int NonPreAuthSet = 0;
            SoapInnerBase.xmllog("AppReqDeleteApplication Request", msg);
            try
            {
                string sResponse = SoapInnerBase.m_Req.Request(COMMAND, AuthKind, NonPreAuthSet, msg);
                // The raw reply is kept for the caller and is set even when it is a fault.
                m_Response = sResponse;
                SoapInnerBase.xmllog("AppReqDeleteApplication Request", sResponse);
                if (CMessageUtility.IsAck(sResponse, SoapInnerBase.m_MessageNamespace))
                {
                    SoapInnerBase.log("DevPanel_DeleteAppScreen", true);
                }
                else
                {
                    // m_Fault is null when the fault cannot be parsed, and the result is still
                    // SOAPERR_PARA.
                    m_Fault = CMessageUtility.GetFault(sResponse, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("DevPanel_DeleteAppScreen", false);
                    return (int)SoapException.ErrorCode.SOAPERR_PARA;
                }
                return (int)SoapException.ErrorCode.SOAPERR_OK;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
                // Reached when m_Req is still null because no connection was made, or when the
                // reply is not well-formed XML.
                return (int)SoapException.ErrorCode.SOAPERR_INNER;
            }
        }
    }
}
