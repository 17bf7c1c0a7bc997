/*
 * Integration tests drive LinkControl end to end against a serial peer built with socat, with a
 * TestView that records what the library reports. Each test builds a temporary ports folder. It
 * either points DC_IOLINK_PORTS at it or lets socat create a pty link inside it. Replies arrive
 * asynchronously, so the tests act through LinkControl or the Gripper it creates and then poll the
 * view with WaitFor until the expected value shows up or about 30 seconds pass. WithStandIn owns
 * the socat process, the folder and the final Disconnect. WithDevice builds on it by connecting to
 * device ID 41 and waiting for OPERATE and loaded parameters before handing over the Gripper.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using IOLMaster;
using Xunit;

namespace Tests
{
    public class LinkControlTests
    {
        [Fact]
        public void GetPortsKeepsOnlyTheDcIolinkUsbId()
        {
            // A fresh uniquely named folder keeps files from other runs out of the listing that
            // GetPorts reads.
            string folder = Path.Combine(Path.GetTempPath(), "dc2-ports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Two empty files named like USB device paths with different IDs; only the first is
            // expected back, so the second shows that other IDs are filtered out.
            File.WriteAllText(Path.Combine(folder, "USB#VID_0483&PID_5740#4711"), "");
            File.WriteAllText(Path.Combine(folder, "USB#VID_1A86&PID_7523#0815"), "");
            // The previous value is saved so the finally block can put it back; if it was unset,
            // setting null removes the variable again.
            string before = Environment.GetEnvironmentVariable("DC_IOLINK_PORTS");
            Environment.SetEnvironmentVariable("DC_IOLINK_PORTS", folder);
            try
            {
                // The assertion expects full paths, with exactly one entry: the file carrying the
                // accepted USB ID.
                var ports = new LinkControl(new TestView()).GetPorts();
                Assert.Equal(new[] { Path.Combine(folder, "USB#VID_0483&PID_5740#4711") }, ports);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DC_IOLINK_PORTS", before);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Polls every 100 ms for at most 300 tries, about 30 seconds. It then checks the condition
        /// once more, so a condition that turns true during the last sleep still passes, and a
        /// timeout names what was awaited.
        /// </summary>
        static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition(), "timed out waiting for " + what);
        }

        /// <summary>
        /// False until the view has recorded any SetIOLState call; the unboxing cast works because
        /// TestView stores the uint it was handed.
        /// </summary>
        static bool InState(TestView view, uint state) => view.Last.TryGetValue("SetIOLState", out var s) && (uint)s == state;

        /// <summary>
        /// Starts the DC-IOLINK stand-in with the given device ID behind socat (run with the pty
        /// shim preloaded, as tests/run does) and hands its port to the job, not yet connected.
        /// </summary>
        static void WithStandIn(int deviceID, Action<LinkControl, TestView, string> job)
        {
            string folder = Path.Combine(Path.GetTempPath(), "dc2-ports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The link's file name carries the USB ID that GetPorts keeps, and socat creates it
            // inside the fresh folder.
            string link = Path.Combine(folder, "USB#VID_0483&PID_5740#0001");
            // The DeviceStandIn executable is located relative to the test assembly's folder, four
            // levels up, so the build output layout must match this path.
            string standIn = Path.Combine(Path.GetDirectoryName(typeof(LinkControlTests).Assembly.Location),
                "../../../../stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe");
            // socat opens a raw pty without echo at the link path and joins it to the
            // DeviceStandIn program run under mono with the device ID as argument. The link exists
            // only once socat is up, hence the wait before the job runs.
            var socat = Process.Start(new ProcessStartInfo("socat",
                $"\"PTY,link={link},raw,echo=0\" \"EXEC:mono {Path.GetFullPath(standIn)} {deviceID}\"") { UseShellExecute = false });
            var view = new TestView();
            var control = new LinkControl(view);
            try
            {
                WaitFor(() => File.Exists(link), "the stand-in's port");
                job(control, view, link);
            }
            finally
            {
                // Cleanup runs whatever the job did: first Disconnect, then the socat process,
                // then the folder with the link.
                control.Disconnect();
                socat.Kill();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Against the stand-in with a CRG: connect, reach OPERATE with identification and
        /// parameters loaded, then run the job.
        /// </summary>
        static void WithDevice(Action<LinkControl, TestView, Gripper> job)
        {
            // With ID 41, Connect alone is expected to reach state 4, whereas the unknown-ID test
            // waits for PREOPERATE and calls Operate itself.
            WithStandIn(41, (control, view, link) =>
            {
                control.Connect(link);
                WaitFor(() => InState(view, 4), "OPERATE");
                // Both the identification and grip preset index 7 must have arrived; the report
                // test counts 8 grip presets, so index 7 is the highest.
                WaitFor(() => view.Last.ContainsKey("SetIdentification") && view.Last.ContainsKey("SetGripNoPartLimit7"), "parameters");
                // The cast expects the device passed to the view to be a Gripper; the next test
                // checks it is a CRG.
                job(control, view, (Gripper)view.Device);
            });
        }

        [Fact]
        public void DisconnectReleasesAPortWhoseMasterNeverAnswered()
        {
            WithStandIn(41, (control, view, link) =>
            {
                // a peer that sends only empty lines and never answers ID?
                string silent = link + "-silent";
                // A second socat gives a pty whose peer is a shell loop printing an empty line
                // every 0.2 seconds.
                var peer = Process.Start(new ProcessStartInfo("socat",
                    $"\"PTY,link={silent},raw,echo=0\" \"SYSTEM:while echo; do sleep 0.2; done\"") { UseShellExecute = false });
                try
                {
                    WaitFor(() => File.Exists(silent), "the silent port");
                    control.Connect(silent);
                    // Half a second lets the connect attempt run against the silent port before
                    // Disconnect, after which a connect to the working link must still reach
                    // OPERATE.
                    Thread.Sleep(500);
                    control.Disconnect();
                    control.Connect(link);
                    WaitFor(() => InState(view, 4), "OPERATE on the stand-in");
                }
                finally
                {
                    peer.Kill();
                }
            });
        }

        [Fact]
        public void OperateWithAnUnknownDeviceIDKeepsTheLinkUp()
        {
            // Device ID 99 is expected to get no device object, while the link state must still
            // follow PREOPERATE (3) and, after Operate, OPERATE (4).
            WithStandIn(99, (control, view, link) =>
            {
                control.Connect(link);
                WaitFor(() => InState(view, 3), "PREOPERATE");
                control.Operate();
                WaitFor(() => InState(view, 4), "OPERATE");
                // The link must still report state 4 after a second of polling.
                Thread.Sleep(1000);   // the poll thread reads PDIN with no device to hand it to
                Assert.Null(view.Device);
                Assert.True(InState(view, 4));
            });
        }

        [Fact]
        public void AConfigLoadThatFailedDoesNotBlockTheNext()
        {
            var view = new TestView();
            var control = new LinkControl(view);
            // The private master field is read by reflection so a Parser can feed it replies with
            // no serial port at all.
            var parser = new Parser((Master)typeof(LinkControl).GetField("master", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control));
            // configLoadThread is read in each pass to wait until that load's thread has ended.
            var loadThread = typeof(LinkControl).GetField("configLoadThread", BindingFlags.NonPublic | BindingFlags.Instance);
            // Each DEVINFO reply creates the device and starts a load, which fails here: no link.
            for (int load = 1; load <= 2; load++)
            {
                // This DEVINFO line puts vendor 815 and device 41 into the master, as ParserTests
                // checks.
                parser.Parse("DEVINFO=[20,2,2,32,16,1,1,815,41]");
                // The log count must equal the pass number exactly, so the second pass proves that
                // a second load ran and logged its own failure.
                WaitFor(() => view.Logs.Count(l => l == "Error loading identification - not connected") == load, "load " + load);
                // The failed load logs before its thread ends; a DEVINFO before then is only logged.
                WaitFor(() => !(loadThread.GetValue(control) is Thread t && t.IsAlive), "the end of load " + load);
            }
        }

        [Fact]
        public void ConnectsReachesOperateLoadsTheDeviceAndGrips()
        {
            WithDevice((control, view, gripper) =>
            {
                Assert.IsType<CRG>(view.Device);
                // SetIdentification in TestView joins product name, serial, hardware and firmware
                // revision with '/', so the product name leads.
                Assert.StartsWith("CRG", (string)view.Last["SetIdentification"]);

                // Each motion command is preceded by CommandEnable; homing must end in RELEASED
                // before the grip is expected to reach HOLDING.
                gripper.CommandEnable();
                gripper.CommandHoming();
                WaitFor(() => view.GripState == GripState.RELEASED, "homing");
                gripper.CommandEnable();
                gripper.CommandGrip(0);
                WaitFor(() => view.GripState == GripState.HOLDING, "holding");
            });
        }

        /// <summary>The view's values are dropped after writing, so only the device's answers bring them back.</summary>
        [Fact]
        public void WrittenParametersAreReadBackFromTheDevice()
        {
            WithDevice((control, view, gripper) =>
            {
                var crg = (CRG)gripper;
                crg.SetGripNoPartLimit(1, 3.21f);
                crg.SetSwitchWidth(2, 1.5f);
                crg.SetLEDPresetColor(3, LEDColor.LED_COLOR_MAGENTA);
                // Clearing after the writes means the wait below can only be met by replies to the
                // three Get calls.
                view.Last.Clear();
                crg.GetGripParameters();
                crg.GetSwitchParameters();
                crg.GetLEDParameters();
                WaitFor(() => view.Last.ContainsKey("SetGripNoPartLimit1") && view.Last.ContainsKey("SetSwitchWidth2")
                              && view.Last.ContainsKey("SetLEDColor3"), "read-back");
                // A two-decimal precision is needed because 3.21f widened to double is not exactly
                // 3.21.
                Assert.Equal(3.21, (float)view.Last["SetGripNoPartLimit1"], 2);
                Assert.Equal(1.5, (float)view.Last["SetSwitchWidth2"], 2);
                Assert.Equal(LEDColor.LED_COLOR_MAGENTA, view.Last["SetLEDColor3"]);
            });
        }

        [Fact]
        public void SystemCommandsReachTheLogTheDiagnosticsAndTheFactoryValues()
        {
            WithDevice((control, view, gripper) =>
            {
                // The preset 0 release limit loaded at connect is saved before any change, to
                // compare after FactoryReset.
                float factory = (float)view.Last["SetGripReleaseLimit0"];
                gripper.StoreConfiguration();
                gripper.MaintenanceCounterReset();
                view.Last.Clear();
                gripper.GetLog();
                gripper.GetGripDiagnostics();
                // Index 9 is awaited as the last log entry read. Entry 0 holds the reset done
                // second and entry 1 the store done first, so the newest entry comes first.
                WaitFor(() => view.Last.ContainsKey("SetLogEntry9") && view.Last.ContainsKey("SetGripDiagnostics"), "log and diagnostics");
                Assert.Equal("Maintenance counter reset", view.Last["SetLogEntry0"]);
                Assert.Equal("Parameters stored", view.Last["SetLogEntry1"]);
                Assert.Equal(1000000, view.Last["SetGripDiagnostics"]);   // cycles left: the CRG's whole interval

                // The limit is raised by one and then reset, and the read-back must return the
                // saved value.
                gripper.SetGripReleaseLimit(0, factory + 1);
                gripper.FactoryReset();
                gripper.GetGripParameters();
                WaitFor(() => (float)view.Last["SetGripReleaseLimit0"] == factory, "the factory release limit");
            });
        }

        [Fact]
        public void TheTestEventAppearsAndDisappears()
        {
            WithDevice((control, view, gripper) =>
            {
                // SetEvent keeps { type, mode, code, instance }
                gripper.TestEvent(true);
                // The wait ends only on an event whose mode is APPEARS. Its code must then be
                // 0x8C00, and switching the test event off must report the same code with
                // DISAPPEARS.
                WaitFor(() => view.Last.TryGetValue("SetEvent", out var e) && ((uint[])e)[1] == IOLEventReceivedEventArgs.APPEARS, "the event to appear");
                Assert.Equal(0x8C00u, ((uint[])view.Last["SetEvent"])[2]);
                gripper.TestEvent(false);
                // No TryGetValue is needed here because the appear step already stored a SetEvent
                // entry.
                WaitFor(() => ((uint[])view.Last["SetEvent"])[1] == IOLEventReceivedEventArgs.DISAPPEARS, "the event to disappear");
                Assert.Equal(0x8C00u, ((uint[])view.Last["SetEvent"])[2]);
            });
        }

        [Fact]
        public void ANewSerialNumberComesBackFromTheIdentification()
        {
            WithDevice((control, view, gripper) =>
            {
                // The new hardware revision and serial 4711 must come back in the identification
                // string in the slots after the product name.
                gripper.SetIdentification("HW 2.0", 4711);
                gripper.GetIdentification();
                WaitFor(() => ((string)view.Last["SetIdentification"]).StartsWith("CRG 40/4711/HW 2.0/"), "the new serial number");
            });
        }

        [Fact]
        public void TheDeviceAcknowledgesAFirmwareImageForItselfOnly()
        {
            WithDevice((control, view, gripper) =>
            {
                // header as the program's file check reads it: payload size, checksum, vendor ID, device ID; payload from 32
                var image = new byte[32 + 1500];
                BitConverter.GetBytes(1500u).CopyTo(image, 0);
                // The checksum covers only the payload (offset 32, length 1500) and is stored at
                // offset 4, right after the size; BitConverter writes in the platform's byte
                // order.
                BitConverter.GetBytes(gripper.ChecksumCreate(ref image, 32, 1500, uint.MaxValue)).CopyTo(image, 4);
                BitConverter.GetBytes((ushort)815).CopyTo(image, 8);
                BitConverter.GetBytes((ushort)41).CopyTo(image, 10);
                gripper.UpdateStart(image);
                // Each bootloader step is answered by one SignalUploader call, so waiting on the
                // count pins a missing reply to its step.
                WaitFor(() => view.UploaderSignals.Count == 1, "BLSTART");
                gripper.UpdateProgram(0, ref image, 0, image.Length);
                WaitFor(() => view.UploaderSignals.Count == 2, "BLPGM");
                gripper.UpdateEnd();
                WaitFor(() => view.UploaderSignals.Count == 3, "BLEND");
                // On a little-endian platform byte 10 is the low byte of the device ID written
                // above, so 41 becomes 99 and the image names another device.
                image[10] = 99;
                gripper.UpdateStart(image);
                WaitFor(() => view.UploaderSignals.Count == 4, "BLSTART for device 99");
                // SignalUploader's argument: cancel
                Assert.Equal(new[] { false, false, false, true }, view.UploaderSignals.ToArray());
            });
        }

        [Fact]
        public void TheStatusReportHoldsIdentificationPresetsAndLog()
        {
            WithDevice((control, view, gripper) =>
            {
                // The report is checked at fixed XPaths, and the expected texts are the
                // DeviceStandIn defaults for device 41; numbers appear with two decimals, as
                // "8.50" shows.
                var doc = new XmlDocument();
                gripper.SetupReport(doc);
                Assert.Equal("20240041", doc.SelectSingleNode("/device/system/@serialNo").Value);
                Assert.Equal("CRG 40", doc.SelectSingleNode("/device/system/product/@name").Value);
                Assert.Equal(8, doc.SelectNodes("//gripPresets/grip").Count);
                Assert.Equal("8.50", doc.SelectSingleNode("//gripPresets/grip[@index='0']/@noPartLimit").Value);
                Assert.Equal("1.00", doc.SelectSingleNode("//switchPresets/switch[@index='0']/@width").Value);
                Assert.Equal(8, doc.SelectNodes("//ledPresets/led").Count);
                Assert.Equal("Power on", doc.SelectSingleNode("//log/message").InnerText);
            });
        }

        [Fact]
        public void AfterFallbackTheCqLevelIsReadBackThroughDq()
        {
            WithDevice((control, view, gripper) =>
            {
                // After Fallback the state is expected to become 5, which the wait calls SIO mode.
                control.Fallback();
                WaitFor(() => (uint)view.Last["SetIOLState"] == 5, "SIO mode");
                // Both levels are tried, so a DQ stuck at either value fails.
                foreach (bool level in new[] { true, false })
                {
                    gripper.SetCQ(level);
                    // The old SetDQ entry is removed before each read so the wait needs a fresh
                    // reply; TryRemove also covers the first pass, when no entry exists.
                    view.Last.TryRemove("SetDQ", out _);
                    gripper.GetDQ();
                    WaitFor(() => view.Last.TryGetValue("SetDQ", out var dq) && (bool)dq == level, "DQ " + level);
                }
            });
        }
    }
}
