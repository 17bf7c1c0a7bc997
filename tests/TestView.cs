/*
 * TestView implements both view interfaces, so LinkControl and a CRG device report to one object
 * whose contents tests can inspect. Most setters store their argument in Last under the setter's
 * name, with the index appended for indexed setters. Each key therefore holds only the newest
 * value. Concurrent collections are used because setters are called from the library's threads
 * while tests poll from their own. Setters whose values no test checks do nothing.
 */
using System.Collections.Concurrent;
using IOLMaster;

namespace Tests
{
    /// <summary>
    /// A view for the library's jobs: it keeps the last values each setter was handed.
    /// </summary>
    public class TestView : IViewLinkControl, IViewCRG200
    {
        /// <summary>
        /// Values are stored boxed as passed, so readers must cast back to the setter's exact
        /// parameter type, such as uint, float or bool.
        /// </summary>
        public readonly ConcurrentDictionary<string, object> Last = new ConcurrentDictionary<string, object>();
        /// <summary>
        /// Assigned by SetDevice; tests cast it to Gripper or CRG, and it stays null while no
        /// device has been set.
        /// </summary>
        public Device Device;
        public GripState GripState;
        public bool[] Flags;
        public bool[] Switches;
        public float Position;
        /// <summary>
        /// One entry per SignalUploader call, in call order, holding its cancel flag.
        /// </summary>
        public readonly ConcurrentQueue<bool> UploaderSignals = new ConcurrentQueue<bool>();
        /// <summary>
        /// Only the format string is queued and args are dropped, so tests match messages without
        /// their values.
        /// </summary>
        public readonly ConcurrentQueue<string> Logs = new ConcurrentQueue<string>();

        /// <summary>
        /// Last receives only the device ID; vendorID is not kept.
        /// </summary>
        public void SetDevice(Device device, uint vendorID, uint deviceID) { Device = device; Last["SetDevice"] = deviceID; }
        public void SetConnected(bool connected) { Last["SetConnected"] = connected; }
        public void SetIOLStartup() { }
        public void SetIOLOperate(bool operate) { }
        public void SetIOLState(uint state) { Last["SetIOLState"] = state; }
        public void SetEvent(uint type, uint mode, uint code, uint instance) { Last["SetEvent"] = new[] { type, mode, code, instance }; }
        public void Log(string str, params object[] args) { Logs.Enqueue(str); }
        public void SetIdentification(string vendorName, string vendorText, string productName, string productID, string productText,
                                      string serialNo, string hardwareRev, string firmwareRev) { Last["SetIdentification"] = string.Join("/", productName, serialNo, hardwareRev, firmwareRev); }
        public void SetSysDiagnostics(uint errorCount, uint deviceStatus) { }
        public void SignalUploader(bool cancel) { UploaderSignals.Enqueue(cancel); }
        public void SetCyclic(GripState gripState, bool deviceFault, bool tempFault, bool tempWarning, bool maintenance, bool[] switchFlags, float position)
        {
            GripState = gripState;
            Flags = new[] { deviceFault, tempFault, tempWarning, maintenance };
            // Cloning keeps the stored flags from changing if the caller reuses its array.
            Switches = (bool[])switchFlags.Clone();
            Position = position;
            Last["SetCyclic"] = gripState;
        }
        public void SetGripNoPartLimit(uint index, float noPartLimit) { Last["SetGripNoPartLimit" + index] = noPartLimit; }
        public void SetGripReleaseLimit(uint index, float releaseLimit) { Last["SetGripReleaseLimit" + index] = releaseLimit; }
        public void SetSwitchPosition(uint index, float position) { }
        public void SetSwitchWidth(uint index, float width) { Last["SetSwitchWidth" + index] = width; }
        public void SetExtendedConfig(uint maintenanceInterval) { }
        /// <summary>
        /// Only cyclesLeft is kept, which the system-commands test compares with the full
        /// maintenance interval.
        /// </summary>
        public void SetGripDiagnostics(uint gripTime, uint releaseTime, float temp, uint cycleCount, int cyclesLeft) { Last["SetGripDiagnostics"] = cyclesLeft; }
        public void SetLogEntry(uint index, uint timestamp, string message) { Last["SetLogEntry" + index] = message; }
        public void SetDemoCycleTime(float cycleTime) { Last["SetDemoCycleTime"] = cycleTime; }
        public void SetErrorCount(uint readTotal, uint writeTotal, uint readErrors, uint writeErrors) { Last["SetErrorCount"] = new[] { readTotal, writeTotal, readErrors, writeErrors }; }
        public void SetEMCTestActive(bool active) { Last["SetEMCTestActive"] = active; }
        public void SetDQ(bool dq) { Last["SetDQ"] = dq; }
        public void SetMotionSettings(uint rtoGrip, uint rtoRelease, bool invertHoming) { }
        public void SetGripForceFactor(uint index, uint forceFactor) { }
        public void SetLEDAnimation(uint index, LEDAnimation animation) { }
        public void SetLEDColor(uint index, LEDColor color) { Last["SetLEDColor" + index] = color; }
        public void SetLEDCycleTime(uint index, LEDCycleTime cycleTime) { }
    }
}
