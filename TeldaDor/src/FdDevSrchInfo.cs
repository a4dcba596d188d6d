using System.Net;
using System.Management;

namespace TeldaDor
{
	/// <summary>
	/// The parameters for device search.
	/// </summary>
	public class FdDevSrchInfo
	{
		/// <summary>
		/// Defaults for the parameterless constructor: "public" as both the v1 community and the v3
		/// user, and port 161, the standard SNMP agent port.
		/// </summary>
		private static readonly string DefaultSNMPv1ComName = "public";
		private static readonly string DefaultSNMPv3UserName = "public";
		private static readonly int DefaultSNMPPortNum = 161;

		private string ipAddress;
		private string subnetMask;
		private string snmpv1ComName;
		private string snmpv3UserName;
		private string snmpv3ContextName;
		private int snmpPortNum;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks>Create instance that have default value.</remarks>
		public FdDevSrchInfo()
			: this("", "", DefaultSNMPv1ComName, DefaultSNMPv3UserName, "", DefaultSNMPPortNum)
		{
            // Get local IP address
            string strHostName = System.Net.Dns.GetHostName();
            // The chained constructor runs first with empty strings, and these lookups then
            // overwrite them. If the host has no IPv4 address, ipAddress stays empty.
            IPHostEntry ipEntry = System.Net.Dns.GetHostByName(strHostName);
            foreach (IPAddress ip in ipEntry.AddressList)
            {
                // AddressFamily.InterNetwork and ProtocolFamily.InterNetwork both print as
                // "InterNetwork", so this string comparison picks IPv4 entries.
                if (ip.AddressFamily.ToString() == System.Net.Sockets.ProtocolFamily.InterNetwork.ToString())
                {
                    this.ipAddress = ip.ToString();
                    break;
                }
            }

            // get local  subnetMask
            ManagementScope ms = new ManagementScope("root\\cimv2");
            // A failed WMI connection throws out of the constructor. The mask comes from the first
            // IP-enabled adapter, which need not own the address chosen above. If no such adapter
            // is found, subnetMask stays empty.
            ms.Connect();
            ManagementClass mc = new ManagementClass(ms, new ManagementPath("Win32_NetworkAdapterConfiguration"), null);
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo.Properties["IPEnabled"].Value)
                {
                    this.subnetMask = ((string[])mo["IPSubnet"])[0];
                    break;
                }
            }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ipAddress">Local IP address.</param>
		/// <param name="subnetMask">Subnet mask.</param>
		/// <param name="snmpv1ComName">Community name.</param>
		/// <param name="snmpv3UserName">User name.</param>
		/// <param name="snmpv3ContextName">Context name.</param>
		/// <param name="snmpPortNum">Port number.</param>
		public FdDevSrchInfo(
			string ipAddress, 
			string subnetMask, 
			string snmpv1ComName, 
			string snmpv3UserName, 
			string snmpv3ContextName, 
			int snmpPortNum)
		{
			this.ipAddress = ipAddress;
			this.subnetMask = subnetMask;
			this.snmpv1ComName = snmpv1ComName;
			this.snmpv3UserName = snmpv3UserName;
			this.snmpv3ContextName = snmpv3ContextName;
			this.snmpPortNum = snmpPortNum;
		}

		/// <summary>
		/// Copies the FdDevSrchInfo.
		/// </summary>
		/// <returns>Newly copied instance</returns>
		public FdDevSrchInfo CopyTo()
		{
			// Going through the parameterless constructor repeats the DNS and WMI lookups for
			// every copy; the fields are then overwritten.
			FdDevSrchInfo newDevSrchInfo = new FdDevSrchInfo();
			newDevSrchInfo.ipAddress = this.ipAddress;
			newDevSrchInfo.subnetMask = this.subnetMask;
			newDevSrchInfo.snmpv1ComName = this.snmpv1ComName;
			newDevSrchInfo.snmpv3UserName = this.snmpv3UserName;
			newDevSrchInfo.snmpv3ContextName = this.snmpv3ContextName;
			newDevSrchInfo.snmpPortNum = this.snmpPortNum;

			return newDevSrchInfo;
		}

		/// <summary>
		/// Gets or sets the local IP address.
		/// </summary>
		public string IPAddress
		{
			get{ return ipAddress; }
			set{ ipAddress = value; }
		}

		/// <summary>
		/// Gets or sets the subnet mask.
		/// </summary>
		public string SubnetMask
		{
			get{ return subnetMask; }
			set{ subnetMask = value; }
		}

		/// <summary>
		/// Gets or sets the community name.
		/// </summary>
		public string Snmpv1ComName
		{
			get{ return snmpv1ComName; }
			set{ snmpv1ComName = value; }
		}

		/// <summary>
		/// Gets or sets the user name.
		/// </summary>
		public string Snmpv3UserName
		{
			get{ return snmpv3UserName; }
			set{ snmpv3UserName = value; }
		}

		/// <summary>
		/// Gets or sets the context name.
		/// </summary>
		public string Snmpv3ContextName
		{
			get{ return snmpv3ContextName; }
			set{ snmpv3ContextName = value; }
		}

		/// <summary>
		/// Gets or sets the port number.
		/// </summary>
		public int SnmpPortNum
		{
			get{ return snmpPortNum; }
			set{ snmpPortNum = value; }
		}
	}
}
