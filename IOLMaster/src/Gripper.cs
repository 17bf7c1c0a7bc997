/*
 * Drives a gripper through the master. Commands go out as process-data output bytes held in pdOut.
 * Configuration and diagnostics are read and written as indexed parameters, and results are pushed
 * to an IViewGripper. Read requests go out in batches guarded by pending flags. The master later
 * raises IOLParamReadFinishedEvent, whose handler routes each index to a decoder; the decoder
 * updates the cached fields and the view, and clears the flag when the batch's last reply arrives.
 * Cyclic input bytes arrive through SetCyclic, and SetupReport serialises only values already
 * cached.
 */
using System;
using System.Xml;

namespace IOLMaster
{
    public abstract class Gripper : Device
    {
        /// <summary>
        /// The same view object passed to the base constructor, kept here as IViewGripper so the
        /// gripper-specific view calls are available.
        /// </summary>
        private readonly IViewGripper view;

        /// <summary>
        /// Each pending flag is set when its batch of reads is sent and cleared by the decoder of
        /// the batch's final reply. While a flag is set, the matching Get method sends nothing, so
        /// repeated calls do not queue duplicate reads.
        /// </summary>
        protected bool gripParamsPending;
        protected bool switchParamsPending;
        protected bool extendedConfigPending;
        protected bool gripDiagnosticsPending;
        protected bool logPending;

        /// <summary>
        /// Latest cyclic status: overwritten on every SetCyclic call and returned to defaults by
        /// Reset.
        /// </summary>
        protected GripState gripState;
        protected bool DeviceFault;
        protected bool TempFault;
        protected bool TempWarning;
        protected bool Maintenance;
        /// <summary>
        /// Four switch slots, 0 to 3; parameter indices 0x90 to 0x93 map onto them by subtracting
        /// 0x90.
        /// </summary>
        protected bool[] SwitchState = new bool[4];
        protected SwitchPreset[] SwitchPreset = new SwitchPreset[4];
        protected float Position_mm;
        protected uint MaintenanceInterval;

        /// <summary>
        /// Values decoded from index 0xa0; Temperature holds the raw value divided by 10.
        /// </summary>
        protected uint GripTime;
        protected uint ReleaseTime;
        protected float Temperature;
        protected uint CycleCount;
        protected int CyclesLeft;
        /// <summary>
        /// One slot per log index 0x100 to 0x109, where slot = index - 0x100.
        /// </summary>
        protected LogEntry[] logEntries = new LogEntry[10];

        /// <summary>
        /// Cached process-data output. Each command edits some bits and sends the whole array, so
        /// bits a command does not touch keep their last value.
        /// </summary>
        protected byte[] pdOut;

        /// <summary>
        /// xmlNodeGripper, xmlNodeExtendedConfig and xmlNodeSwitches are assigned by SetupReport
        /// and stay null until it has run.
        /// </summary>
        protected XmlNode xmlNodeGripper;
        protected XmlNode xmlNodeExtendedConfig;
        protected XmlNode xmlNodeSwitches;
        protected XmlNode xmlNodeInternalState;
        protected XmlNode xmlNodeMemInfo;
        protected XmlNode xmlNodeBuildInfo;

        public Gripper(Master master, IViewGripper view) : base(master, view)
        {
            this.view = view;
            // Once subscribed, every read reply and query result the master reports reaches this
            // instance, including indices this class does not decode.
            master.IOLParamReadFinishedEvent += new EventHandler(IOLParamReadFinishedEvent_Handler);
            master.QueryReturnEvent += new EventHandler(QueryReturnEvent_Handler);
            // pdOut is sized to the master's output width: 16 bits gives 2 bytes, and 12 bits
            // throws. The command methods write pdOut[0] and pdOut[1], so a width below 16 bits
            // makes them throw IndexOutOfRangeException.
            if (master.pdOutBits % 8 == 0)
                pdOut = new byte[master.pdOutBits / 8];
            else
                throw new ArgumentOutOfRangeException("Output bits not dividable by 8");
            // Runs Gripper's own Reset, which also calls Device.Reset, so both levels start from
            // their defaults.
            this.Reset();
        }

        ~Gripper()
        {
        }

        public override XmlNode SetupReport(XmlDocument doc)
        {
            view.Log("Gripper setup report");

            // Called before the gripper nodes are built; xmlNodeDevice and xmlNodeDiagnostics,
            // used below, are not declared in this class.
            base.SetupReport(doc);
            xmlNodeGripper = doc.CreateElement("gripper");

            xmlNodeDevice.AppendChild(xmlNodeGripper);

            xmlNodeExtendedConfig = doc.CreateElement("extendedConfig");
            xmlNodeGripper.AppendChild(xmlNodeExtendedConfig);
            XmlNode xmlNodeMaintenanceInterval = doc.CreateElement("maintenanceInterval");
            xmlNodeExtendedConfig.AppendChild(xmlNodeMaintenanceInterval);
            __AppendAttribute(doc, xmlNodeMaintenanceInterval, "cycles", MaintenanceInterval.ToString());

            // Diagnostics go onto the diagnostics node rather than the gripper node, using
            // whatever was last decoded from index 0xa0.
            __AppendAttribute(doc, xmlNodeDiagnostics, "gripTime", GripTime.ToString());
            __AppendAttribute(doc, xmlNodeDiagnostics, "releaseTime", ReleaseTime.ToString());
            __AppendAttribute(doc, xmlNodeDiagnostics, "temperature", string.Format(us, "{0:F1}", Temperature));
            __AppendAttribute(doc, xmlNodeDiagnostics, "cycleCount", CycleCount.ToString());
            __AppendAttribute(doc, xmlNodeDiagnostics, "cyclesLeft", CyclesLeft.ToString());

            XmlNode xmlNodeLog = doc.CreateElement("log");

            // All ten slots are written in slot order, whether or not their index has been read
            // yet.
            foreach (LogEntry le in this.logEntries)
            {
                XmlNode xmlNodeLogEntry = __AppendTextNode(doc, xmlNodeLog, "message", le.Message);
                __AppendAttribute(doc, xmlNodeLogEntry, "timestamp", le.Timestamp_sec.ToString());
            }
            xmlNodeGripper.AppendChild(xmlNodeLog);

            uint index = 0;
            xmlNodeSwitches = doc.CreateElement("switchPresets");
            // index is post-incremented, so the switch elements get index attributes 0 to 3 in
            // array order. Position and width use two decimals, so 12.5 becomes 12.50.
            foreach (SwitchPreset sp in SwitchPreset)
            {
                XmlNode xmlNodeSwitch = doc.CreateElement("switch");
                __AppendAttribute(doc, xmlNodeSwitch, "index", index++.ToString());
                __AppendAttribute(doc, xmlNodeSwitch, "position", string.Format(us, "{0:F2}", sp.Position_mm));
                __AppendAttribute(doc, xmlNodeSwitch, "width", string.Format(us, "{0:F2}", sp.Width_mm));
                xmlNodeSwitches.AppendChild(xmlNodeSwitch);
            }
            xmlNodeGripper.AppendChild(xmlNodeSwitches);

            return xmlNodeGripper;
        }

        /// <summary>
        /// Only sends read requests; the cached fields and the view change later, as replies reach
        /// IOLParamReadFinishedEvent_Handler. Each batch is skipped while it is still pending.
        /// </summary>
        public override void GetConfig()
        {
            view.Log("Loading gripper config");
            GetGripParameters();
            GetSwitchParameters();
            GetExtendedConfig();
            GetSysDiagnostics();
            GetGripDiagnostics();
            GetLog();
        }

        /// <summary>
        /// Virtual, so a derived gripper can replace this batch; the four reads of 0x60 to 0x63
        /// share one pending flag.
        /// </summary>
        public virtual void GetGripParameters()
        {
            if (!gripParamsPending)
            {
                gripParamsPending = true;
                master.ParamRead(0x60, 0);
                master.ParamRead(0x61, 0);
                master.ParamRead(0x62, 0);
                master.ParamRead(0x63, 0);
            }
        }

        public void GetSwitchParameters()
        {
            if (!switchParamsPending)
            {
                switchParamsPending = true;
                // Subindex 0 of each index returns position and width together; the batch counts
                // as done once index 0x93 has been decoded.
                master.ParamRead(0x90, 0);
                master.ParamRead(0x91, 0);
                master.ParamRead(0x92, 0);
                master.ParamRead(0x93, 0);
            }
        }

        public void GetExtendedConfig()
        {
            if (!extendedConfigPending)
            {
                extendedConfigPending = true;
                master.ParamRead(0x140, 0);
            }
        }

        public void GetGripDiagnostics()
        {
            if (!gripDiagnosticsPending)
            {
                gripDiagnosticsPending = true;
                master.ParamRead(0xa0, 0);
            }
        }

        public void GetLog()
        {
            if (!logPending)
            {
                logPending = true;
                // The ten reads cover log slots 0 to 9; logPending clears when the reply for 0x109
                // arrives.
                master.ParamRead(0x100, 0);
                master.ParamRead(0x101, 0);
                master.ParamRead(0x102, 0);
                master.ParamRead(0x103, 0);
                master.ParamRead(0x104, 0);
                master.ParamRead(0x105, 0);
                master.ParamRead(0x106, 0);
                master.ParamRead(0x107, 0);
                master.ParamRead(0x108, 0);
                master.ParamRead(0x109, 0);
            }
        }

        public void SetSwitchPosition(uint index, float pos)
        {
            byte[] data = __PosToByte(pos);
            // Subindex 1 carries the position alone, matching the subindex 1 branch of
            // __SetSwitchPreset. The cached copy and the view are updated from the same bytes that
            // were sent, without waiting for a read-back.
            master.ParamWrite(index + 0x90, 1, ref data);
            // The index passed is 0 to 3 and gets the 0x90 offset here; an index above 3 throws
            // here after the write has been sent.
            __SetSwitchPosition(index + 0x90, data, 0);
        }

        public void SetSwitchWidth(uint index, float width)
        {
            byte[] data = __DistToByte(width);
            // Subindex 2 carries the width alone; the cached width and the view are updated from
            // the sent bytes.
            master.ParamWrite(index + 0x90, 2, ref data);
            __SetSwitchWidth(index + 0x90, data, 0);
        }

        public void SetMaintenanceInterval(uint interval)
        {
            byte[] data = __UInt32ToByte(interval);
            master.ParamWrite(0x140, 0, ref data);
            // __SetExtendedConfig acts only when the encoded data is exactly 4 bytes. In that case
            // it clears extendedConfigPending even if decoding fails.
            __SetExtendedConfig(0x140, 0, data);
        }

        public void SetMotionThreshold(float threshold)
        {
            byte[] data = __FloatToByte(threshold);
            // The three threshold setters write subindices 1 to 3 of index 0x400 and keep no local
            // copy, so no cached field or view reflects the new values.
            master.ParamWrite(0x400, 1, ref data);
        }

        public void SetStopThreshold(float threshold)
        {
            byte[] data = __FloatToByte(threshold);
            master.ParamWrite(0x400, 2, ref data);
        }

        public void SetMotionCounterThreshold(uint threshold)
        {
            byte[] data = __UInt32ToByte(threshold);
            master.ParamWrite(0x400, 3, ref data);
        }

        public void MaintenanceCounterReset()
        {
            byte[] data = new byte[1] { 0xB0 };
            // Sends a one-byte system command; no cached field or view is updated here.
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        public void StoreConfiguration()
        {
            byte[] data = new byte[1] { 0xE0 };
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        public void DemoEnable(bool enable)
        {
            if (enable) master.DemoStart();
            else master.DemoStop();
        }

        public void SetDemoSleepTime(uint sleepTime)
        {
            master.DemoSleep(sleepTime);
        }

        public void GetDemoCycleTime()
        {
            // The result comes back through QueryReturnEvent_Handler as the DEMOCTIME command.
            master.DemoCycleTime();
        }

        public void CommandEnable()
        {
            // Clears bit 2, the HOM bit, and sets bit 1, so enabling never leaves a homing request
            // set.
            pdOut[0] &= unchecked((byte)~(1 << 2));
            pdOut[0] |= (byte)(1 << 1);
            master.SetPDOut(ref pdOut);
        }

        public void CommandDisable()
        {
            // Clears enable bit 1 and HOM bit 2; grip bit 0 and repeat bit 3 keep their values.
            pdOut[0] &= unchecked((byte)~(1 << 1));
            pdOut[0] &= unchecked((byte)~(1 << 2));
            master.SetPDOut(ref pdOut);
        }

        public void SetIndex(byte idx)
        {
            // Byte 1 holds the index; CommandGrip and CommandRelease overwrite the same byte.
            pdOut[1] = idx;
            master.SetPDOut(ref pdOut);
        }

        public void SetRepeat(bool set)
        {
            // Only edits the cached byte; the bit is sent with the next method that calls
            // SetPDOut.
            if (set) pdOut[0] |= (byte)(1 << 3);
            else pdOut[0] &= unchecked((byte)~(1 << 3));
        }

        public void CommandHoming()
        {
            // Sets bit 2 without touching bits 0 or 1, so the homing request goes out with
            // whatever enable and grip bits were last set.
            pdOut[0] |= (byte)(1 << 2);
            master.SetPDOut(ref pdOut);
        }

        public void CommandGrip(byte index)
        {
            pdOut[0] &= unchecked((byte)~(1 << 2));  // Clear HOM bit
            // Bit 0 set means grip and bit 0 cleared means release. For example, pdOut[0] = 0x06
            // becomes 0x02 after the HOM bit is cleared, then 0x03.
            pdOut[0] |= 1;
            pdOut[1] = index;

            master.SetPDOut(ref pdOut);
        }

        public void CommandRelease(byte index)
        {
            pdOut[0] &= unchecked((byte)~(1 << 2));  // Clear HOM bit
            // 0xfe clears bit 0, the grip bit, and leaves the other bits unchanged.
            pdOut[0] &= 0xfe;
            pdOut[1] = index;

            master.SetPDOut(ref pdOut);
        }

        public abstract void SetGripNoPartLimit(uint index, float pos);
        public abstract void SetGripReleaseLimit(uint index, float pos);

        /// <summary>
        /// Hides Device.Reset rather than overriding it, so a call through a Device reference runs
        /// only the base version.
        /// </summary>
        protected new void Reset()
        {
            base.Reset();
            gripState = GripState.NOT_INITIALIZED;
            DeviceFault = false;
            TempFault = false;
            TempWarning = false;
            Maintenance = false;
            SwitchState[0] = false;
            SwitchState[1] = false;
            SwitchState[2] = false;
            SwitchState[3] = false;
            Position_mm = 0.0F;
            // Clearing these flags lets the next Get calls send their reads again, even if earlier
            // replies never arrived.
            switchParamsPending = false;
            gripDiagnosticsPending = false;
            logPending = false;
            extendedConfigPending = false;
        }

        public override void SetCyclic(byte[] data)
        {
            // The low five bits must equal exactly one of the values below. A combination such as
            // 0x03 or 0x11 throws before any field is updated.
            switch (data[3] & 0x1F)
            {
                case 0:
                    gripState = GripState.NOT_INITIALIZED;
                    break;
                case 1:
                    gripState = GripState.IDLE;
                    break;
                case 2:
                    gripState = GripState.RELEASED;
                    break;
                case 4:
                    gripState = GripState.NO_PART;
                    break;
                case 8:
                    gripState = GripState.HOLDING;
                    break;
                case 16:
                    gripState = GripState.FAULT;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Invalid gripper state");
            }

            // 0x10 is both the FAULT state value and the DeviceFault bit. Other combinations with
            // 0x10 throw above, so DeviceFault is true exactly when the state decoded as FAULT.
            if ((data[3] & 0x10)>0)
                DeviceFault = true;
            else
                DeviceFault = false;

            if ((data[3] & 0x20) > 0)
                TempFault = true;
            else
                TempFault = false;

            if ((data[3] & 0x40) > 0)
                TempWarning = true;
            else
                TempWarning = false;

            if ((data[3] & 0x80) > 0)
                Maintenance = true;
            else
                Maintenance = false;

            // Switch states come from the upper four bits of data[2]: bit 4 for switch 0 through
            // bit 7 for switch 3. The lower four bits are not read.
            if ((data[2] & 0x10) > 0)
                SwitchState[0] = true;
            else
                SwitchState[0] = false;

            if((data[2] & 0x20)>0)
                SwitchState[1] = true;
            else
                SwitchState[1] = false;

            if ((data[2] & 0x40) > 0)
                SwitchState[2] = true;
            else
                SwitchState[2] = false;

            if ((data[2] & 0x80) > 0)
                SwitchState[3] = true;
            else
                SwitchState[3] = false;

            // The bytes are swapped because BitConverter reads in host order; on a little-endian
            // host, data[0] becomes the high byte of a signed value in hundredths. For example,
            // 0x01, 0x2C gives 300, which is 3.00, and 0xFF, 0x38 gives -200, which is -2.00.
            Position_mm = BitConverter.ToInt16(new byte[2] { data[1], data[0] }, 0) / 100.0F;

            // The view receives the SwitchState array itself, so later SetCyclic calls change the
            // same array it holds.
            view.SetCyclic(gripState, DeviceFault, TempFault, TempWarning, Maintenance, SwitchState, Position_mm);           
        }

        /// <summary>
        /// Maps each GripState that SetCyclic produces to display text; any other enum value
        /// throws.
        /// </summary>
        public static string StateToString(GripState state)
        {
            switch (state)
            {
                case GripState.NOT_INITIALIZED:
                    return "Not initialized";
                case GripState.IDLE:
                    return "Idle";
                case GripState.RELEASED:
                    return "Released";
                case GripState.NO_PART:
                    return "No Part";
                case GripState.HOLDING:
                    return "Holding";
                case GripState.FAULT:
                    return "Fault";
                default:
                    throw new ArgumentOutOfRangeException("Unknown gripper state: " + state);
            }
        }

        public bool IsRPG()
        {
            // Families are told apart by DeviceID range: 10 to 19 here, 20 to 29 for IsIEG and 30
            // to 39 for IsZPG.
            if (DeviceID >= 10 && DeviceID < 20)
                return true;
            return false;
        }

        public bool IsIEG()
        {
            if (DeviceID >= 20 && DeviceID < 30)
                return true;
            return false;
        }

        public bool IsZPG()
        {
            if (DeviceID >= 30 && DeviceID < 40)
                return true;
            return false;
        }

        public bool IsCRG()
        {
            // The two adjacent ranges make any DeviceID from 40 to 59 count: 45 and 55 return
            // true, and 60 returns false.
            if((DeviceID >= 40 && DeviceID < 50)
                || (DeviceID >= 50 && DeviceID < 60))
                return true;
            return false;
        }

        /// <summary>
        /// index is the full parameter index 0x90 to 0x93, not the slot. The raw signed value is in
        /// hundredths, so 1250 becomes 12.50 and -300 becomes -3.00.
        /// </summary>
        private void __SetSwitchPosition(uint index, byte[] data, int start)
        {
            Int32 pos = 0;

            // Decoding is checked before the index, so an undecodable reply for a bad index throws
            // FormatException rather than ArgumentOutOfRangeException.
            if (master.CheckInt16(data, start, ref pos))
            {
                if (index >= 0x90 && index <= 0x93)
                {
                    SwitchPreset[index - 0x90].Position_mm = (float)pos / 100;
                    view.SetSwitchPosition(index - 0x90, SwitchPreset[index - 0x90].Position_mm);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Invalid index");
                }
            }
            else throw new System.FormatException("Failed to decode unsigned integer value");
        }

        private void __SetSwitchWidth(uint index, byte[] data, int start)
        {
            UInt32 width = 0;

            // Same scheme as __SetSwitchPosition, but decoded as unsigned, so a width is never
            // negative; raw 500 becomes 5.00.
            if (master.CheckUInt16(data, start, ref width))
            {
                if (index >= 0x90 && index <= 0x93)
                {
                    SwitchPreset[index - 0x90].Width_mm = (float)width / 100;
                    view.SetSwitchWidth(index - 0x90, SwitchPreset[index - 0x90].Width_mm);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Invalid index");
                }
            }
            else throw new System.FormatException("Failed to decode unsigned integer value");
        }

        private void __SetSwitchPreset(uint index, uint subindex, byte[] data)
        {
            // Subindex 0 carries the position in bytes 0 to 1 and the width in bytes 2 to 3.
            // Shorter replies and other subindices are ignored without error.
            if (subindex == 0)
            {
                if (data.Length >= 4)
                {
                    __SetSwitchPosition(index, data, 0);
                    __SetSwitchWidth(index, data, 2);
                    // Only the full read of the last switch ends the batch. If decoding throws,
                    // the flag stays set and GetSwitchParameters sends nothing until Reset.
                    if (index == 0x93 && switchParamsPending)
                        switchParamsPending = false;
                }
            }
            else if (subindex == 1)
            {
                if (data.Length >= 2)
                {
                    __SetSwitchPosition(index, data, 0);
                }
            }
            else if (subindex == 2)
            {
                if(data.Length >= 2)
                {
                    __SetSwitchWidth(index, data, 0);
                }
            }
        }

        private void __SetExtendedConfig(uint index, uint subindex, byte[] data)
        {
            // Acts only on a 4-byte subindex 0 reply. The flag clears even when CheckUInt32 fails,
            // so GetExtendedConfig can send the read again.
            if(index == 0x140 && subindex == 0 && data.Length == 4)
            {
                if(master.CheckUInt32(data, 0, ref MaintenanceInterval))
                {
                    view.SetExtendedConfig(MaintenanceInterval);
                }
                extendedConfigPending = false;
            }
        }

        private void __SetGripDiagnostics(uint subindex, byte[] data)
        {
            Int32 temp = 0;

            // Subindex 0 is the whole record: bytes 0-1 grip time, 2-3 release time, 4-5 signed
            // temperature (raw 253 becomes 25.3), 6-9 cycle count and 10-13 cycles left.
            // Subindices 1 to 5 each carry one of these fields, starting at byte 0.
            if(subindex == 0)
            {
                if(data.Length >= 14)
                {
                    // Only the temperature result is checked, so the pending flag clears even when
                    // other fields fail to decode.
                    master.CheckUInt16(data, 0, ref GripTime);
                    master.CheckUInt16(data, 2, ref ReleaseTime);
                    if(master.CheckInt16(data, 4, ref temp))
                    {
                        Temperature = (float)temp / 10;
                    }
                    master.CheckUInt32(data, 6, ref CycleCount);
                    master.CheckInt32(data, 10, ref CyclesLeft);
                    if (gripDiagnosticsPending) gripDiagnosticsPending = false;
                }
            }
            else if(subindex == 1)
            {
                if(data.Length >= 2)
                {
                    master.CheckUInt16(data, 0, ref GripTime);
                }
            }
            else if(subindex == 2)
            {
                if (data.Length >= 2)
                {
                    master.CheckUInt16(data, 0, ref ReleaseTime);
                }
            }
            else if(subindex == 3)
            {
                if(data.Length >= 2)
                {
                    if(master.CheckInt16(data, 0, ref temp))
                    {
                        Temperature = (float)temp / 10;
                    }
                }
            }
            else if(subindex == 4)
            {
                if(data.Length >= 4)
                {
                    master.CheckUInt32(data, 0, ref CycleCount);
                }
            }
            else if(subindex == 5)
            {
                if (data.Length >= 4)
                {
                    master.CheckInt32(data, 0, ref CyclesLeft);
                }
            }

            // Runs for every reply, including unknown subindices and data that is too short, so
            // the view is refreshed with the cached values in those cases too.
            view.SetGripDiagnostics(GripTime, ReleaseTime, Temperature, CycleCount, CyclesLeft);
        }

        private void __SetLogEntry(uint index, uint subindex, byte[] data)
        {
            // Cleared before decoding, so the batch ends on the 0x109 reply whatever its subindex,
            // even if its message fails to decode.
            if (index == 0x109 && logPending) logPending = false;

            if (index >= 0x100 && index <= 0x109)
            {
                if (subindex == 0)
                {
                    // Subindex 0 holds a 4-byte timestamp followed by the message from byte 4; the
                    // timestamp is stored before the message is checked.
                    master.CheckUInt32(data, 0, ref logEntries[index - 0x100].Timestamp_sec);
                    if (master.CheckString(data, 4, ref logEntries[index - 0x100].Message))
                    {
                        view.Log("Log message decoded: " + logEntries[index - 0x100].Message);
                    }
                    else
                    {
                        // A failed message decode returns before the view update, so the view
                        // keeps its old entry while the slot may already hold the new timestamp.
                        return;
                    }
                }
                else if(subindex == 1)
                {
                    master.CheckUInt32(data, 0, ref logEntries[index - 0x100].Timestamp_sec);
                }
                else if(subindex == 2)
                {
                    if (!master.CheckString(data, 0, ref logEntries[index - 0x100].Message)) return;
                }

                view.SetLogEntry(index - 0x100, logEntries[index - 0x100].Timestamp_sec, logEntries[index - 0x100].Message);
            }
        }

        private void QueryReturnEvent_Handler(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the master raises this event with any other
            // argument type.
            var args = (QueryReturnEventArgs)e;
            view.Log("QueryReturnEvent (Gripper)");
            if (args.Command == "DEMOCTIME")
            {
                view.Log("DEMOCTIME Query Event");
                view.SetDemoCycleTime(master.GetDemoCycleTime());
            }
            else if (args.Command == "ERRCNT")
            {
                view.SetErrorCount(master.GetReadTotal(), master.GetWriteTotal(), master.GetReadErrors(), master.GetWriteErrors());
            }
            else if (args.Command == "TESTMODE")
            {
                // testConfigPending, not declared in this class, clears when the test mode query
                // answers.
                testConfigPending = false;
                view.SetEMCTestActive(master.GetEMCTestActive());
            }
            else if (args.Command == "DQ")
            {
                view.SetDQ(master.dqEnabled);
            }
        }

        private void IOLParamReadFinishedEvent_Handler(object sender, EventArgs e)
        {
            var args = (IOLParamReadFinishedEventArgs)e;
            view.Log("Gripper ParamReadFinishedEvent {0:X4} / {1:X2}", args.Index, args.SubIndex);
            // Only the switch, diagnostics, log and extended-configuration indices are decoded
            // here; any other index, such as a reply to GetGripParameters, is only logged.
            switch (args.Index)
            {
                case 0x90:
                case 0x91:
                case 0x92:
                case 0x93:
                    view.Log("Setting switch preset " + args.Index);
                    __SetSwitchPreset(args.Index, args.SubIndex, args.Data);
                    break;
                case 0xa0:
                    __SetGripDiagnostics(args.SubIndex, args.Data);
                    break;
                case 0x100:
                case 0x101:
                case 0x102:
                case 0x103:
                case 0x104:
                case 0x105:
                case 0x106:
                case 0x107:
                case 0x108:
                case 0x109:
                    __SetLogEntry(args.Index, args.SubIndex, args.Data);
                    break;
                case 0x140:
                    __SetExtendedConfig(args.Index, args.SubIndex, args.Data);
                    break;
                default:
                    view.Log("Gripper unhandled index");
                    break;
            }
        }
    }
}
