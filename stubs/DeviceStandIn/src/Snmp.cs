// A stand-in for a network printer (printers can't be had here): its SNMP v1 agent, which answers
// GET and GETNEXT from the OID table snmp.txt in the device folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public partial class StandInPrinter
    {
        private void ServeSnmp(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] request;
                try
                {
                    request = udp.Receive(ref from);
                }
                catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionReset)
                {
                    // Windows reports an earlier reply's unreachable port on the next Receive.
                    continue;
                }
                catch (Exception)
                {
                    // Stop closed the socket.
                    return;
                }
                try
                {
                    byte[] reply = SnmpReply(request);
                    udp.Send(reply, reply.Length, from);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("snmp: {0}", ex.Message);
                }
            }
        }

        /// <summary>
        /// GetResponse to a GET (0xA0) or GETNEXT (0xA1) with one varbind, echoing version, community
        /// and request ID; an OID the table lacks gets error-status noSuchName. FdM3SNMP reads only
        /// short-form lengths and one-byte INTEGERs, so table values are kept small.
        /// </summary>
        private byte[] SnmpReply(byte[] request)
        {
            byte tag;
            byte pduType;
            int pos = 0;
            byte[] message = Ber(request, ref pos, out tag);
            pos = 0;
            byte[] version = Ber(message, ref pos, out tag);
            byte[] community = Ber(message, ref pos, out tag);
            byte[] pdu = Ber(message, ref pos, out pduType);
            pos = 0;
            byte[] requestId = Ber(pdu, ref pos, out tag);
            Ber(pdu, ref pos, out tag);
            Ber(pdu, ref pos, out tag);
            byte[] varbinds = Ber(pdu, ref pos, out tag);
            pos = 0;
            byte[] varbind = Ber(varbinds, ref pos, out tag);
            pos = 0;
            byte[] oid = Ber(varbind, ref pos, out tag);
            List<int> asked = DecodeOid(oid);

            string[] row = null;
            foreach (string[] entry in OidTable())
            {
                int order = Compare(ParseOid(entry[0]), asked);
                if ((pduType == 0xA0 && order == 0) || (pduType == 0xA1 && order > 0))
                {
                    row = entry;
                    break;
                }
            }
            byte[] value = Tlv(0x05);
            if (row != null)
            {
                oid = EncodeOid(ParseOid(row[0]));
                value = row[1] == "i" ? Tlv(0x02, Integer(int.Parse(row[2])))
                    : row[1] == "o" ? Tlv(0x06, EncodeOid(ParseOid(row[2])))
                    : Tlv(0x04, Encoding.ASCII.GetBytes(row[2]));
            }
            int error = row == null ? 2 : 0;
            return Tlv(0x30, Tlv(0x02, version), Tlv(0x04, community),
                Tlv(0xA2, Tlv(0x02, requestId), Tlv(0x02, Integer(error)), Tlv(0x02, Integer(error == 0 ? 0 : 1)),
                    Tlv(0x30, Tlv(0x30, Tlv(0x06, oid), value))));
        }

        /// <summary>
        /// snmp.txt: one "OID type value" line per object, type i (INTEGER), s (OCTET STRING) or
        /// o (OBJECT IDENTIFIER); '#' starts a comment line. Returned in OID order.
        /// </summary>
        private List<string[]> OidTable()
        {
            List<string[]> table = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "snmp.txt")))
            {
                string[] entry = line.Trim().Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (entry.Length == 3 && !entry[0].StartsWith("#"))
                {
                    entry[2] = entry[2].Trim();
                    table.Add(entry);
                }
            }
            table.Sort((a, b) => Compare(ParseOid(a[0]), ParseOid(b[0])));
            return table;
        }

        private static List<int> ParseOid(string text)
        {
            return new List<string>(text.TrimStart('.').Split('.')).ConvertAll(int.Parse);
        }

        private static int Compare(List<int> a, List<int> b)
        {
            for (int i = 0; i < a.Count && i < b.Count; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i].CompareTo(b[i]);
                }
            }
            return a.Count.CompareTo(b.Count);
        }

        private static List<int> DecodeOid(byte[] content)
        {
            List<int> arcs = new List<int> { Math.Min(content[0] / 40, 2) };
            arcs.Add(content[0] - 40 * arcs[0]);
            int arc = 0;
            for (int i = 1; i < content.Length; i++)
            {
                arc = arc * 128 + (content[i] & 0x7F);
                if ((content[i] & 0x80) == 0)
                {
                    arcs.Add(arc);
                    arc = 0;
                }
            }
            return arcs;
        }

        private static byte[] EncodeOid(List<int> arcs)
        {
            List<byte> bytes = new List<byte> { (byte)(arcs[0] * 40 + arcs[1]) };
            for (int i = 2; i < arcs.Count; i++)
            {
                int start = bytes.Count;
                bytes.Add((byte)(arcs[i] & 0x7F));
                for (int rest = arcs[i] >> 7; rest > 0; rest >>= 7)
                {
                    bytes.Insert(start, (byte)(0x80 | (rest & 0x7F)));
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Big-endian two's complement in the fewest bytes.
        /// </summary>
        private static byte[] Integer(int value)
        {
            byte[] bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
            int skip = 0;
            while (skip < 3 && ((bytes[skip] == 0 && bytes[skip + 1] < 0x80) || (bytes[skip] == 0xFF && bytes[skip + 1] >= 0x80)))
            {
                skip++;
            }
            byte[] result = new byte[4 - skip];
            Array.Copy(bytes, skip, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Reads the TLV at pos, moves pos past it and returns its contents.
        /// </summary>
        private static byte[] Ber(byte[] data, ref int pos, out byte tag)
        {
            tag = data[pos];
            int length = data[pos + 1];
            pos += 2;
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = length * 256 + data[pos++];
                }
            }
            byte[] content = new byte[length];
            Array.Copy(data, pos, content, 0, length);
            pos += length;
            return content;
        }

        /// <summary>
        /// Builds a TLV; the length is in short form up to 127 bytes, the only form FdM3SNMP reads.
        /// </summary>
        private static byte[] Tlv(byte tag, params byte[][] parts)
        {
            List<byte> content = new List<byte>();
            foreach (byte[] part in parts)
            {
                content.AddRange(part);
            }
            List<byte> tlv = new List<byte> { tag };
            if (content.Count > 0xFF)
            {
                tlv.Add(0x82);
                tlv.Add((byte)(content.Count >> 8));
            }
            else if (content.Count >= 0x80)
            {
                tlv.Add(0x81);
            }
            tlv.Add((byte)content.Count);
            tlv.AddRange(content);
            return tlv.ToArray();
        }
    }
}
