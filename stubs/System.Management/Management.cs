// Stand-in for the framework's System.Management (WMI). Mono's own throws NotImplementedException
// from ManagementObjectSearcher.Get(). This one holds only what Services.get_host calls: the query
// "SELECT * FROM Win32_OperatingSystem" gives one object whose ProductType is 1 (workstation), or
// the number in the environment variable WMI_PRODUCTTYPE (2 domain controller, 3 server). Any other
// query gives an empty collection.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementObject>();

            if (string.Equals(query.Trim(), "SELECT * FROM Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                string productType = Environment.GetEnvironmentVariable("WMI_PRODUCTTYPE");
                var properties = new Dictionary<string, object>();
                properties["ProductType"] = string.IsNullOrEmpty(productType) ? 1u : uint.Parse(productType);
                objects.Add(new ManagementObject(properties));
            }

            return new ManagementObjectCollection(objects);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }
}
