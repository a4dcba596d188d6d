using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Outer
{
    /// <summary>
    /// Device discovery over SNMP v1: one GetRequest for sysObjectID goes to the broadcast address of the
    /// search range, and each device that answers within the timeout is found once.
    /// </summary>
    internal static class SnmpDiscovery
    {
        /// <summary>
        /// sysObjectID.0 (1.3.6.1.2.1.1.2.0) as BER content: 1.3 is the byte 0x2B.
        /// </summary>
        private static readonly byte[] SysObjectID = { 0x2B, 6, 1, 2, 1, 1, 2, 0 };

        /// <summary>
        /// The devices that answer within Timeout seconds. With FilteringFlag set, only those whose
        /// sysObjectID starts with FilteringString are kept.
        /// </summary>
        internal static cDiscoveredDeviceInf[] Search(cDiscoveryDeviceInfIPData input)
        {
            cDiscoveryTargetSetting target = input.DiscoveryTarget;
            List<cDiscoveredDeviceInf> found = new List<cDiscoveredDeviceInf>();
            using (UdpClient udp = new UdpClient())
            {
                udp.EnableBroadcast = true;
                byte[] request = GetRequest(target.SettingParameter.Snmp.Community);
                udp.Send(request, request.Length, target.SettingParameter.Broadcast.Address, (int)target.SettingParameter.Snmp.Port);

                DateTime end = DateTime.Now.AddSeconds(input.Timeout);
                for (TimeSpan left = end - DateTime.Now; left > TimeSpan.Zero; left = end - DateTime.Now)
                {
                    udp.Client.ReceiveTimeout = (int)left.TotalMilliseconds + 1;
                    IPEndPoint from = null;
                    byte[] reply;
                    try
                    {
                        reply = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        // The timeout has run out.
                        break;
                    }
                    string oid = ReplyOid(reply);
                    string address = from.Address.ToString();
                    if (oid != null
                        && (!target.FilteringFlag || oid.StartsWith(target.FilteringString, StringComparison.Ordinal))
                        && !found.Exists(d => d.IPAddress == address))
                    {
                        cDiscoveredDeviceInf device = new cDiscoveredDeviceInf();
                        device.IPAddress = address;
                        found.Add(device);
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// SNMP v1 GetRequest, request ID 1, for sysObjectID.0.
        /// </summary>
        private static byte[] GetRequest(string community)
        {
            byte[] zero = Tlv(0x02, new byte[] { 0 });
            byte[] varbind = Tlv(0x30, Tlv(0x06, SysObjectID), Tlv(0x05));
            byte[] pdu = Tlv(0xA0, Tlv(0x02, new byte[] { 1 }), zero, zero, Tlv(0x30, varbind));
            return Tlv(0x30, zero, Tlv(0x04, Encoding.ASCII.GetBytes(community)), pdu);
        }

        /// <summary>
        /// A BER tag, length and contents.
        /// </summary>
        private static byte[] Tlv(byte tag, params byte[][] contents)
        {
            List<byte> content = new List<byte>();
            foreach (byte[] part in contents)
            {
                content.AddRange(part);
            }
            List<byte> tlv = new List<byte>();
            tlv.Add(tag);
            if (content.Count > 127)
            {
                tlv.Add(0x82);
                tlv.Add((byte)(content.Count >> 8));
            }
            tlv.Add((byte)content.Count);
            tlv.AddRange(content);
            return tlv.ToArray();
        }

        /// <summary>
        /// The value of the first varbind of a reply in dotted form, or null when it is no OBJECT IDENTIFIER
        /// (an agent that reports an error returns the NULL it was sent).
        /// </summary>
        private static string ReplyOid(byte[] reply)
        {
            try
            {
                int pos = 0;
                int length;
                Read(reply, ref pos, out length);                   // message
                Read(reply, ref pos, out length); pos += length;    // version
                Read(reply, ref pos, out length); pos += length;    // community
                Read(reply, ref pos, out length);                   // GetResponse
                for (int i = 0; i < 3; i++)
                {
                    Read(reply, ref pos, out length); pos += length; // request ID, error status, error index
                }
                Read(reply, ref pos, out length);                   // varbind list
                Read(reply, ref pos, out length);                   // varbind
                Read(reply, ref pos, out length); pos += length;    // name
                if (Read(reply, ref pos, out length) != 0x06 || length == 0)
                {
                    return null;
                }
                StringBuilder oid = new StringBuilder();
                oid.Append(reply[pos] / 40).Append('.').Append(reply[pos] % 40);
                long arc = 0;
                for (int i = pos + 1; i < pos + length; i++)
                {
                    arc = (arc << 7) | (long)(reply[i] & 0x7F);
                    if ((reply[i] & 0x80) == 0)
                    {
                        oid.Append('.').Append(arc);
                        arc = 0;
                    }
                }
                return oid.ToString();
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the tag and length at pos and leaves pos at the contents.
        /// </summary>
        private static int Read(byte[] data, ref int pos, out int length)
        {
            int tag = data[pos++];
            length = data[pos++];
            if (length > 0x80)
            {
                int count = length & 0x7F;
                for (length = 0; count > 0; count--)
                {
                    length = (length << 8) | data[pos++];
                }
            }
            return tag;
        }
    }
}
