/*
 * Builds complete HTTP/1.1 POST requests as single strings, each carrying a SOAP envelope for the
 * /OpenAPI path on the host and port held by the instance. Each builder method first assembles the
 * XML envelope and measures its UTF-8 byte count. It then puts in front of it an HTTP header that
 * uses that count as Content-Length and a SOAPAction ending in the function name. The address,
 * port and credential fields are shared by all four builders and are read at call time, so set
 * them through a constructor or the properties beforehand. The methods open no connection and only
 * return text for the caller to send.
 */
using System;
using System.Net.Sockets;
using System.Security;
using System.Text;

namespace TeldaDor
{
    public class FdM3HttpSoap
    {
        /// <summary>
        /// Used only in the Host header text; changing it does not change where the caller actually
        /// connects.
        /// </summary>
        private string ipaddr;
        private int port;
        /// <summary>
        /// The username and password fields go into the AppReqHeader of every envelope this class
        /// builds, whichever builder is called.
        /// </summary>
        private string username;
        private string password;

        // コンストラクタ
        public FdM3HttpSoap()
            : this("0.0.0.0", 50001, "", "")
        {

        }
        public FdM3HttpSoap(string ipaddr, int port)
            : this(ipaddr, port, "", "")
        {
            this.ipaddr = ipaddr;
            this.port = port;
        }
        /// <summary>
        /// Stores the values exactly as given, with no checks on the address format or port range.
        /// </summary>
        public FdM3HttpSoap(string ipaddr, int port, string username, string password)
        {
            this.ipaddr = ipaddr;
            this.port = port;
            this.username = username;
            this.password = password;
        }

        // プロパティ
        public string IpAddr
        {
            get
            {
                return ipaddr;
            }
            // Changing this after construction affects only requests built afterwards; strings
            // already returned keep the old Host value.
            set
            {
                this.ipaddr = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string UserName
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        // ReqFuncName
        //   OpenAPIのメソッド名を指定
        // ReqItem
        //   ReqFuncNameに対する、文字列パラメータを指定
        // OpInfo
        //   v2系のOpenAPI用のパラメータを指定
        // Start,Length
        //   v2系のOpenAPI用のパラメータを指定、OpInfoが不要なOpenAPIの場合は不要。
        //     Start : 取得開始インデックス 0始まり
        //     Length: 取得開始インデックスを含めた、取得数

        // <OpenAPI-1.0>
        //   OpenAPIのNEWPRODUCTにおける各コマンド用関数
        //   ReqItemを持つコマンド
        //     DeviceDetail_D2D1
        //       ReqItemにProductIDを指定
        //     DeviceUpdateInfo_D2D1
        //       ReqItemにProductIDを指定
        //     JobManagementInfo_D2D1
        //       ReqItemにDateを指定(ジョブ履歴日時、YYYYMMdd)
        //     JobManagementLogInfo_D2D1
        //       ReqItemにDateを指定(ジョブ履歴のログ日時、YYYYMMdd)
        //   それ以外は、パラメータが不要
        public string CreateSendDataV1(string ReqFuncName, string ReqItem)
        {
            // The four builders share this layout: body first, then its byte length, then the
            // header, then the header and body joined.
            string Header;
            int ContentsLength;
            string ContentsHeader;
            string SendData;

            // The SOAP header carries this instance's username and password on every call. Set
            // UserName and Password before calling, or empty elements are sent. They are
            // XML-escaped; the other parameter values are inserted as they are.
            ContentsHeader =
                @"<?xml version=""1.0"" encoding=""UTF-8""?>"
              + @"<e:Envelope xmlns:e=""http://schemas.xmlsoap.org/soap/envelope/"" e:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">"
              + @"<e:Header>"
              + @"<me:AppReqHeader xmlns:me=""http://www.dradevio.com/Header/OpenAPI-1-0"">"
              + @"<ApplicationID>0</ApplicationID>"
              + @"<UserName>" + SecurityElement.Escape(username) + @"</UserName>"
              + @"<Password>" + SecurityElement.Escape(password) + @"</Password>"
              + @"<Version>"
              + @"<Major>1</Major>"
              + @"<Minor>0</Minor>"
              + @"</Version>"
              + @"<AppManagementID>1000</AppManagementID>"
              + @"</me:AppReqHeader>"
              + @"</e:Header>"
              + @"<e:Body>"
              + @"<m:" + ReqFuncName + @" xmlns:m=""http://www.dradevio.com/service/OpenAPI-1-0"">"
              + @"<RequestItem>" + ReqItem + @"</RequestItem>"
              + @"</m:" + ReqFuncName + @">"
              + @"</e:Body>"
              + @"</e:Envelope>";
            // Content-Length must count bytes, not characters. A ReqItem with one "あ" adds 1 to
            // the string's Length but 3 UTF-8 bytes, so using Length would undercount and the
            // server would read a truncated body.
            ContentsLength = Encoding.UTF8.GetByteCount(ContentsHeader);

            Header =
                @"POST /OpenAPI HTTP/1.1" + "\r\n"
              + @"HOST: " + this.ipaddr + ":" + this.port + "\r\n"
              + @"CONTENT-LENGTH: " + ContentsLength + "\r\n"
              + @"CONTENT-TYPE: text/xml; charset=""utf-8""" + "\r\n"
              + @"SOAPACTION: ""http://www.dradevio.com/service/OpenAPI-1-0#" + ReqFuncName + @"""" + "\r\n"
              + "\r\n";

            // The length was measured as UTF-8, so the caller has to encode this whole string as
            // UTF-8 when sending for the declared length to match the body bytes.
            SendData = Header + ContentsHeader;

            return SendData;
        }

        // <OpenAPI-1.0>
        //   OpenAPIのNEWPRODUCTにおける各コマンド用関数
        //   ReqItem不要、パラメータが以下のコマンドの場合
        //     DeviceAdminPasswordReset_D2D1
        //       BoxAdmin
        //         MFP側に登録されているAdmin名を
        //         文字列で指定
        //       AdminPassword
        //         MFP側に登録されているAdminパスワードを
        //         文字列で指定
        //     AdminPassword_Change_D2D1
        //       BoxAdmin
        //         MFP側に登録されているAdmin名を
        //         文字列で指定
        //       Password
        //         MFP側に登録されているAdmin新パスワードを
        //         文字列で指定
        public string CreateSendDataV1(string ReqFuncName, string BoxAdmin, string AdminPassword)
        {
            string Header;
            int ContentsLength;
            string ContentsHeader;
            string SendData;

            // In the body, AuthUserType is always the literal BoxAdmin. The BoxAdmin and
            // AdminPassword arguments fill body-level UserName and Password elements that are
            // separate from the header credentials, so one request carries two pairs, and all four
            // values are escaped.
            ContentsHeader =
                @"<?xml version=""1.0"" encoding=""UTF-8""?>"
              + @"<e:Envelope xmlns:e=""http://schemas.xmlsoap.org/soap/envelope/"" e:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">"
              + @"<e:Header>"
              + @"<me:AppReqHeader xmlns:me=""http://www.dradevio.com/Header/OpenAPI-1-0"">"
              + @"<ApplicationID>0</ApplicationID>"
              + @"<UserName>" + SecurityElement.Escape(username) + @"</UserName>"
              + @"<Password>" + SecurityElement.Escape(password) + @"</Password>"
              + @"<Version>"
              + @"<Major>1</Major>"
              + @"<Minor>0</Minor>"
              + @"</Version>"
              + @"<AppManagementID>1000</AppManagementID>"
              + @"</me:AppReqHeader>"
              + @"</e:Header>"
              + @"<e:Body>"
              + @"<m:" + ReqFuncName + @" xmlns:m=""http://www.dradevio.com/service/OpenAPI-1-0"">"
              + @"<AuthUserType>BoxAdmin</AuthUserType>"
              + @"<UserName>" + SecurityElement.Escape(BoxAdmin) + @"</UserName>"
              + @"<Password>" + SecurityElement.Escape(AdminPassword) + @"</Password>"
              + @"</m:" + ReqFuncName + @">"
              + @"</e:Body>"
              + @"</e:Envelope>";
            // The body escapes both admin values, and SecurityElement.Escape can lengthen them;
            // for example, "a&b" becomes "a&amp;b". The byte count is taken after escaping, so it
            // matches what is sent.
            ContentsLength = Encoding.UTF8.GetByteCount(ContentsHeader);

            Header =
                @"POST /OpenAPI HTTP/1.1" + "\r\n"
              + @"HOST: " + this.ipaddr + ":" + this.port + "\r\n"
              + @"CONTENT-LENGTH: " + ContentsLength + "\r\n"
              + @"CONTENT-TYPE: text/xml; charset=""utf-8""" + "\r\n"
              + @"SOAPACTION: ""http://www.dradevio.com/service/OpenAPI-1-0#" + ReqFuncName + @"""" + "\r\n"
              + "\r\n";

            SendData = Header + ContentsHeader;

            return SendData;
        }

        // <OpenAPI-2.0>
        //   OpenAPIのNEWPADにおける各コマンド用関数
        //   ReqItem不要、ReqOpInfo不要、パラメータが以下のコマンドの場合
        //     JobManagementInfo_RetryExecute_Password_D2D1
        //       AuthorizationInfo
        //         ジョブパスワードを文字列で指定
        //       RetryInfo
        //         0
        //   ReqItem不要、ReqOpInfo必要、パラメータが以下のコマンドの場合
        //     DeviceUpdateInfo_Update_D2D1
        //       Update型のOperatorInfo
        //         以下のように指定
        //         <Update><ProductList><Product><ProductID>PackageCT0509070005</ProductID><Install>true</Install><Restart>true</Restart></Product></ProductList><UpdateLogMail>false</UpdateLogMail></Update> 
        public string CreateSendDataV2(string ReqFuncName, string OpInfo)
        {
            string Header;
            int ContentsLength;
            string ContentsHeader;
            string SendData;

            // OpInfo is placed raw inside OperatorInfo so that it can carry nested XML such as the
            // Update element described above. The caller must therefore pass well-formed XML, or
            // the envelope will not parse. The header Version and the namespaces are identical to
            // the V1 builders; only the body shape differs.
            ContentsHeader =
                @"<?xml version=""1.0"" encoding=""UTF-8""?>"
              + @"<e:Envelope xmlns:e=""http://schemas.xmlsoap.org/soap/envelope/"" e:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">"
              + @"<e:Header>"
              + @"<me:AppReqHeader xmlns:me=""http://www.dradevio.com/Header/OpenAPI-1-0"">"
              + @"<ApplicationID>0</ApplicationID>"
              + @"<UserName>" + SecurityElement.Escape(username) + @"</UserName>"
              + @"<Password>" + SecurityElement.Escape(password) + @"</Password>"
              + @"<Version>"
              + @"<Major>1</Major>"
              + @"<Minor>0</Minor>"
              + @"</Version>"
              + @"<AppManagementID>1000</AppManagementID>"
              + @"</me:AppReqHeader>"
              + @"</e:Header>"
              + @"<e:Body>"
              + @"<m:" + ReqFuncName + @" xmlns:m=""http://www.dradevio.com/service/OpenAPI-1-0"">"
              + @"<OperatorInfo>" + OpInfo + @"</OperatorInfo>"
              + @"</m:" + ReqFuncName + @">"
              + @"</e:Body>"
              + @"</e:Envelope>";
            // The byte count includes the caller's OpInfo exactly as passed.
            ContentsLength = Encoding.UTF8.GetByteCount(ContentsHeader);

            Header =
                @"POST /OpenAPI HTTP/1.1" + "\r\n"
              + @"HOST: " + this.ipaddr + ":" + this.port + "\r\n"
              + @"CONTENT-LENGTH: " + ContentsLength + "\r\n"
              + @"CONTENT-TYPE: text/xml; charset=""utf-8""" + "\r\n"
              + @"SOAPACTION: ""http://www.dradevio.com/service/OpenAPI-1-0#" + ReqFuncName + @"""" + "\r\n"
              + "\r\n";

            SendData = Header + ContentsHeader;

            return SendData;
        }

        /// <summary>
        /// Extends the two-argument V2 body with RequestItem, PdlType and an ObtainCondition of
        /// type OffsetList. Start is a zero-based index and Length is a count, so Start=0 and
        /// Length=10 render as &lt;Start&gt;0&lt;/Start&gt;&lt;Length&gt;10&lt;/Length&gt; and ask
        /// for the first ten entries. OpInfo, ReqItem and PdlType are all inserted without
        /// escaping.
        /// </summary>
        public string CreateSendDataV2(string ReqFuncName, string OpInfo, string ReqItem, string PdlType, int Start, int Length)
        {
            string Header;
            int ContentsLength;
            string ContentsHeader;
            string SendData;

            // The order of elements in the body follows the concatenation order below:
            // OperatorInfo, RequestItem, PdlType, then ObtainCondition.
            ContentsHeader =
                @"<?xml version=""1.0"" encoding=""UTF-8""?>"
              + @"<e:Envelope xmlns:e=""http://schemas.xmlsoap.org/soap/envelope/"" e:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">"
              + @"<e:Header>"
              + @"<me:AppReqHeader xmlns:me=""http://www.dradevio.com/Header/OpenAPI-1-0"">"
              + @"<ApplicationID>0</ApplicationID>"
              + @"<UserName>" + SecurityElement.Escape(username) + @"</UserName>"
              + @"<Password>" + SecurityElement.Escape(password) + @"</Password>"
              + @"<Version>"
              + @"<Major>1</Major>"
              + @"<Minor>0</Minor>"
              + @"</Version>"
              + @"<AppManagementID>1000</AppManagementID>"
              + @"</me:AppReqHeader>"
              + @"</e:Header>"
              + @"<e:Body>"
              + @"<m:" + ReqFuncName + @" xmlns:m=""http://www.dradevio.com/service/OpenAPI-1-0"">"
              + @"<OperatorInfo>" + OpInfo + @"</OperatorInfo>"
              + @"<RequestItem>" + ReqItem + @"</RequestItem>"
              + @"<PdlType>"+ PdlType + @"</PdlType>"
              + @"<ObtainCondition>"
              + @"<Type>OffsetList</Type>"
              + @"<OffsetRange>"
              + @"<Start>" + Start + @"</Start>"
              + @"<Length>" + Length + @"</Length>"
              + @"</OffsetRange>"
              + @"</ObtainCondition>"
              + @"</m:" + ReqFuncName + @">"
              + @"</e:Body>"
              + @"</e:Envelope>";
            // Counted after Start and Length have been turned into digits, so larger numbers
            // lengthen the body; for example, Length=100 adds one byte more than Length=10.
            ContentsLength = Encoding.UTF8.GetByteCount(ContentsHeader);

            // The SOAPAction value is the quoted service namespace followed by "#" and
            // ReqFuncName, so it always names the same function as the body element.
            Header =
                @"POST /OpenAPI HTTP/1.1" + "\r\n"
              + @"HOST: " + this.ipaddr + ":" + this.port + "\r\n"
              + @"CONTENT-LENGTH: " + ContentsLength + "\r\n"
              + @"CONTENT-TYPE: text/xml; charset=""utf-8""" + "\r\n"
              + @"SOAPACTION: ""http://www.dradevio.com/service/OpenAPI-1-0#" + ReqFuncName + @"""" + "\r\n"
              + "\r\n";

            // The header comes first and the body second, so the receiver can read Content-Length
            // before the body bytes arrive.
            SendData = Header + ContentsHeader;

            return SendData;
        }
    }
}
