using System;
using System.IO;
using IOLMaster;
using Xunit;

namespace Tests
{
    public class LinkControlTests
    {
        [Fact]
        public void GetPortsKeepsOnlyTheDcIolinkUsbId()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dc2-ports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "USB#VID_0483&PID_5740#4711"), "");
            File.WriteAllText(Path.Combine(folder, "USB#VID_1A86&PID_7523#0815"), "");
            string before = Environment.GetEnvironmentVariable("DC_IOLINK_PORTS");
            Environment.SetEnvironmentVariable("DC_IOLINK_PORTS", folder);
            try
            {
                var ports = new LinkControl(new TestView()).GetPorts();
                Assert.Equal(new[] { Path.Combine(folder, "USB#VID_0483&PID_5740#4711") }, ports);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DC_IOLINK_PORTS", before);
                Directory.Delete(folder, true);
            }
        }
    }
}
