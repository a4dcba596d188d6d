// A stand-in for a network printer (printers can't be had here). It serves one device folder on a
// loopback address: the device description (HTTP, port 80), the OpenAPI SOAP requests (port 50001),
// a raw print port that stores each job, and an SNMP v1 agent (UDP 161).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>
    /// One stand-in printer. The folder holds settings.ini (Key=Value lines), description.xml,
    /// replies/*.xml, snmp.txt, and the jobs/ folder it writes. Start opens the ports, Stop closes them.
    /// </summary>
    public partial class StandInPrinter
    {
        // The SDK asks for the description with no port in the URL, and FdM3SNMP always asks port 161.
        private const int HttpPort = 80;
        private const int OpenApiPort = 50001;
        private const int SnmpPort = 161;

        private readonly string folder;
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        private readonly List<TcpListener> listeners = new List<TcpListener>();
        private readonly object jobLock = new object();
        private UdpClient snmp;

        public StandInPrinter(string folder) : this(folder, null) { }

        /// <summary>
        /// address, when not null, overrides the folder's Address setting (default 127.0.0.1).
        /// </summary>
        public StandInPrinter(string folder, string address)
        {
            this.folder = Path.GetFullPath(folder);
            string file = Path.Combine(this.folder, "settings.ini");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (!line.TrimStart().StartsWith("#") && eq > 0)
                    {
                        settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
            }
            Address = IPAddress.Parse(address ?? Setting("Address", "127.0.0.1"));
            RawPort = int.Parse(Setting("RawPort", "9100"));
        }

        public IPAddress Address { get; private set; }

        public int RawPort { get; private set; }

        /// <summary>
        /// Where the raw port stores the jobs: 0001.prn, 0002.prn, ...
        /// </summary>
        public string JobFolder
        {
            get { return Path.Combine(folder, "jobs"); }
        }

        public void Start()
        {
            Listen(HttpPort, ServeHttp);
            Listen(OpenApiPort, ServeHttp);
            Listen(RawPort, StoreJob);
            snmp = new UdpClient(new IPEndPoint(Address, SnmpPort));
            UdpClient udp = snmp;
            new Thread(() => ServeSnmp(udp)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            foreach (TcpListener listener in listeners)
            {
                listener.Stop();
            }
            listeners.Clear();
            if (snmp != null)
            {
                snmp.Close();
                snmp = null;
            }
        }

        private string Setting(string key, string defaultValue)
        {
            string value;
            return settings.TryGetValue(key, out value) ? value : defaultValue;
        }

        private void Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(Address, port);
            listener.Start();
            listeners.Add(listener);
            new Thread(() =>
            {
                // Accept ends with an exception when Stop closes the listener.
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        ThreadPool.QueueUserWorkItem(state =>
                        {
                            using (client)
                            {
                                try
                                {
                                    serve(client);
                                }
                                catch (Exception ex)
                                {
                                    Console.Error.WriteLine("port {0}: {1}", port, ex.Message);
                                }
                            }
                        });
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Raw print port: reads the job until the sender closes and stores it as the next numbered file.
        /// </summary>
        private void StoreJob(TcpClient client)
        {
            MemoryStream job = new MemoryStream();
            client.GetStream().CopyTo(job);
            lock (jobLock)
            {
                Directory.CreateDirectory(JobFolder);
                int no = 1;
                string path;
                while (File.Exists(path = Path.Combine(JobFolder, string.Format("{0:D4}.prn", no))))
                {
                    no++;
                }
                // Written under another name first, so that a job file is whole once it can be seen.
                File.WriteAllBytes(path + ".part", job.ToArray());
                File.Move(path + ".part", path);
                Console.WriteLine("job {0}: {1} bytes", path, job.Length);
            }
        }
    }
}
