// Stand-in for WMI (System.Management), which Mono does not implement: only the members that
// Services/Machine calls. Instances come from an inventory, a JSON file (class name to a list of
// instances, each property name to a value) read on every query from the file that the
// environment variable WMI_INVENTORY names, else from wmi.json beside the assemblies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName] => Properties[propertyName].Value;

        public PropertyDataCollection Properties => new PropertyDataCollection(_properties);
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> _properties;

        internal PropertyDataCollection(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                var key = _properties.Keys.FirstOrDefault(k => string.Equals(k, propertyName, StringComparison.OrdinalIgnoreCase));
                if (key == null)
                {
                    // Throws InvalidOperationException for an unknown property, where
                    // System.Management throws ManagementException.
                    throw new InvalidOperationException($"Not found: {propertyName}");
                }
                return new PropertyData(_properties[key]);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable
    {
        private readonly List<ManagementBaseObject> _objects;

        internal ManagementObjectCollection(IEnumerable<ManagementBaseObject> objects)
        {
            _objects = objects.ToList();
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator() => _objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Does nothing, where System.Management releases the WMI enumerator.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementClass
    {
        private readonly string _className;

        public ManagementClass(string className)
        {
            _className = className;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Inventory.Instances(_className).Select(p => new ManagementObject(p)));
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// Accepts only SELECT, FROM one class and at most one WHERE property = 'value'; any other
        /// WQL that WMI would run throws here.
        /// </summary>
        private static readonly Regex Wql = new Regex(
            @"^\s*SELECT\s+(?<select>.+?)\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<property>\w+)\s*=\s*'(?<value>[^']*)')?\s*$",
            RegexOptions.IgnoreCase);

        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            var match = Wql.Match(_query);
            if (!match.Success)
            {
                // An unparsed query or unknown class throws InvalidOperationException, where
                // System.Management raises ManagementException.
                throw new InvalidOperationException($"Invalid query: {_query}");
            }

            var instances = Inventory.Instances(match.Groups["class"].Value);
            if (match.Groups["property"].Success)
            {
                var property = match.Groups["property"].Value;
                var value = match.Groups["value"].Value.Replace(@"\\", @"\");
                instances = instances.Where(p => string.Equals(new ManagementObject(p)[property]?.ToString(), value, StringComparison.OrdinalIgnoreCase));
            }

            var select = match.Groups["select"].Value.Trim();
            if (select != "*")
            {
                var names = select.Split(',').Select(n => n.Trim()).ToList();
                instances = instances.Select(p => p.Where(kv => names.Contains(kv.Key, StringComparer.OrdinalIgnoreCase))
                    .ToDictionary(kv => kv.Key, kv => kv.Value));
            }

            return new ManagementObjectCollection(instances.Select(p => new ManagementObject(p)));
        }

        public void Dispose()
        {
        }
    }

    internal static class Inventory
    {
        public static IEnumerable<Dictionary<string, object>> Instances(string className)
        {
            var path = Environment.GetEnvironmentVariable("WMI_INVENTORY");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi.json");
            }

            var inventory = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(File.ReadAllText(path));
            var key = inventory.Keys.FirstOrDefault(k => string.Equals(k, className, StringComparison.OrdinalIgnoreCase));
            if (key == null)
            {
                throw new InvalidOperationException($"Invalid class: {className}");
            }
            return inventory[key];
        }
    }
}
