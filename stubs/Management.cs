// Stand-in for System.Management (WMI). Mono's assembly throws NotImplementedException at
// new ManagementClass(...), so the build uses this instead. It serves only what Program.Main calls:
// ManagementClass("Win32_OperatingSystem").GetInstances() with one instance whose Caption,
// Version, OSLanguage and SystemDrive are read from this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException from the dictionary here, where
            // System.Management throws a ManagementException.
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> items = new List<ManagementObject>();
            // Any other class name gives an empty collection in this stub, where System.Management
            // would query WMI for that class.
            if (className == "Win32_OperatingSystem")
            {
                items.Add(new ManagementObject(new Dictionary<string, object>
                {
                    { "Caption", OperatingSystemName() },
                    { "Version", Environment.OSVersion.Version.ToString() },
                    { "OSLanguage", (uint)CultureInfo.InstalledUICulture.LCID },
                    { "SystemDrive", Environment.GetEnvironmentVariable("SystemDrive") ?? Path.GetPathRoot(Environment.SystemDirectory) },
                }));
            }
            return new ManagementObjectCollection(items);
        }

        private static string OperatingSystemName()
        {
            const string osRelease = "/etc/os-release";
            if (File.Exists(osRelease))
            {
                foreach (string line in File.ReadAllLines(osRelease))
                {
                    if (line.StartsWith("PRETTY_NAME=", StringComparison.Ordinal))
                    {
                        return line.Substring("PRETTY_NAME=".Length).Trim('"');
                    }
                }
            }
            return Environment.OSVersion.VersionString;
        }

        public void Dispose()
        {
        }
    }
}
