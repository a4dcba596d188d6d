// Stand-in for Windows Management Instrumentation (System.Management): the query and object classes, answered from
// this machine itself (see NetworkAdapterConfiguration.cs) instead of from the Windows management service.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// A management namespace; the stand-in answers the local root\cimv2 classes, so there is nothing to connect to.
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }

        public void Connect()
        {
        }
    }

    public class ManagementPath
    {
        internal readonly string ClassName;

        public ManagementPath(string path)
        {
            this.ClassName = path;
        }
    }

    public class ObjectGetOptions
    {
    }

    /// <summary>
    /// A management class, whose instances are read from this machine.
    /// </summary>
    public class ManagementClass
    {
        private ManagementPath path;

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(ManagementObject.GetInstances(this.path.ClassName));
        }
    }

    /// <summary>
    /// A WQL query of the form SELECT * FROM class [WHERE property IS NOT NULL].
    /// </summary>
    public class ManagementObjectSearcher
    {
        private static readonly Regex Query = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(\s+WHERE\s+(\w+)\s+IS\s+NOT\s+NULL)?\s*$", RegexOptions.IgnoreCase);

        private string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Query.Match(this.queryString);
            if (!match.Success)
            {
                throw new NotSupportedException("Query not supported: " + this.queryString);
            }
            List<ManagementObject> found = new List<ManagementObject>();
            foreach (ManagementObject instance in ManagementObject.GetInstances(match.Groups[1].Value))
            {
                if (!match.Groups[2].Success || instance[match.Groups[3].Value] != null)
                {
                    found.Add(instance);
                }
            }
            return new ManagementObjectCollection(found);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return this.instances.GetEnumerator();
        }
    }

    /// <summary>
    /// One instance of a management class: its named property values (names compare without case, as in WMI).
    /// </summary>
    public class ManagementObject
    {
        private Dictionary<string, object> values;

        internal ManagementObject(Dictionary<string, object> values)
        {
            this.values = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get { return this.values[propertyName]; }
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(this); }
        }

        public object GetPropertyValue(string propertyName)
        {
            return this[propertyName];
        }

        /// <summary>
        /// The instances of a class this stand-in can answer.
        /// </summary>
        internal static List<ManagementObject> GetInstances(string className)
        {
            if (string.Equals(className, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                return NetworkAdapterConfiguration.GetInstances();
            }
            throw new NotSupportedException("Class not supported: " + className);
        }
    }

    public class PropertyDataCollection
    {
        private ManagementObject instance;

        internal PropertyDataCollection(ManagementObject instance)
        {
            this.instance = instance;
        }

        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(this.instance[propertyName]); }
        }
    }

    public class PropertyData
    {
        private object value;

        internal PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return this.value; }
        }
    }
}
