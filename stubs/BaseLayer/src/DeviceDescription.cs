// Stand-in for the device maker's base library (DRADEVIO.OpenAPISDK.BaseLayer): reads a device's
// description document over plain HTTP.
using System.Net;
using System.Xml;

namespace DRADEVIO.OpenAPISDK.BaseLayer.Discovery
{
    public class DeviceDescription
    {
        /// <summary>
        /// GETs url and returns the reply as an XmlDocument, or null when the device does not answer
        /// with a document (no connection, HTTP error, timeout).
        /// </summary>
        public static XmlDocument GetDeviceCapabilityByHttp(string url, int timeout)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.Timeout = timeout;
            req.ReadWriteTimeout = timeout;
            req.Proxy = null;
            try
            {
                using (WebResponse res = req.GetResponse())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(res.GetResponseStream());
                    return doc;
                }
            }
            catch (WebException)
            {
                return null;
            }
        }
    }
}
