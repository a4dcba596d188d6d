// Stand-in for the device maker's base library (DRADEVIO.OpenAPISDK.BaseLayer): sends one OpenAPI
// operation to a device as a SOAP 1.1 request over HTTP or HTTPS and returns the reply text. The
// envelope, header and namespaces are those of the project's own hand-written client (003
// FdM3HttpSoap), at the negotiated version instead of 1.0.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;

namespace DRADEVIO.OpenAPISDK.BaseLayer.AppRequest
{
    public class AppRequest
    {
        private string m_Host;
        private ExVersion m_Version;

        public AppRequest(string host, int port, bool useSsl, string openApiUserName, string openApiPassword, ExVersion version)
        {
            m_Host = host;
            DevPortNo = port;
            UseSSL = useSsl;
            OpenAPIUserName = openApiUserName;
            OpenAPIPassword = openApiPassword;
            m_Version = version;
            Timeout = 100000;
        }

        /// <summary>
        /// Milliseconds, for the connection and for reading the reply.
        /// </summary>
        public int Timeout { get; set; }
        public bool UseSSL { get; set; }
        public int DevPortNo { get; set; }
        public string OpenAPIUserName { get; set; }
        public string OpenAPIPassword { get; set; }

        /// <summary>
        /// The device's server certificate, kept from the last HTTPS request; null before one.
        /// </summary>
        public X509Certificate Certificate { get; private set; }

        /// <summary>
        /// Wraps the operation fragment body (root element command, unqualified children) in the
        /// envelope, posts it to /OpenAPI on the device and returns the reply. A SOAP fault comes
        /// with HTTP 500 and is returned like any reply; other failures throw. Every caller passes 0
        /// for the two counts, so no request is repeated.
        /// </summary>
        public string Request(string command, int alarmRetryCount, int connectRetryCount, string body)
        {
            string ver = string.Format("{0}-{1}", m_Version.Major, m_Version.Minor);
            string ns = "http://www.dradevio.com/service/OpenAPI-" + ver;
            // The operation element goes into the service namespace; its children stay unqualified.
            if (body.StartsWith("<" + command))
            {
                body = "<m:" + command + " xmlns:m=\"" + ns + "\"" + body.Substring(command.Length + 1);
            }
            if (body.EndsWith("</" + command + ">"))
            {
                body = body.Substring(0, body.Length - command.Length - 3) + "</m:" + command + ">";
            }
            string envelope =
                @"<?xml version=""1.0"" encoding=""UTF-8""?>"
              + @"<e:Envelope xmlns:e=""http://schemas.xmlsoap.org/soap/envelope/"" e:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">"
              + @"<e:Header>"
              + @"<me:AppReqHeader xmlns:me=""http://www.dradevio.com/Header/OpenAPI-" + ver + @""">"
              + @"<ApplicationID>0</ApplicationID>"
              + @"<UserName>" + SecurityElement.Escape(OpenAPIUserName) + @"</UserName>"
              + @"<Password>" + SecurityElement.Escape(OpenAPIPassword) + @"</Password>"
              + @"<Version>"
              + @"<Major>" + m_Version.Major + @"</Major>"
              + @"<Minor>" + m_Version.Minor + @"</Minor>"
              + @"</Version>"
              + @"<AppManagementID>1000</AppManagementID>"
              + @"</me:AppReqHeader>"
              + @"</e:Header>"
              + @"<e:Body>" + body + @"</e:Body>"
              + @"</e:Envelope>";
            byte[] data = Encoding.UTF8.GetBytes(envelope);

            UriBuilder uri = new UriBuilder(UseSSL ? "https" : "http", m_Host, DevPortNo, "/OpenAPI");
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri.Uri);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=\"utf-8\"";
            req.Headers.Add("SOAPAction", "\"" + ns + "#" + command + "\"");
            req.Timeout = Timeout;
            req.ReadWriteTimeout = Timeout;
            req.Proxy = null;
            req.ServicePoint.Expect100Continue = false;
            // One connection per request, as the project's own client does, so that every HTTPS
            // request sees the certificate. A device's certificate is mostly self-signed: it is
            // kept and accepted here; the program shows it to the user, who decides whether to go on.
            req.KeepAlive = false;
            req.ServerCertificateValidationCallback = delegate (object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
            {
                Certificate = new X509Certificate(cert);
                return true;
            };
            req.ContentLength = data.Length;
            using (Stream s = req.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            try
            {
                using (WebResponse res = req.GetResponse())
                {
                    return Read(res);
                }
            }
            catch (WebException ex) when (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.InternalServerError)
            {
                using (WebResponse res = ex.Response)
                {
                    return Read(res);
                }
            }
        }

        private static string Read(WebResponse res)
        {
            using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
