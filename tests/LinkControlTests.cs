using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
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

        static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition(), "timed out waiting for " + what);
        }

        /// <summary>
        /// Against the DC-IOLINK stand-in behind socat (run with the pty shim preloaded, as
        /// tests/run does): connect, reach OPERATE, load identification and grip presets, grip.
        /// </summary>
        [Fact]
        public void ConnectsReachesOperateLoadsTheDeviceAndGrips()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dc2-ports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string link = Path.Combine(folder, "USB#VID_0483&PID_5740#0001");
            string standIn = Path.Combine(Path.GetDirectoryName(typeof(LinkControlTests).Assembly.Location),
                "../../../../stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe");
            var socat = Process.Start(new ProcessStartInfo("socat",
                $"\"PTY,link={link},raw,echo=0\" \"EXEC:mono {Path.GetFullPath(standIn)} 41\"") { UseShellExecute = false });
            var view = new TestView();
            var control = new LinkControl(view);
            try
            {
                WaitFor(() => File.Exists(link), "the stand-in's port");
                control.Connect(link);
                WaitFor(() => view.Last.TryGetValue("SetIOLState", out var s) && (uint)s == 4, "OPERATE");
                WaitFor(() => view.Last.ContainsKey("SetIdentification") && view.Last.ContainsKey("SetGripNoPartLimit7"), "parameters");
                Assert.IsType<CRG>(view.Device);
                Assert.StartsWith("CRG", (string)view.Last["SetIdentification"]);

                var gripper = (Gripper)view.Device;
                gripper.CommandEnable();
                gripper.CommandHoming();
                WaitFor(() => view.GripState == GripState.RELEASED, "homing");
                gripper.CommandEnable();
                gripper.CommandGrip(0);
                WaitFor(() => view.GripState == GripState.HOLDING, "holding");
            }
            finally
            {
                control.Disconnect();
                socat.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
