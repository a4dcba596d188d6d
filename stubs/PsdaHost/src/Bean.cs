// Stand-in for the host program's property bag (DRADEVIO.bt.psda.Core.DataContainer.BeanDefine.Bean), which
// carries the application context, the device records and the access records between the host and the plug-in.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DRADEVIO.bt.psda.Core.DataContainer.BeanDefine
{
    /// <summary>
    /// Named values; a value may itself be a Bean (a device's "OpenAPI" settings).
    /// </summary>
    public class Bean
    {
        private Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// The value as text; a missing key gives "", and numbers (the import hook writes "Key" as an int) are converted.
        /// </summary>
        public string GetValueAsString(string key)
        {
            object value;
            return this.values.TryGetValue(key, out value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// The value as a flag; a missing key gives false.
        /// </summary>
        public bool GetValueAsBoolean(string key)
        {
            object value;
            return this.values.TryGetValue(key, out value) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value as a number; a missing key gives 0.
        /// </summary>
        public int GetValueAsInteger(string key)
        {
            object value;
            return this.values.TryGetValue(key, out value) ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// The child Bean under the key; a missing one is created and kept, so edits made to it stay in this Bean.
        /// </summary>
        public Bean GetValueAsBean(string key)
        {
            object value;
            if (!this.values.TryGetValue(key, out value))
            {
                value = new Bean();
                this.values[key] = value;
            }
            return (Bean)value;
        }

        public void SetValue(string key, object value)
        {
            this.values[key] = value;
        }

        /// <summary>
        /// A deep copy: child Beans are copied too, so a copy's "OpenAPI" settings are its own.
        /// </summary>
        public Bean Copy()
        {
            Bean copy = new Bean();
            foreach (KeyValuePair<string, object> entry in this.values)
            {
                Bean child = entry.Value as Bean;
                copy.values[entry.Key] = (child != null) ? child.Copy() : entry.Value;
            }
            return copy;
        }
    }
}
