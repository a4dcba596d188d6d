/*
 * Static helpers parse SOAP reply strings with XmlDocument and XPath, and build small element
 * strings for request bodies. The command classes call IsAck on each reply first and call GetFault
 * only when it is false; GetFault fills a CFault with the fault code, text and detail Result
 * fields. The typed getters read the first text child of a path and map a missing or empty element
 * to "", 0 or false. The getters differ in where their path starts: from the document root, from a
 * copy of the given node, or at a chosen index. They also differ in whether a parse failure is
 * returned as a default or thrown to the caller.
 */
using System;
using System.Xml;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Inner.Data;

namespace DRADEVIO.OpenApiSDKv3.Inner
{
    public static class CMessageUtility
    {
        /// <summary>
        /// The SOAP 1.1 envelope namespace, which IsAck and GetFault bind to the prefix env.
        /// </summary>
        private const string
            NM_SOAP_ENV = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Returns the text of the first AuthKey element in no namespace anywhere in the message,
        /// or "" when there is none or it is empty; malformed XML throws from LoadXml, which sits
        /// outside the try.
        /// </summary>
        public static string ExtractAuthKey(string xmlMessage, string MessageNamespace)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver keeps LoadXml from fetching external DTDs or entities that the
            // message refers to.
            doc.XmlResolver = null;
            doc.LoadXml(xmlMessage);
            XmlNode node;
            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            manager.AddNamespace("m", MessageNamespace);
            try
            {
                node = doc.SelectSingleNode("//AuthKey/text()");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return "";
            }
            else
            {
                return node.Value;
            }
        }

        /// <summary>
        /// NodeName is a path from the document root: for &lt;Result&gt;OK&lt;/Result&gt; and
        /// NodeName "Result" the query is /Result/text() and the result is "OK"; an element that is
        /// missing or empty gives "".
        /// </summary>
        public static string GetResponseNode(string xmlMessage, string MessageNamespace,
            string NodeName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlMessage);
            XmlNode node;
            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            manager.AddNamespace("m", MessageNamespace);
            try
            {
                // An invalid path in NodeName raises an XPath exception, which the catch turns
                // into "".
                node = doc.SelectSingleNode(
                    string.Format("/{0}/text()", NodeName));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return "";
            }
            else
            {
                return node.Value;
            }
        }

        /// <summary>
        /// True when no Fault element in the SOAP envelope namespace exists anywhere in the reply;
        /// a Fault in no namespace does not count; a lookup error gives false, while malformed XML
        /// throws from LoadXml outside the try.
        /// </summary>
        public static bool IsAck(string xmlMessage, string MessageNamespace)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlMessage);
            XmlNode node;
            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            manager.AddNamespace("env", NM_SOAP_ENV);
            try
            {
                node = doc.SelectSingleNode("//env:Fault", manager);
                if (node == null)
                {
                    node = doc.SelectSingleNode("//env:Fault", manager);
                }
                if (node == null)
                {
                    return true;
                }else
                    return false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
                return false;
            }
        }

        /// <summary>
        /// Returns null when the XML cannot be parsed, when no Fault exists, or when faultcode,
        /// ResultInfo, FaultRequest or ErrorDetails is missing, because .Value on the missing node
        /// throws into the catch.
        /// </summary>
        public static CFault GetFault(string xmlMessage, string MessageNamespace)
        {
            CFault fault = new CFault();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlNode node;
            try
            {
                doc.LoadXml(xmlMessage);

                XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
                manager.AddNamespace("env", NM_SOAP_ENV);
                manager.AddNamespace("m", MessageNamespace);
                node = doc.SelectSingleNode("//env:Fault", manager);
                if (node == null)
                {
                    // Falls back to a Fault element in no namespace when none is found in the
                    // envelope namespace.
                    node = doc.SelectSingleNode("//Fault");
                }
                if (node == null)
                {
                    return null;
                }

                fault.faultcode = doc.SelectSingleNode("//env:Fault/faultcode/text()", manager).Value;
                // faultstring and ErrorDescription are optional: each is checked before it is read
                // and stays null when absent.
                if (doc.SelectSingleNode("//env:Fault/faultstring/text()", manager) != null)
                {
                    fault.faultstring = doc.SelectSingleNode("//env:Fault/faultstring/text()", manager).Value;
                }
                // Result is matched in the message namespace (prefix m), while its children are
                // matched in no namespace.
                fault.detail.Result.ResultInfo = doc.SelectSingleNode("//env:Fault/detail/m:Result/ResultInfo/text()",
                    manager).Value;
                fault.detail.Result.FaultRequest = doc.SelectSingleNode("//env:Fault/detail/m:Result/FaultRequest/text()",
                    manager).Value;
                fault.detail.Result.ErrorDetails = doc.SelectSingleNode("//env:Fault/detail/m:Result/ErrorDetails/text()",
                    manager).Value;
                if (doc.SelectSingleNode("//env:Fault/detail/m:Result/ErrorDescription/text()",
                    manager) != null)
                {
                    fault.detail.Result.ErrorDescription = doc.SelectSingleNode
                        ("//env:Fault/detail/m:Result/ErrorDescription/text()", manager).Value;
                }
                return fault;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
                return null;
            }
        }

        /// <summary>
        /// The leading slash makes the path absolute, so it is resolved from the root of oNode's
        /// owner document, not from oNode; sNodeName must be a full path from the document element.
        /// </summary>
        public static string GetNodeStr(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectSingleNode(string.Format("/{0}/text()", sNodeName), oManager);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return "";
            }
            else
            {
                return node.Value;
            }
        }

        /// <summary>
        /// Only the lookup is guarded: int.Parse runs outside the try, so non-numeric or
        /// overflowing text throws to the caller, while a missing node gives 0.
        /// </summary>
        public static int GetNodeInt(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectSingleNode(string.Format("/{0}/text()", sNodeName), oManager);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(node.Value);
            }
        }

        /// <summary>
        /// Works like GetNodeInt but parses a short, so text such as 40000 throws an
        /// OverflowException to the caller.
        /// </summary>
        public static short GetNodeShort(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectSingleNode(string.Format("/{0}/text()", sNodeName), oManager);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return 0;
            }
            else
            {
                return short.Parse(node.Value);
            }
        }

        /// <summary>
        /// The same lookup as GetNodeInt with a 64-bit parse; an absent node gives 0 and bad text
        /// throws.
        /// </summary>
        public static long GetNodeLong(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectSingleNode(string.Format("/{0}/text()", sNodeName), oManager);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return 0;
            }
            else
            {
                return long.Parse(node.Value);
            }
        }

        /// <summary>
        /// bool.Parse accepts True or False in any letter case; text such as 1 throws a
        /// FormatException to the caller.
        /// </summary>
        public static bool GetNodeBool(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectSingleNode(string.Format("/{0}/text()", sNodeName), oManager);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return false;
            }
            else
            {
                return bool.Parse(node.Value);
            }
        }

        /// <summary>
        /// Copies oNode into a new document so that the absolute path starts at oNode itself: for
        /// &lt;Item&gt;&lt;Name&gt;x&lt;/Name&gt;&lt;/Item&gt;, sNodeName "Item/Name" gives "x";
        /// any failure, including bad XML or a bad path, gives "".
        /// </summary>
        public static string GetNodeItemStr(XmlNode oNode, string sNodeName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(oNode.OuterXml);
                XmlNode oNodeBuf = doc.SelectSingleNode(string.Format("/{0}/text()", sNodeName));
                if (oNodeBuf == null) return "";
                return oNodeBuf.Value;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return "";
            }
        }

        /// <summary>
        /// The parse sits inside the try here, so bad or overflowing text returns 0 instead of
        /// throwing, unlike GetNodeInt.
        /// </summary>
        public static int GetNodeItemInt(XmlNode oNode, string sNodeName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(oNode.OuterXml);
                XmlNode oNodeBuf = doc.SelectSingleNode(string.Format("/{0}/text()", sNodeName));
                if (oNodeBuf == null) return 0;
                return int.Parse(oNodeBuf.Value);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return 0;
            }
        }

        /// <summary>
        /// Text that bool.Parse rejects returns false here instead of throwing.
        /// </summary>
        public static bool GetNodeItemBool(XmlNode oNode, string sNodeName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(oNode.OuterXml);
                XmlNode oNodeBuf = doc.SelectSingleNode(string.Format("/{0}/text()", sNodeName));
                if (oNodeBuf == null) return false;
                return bool.Parse(oNodeBuf.Value);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns elements rather than text, and they belong to the new copy, so changing them
        /// does not change oNode's document; no match gives an empty list, and only a load or query
        /// failure gives null.
        /// </summary>
        public static XmlNodeList GetNodeItemList(XmlNode oNode, string sNodeName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(oNode.OuterXml);
                XmlNodeList oNodeListBuf = doc.SelectNodes(string.Format("/{0}", sNodeName));
                return oNodeListBuf;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// Picks the zero-based iIdx-th match in document order; XmlNodeList.Item gives null past
        /// the last match, so with three matches an iIdx of 3 reads as "".
        /// </summary>
        public static string GetNodesStr(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName, int iIdx)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectNodes(string.Format("/{0}/text()", sNodeName), oManager).Item(iIdx);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return "";
            }
            else
            {
                return node.Value;
            }
        }

        /// <summary>
        /// An iIdx out of range gives 0, but a parse failure still throws to the caller.
        /// </summary>
        public static int GetNodesInt(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName, int iIdx)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectNodes(string.Format("/{0}/text()", sNodeName), oManager).Item(iIdx);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(node.Value);
            }
        }

        /// <summary>
        /// Indexed short read: out of range gives 0, and a value outside the short range throws.
        /// </summary>
        public static short GetNodesShort(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName, int iIdx)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectNodes(string.Format("/{0}/text()", sNodeName), oManager).Item(iIdx);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return 0;
            }
            else
            {
                return short.Parse(node.Value);
            }
        }

        /// <summary>
        /// Indexed long read, with the same defaults and parse behaviour as GetNodesInt.
        /// </summary>
        public static long GetNodesLong(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName, int iIdx)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectNodes(string.Format("/{0}/text()", sNodeName), oManager).Item(iIdx);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return 0;
            }
            else
            {
                return long.Parse(node.Value);
            }
        }

        /// <summary>
        /// Indexed bool read: out of range gives false, and text other than True or False throws.
        /// </summary>
        public static bool GetNodesBool(XmlNode oNode, XmlNamespaceManager oManager, string sNodeName, int iIdx)
        {
            XmlNode node;
            try
            {
                node = oNode.SelectNodes(string.Format("/{0}/text()", sNodeName), oManager).Item(iIdx);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                node = null;
            }
            if (node == null)
            {
                return false;
            }
            else
            {
                return bool.Parse(node.Value);
            }
        }


        /// <summary>
        /// ("A","") gives &lt;A/&gt; and ("A","1") gives &lt;A&gt;1&lt;/A&gt;; sVal is inserted as
        /// is, so any markup in it becomes markup; a null sVal is not equal to string.Empty and
        /// formats as &lt;A&gt;&lt;/A&gt;.
        /// </summary>
        public static string SetNodeValue(string sNode, string sVal)
        {
            if (sVal == string.Empty)
            {
                return string.Format("<{0}/>", sNode);
            }
            else
            {
                return string.Format("<{0}>{1}</{0}>", sNode, sVal);
            }
        }

        /// <summary>
        /// Differs from SetNodeValue only for an empty value, which produces &lt;A&gt;&lt;/A&gt;
        /// instead of &lt;A/&gt;.
        /// </summary>
        public static string SetNodeTagValue(string sNode, string sVal)
        {
            if (sVal == string.Empty)
            {
                return string.Format("<{0}></{0}>", sNode);
            }
            else
            {
                return string.Format("<{0}>{1}</{0}>", sNode, sVal);
            }
        }


    }
} /* Of namespace */
