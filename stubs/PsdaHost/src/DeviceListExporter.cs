// Stand-in for the host program's device-list library (DRADEVIO.bt.Library.Device): it hands another program the
// devices registered in the host. The list is read from the plain text file that the environment variable
// HOST_DEVICE_LIST names: one "name=value" line per value (HostAddress, RegistrationName, ModelName, sysName,
// sysObjectID, MacAddress, OpenApiVersionList, OpenApiLoginName, OpenApiPassword, IsOpenApiPasswordSaved,
// AdministratorPassword, IsAdminPasswordSaved), devices separated by a blank line, UTF-8.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;

namespace DRADEVIO.bt.Library.Device
{
    /// <summary>
    /// The devices, one Hashtable of named values each.
    /// </summary>
    public class HashtableCollection : Collection<Hashtable>
    {
    }

    public class DeviceListExporter
    {
        /// <summary>
        /// The environment variable that names the device-list file.
        /// </summary>
        private const string ListFileVariable = "HOST_DEVICE_LIST";

        /// <summary>
        /// The host's device list. The key, which the caller builds from this PC's MAC address, is not needed to
        /// read the plain file. Throws when the variable is not set or the file cannot be read.
        /// </summary>
        public HashtableCollection GetList(string key)
        {
            HashtableCollection list = new HashtableCollection();
            Hashtable device = null;
            foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable(ListFileVariable)))
            {
                int separator = line.IndexOf('=');
                if (separator < 0)
                {
                    // A line without a value ends the device.
                    device = null;
                    continue;
                }
                if (device == null)
                {
                    device = new Hashtable();
                    list.Add(device);
                }
                device[line.Substring(0, separator)] = line.Substring(separator + 1);
            }
            return list;
        }
    }
}
