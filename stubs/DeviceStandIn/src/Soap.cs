// A stand-in for a network printer (printers can't be had here): its HTTP side, the device
// description and the OpenAPI SOAP requests answered from the device folder.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace DeviceStandIn
{
    public partial class StandInPrinter
    {
        private const string SoapEnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// One request per connection, answered with Connection: close and then closed: the
        /// program's own client (FdM3Socket) reads until the server closes.
        /// </summary>
        private void ServeHttp(TcpClient client)
        {
            client.ReceiveTimeout = 10000;
            NetworkStream stream = client.GetStream();
            MemoryStream received = new MemoryStream();
            byte[] buffer = new byte[8192];
            string head = null;
            string body = "";
            int bodyStart = 0;
            int length = 0;
            while (true)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n == 0)
                {
                    break;
                }
                received.Write(buffer, 0, n);
                string text = Encoding.UTF8.GetString(received.ToArray());
                if (head == null && text.Contains("\r\n\r\n"))
                {
                    head = text.Substring(0, text.IndexOf("\r\n\r\n"));
                    bodyStart = Encoding.UTF8.GetByteCount(head) + 4;
                    foreach (string line in head.Split(new string[] { "\r\n" }, StringSplitOptions.None))
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            length = int.Parse(line.Substring(15).Trim());
                        }
                    }
                }
                if (head != null)
                {
                    body = Encoding.UTF8.GetString(received.ToArray(), bodyStart, (int)received.Length - bodyStart);
                    if (received.Length - bodyStart >= length)
                    {
                        break;
                    }
                }
            }
            if (head == null)
            {
                return;
            }
            string[] request = head.Split(' ');
            string status = "200 OK";
            string reply;
            if (request[0] == "GET" && request.Length > 1 && request[1].StartsWith("/OpenAPI/DeviceDescription", StringComparison.OrdinalIgnoreCase)
                && File.Exists(Path.Combine(folder, "description.xml")))
            {
                reply = File.ReadAllText(Path.Combine(folder, "description.xml"));
            }
            else if (request[0] == "POST")
            {
                reply = Soap(body);
                if (reply.Contains("<e:Fault>"))
                {
                    status = "500 Internal Server Error";
                }
            }
            else
            {
                status = "404 Not Found";
                reply = "";
            }
            byte[] data = Encoding.UTF8.GetBytes(reply);
            byte[] header = Encoding.ASCII.GetBytes(string.Format(
                "HTTP/1.1 {0}\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", status, data.Length));
            stream.Write(header, 0, header.Length);
            stream.Write(data, 0, data.Length);
            client.Client.Shutdown(SocketShutdown.Send);
        }

        /// <summary>
        /// Answers one SOAP request. The reply is replies/&lt;operation&gt;[.&lt;RequestItem&gt;][.&lt;PdlType&gt;].xml,
        /// the payload that follows Result in the response element; a request the folder has no
        /// reply for gets a fault.
        /// </summary>
        private string Soap(string request)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlNode operation = null;
            try
            {
                doc.LoadXml(request);
                operation = doc.SelectSingleNode("//*[local-name()='Body']/*");
            }
            catch (XmlException)
            {
            }
            if (operation == null)
            {
                return Fault("Client", "Unknown", "GeneralUnkownRequest");
            }
            string name = operation.LocalName;

            // The OpenAPI login name and password travel in the SOAP header; the SDK's Connect sends
            // them with AppReqGetOpenApiVersion.
            if (name == "AppReqGetOpenApiVersion" && settings.ContainsKey("OpenApiPassword")
                && (Text(doc, "//*[local-name()='Header']//*[local-name()='UserName']") != Setting("OpenApiUserName", "")
                    || Text(doc, "//*[local-name()='Header']//*[local-name()='Password']") != Setting("OpenApiPassword", "")))
            {
                return Fault("Server", name, "OpenApiPasswordMismatch");
            }
            // A login (AppReqLogin, AppReqConfirmUserAuth) carries the administrator password in its body.
            XmlNode password = operation.SelectSingleNode(".//*[local-name()='Password']");
            if (password != null && settings.ContainsKey("AdminPassword") && password.InnerText != Setting("AdminPassword", ""))
            {
                return Fault("Server", name, "AuthIllegalPassword");
            }

            string key = name;
            foreach (string item in new string[] { "RequestItem", "PdlType" })
            {
                XmlNode node = operation.SelectSingleNode(".//*[local-name()='" + item + "']");
                if (node != null)
                {
                    key += "." + node.InnerText;
                }
            }
            string file = Path.Combine(folder, "replies", key + ".xml");
            if (!File.Exists(file))
            {
                return Fault("Client", name, "GeneralUnkownRequest");
            }
            string response = name.StartsWith("AppReq") ? "AppRes" + name.Substring(6) : name + "Response";
            return Envelope(string.Format("<m:{0} xmlns:m=\"{1}\"><Result><ResultInfo>Ack</ResultInfo></Result>{2}</m:{0}>",
                response, MessageNamespace(), File.ReadAllText(file)));
        }

        /// <summary>
        /// A fault as both clients read it: HTTP 500, faultstring "Server Error" or "Client Error",
        /// and the detail's Result (ResultInfo Nack, FaultRequest, ErrorDetails) in the message namespace.
        /// </summary>
        private string Fault(string code, string request, string details)
        {
            return Envelope(string.Format(
                "<e:Fault><faultcode>e:{0}</faultcode><faultstring>{0} Error</faultstring><detail><m:Result xmlns:m=\"{1}\">"
                + "<ResultInfo>Nack</ResultInfo><FaultRequest>{2}</FaultRequest><ErrorDetails>{3}</ErrorDetails></m:Result></detail></e:Fault>",
                code, MessageNamespace(), request, details));
        }

        /// <summary>
        /// FdM3OpenApiSDKv3 looks for the literal "&lt;e:Envelope"; payload elements stay unqualified.
        /// </summary>
        private static string Envelope(string body)
        {
            return "<e:Envelope xmlns:e=\"" + SoapEnvelopeNs + "\"><e:Body>" + body + "</e:Body></e:Envelope>";
        }

        /// <summary>
        /// The SDK takes its message namespace from the version in the device description.
        /// </summary>
        private string MessageNamespace()
        {
            string major = "1";
            string minor = "0";
            string file = Path.Combine(folder, "description.xml");
            if (File.Exists(file))
            {
                XmlDocument description = new XmlDocument();
                description.XmlResolver = null;
                description.Load(file);
                major = Text(description, "/Configuration/Version/Major") ?? major;
                minor = Text(description, "/Configuration/Version/Minor") ?? minor;
            }
            return string.Format("http://www.dradevio.com/service/OpenAPI-{0}-{1}", major, minor);
        }

        private static string Text(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText;
        }
    }
}
