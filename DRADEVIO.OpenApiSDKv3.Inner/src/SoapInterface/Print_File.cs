/*
 * Pushes the bytes of a local file to a device over a raw TCP connection. Execute wraps
 * ProcessCommandInner, which signals every failure by throwing, and maps any exception to
 * ERR_UNKNOWN. ProcessCommandInner writes the target into the shared SoapInnerBase.m_HostAddress
 * and decides from its ':' and '.' separators whether it is an IPv6 literal, an IPv4 literal or a
 * host name. It then opens a TCP socket of the matching family, connects, loads the file with
 * ReadFile and sends it with Send. The calling thread blocks on m_SendDone until SendCallback
 * finishes the asynchronous send and records any failure in m_SendFailed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;

namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// Print_File コマンドクラス
    /// OpenApiSDK Version 3専用
    /// </summary>
    public class Print_File
    {
        /// <summary>
        /// レスポンスメッセージ
        /// </summary>
        public string m_Response;

        /// <summary>
        /// FaultMessage
        /// </summary>
        public DRADEVIO.OpenApiSDKv3.Inner.Data.CFault m_Fault = null;

        /// <summary>
        /// Signalled by SendCallback after success or failure; it is reset before each send.
        /// </summary>
        private ManualResetEvent m_SendDone = new ManualResetEvent(false);

        /// <summary>
        /// Set by SendCallback when the asynchronous send failed.
        /// </summary>
        private bool m_SendFailed;

        /// <summary>
        /// Receives the ErrorCode of a SocketException caught during setup, connect or send,
        /// including inside SendCallback. Each such error overwrites it, and nothing resets it.
        /// </summary>
        private int m_WsaLastError;

        /// <summary>
        /// Print_Fileコマンドを実行する
        /// </summary>
        /// <param name="InputData">送信先アドレス・ポート・送信するファイル名</param>
        /// <returns>0>以下はエラーコード</returns>
        public int Execute(DRADEVIO.OpenApiSDKv3.Outer.Struct.cPrintFileIPData InputData)
        {
            try
            {
                ProcessCommandInner(InputData);
                // Failures in ProcessCommandInner throw, so ERR_NONE means the file was sent.
                return SoapException.ERR_NONE;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                // Every failure, whether SENDFAIL, INVALIDFILE or another exception, collapses to
                // ERR_UNKNOWN here. The specific SoapException code appears only in the debug
                // output.
                return SoapException.ERR_UNKNOWN;
            }
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        public void ProcessCommandInner(DRADEVIO.OpenApiSDKv3.Outer.Struct.cPrintFileIPData InputData)
        {
            IPHostEntry ipHostInfo = null;

            IPEndPoint remoteEP = null;

            Socket client = null;

            string ipAddressStr = null;
            bool isIPv6 = false;

            /*クラス作成時に、SOAPデバイスIPアドレスに格納してる場合があるので
            * InputData.IPAdress に対して注入するよう変更 */
            SoapInnerBase.m_HostAddress = InputData.IPAddress;

            try
            {
                /* ドメイン名かどうかのチェック
                * ドメイン名チェック→IPバージョンチェック→IPEndPoint作成の順に
                * いままで処理を分けていましたが。
                * IPバージョンチェックのため入力アドレスを取得し直す必要があり、
                * アクセスの2度手間になるため、NGが見込まれれば別処理をかける
                * 処理順に変更 */
                string Ipadd = SoapInnerBase.m_HostAddress;
                if ((Ipadd.Split(':').Length < 4) && Ipadd.Split('.').Length != 4)
                {
                    // IPv4 or IPv6でないので、ドメイン名として理解する
                    try
                    {
                        // A resolution failure is rethrown as SENDFAIL. The outer catch wraps that
                        // in another SENDFAIL with this one as the inner exception.
                        ipHostInfo = Dns.Resolve(SoapInnerBase.m_HostAddress);
                    }
                    catch (Exception e)
                    {
                        Debug.WriteLine(string.Format("RawSocketIf.ProcessCommand()  Resolve Error IPAddress={0}: {1}", SoapInnerBase.m_HostAddress, e.Message));
                        throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL);
                    }

                    //ドメイン名を解決した結果をチェックし、IPv6のアドレスを優先して
                    //ドメイン名から解決の際に取得したIPアドレスに注入させます
                    try
                    {
                        foreach (IPAddress dnsaddr in ipHostInfo.AddressList)
                        {
                            // The two enums are compared by their names. The first non-loopback
                            // IPv6 address wins over any IPv4 address.
                            if (dnsaddr.AddressFamily.ToString() == ProtocolFamily.InterNetworkV6.ToString())
                            {
                                if (IPAddress.IsLoopback(dnsaddr))
                                {
                                    continue;
                                }

                                ipAddressStr = dnsaddr.ToString();
                                Debug.WriteLine("IPv6:" + ipAddressStr.ToString());
                                isIPv6 = true;
                                break;
                            }
                        }

                        // The first non-loopback IPv4 address is taken only when no usable IPv6
                        // address was found.
                        if (!isIPv6)
                        {
                            foreach (IPAddress dnsaddr in ipHostInfo.AddressList)
                            {
                                if (dnsaddr.AddressFamily.ToString() == ProtocolFamily.InterNetwork.ToString())
                                {
                                    if (IPAddress.IsLoopback(dnsaddr))
                                    {
                                        continue;
                                    }

                                    ipAddressStr = dnsaddr.ToString();
                                    Debug.WriteLine("IPv4:" + ipAddressStr.ToString());
                                    break;
                                }
                            }
                        }
                        // If every address was loopback or of another family, ipAddressStr is
                        // still null. IPAddress.Parse below then throws, and the outer catch turns
                        // that into SENDFAIL.
                        SoapInnerBase.m_HostAddress = ipAddressStr;
                    }
                    catch (Exception e)
                    {
                        Debug.WriteLine(string.Format("RawSocketIf.ProcessCommand()  Cannot Resolve: {0}", e.Message));
                        throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL);
                    }

                }
                else
                {
                    /*IPアドレスの形式で来たことを想定すると、
                    * IPアドレスの形式でなく、ドメイン名の形式
                    * にはありえないため。
                    * 冗長な処理等はあるが、そのまま移行します */
                    if (!(SoapInnerBase.m_HostAddress.Split(':').Length < 4))
                    {
                        isIPv6 = true;
                    }
                    else if (SoapInnerBase.m_HostAddress.Split('.').Length == 4)
                    {
                        isIPv6 = false;
                    }
                    else
                    {
                        Debug.WriteLine("RawSocketIf.ProcessCommand()  SoapInnerBase.m_HostAddress is invalid!!");
                        throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL);
                    }
                }

                /* 引数のIPアドレスから通信用エンドポイントを作成 */
                remoteEP = new IPEndPoint(IPAddress.Parse(SoapInnerBase.m_HostAddress), InputData.Port);

                /* ソケットを作成 */
                Debug.WriteLine(string.Format("RawSocketIf.ProcessCommand() Device IPAddress={0}", ipAddressStr));
                // The socket family has to match the family of the address in remoteEP or Connect
                // fails, and isIPv6 is what ties the two together.
                if (isIPv6)
                {
                    /* IPv6 */
                    client = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                }
                else
                {
                    /* IPv4 */
                    client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                }

                if (client == null)
                {
                    Debug.WriteLine("RawSocketIf.ProcessCommand() NG(Socket())\n");
                    throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL);
                }
            }
            catch (Exception e)
            {
                // m_WsaLastError is updated only for an exception whose exact type is
                // SocketException. Anything else in setup, including a failed IPAddress.Parse,
                // becomes SENDFAIL with the original as the inner exception.
                if (e.GetType() == typeof(SocketException))
                {
                    m_WsaLastError = ((SocketException)e).ErrorCode;
                }

                Debug.WriteLine("RawSocketIf.ProcessCommand() NG(Ipaddress or port is invalid.): " + e.Message + "\n");
                throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL, e);
            }

            try
            {
                // Connect blocks until the TCP connection is made or fails. On failure the socket
                // is closed before SENDFAIL is thrown.
                client.Connect(remoteEP);
            }
            catch (Exception e)
            {
                if (e.GetType() == typeof(SocketException))
                {
                    m_WsaLastError = ((SocketException)e).ErrorCode;
                }

                Debug.WriteLine("RawSocketIf.ProcessCommand() NG(Socket.BeginConnect()): " + e.Message + "\n");
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
                throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL, e);
            }

            byte[] binaryData = null;

            // A missing or unreadable file makes FileStream throw inside ReadFile. That and a null
            // result both end as INVALIDFILE, with the socket closed first.
            try
            {
                //パスからバイナリファイル作成
                binaryData = ReadFile(InputData.FileName);
                if (binaryData == null)
                {
                    //ファイルが読み込めなかったらエラー
                    Debug.WriteLine("RawSocketIf.ProcessCommand() NG(SoapDevice.ReadFile()):\n");
                    if (client != null)
                    {
                        client.Close();
                        client = null;
                    }
                    throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_INVALIDFILE);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("RawSocketIf.ProcessCommand() NG(Send()): " + e.Message + "\n");
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
                // This rethrow carries no inner exception, so the cause is visible only in the
                // debug line above.
                throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_INVALIDFILE);
            }

            try
            {
                // Resetting the event and the flag has to come before Send, because the callback
                // may finish before WaitOne is reached. A signal left over from an earlier call on
                // this instance would otherwise release the wait at once.
                m_SendDone.Reset();
                m_SendFailed = false;
                Send(client, binaryData);
                // WaitOne has no timeout, so this thread blocks until SendCallback sets the event
                // on either its success or its failure path.
                m_SendDone.WaitOne();
                // The callback writes m_SendFailed before calling Set, so the flag is current once
                // WaitOne returns.
                if (m_SendFailed)
                {
                    throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL);
                }
            }
            catch (Exception e)
            {
                // Both a BeginSend that throws synchronously and the SENDFAIL just above land
                // here. The socket is closed and SENDFAIL is thrown with that exception as the
                // inner exception.
                if (e.GetType() == typeof(SocketException))
                {
                    m_WsaLastError = ((SocketException)e).ErrorCode;
                }

                Debug.WriteLine("RawSocketIf.ProcessCommand() NG(Send()): " + e.Message + "\n");
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
                throw new SoapException(SoapException.ErrorCode.SOAPERR_SENDFILE_SENDFAIL, e);
            }

            // Reached only when the callback reported a successful send.
            client.Shutdown(SocketShutdown.Both);	/* 通信を止める */
            // Shutdown stops both directions before Close releases the socket.
            client.Close();
            client = null;
        }

        /// <summary>
        /// 引数で受け取った バイナリファイルを読み込んでbyte型配列 を返す
        /// </summary>
        /// <param name="filename">対象ファイル</param>
        /// <returns>成功: 読み込んだファイル, 失敗:null</returns>
        protected byte[] ReadFile(string filename)
        {
            // A null or empty name is reported as null, which the caller turns into INVALIDFILE.
            if (filename == null || filename == "")
            {
                return null;
            }

            FileStream infile = new FileStream(filename, FileMode.Open, FileAccess.Read);
            if (infile == null)
            {
                return null;
            }

            BinaryReader binreader = new BinaryReader(infile, System.Text.Encoding.UTF8);
            if (binreader == null)
            {
                if (infile != null)
                {
                    infile.Close();
                }
                return null;
            }

            // The whole file is read in one call, with its length narrowed to int first.
            int iFileLength = (int)infile.Length;
            byte[] binaryData = binreader.ReadBytes(iFileLength);

            // A zero-length file gives an empty array and is treated as unreadable, so an empty
            // file is never sent.
            if (binaryData == null || binaryData.Length == 0)
            {
                if (binreader != null)
                {
                    binreader.Close();
                }
                if (infile != null)
                {
                    infile.Close();
                }
                return null;
            }

            binreader.Close();
            infile.Close();

            return binaryData;
        }

        /// <summary>
        /// Device に対して あるファイルを送信する
        /// </summary>
        /// <param name="client">送信先</param>
        /// <param name="data">バイナリデータ</param>
        protected void Send(Socket client, byte[] data)
        {
            // Begin sending the data to the remote device.
            client.BeginSend(data, 0, data.Length, 0, new AsyncCallback(SendCallback), client);
        }

        /// <summary>
        /// Device(Printer) へ あるファイルを送信し その結果を取得する
        /// </summary>
        /// <param name="ar">Begin*() の戻り値</param>
        protected void SendCallback(IAsyncResult ar)
        {
            // Runs when BeginSend completes, possibly on another thread. The socket arrives as the
            // state object that Send passed in.
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);
                // The byte count is only logged. Success is signalled as soon as EndSend returns
                // without throwing.
                Debug.WriteLine(string.Format("Sent {0} bytes.", bytesSent));

                m_SendDone.Set();
            }
            catch (Exception e)
            {
                if (e.GetType() == typeof(SocketException))
                {
                    m_WsaLastError = ((SocketException)e).ErrorCode;
                }

                Debug.WriteLine("RawSocketIf.SendCallback() NG: " + e.Message + "\n");
                // Set on failure too so the waiting thread wakes; m_SendFailed reports the error.
                m_SendFailed = true;
                m_SendDone.Set();
            }
        }
    }
}
