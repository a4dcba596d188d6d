/*
 * Builds SNMPv1 GetRequest and GetNextRequest datagrams by hand, sends them over UDP to port 161
 * and decodes the reply by walking its BER fields at fixed offsets. GetMIB encodes the dotted OID
 * and returns the same 1024-byte buffer it built the request in, which then holds the reply, or a
 * first byte of 0xFF after a receive timeout. Parse turns that buffer into a labelled text dump,
 * while GetMIBValue extracts the response OID and its value. GetMIBValueIntArray walks a table
 * column with GetNext, GetMIBValueIndex probes rows for a matching string, and GetMIBIPControl
 * chains both to read one cell. The host field and the cached DNS entry are shared state that each
 * GetMIB call may update.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;

namespace TeldaDor
{
    /// <summary>
    /// SNMPで検索
    /// </summary>
    public class FdM3SNMP
    {
        /// <summary>
        /// Last host passed to GetMIB; together with ihe it decides whether DNS must be resolved
        /// again.
        /// </summary>
        private string host;
        /// <summary>
        /// Community given to a constructor; GetMIB uses its own community argument instead.
        /// </summary>
        private string community;
        /// <summary>
        /// Cached DNS result for host, reused by GetMIB until a different host is requested.
        /// </summary>
        private IPHostEntry ihe;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FdM3SNMP() : this("0.0.0.0", "public") { }
        public FdM3SNMP(string host) : this(host, "public") { }
        public FdM3SNMP(string host, string community)
        {
            this.host = host;
            this.community = community;
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public string Host
        {
            get { return this.host; }
            set { this.host = value; }
        }
        private string Community
        {
            get { return this.community; }
            set { this.community = value; }
        }
        /// <summary>
        /// SNMP関数
        /// </summary>
        public byte[] GetMIB(string request, string host, string community, string mibstring)
        {
            // Holds the encoded request and, after ReceiveFrom, the reply; this array is what
            // GetMIB returns, so callers read the reply from it.
            byte[] wmibString = new byte[1024];
            // Base-128 encoded OID components, including the first two, which are later replaced
            // by the single 0x2b byte.
            byte[] wmibValue = new byte[1024];
            int wmibLen;
            int MIB_CommunityNamelength = community.Length;
            string s = mibstring;
            char[] temp = new Char[1];
            temp[0] = '.';
            string[] arrStr = s.Split(temp);
            // Starts as the component count and grows by one for each extra encoding byte, so it
            // ends as the encoded length of all components; 1.3.6.1.2.1.1.2.0 gives 9.
            int mibValueLen = arrStr.Length;
            int mibValueCnt = 0;
            int mibValueLenOriginal = mibValueLen;
            int wp = 0, wp2;
            int val;

            //Initialize mibString;
            for (wp = 0; wp < wmibString.Length; wp++)
            {
                wmibString[wp] = (byte)(0);
            }

            for (wp = 0; wp < wmibValue.Length; wp++)
            {
                wmibValue[wp] = (byte)(0);
            }

            //Convert given value to SNMP v1 value
            for (wp = 0; wp < mibValueLenOriginal; wp++)
            {
                // Convert.ToInt16 throws FormatException for an empty or non-numeric component
                // (such as after a trailing dot) and OverflowException above 32767; neither is
                // caught here.
                val = Convert.ToInt16(arrStr[wp]);

                // Values above 16383 need three base-128 digits, the first two carrying the
                // continuation bit 0x80.
                if (val > 16383)
                {
                    int divPart1 = 16384;
                    int divPart2 = 128;
                    int divPart1Val = val / divPart1;
                    int divPart2Val = (val - (divPart1Val * divPart1)) / divPart2;
                    int remValue = val - (divPart1Val * divPart1) - divPart2Val * divPart2;

                    wmibValue[mibValueCnt] = (byte)(128 + divPart1Val);
                    wmibValue[mibValueCnt + 1] = (byte)(128 + divPart2Val);
                    wmibValue[mibValueCnt + 2] = (byte)(remValue);
                    mibValueCnt += 3;
                    mibValueLen += 2;
                }
                else if (val > 127)
                {
                    // Two base-128 digits: 200 becomes 0x81 (128 + 1) then 0x48 (72), and
                    // mibValueLen gains one extra byte.
                    wmibValue[mibValueCnt] = (byte)(128 + val / 128);
                    wmibValue[mibValueCnt + 1] = (byte)(val - (val / 128) * 128);
                    mibValueCnt ++;
                    mibValueCnt ++;
                    mibValueLen ++;
                }
                else
                {
                    wmibValue[mibValueCnt] = (byte)(val);
                    mibValueCnt ++;
                }
            }

            // Set MIB Base
            wmibLen = 29 + MIB_CommunityNamelength + mibValueLen - 1;

            // Total datagram length is 29 fixed bytes plus the community plus mibValueLen - 1
            // bytes of OID content (0x2b covering the first two components); for community
            // "public" and 1.3.6.1.2.1.1.2.0 that is 29 + 6 + 8 = 43.
            wp2 = 0;
            wmibString[wp2++] = (byte)(0x30);
            // The message length excludes its own tag and length bytes; Convert.ToByte throws
            // OverflowException if it exceeds 255.
            wmibString[wp2++] = Convert.ToByte(wmibLen - 2);
            // INTEGER of length 1 with value 0, the SNMPv1 version field.
            wmibString[wp2++] = (byte)(0x02);
            wmibString[wp2++] = (byte)(0x01);
            wmibString[wp2++] = (byte)(0x00);
            wmibString[wp2++] = (byte)(0x04);
            // The length is the character count of community, while the bytes written below come
            // from its ASCII encoding.
            wmibString[wp2++] = Convert.ToByte(MIB_CommunityNamelength);

            // set community name
            byte[] comArray = System.Text.Encoding.ASCII.GetBytes(community);
            for (wp = 0; wp < comArray.Length; wp++)
            {
                wmibString[wp2++] = comArray[wp];
            }

            // Set MIB Request
            if (request == "get")
                wmibString[wp2++] = (byte)(0xA0);
            else
                wmibString[wp2++] = (byte)(0xA1);

            // Any request other than "get" was encoded as GetNext (0xA1) just above. The PDU
            // length is 20 bytes (request ID 6, error status 3, error index 3, varbind list and
            // varbind headers 4, OID header 2, NULL 2) plus the OID content.
            wmibString[wp2++] = Convert.ToByte(0x14 + (mibValueLen - 1));

            // Set Request ID
            wmibString[wp2++] = (byte)(0x02);
            // Request ID is a fixed 4-byte INTEGER 1; the ID in the reply is never compared with
            // it.
            wmibString[wp2++] = (byte)(0x04);
            wmibString[wp2++] = (byte)(0x00);
            wmibString[wp2++] = (byte)(0x00);
            wmibString[wp2++] = (byte)(0x00);
            wmibString[wp2++] = (byte)(0x01);

            // Set SNMP Error date
            wmibString[wp2++] = (byte)(0x02);
            // Error status and error index are both sent as INTEGER 0.
            wmibString[wp2++] = (byte)(0x01);
            wmibString[wp2++] = (byte)(0x00);

            // Set SNMP Error Index date
            wmibString[wp2++] = (byte)(0x02);
            wmibString[wp2++] = (byte)(0x01);
            wmibString[wp2++] = (byte)(0x00);

            // Set Varbind list
            wmibString[wp2++] = (byte)(0x30);
            // VarBindList length: varbind header, OID header and NULL value (2 bytes each) plus
            // the OID content.
            wmibString[wp2++] = Convert.ToByte(0x06 + (mibValueLen - 1));

            // Set Varbind
            wmibString[wp2++] = (byte)(0x30);
            // The single VarBind holds the list content minus its own two header bytes.
            wmibString[wp2++] = Convert.ToByte(0x06 + (mibValueLen - 1) - 2);

            // Set Object ID
            wmibString[wp2++] = (byte)(0x06);
            // OID length counts the 0x2b byte plus the components from the third one on.
            wmibString[wp2++] = Convert.ToByte(mibValueLen - 1);

            // Set Object
            wmibString[wp2++] = (byte)(0x2b);

            // Move wmibString Pointer after 2 base; 
            for (wp = 2; wp < mibValueLen; wp++)
            {
                // Starting at index 2 skips the bytes of the first two components; since 0x2b is
                // written whatever they were, the OID is always sent as beginning 1.3.
                wmibString[wp2++] = (byte)(wmibValue[wp]);
            }

            // Set NULL value
            wmibString[wp2++] = (byte)(0x05);
            // NULL placeholder value, as a Get or GetNext request carries no value.
            wmibString[wp2++] = (byte)(0x00);

            // Get MIB 
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // After 5000 ms without a reply, ReceiveFrom throws SocketException, handled below.
            sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 5000);

            // Resolves only when the host differs from the last call or nothing is cached yet, and
            // records the new host so the Host property reflects the last target.
            if (this.host != host || ihe == null)
            {
                this.host = host;
                ihe = Dns.Resolve(host);
            }

            // First resolved address at port 161, the standard SNMP agent port.
            IPEndPoint iep = new IPEndPoint(ihe.AddressList[0], 161);
            EndPoint epVarID = (EndPoint)iep;

            // Only the wmibLen encoded bytes are sent, not the whole 1024-byte buffer.
            sock.SendTo(wmibString, wmibLen, SocketFlags.None, iep);

            try
            {
                // The reply overwrites the request in the same buffer.
                sock.ReceiveFrom(wmibString, ref epVarID);
            }
            catch (SocketException)
            {
                // A reply starts with the SEQUENCE tag 0x30, so 0xFF serves as the no-response
                // marker that Parse and the byte-array GetMIBValue check.
                wmibString[0] = 0xFF;
            }

            return wmibString;
        }

        /// <summary>
        /// convert MIB to OID
        /// </summary>
        /// <param name="mibString">MIB param</param>
        /// <param name="pos">Start position</param>
        /// <param name="len">String size</param>
        /// <returns>result string</returns>
        private string GetOIDString(byte[] mibString, int pos, int len)
        {
            // Decoding starts from "1.3" because a leading 0x2b byte is skipped rather than split
            // into its two components.
            string returnStr = "1.3";
            byte[] oidString = new byte[len];

            for (int i = 0; i < oidString.Length; i++)
            {
                oidString[i] = mibString[pos + i];
            }

            for (int i = 0; i < oidString.Length; i++)
            {
                int tmp = Convert.ToInt16(oidString[i]);

                // Only a 43 (0x2b) in the first position is skipped; any other first byte is
                // appended as a component after 1.3.
                if (i != 0 || tmp != 43)
                {
                    // A byte with the high bit set starts a multi-byte component, provided another
                    // byte follows it.
                    if (tmp > 128 && i + 1 < oidString.Length)
                    {
                        int tmp2 = Convert.ToInt16(oidString[i + 1]);

                        if (tmp2 > 127 && i + 2 < oidString.Length)
                        {
                            int tmp3 = Convert.ToInt16(oidString[i + 2]);
                            // Three-byte component: 0x81 0x80 0x05 gives 1*16384 + 0*128 + 5 =
                            // 16389.
                            tmp = (tmp - 128) * 128 * 128 + (tmp2 - 128) * 128 + tmp3;
                            i += 2;
                        }
                        else
                        {
                            // Two-byte component: 0x81 0x48 gives 1*128 + 72 = 200.
                            tmp = (tmp - 128) * 128 + tmp2;
                            i++;
                        }
                    }
                    returnStr = returnStr + "." + tmp;
                }
            }
            return returnStr;
        }

        /// <summary>
        /// Checks that the TLV element at pos, including its contents, lies within the buffer
        /// </summary>
        private static bool HasElement(byte[] mibString, int pos)
        {
            // With a 10-byte buffer and pos 4, the length byte at 5 may be at most 4, covering
            // bytes 6 to 9.
            return pos >= 0 && pos + 1 < mibString.Length && mibString[pos + 1] <= mibString.Length - (pos + 2);
        }

        /// <summary>
        /// Returns a text dump of the TLV header at pos, with TYPE and LEN shown in hex and
        /// decimal, plus a decoded value line for INTEGER, OCTET STRING or OBJECT IDENTIFIER when
        /// val is set and the whole element fits. The length byte goes out through len so callers
        /// can step past the element; len is 0 when the header lies outside the buffer.
        /// </summary>
        private string ParseStringBuilder(byte[] mibString, int pos, string lenMeanStr, ref int len, bool val)
        {
            string returnStr = "";
            if (pos < 0 || pos + 1 >= mibString.Length)
            {
                len = 0;
                return returnStr;
            }
            int pars = Convert.ToInt16(mibString[pos]);
            len = Convert.ToInt16(mibString[pos + 1]);
            returnStr += string.Format("[{0}] : TYPE 0x{1:X} ({1})\r\n", pos, pars);

            if (lenMeanStr != null)
            {
                returnStr += string.Format("[{0}] : LEN 0x{1:X} ({1}) - {2}\r\n", pos + 1, len, lenMeanStr);
            }
            else
            {
                returnStr += string.Format("[{0}] : LEN 0x{1:X} ({1})\r\n", pos + 1, len);
            }

            if (val && HasElement(mibString, pos))
            {
                switch (pars)
                {
                    case 0x02:
                        if (pos + 2 < mibString.Length)
                        {
                            // Only the first content byte of the INTEGER is shown.
                            returnStr += string.Format("[{0}] : INTEGER 0x{1:X} ({1})\r\n", pos + 2,
                                                       Convert.ToInt16(mibString[pos + 2]));
                        }
                        break;
                    case 0x04:
                        // HasElement has already confirmed the len content bytes lie inside the
                        // buffer.
                        returnStr += string.Format("[{0}] : OCTET STRING ({1})\r\n", pos + 2,
                                                   System.Text.Encoding.ASCII.GetString(mibString, pos + 2, len));
                        break;
                    case 0x06:
                        returnStr += string.Format("[{0}] : OCTET ID ({1})\r\n", pos + 2,
                                                   GetOIDString(mibString, pos + 2, len));
                        break;
                    default:
                        break;
                }
            }

            return returnStr;
        }

        /// <summary>
        /// Decodes the TLV at pos into intVal (INTEGER) or strVal (OCTET STRING text or OID text);
        /// both outputs are reset first, and false is returned for an element that doesn't fit or
        /// for any other tag, such as NULL 0x05.
        /// </summary>
        private bool ParseGetValue(byte[] mibString, int pos, ref int intVal, ref string strVal)
        {
            bool returnVal = true;

            intVal = 0;
            strVal = "";

            if (!HasElement(mibString, pos))
            {
                return false;
            }

            int tmp = Convert.ToInt16(mibString[pos]);
            int len = Convert.ToInt16(mibString[pos + 1]);

            switch (tmp)
            {
                case 0x02:
                    if (pos + 2 >= mibString.Length)
                    {
                        returnVal = false;
                        break;
                    }
                    // 02 01 05 gives 5; for a longer INTEGER only its first content byte is read.
                    intVal = Convert.ToInt16(mibString[pos + 2]);
                    break;
                case 0x04:
                    strVal = System.Text.Encoding.ASCII.GetString(mibString, pos + 2, len);
                    break;
                case 0x06:
                    strVal = GetOIDString(mibString, pos + 2, len);
                    break;
                default:
                    returnVal = false;
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// MIB Parsing
        /// </summary>
        /// <param name="mibString">MIB Param</param>
        public string Parse(byte[] mibString)
        {
            // Walks the reply at fixed offsets, assuming single-byte lengths and one varbind; each
            // ParseStringBuilder call reports the element length through len, and that value sets
            // how far wpos advances.
            string returnStr = "";
            int pars = 0, wpos = 0, len = 0;

            // 0xFF is the marker GetMIB writes when no reply arrived.
            if (mibString[wpos] == 0xFF)
            {
                returnStr = "No response";

                return returnStr;
            }

            returnStr = "--- SNMP Sequence Start ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, "Sequence Size", ref len, false);
            wpos += 2;

            returnStr += "--- SNMP Version ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            // The version INTEGER is assumed to take exactly 3 bytes (02 01 00).
            wpos += 3;

            returnStr += "--- SNMP Community Name ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            // Steps past the community header and its reported length.
            wpos += 2 + len;

            returnStr += "--- SNMP Request (GET:0xA0h, GetNext:0xA1h, GetResponse:0xA2h) ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, "Size of total MIB", ref len, false);
            // Steps over the PDU header only, into its content.
            wpos += 2;

            returnStr += "--- SNMP Request ID ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 2 + len;

            returnStr += "--- SNMP Error Status ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            // Stops before reading the error status byte if it would lie outside the buffer.
            if (wpos + 2 >= mibString.Length)
            {
                return returnStr;
            }
            // The error status value is read directly from the byte after its header.
            pars = Convert.ToInt16(mibString[wpos + 2]);
            wpos += 3;

            returnStr += "--- SNMP Error Index ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 3;

            // A nonzero error status ends the dump after the error index; the varbinds of such a
            // reply are not walked.
            if (pars != 0)
            {
                return returnStr;
            }

            returnStr += "--- SNMP Start Of Variable Bindings ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, false);
            wpos += 2;

            returnStr += "--- SNMP Start Of First Variable Bindings Sequence ---\r\n";
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, false);
            wpos += 2;

            // OID element of the first varbind, followed by its value element.
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 2 + len;

            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 2 + len;

            returnStr += "--- SNMP END ---\r\n";
            // Dumps whatever header follows the value; with a single varbind this lies past the
            // message.
            returnStr += ParseStringBuilder(mibString, wpos, null, ref len, false);
            wpos += 2;

            return returnStr;
        }

        public bool GetMIBValue(byte[] mibString, ref string strOid, ref int intVal, ref string strVal)
        {
            // Same fixed-offset walk as Parse, but the dump text is discarded; the
            // ParseStringBuilder calls stay for the len they report, which drives each advance.
            // Returns true once the OID and value have been read, with the OID text in strOid and
            // the value in intVal or strVal.
            int pars = 0, wpos = 0, len = 0;

            // No reply: returns false and leaves all outputs as passed in.
            if (mibString[wpos] == 0xFF)
            {
                return false;
            }

            ParseStringBuilder(mibString, wpos, "Sequence Size", ref len, false);
            wpos += 2;

            ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 3;

            ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 2 + len;

            ParseStringBuilder(mibString, wpos, "Size of total MIB", ref len, false);
            wpos += 2;

            ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 2 + len;

            ParseStringBuilder(mibString, wpos, null, ref len, true);
            if (wpos + 2 >= mibString.Length)
            {
                return false;
            }
            // Error status value; nonzero makes the method return false below.
            pars = Convert.ToInt16(mibString[wpos + 2]);
            wpos += 3;

            ParseStringBuilder(mibString, wpos, null, ref len, true);
            wpos += 3;

            if (pars != 0)
            {
                return false;
            }
            ParseStringBuilder(mibString, wpos, null, ref len, false);
            wpos += 2;

            ParseStringBuilder(mibString, wpos, null, ref len, false);
            wpos += 2;

            // Each element is bounds-checked before it is decoded.
            if (!HasElement(mibString, wpos))
            {
                return false;
            }
            // len must be set here, since ParseGetValue does not report it, so the step after the
            // OID is correct.
            ParseStringBuilder(mibString, wpos, null, ref len, true);

            // The OID text goes to strOid; this call also resets intVal to 0.
            ParseGetValue(mibString, wpos, ref intVal, ref strOid);
            wpos += 2 + len;

            if (!HasElement(mibString, wpos))
            {
                return false;
            }
            ParseStringBuilder(mibString, wpos, null, ref len, true);
            // The result of ParseGetValue is not checked, so a value of another type still gives
            // true, with intVal 0 and strVal empty.
            ParseGetValue(mibString, wpos, ref intVal, ref strVal);
            wpos += 2 + len;

            // This trailing call only moves wpos; its output is not used.
            ParseStringBuilder(mibString, wpos, null, ref len, false);
            wpos += 2;

            return true;
        }

        public int[] GetMIBValueIntArray(string host, string community, string mibBase)
        {
            // At most 64 rows are collected; the loop stops earlier once GetNext leaves the
            // mibBase subtree.
            int[] retIntArray = new int[64];
            int retIntArrayCnt = 0;
            // The first round is a Get on mibBase.1; later rounds are GetNext from the last OID
            // returned.
            string strCmdStr = mibBase + ".1";

            for (int i = 0; i < retIntArray.Length; i++)
            {
                string strGetMode = (i == 0) ? "get" : "next";
                string strOid = null;
                int intVal = 0;
                string strVal = null;

                byte[] mibString = GetMIB(strGetMode, host, community, strCmdStr);
                if (!GetMIBValue(mibString, ref strOid, ref intVal, ref strVal))
                {
                    // Any failed round, including no response or a nonzero error status, returns
                    // null and drops the rows already collected.
                    return null;
                }

                // The subtree test is a plain string prefix comparison on the returned OID text.
                if (!strOid.StartsWith(mibBase))
                {
                    break;
                }
                strCmdStr = strOid;
                retIntArray[retIntArrayCnt++] = intVal;
            }

            // Copies into an array of the exact size; three collected rows give length 3.
            int[] retVal = new int[retIntArrayCnt];

            for (int j = 0; j < retVal.Length; j++)
            {
                retVal[j] = retIntArray[j];
            }

            return retVal;
        }

        public int GetMIBValueIndex(string host, string community, string mibBase, int[] indexArray, string valCompString)
        {
            // Stays -1 when indexArray is null or no row matches.
            int retIndexVal = -1;

            for (int i = 0; indexArray != null && i < indexArray.Length; i++)
            {
                string strCmdStr = string.Format("{0}.{1}", mibBase, indexArray[i]);
                string strGetMode = "get";
                string strOid = null;
                int intVal = 0;
                string strVal = null;
                byte[] mibString = GetMIB(strGetMode, host, community, strCmdStr);

                // Rows whose Get fails are skipped, and the next index is tried.
                if (GetMIBValue(mibString, ref strOid, ref intVal, ref strVal))
                {
                    // The match is an exact, case-sensitive string comparison; the first matching
                    // index wins.
                    if (strVal == valCompString)
                    {
                        retIndexVal = indexArray[i];
                        break;
                    }
                }
            }

            return retIndexVal;
        }

        /// <summary>
        /// Performs one Get for mibString and returns the decoded OCTET STRING or OID text in
        /// strVal. strVal keeps its passed-in value when the reply fails before the value is
        /// reached, and the OID and integer results are discarded.
        /// </summary>
        public bool GetMIBValue(string host, string community, string mibString, ref string strVal)
        {
            bool ret = false;
            byte[] mibReturnValue = GetMIB("get", host, community, mibString);
            string strOid = null;
            int intVal = 0;

            ret = GetMIBValue(mibReturnValue, ref strOid, ref intVal, ref strVal);

            return ret;
        }

        /// <summary>
        /// MIB_SysObjectID
        /// </summary>
        /// <param name="host">ドメイン名</param>
        /// <param name="community">コミュニティ</param>
        public string GetMIBSysObjectID(string host, string community)
        {
            // MIB-II sysObjectID.0; the result stays null when no usable reply arrives, because
            // strVal starts as null.
            string mibString = "1.3.6.1.2.1.1.2.0";
            string strVal = null;

            GetMIBValue(host, community, mibString, ref strVal);

            return strVal;
        }

        /// <summary>
        /// ipcontrol の 対象MIB値の取得を行います
        /// </summary>
        /// <param name="host">ドメイン名</param>
        /// <param name="community">コミュニティ</param>
        public string GetMIBIPControl(string host, string community)
        {
            // Three columns of one table: the first supplies the row indexes, the second is
            // searched for a name and the third is read for the matching row.
            string mibSearchTarget = "1.3.6.1.4.1.18334.1.1.1.5.5.1.1.1";
            string mibSearchTargetAppName = "1.3.6.1.4.1.18334.1.1.1.5.5.1.1.2";
            string mibSearchTargetDisplayName = "1.3.6.1.4.1.18334.1.1.1.5.5.1.1.3";
            string strVal = null;

            // A failed walk gives null, which makes GetMIBValueIndex return -1.
            int[] indexArray = GetMIBValueIntArray(host, community, mibSearchTarget);
            int index = GetMIBValueIndex(host, community, mibSearchTargetAppName, indexArray, "IP Control");
            // When no row matched, index -1 goes into the OID as ".-1".
            string mibString = string.Format("{0}.{1}", mibSearchTargetDisplayName, index);

            GetMIBValue(host, community, mibString, ref strVal);

            return strVal;
        }

        /// <summary>
        /// Trace switch shared with MainForm, read once when this class is initialized.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
    }
}
