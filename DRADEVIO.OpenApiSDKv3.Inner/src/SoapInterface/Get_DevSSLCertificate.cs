/*
 * Copies the issuer, subject and validity dates held in static fields of SoapInnerBase into the
 * caller's certificate output, without sending any request. It returns -1 after copying and -7
 * when an exception is thrown.
 */
using System;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
	public class Get_DevSSLCertificate
	{
        public Int32 Execute(ref cGetDevSSLCertificateOPData OutputData)
        {
            try
            {
                OutputData.tbsCertificateInf.Issuer              = SoapInnerBase.m_Issuer;
                OutputData.tbsCertificateInf.Subject             = SoapInnerBase.m_Subject;
                OutputData.tbsCertificateInf.Validity.notBefore  = SoapInnerBase.m_notBefore;
                OutputData.tbsCertificateInf.Validity.notAfter   = SoapInnerBase.m_notAfter;

                // -1 is the success value here, the same one that Get_Device_General.Execute
                // returns.
                return -1;
            }
            catch (Exception e)
            {
                // 例外発生
                Debug.WriteLine(e);
                return -7;
            }
        }
    }
}
