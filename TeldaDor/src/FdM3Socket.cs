/*
 * Opens a TCP connection to a named server, sends one string as UTF-8 and returns the whole reply
 * as text. The public socketSendReceive calls the private connectSocket, which tries each resolved
 * address. It then sends the request and reads 256-byte chunks until the peer closes the
 * connection. The socket is closed on every path after a connection is made. Connection failures
 * are traced through the shared trace switch.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Diagnostics;

namespace TeldaDor
{
    public class FdM3Socket 
    {
        /// <summary>
        /// With a private constructor the class can only be used through its static members.
        /// </summary>
        private FdM3Socket() { }                
       
        /// <summary>
        /// Tries each resolved address in turn and keeps the first that connects. Any exception is
        /// traced and ends the attempts, and null is returned.
        /// </summary>
        private static System.Net.Sockets.Socket connectSocket(string server, int port)
        {
            System.Net.Sockets.Socket returnValue = null;
            System.Net.IPHostEntry hostInfo = null;
            try
            {
                // A host name may resolve to several addresses, possibly of different address
                // families. Each one gets its own attempt.
                hostInfo = System.Net.Dns.Resolve(server);
                foreach (System.Net.IPAddress address in hostInfo.AddressList)
                {
                    System.Net.IPEndPoint ipEndPoint = new System.Net.IPEndPoint(address, port);
                    // The socket is built with the endpoint's own address family, so IPv4 and IPv6
                    // addresses both get a matching socket.
                    System.Net.Sockets.Socket tempSocket = new System.Net.Sockets.Socket(ipEndPoint.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    tempSocket.Connect(ipEndPoint);
                    if (tempSocket.Connected) { returnValue = tempSocket; break; }
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                Trace.WriteLineIf(
                    trcSwitch.TraceInfo, 
                    string.Format(
                        "[FdM3Socket.connectSocket] SocketException caught\r\n Source : {0}\r\n Message : {1}\r\n",
                        ex.Source, 
                        ex.Message)
                );
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(
                    trcSwitch.TraceInfo,
                    string.Format(
                        "[FdM3Socket.connectSocket] SocketException caught\r\n Source : {0}\r\n Message : {1}\r\n",
                        ex.Source,
                        ex.Message)
                );
            }
            return returnValue;
        }

        /// <summary>
        /// Socket経由でデータを送受信する。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="sendData"></param>
        /// <returns></returns>
        public static string socketSendReceive(string server, int port, string sendData)
        {
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            Byte[] SendBytes = encoding.GetBytes(sendData);
            // The reply is read in 256-byte pieces, so replies of any length are joined chunk by
            // chunk.
            Byte[] ReceiveBytes = new Byte[256];
            String ReceiveString = null;

            System.Net.Sockets.Socket mediumSocket = connectSocket(server, port);
            if (mediumSocket == null)
            {
                // The failure is returned as text, so a caller cannot tell it from a reply that
                // happens to read the same.
                return "Connection failed";
            }

            // One Decoder is kept for the whole reply. A multi-byte UTF-8 character split across
            // two chunks is held back and completed on the next call. ReceiveChars is sized by
            // GetMaxCharCount so one full chunk always fits.
            System.Text.Decoder decoder = encoding.GetDecoder();
            Char[] ReceiveChars = new Char[encoding.GetMaxCharCount(ReceiveBytes.Length)];
            try
            {
                mediumSocket.Send(SendBytes, SendBytes.Length, System.Net.Sockets.SocketFlags.None);

                Int32 bytes = mediumSocket.Receive(ReceiveBytes, ReceiveBytes.Length, System.Net.Sockets.SocketFlags.None);
                // The flush argument is true only for a zero-byte read. That emits any held
                // partial character once the stream has ended. If the peer closes at once, the
                // result is an empty string.
                ReceiveString = new String(ReceiveChars, 0, decoder.GetChars(ReceiveBytes, 0, bytes, ReceiveChars, 0, bytes == 0));

                // Receive returns 0 only when the peer shuts down, which ends the loop.
                while (bytes > 0)
                {
                    bytes = mediumSocket.Receive(ReceiveBytes, ReceiveBytes.Length, System.Net.Sockets.SocketFlags.None);
                    ReceiveString = ReceiveString + new String(ReceiveChars, 0, decoder.GetChars(ReceiveBytes, 0, bytes, ReceiveChars, 0, bytes == 0));
                }
            }
            finally
            {
                // There is no catch here, so Send or Receive exceptions reach the caller, but the
                // socket is still closed first.
                mediumSocket.Close();
            }

            return ReceiveString;
        }

        /// <summary>
        /// Tracing in connectSocket is gated by this switch's info level, which is taken from the
        /// main form.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

    }
}
