/*
 * Declares the contracts between the IO-Link master code and its user interface. View interfaces
 * receive identification, diagnostics, cyclic state and preset values from the device and gripper
 * classes. Each gripper subtype's view interface adds its own setters to the one it extends.
 * Control interfaces cover override and force settings. The file also defines LED and grip state
 * enums, preset structs, and the ISDURequest record that Master queues for its parameter thread.
 */
namespace IOLMaster
{
    public interface IViewLinkControl
    {
        void SetDevice(Device device, uint vendorID, uint deviceID);

        void SetConnected(bool connected);

        void SetIOLStartup();
        void SetIOLOperate(bool operate);
		void SetIOLState(uint state);

		void SetEvent(uint type, uint mode, uint code, uint instance);

		void Log(string str, params object[] args);
    }

    public interface IViewDevice
    {
        void SetIdentification(string vendorName, string vendorText, string productName, string productID, string productText,
                                               string serialNo, string hardwareRev, string firmwareRev);

        void SetSysDiagnostics(uint errorCount, uint deviceStatus);

		void SignalUploader(bool cancel);

		void Log(string str, params object[] args);
    }

    /// <summary>
    /// Extends IViewDevice, so a gripper view must also handle identification and diagnostics. RPG
    /// hands its IViewRPG to the Gripper base class through this chain.
    /// </summary>
    public interface IViewGripper : IViewDevice
    {
        void SetCyclic(GripState gripState, bool deviceFault, bool tempFault, bool tempWarning, bool maintenance, bool[] switchFlags, float position);

        void SetGripNoPartLimit(uint index, float noPartLimit);
        /// <summary>
        /// RPG calls these two with index already reduced from the device parameter index by 96, so
        /// 0 to 3, and a value in mm decoded from hundredths (raw 1250 arrives as 12.5).
        /// </summary>
        void SetGripReleaseLimit(uint index, float releaseLimit);

		void SetSwitchPosition(uint index, float position);
		void SetSwitchWidth(uint index, float width);

        void SetExtendedConfig(uint maintenanceInterval);
		void SetGripDiagnostics(uint gripTime, uint releaseTime, float temp, uint cycleCount, int cyclesLeft);

		void SetLogEntry(uint index, uint timestamp, string message);

		void SetDemoCycleTime(float cycleTime);

		void SetErrorCount(uint readTotal, uint writeTotal, uint readErrors, uint writeErrors);
		void SetEMCTestActive(bool active);
		void SetDQ(bool dq);
	}

	public interface IViewIEG : IViewGripper
	{
        void SetMotionSettings(uint rtoGrip, uint rtoRelease, bool invertHoming);

        // Set EG subtype specific parameters
        void SetGripForceFactor(uint index, uint forceFactor);
	}

    public interface IViewRPG : IViewGripper
    {
    }

    /// <summary>
    /// Adds nothing to IViewRPG; ZPG passes an IViewZPG to the RPG constructor, which accepts it as
    /// an IViewRPG.
    /// </summary>
    public interface IViewZPG : IViewRPG
    {
    }

    public interface IViewCRG : IViewIEG
    {
        void SetLEDAnimation(uint index, LEDAnimation animation);
		void SetLEDColor(uint index, LEDColor color);
		void SetLEDCycleTime(uint index, LEDCycleTime cycleTime);
	}

    public interface IViewCRG200 : IViewCRG
    {
    }

    /// <summary>
    /// SetGripForceFactor takes a byte here but a uint on IViewIEG, so a class implementing both
    /// interfaces provides two overloads.
    /// </summary>
    public interface IIEG_RPG
    {
        void SetOvrGrip(byte ovr);
        void SetOvrRelease(byte ovr);
        void SetGripForceFactor(uint index, byte forceFactor);
    }

    public interface IIEG : IIEG_RPG
    {
        void SetHomingDirection(bool positive);
    }

	/// <summary>
	/// Every enum here gives its numeric values explicitly, so reordering members does not change
	/// the value each name stands for.
	/// </summary>
	public enum LEDAnimation
	{
		LED_ANIM_GRIPSTATE = 0,
		LED_ANIM_OFF = 1,
		LED_ANIM_ON = 2,
		LED_ANIM_BLINK = 3,
		LED_ANIM_FADE = 4,
		LED_ANIM_RUNNING_LIGHT_CW = 5,
		LED_ANIM_RUNNING_LIGHT_CCW = 6,
		LED_ANIM_INWARDS = 7,
		LED_ANIM_OUTWARDS = 8,
		LED_ANIM_POSITION = 9,
		LED_ANIM_LEFT = 10,
		LED_ANIM_RIGHT = 11,
		LED_ANIM_FRONT = 12,
		LED_ANIM_BACK = 13,
		LED_ANIM_RAINBOW = 14
	}

	public enum LEDColor
	{
		LED_COLOR_WHITE = 0,
		LED_COLOR_RED = 1,
		LED_COLOR_GREEN = 2,
		LED_COLOR_BLUE = 3,
		LED_COLOR_YELLOW = 4,
		LED_COLOR_CYAN = 5,
		LED_COLOR_MAGENTA = 6,
		LED_COLOR_ORANGE = 7,
		LED_COLOR_LIME = 8,
		LED_COLOR_AQUAMARINE = 9,
		LED_COLOR_AZUR = 10,
		LED_COLOR_VIOLET = 11,
		LED_COLOR_ROSE = 12,
	}

	public enum LEDCycleTime
	{
		LED_CTIME_STOP = 0,
		LED_CTIME_SLOWEST = 1,
		LED_CTIME_SLOWER = 2,
		LED_CTIME_SLOW = 3,
		LED_CTIME_MEDIUM = 4,
		LED_CTIME_FAST = 5,
		LED_CTIME_FASTER = 6,
		LED_CTIME_FASTEST = 7
	}

	/// <summary>
	/// Groups the three values that IViewCRG sets separately for each LED index.
	/// </summary>
	public struct LEDPreset
	{
		public LEDAnimation Animation;
		public LEDColor Color;
		public LEDCycleTime CycleTime;
	}

	/// <summary>
	/// Both values are in millimetres, matching the per-index SetSwitchPosition and SetSwitchWidth
	/// calls on IViewGripper.
	/// </summary>
	public struct SwitchPreset
	{
		public float Position_mm;
		public float Width_mm;
	}

	/// <summary>
	/// RPG keeps four of these, filled from device parameters 96 to 99, where each limit is a
	/// signed 16-bit value in hundredths of a millimetre.
	/// </summary>
	public struct PGGripPreset
	{
		public float NoPartLimit_mm;
		public float ReleaseLimit_mm;
	}

	public struct EGGripPreset
	{
		public float NoPartLimit_mm;
		public float ReleaseLimit_mm;
		public uint ForceFactor_Percent;
	}

	public struct LogEntry
	{
		public uint Timestamp_sec;
		public string Message;
	}

	// Gripper state as set in IOInputData
	public enum GripState
	{
		NOT_INITIALIZED = 0,
		IDLE = 1,
		RELEASED = 2,
		NO_PART = 3,
		HOLDING = 4,
		FAULT = 5
	}

	// Queued ISDU parameter request
	internal struct ISDURequest
	{
		/// <summary>
		/// When write is false the request is a read and data is null; for a write the param thread
		/// formats every byte of data as two-digit hex.
		/// </summary>
		public bool write;
		public uint idx;
		public uint subidx;
		public byte[] data;
	}
}
