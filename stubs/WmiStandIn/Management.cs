// Stand-in for WMI (System.Management), which Mono does not implement: ManagementScope.Connect
// throws NotImplementedException there. It holds only the members that IOLMaster's COMPortInfo and
// ProcessConnection call, and answers "SELECT * FROM Win32_PnPEntity" with one entity per link in
// the ports folder (environment variable DC_IOLINK_PORTS, default /tmp/dc-iolink-ports): the
// DeviceID is the link's name with '#' read as '\', the Caption "Serial port (<link path>)".
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public enum ImpersonationLevel { Default, Anonymous, Identify, Impersonate, Delegate }

    public enum AuthenticationLevel { Default, None, Connect, Call, Packet, PacketIntegrity, PacketPrivacy, Unchanged }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }
        public string Path { get; }
    }

    public class ManagementScope
    {
        public ManagementPath Path { get; set; }
        public ConnectionOptions Options { get; set; }
        public bool IsConnected { get; private set; }
        public void Connect() { IsConnected = true; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;
        internal ManagementObject(Dictionary<string, object> properties) { this.properties = properties; }
        public object this[string propertyName] => properties.TryGetValue(propertyName, out object value) ? value : null;
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { this.query = query; }

        public IEnumerable Get()
        {
            var found = new List<ManagementObject>();
            string folder = Environment.GetEnvironmentVariable("DC_IOLINK_PORTS") ?? "/tmp/dc-iolink-ports";
            if (!query.QueryString.Contains("Win32_PnPEntity") || !Directory.Exists(folder))
                return found;
            foreach (string link in Directory.GetFileSystemEntries(folder))
            {
                found.Add(new ManagementObject(new Dictionary<string, object>
                {
                    { "DeviceID", System.IO.Path.GetFileName(link).Replace('#', '\\') },
                    { "Caption", "Serial port (" + link + ")" },
                }));
            }
            return found;
        }

        public void Dispose() { }
    }
}
