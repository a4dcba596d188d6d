// Stand-in for the Windows management class Win32_NetworkAdapterConfiguration, answered from this machine's network
// interfaces (System.Net.NetworkInformation) in the value types Windows gives: Index (uint), MACAddress
// ("00:11:22:33:44:55", null without one), IPEnabled (bool), IPSubnet (string[] of subnet masks, null when not
// IPEnabled). Only IPv4 is answered: an adapter is IPEnabled when it has an IPv4 address.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    internal static class NetworkAdapterConfiguration
    {
        internal static List<ManagementObject> GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            uint index = 0;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Windows lists no configuration for the loopback interface.
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }

                List<string> subnets = new List<string>();
                foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        subnets.Add(address.IPv4Mask.ToString());
                    }
                }
                byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();

                Dictionary<string, object> values = new Dictionary<string, object>();
                values["Index"] = index++;
                values["MACAddress"] = (mac.Length > 0) ? BitConverter.ToString(mac).Replace('-', ':') : null;
                values["IPEnabled"] = subnets.Count > 0;
                values["IPSubnet"] = (subnets.Count > 0) ? subnets.ToArray() : null;
                instances.Add(new ManagementObject(values));
            }
            return instances;
        }
    }
}
