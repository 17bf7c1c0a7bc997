/*
 * Keeps a local copy of a gripper's motion settings (parameter index 0x40) and grip presets (0x60
 * upward) and shows it in the view. Reads only queue requests on the Master. Each reply comes back
 * through IOLParamReadFinishedEvent and is routed by index to __SetMotionSettings or
 * __SetGripPreset. The setters send a write and then apply the same bytes locally at once, without
 * reading them back. Pending flags block repeat batch reads until the reply that ends the batch
 * clears them or Reset runs. SetupReport adds grip and motion elements under the gripper node that
 * the base report builds.
 */
using System;
using System.Xml;

namespace IOLMaster
{
    /// <summary>
    /// The grip range checks use GripPreset.Length instead of a fixed count, so a subclass that
    /// swaps in a larger array, as CRG does with 8 entries, widens the accepted indices to match.
    /// </summary>
    public class IEG : Gripper, IIEG
    {
        /// <summary>
        /// Kept with its narrower IViewIEG type so the motion and grip view calls can reach it; the
        /// base class has its own reference.
        /// </summary>
        private readonly IViewIEG view;

        /// <summary>
        /// Set by GetMotionParameters. Cleared by any subindex 0 reply for 0x40 or by Reset, so a
        /// reply that never arrives blocks further motion reads until Reset.
        /// </summary>
        protected bool motionParamsPending;

        /// <summary>
        /// Values scale with the limits passed when encoding: 200 for grip, 100 for release.
        /// </summary>
        protected uint OvrGrip;     // Rotary Tool Operation for Close
        protected uint OvrRelease;  // Rotary Tool Operation of Release
        protected bool InvertHoming;
        /// <summary>
        /// Entry i belongs to parameter index 0x60 + i. The constructor sizes it to 4, and
        /// subclasses may replace it.
        /// </summary>
        protected EGGripPreset[] GripPreset;

        /// <summary>
        /// Reassigned on every SetupReport call, so they refer to the nodes of the latest report.
        /// </summary>
        protected XmlNode xmlNodeGrips;
        protected XmlNode xmlNodeMotion;
        protected XmlNode xmlNodeController;
        protected XmlNode xmlNodeSetup;

        public IEG(Master master, IViewIEG view) : base(master, view)
        {
            this.view = view;
            GripPreset = new EGGripPreset[4];
            // Both this and the base handler are attached, so each reply goes to both; indices not
            // handled by one are only logged there.
            master.IOLParamReadFinishedEvent += new EventHandler(IOLParamReadFinishedEvent_Handler);
            // Reset runs twice on construction, once from the base constructor and once here; both
            // runs leave the same state.
            this.Reset();
        }

        ~IEG()
        {
        }

        public override XmlNode SetupReport(XmlDocument doc)
        {
            view.Log("IEG setup report");
            // Grip and motion nodes are appended to the gripper node created by the base report.
            base.SetupReport(doc);

            xmlNodeGrips = doc.CreateElement("gripPresets");
            xmlNodeGripper.AppendChild(xmlNodeGrips);

            // The index attribute is the array position, not the parameter index, so preset 0x61
            // is written as index 1.
            uint grip = 0;
            foreach (EGGripPreset preset in GripPreset)
            {
                XmlNode xmlNodeGrip = doc.CreateElement("grip");
                __AppendAttribute(doc, xmlNodeGrip, "index", grip++.ToString());
                // Limits are written with two decimals in the culture held in us, so -1.5 mm
                // becomes "-1.50".
                __AppendAttribute(doc, xmlNodeGrip, "noPartLimit", string.Format(us, "{0:F2}", preset.NoPartLimit_mm));
                __AppendAttribute(doc, xmlNodeGrip, "releaseLimit", string.Format(us, "{0:F2}", preset.ReleaseLimit_mm));
                __AppendAttribute(doc, xmlNodeGrip, "forceFactor", preset.ForceFactor_Percent.ToString());

                xmlNodeGrips.AppendChild(xmlNodeGrip);
            }

            xmlNodeMotion = doc.CreateElement("motion");
            xmlNodeGripper.AppendChild(xmlNodeMotion);

            __AppendAttribute(doc, xmlNodeMotion, "ovrGrip", OvrGrip.ToString());
            __AppendAttribute(doc, xmlNodeMotion, "ovrRelease", OvrRelease.ToString());
            __AppendAttribute(doc, xmlNodeMotion, "invertHoming", InvertHoming?"true":"false");

            view.Log("IEG returning");
            return xmlNodeGripper;
        }

        /// <summary>
        /// The base reads are queued first and the motion read last. CRG overrides this method
        /// without calling it and queues the motion read itself.
        /// </summary>
        public override void GetConfig()
        {
            view.Log("Loading IEG config");

            base.GetConfig();
            GetMotionParameters();
        }

        public override void GetGripParameters()
        {
            base.GetGripParameters();
        }

        /// <summary>
        /// Requests the whole motion record at subindex 0. Its reply goes through
        /// __SetMotionSettings, which clears the flag.
        /// </summary>
        public void GetMotionParameters()
        {
            if (!motionParamsPending)
            {
                motionParamsPending = true;
                master.ParamRead(0x40, 0);
            }
        }

        public void SetOvrGrip(byte ovr)
        {
            // 200 is the upper limit for the grip override.
            byte[] data = __RTOToByte(ovr, 200);
            // Subindex 1 holds the grip override alone. The local value and the view follow the
            // bytes just sent, whatever the device then does with them.
            master.ParamWrite(0x40, 1, ref data);
            __SetMotionSettings(1, data);
        }

        public void SetOvrRelease(byte ovr)
        {
            // Release override is limited to 100, unlike grip.
            byte[] data = __RTOToByte(ovr, 100);
            master.ParamWrite(0x40, 2, ref data);
            __SetMotionSettings(2, data);
        }

        /// <summary>
        /// The value passed as positive is stored in InvertHoming through the subindex 3 path, so
        /// true here makes InvertHoming true.
        /// </summary>
        public void SetHomingDirection(bool positive)
        {
            byte[] data = __BoolToByte(positive);
            master.ParamWrite(0x40, 3, ref data);
            __SetMotionSettings(3, data);
        }

        public override void SetGripNoPartLimit(uint index, float pos)
        {
            byte[] data = __PosToByte(pos);

            view.Log("Setting No Part Limit to {0:F2}", pos);

            // index is the preset number 0 to 3 and is offset to 0x60 here; the local copy updates
            // from the written bytes.
            master.ParamWrite(index + 0x60, 1, ref data);
            __SetGripNoPartLimit(index + 0x60, data, 0);
        }

        public override void SetGripReleaseLimit(uint index, float pos)
        {
            byte[] data = __PosToByte(pos);
            master.ParamWrite(index + 0x60, 2, ref data);
            __SetGripReleaseLimit(index + 0x60, data, 0);
        }

        /// <summary>
        /// Subindex 3 carries the force factor byte for preset index + 0x60, so preset 2 is written
        /// to 0x62.
        /// </summary>
        public void SetGripForceFactor(uint index, byte forceFactor)
        {
            byte[] data = __ForceToByte(forceFactor);
            master.ParamWrite(index + 0x60, 3, ref data);
            __SetGripForceFactor(index + 0x60, data, 0);
        }

        /// <summary>
        /// Writes one command byte to the systemCommand index at subindex 0. Like the three methods
        /// below, it changes no local state and requests no read.
        /// </summary>
        public void CalibrateField()
        {
            byte[] data = new byte[1] { 0xF0 };
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        public void MeasureDamping()
        {
            byte[] data = new byte[1] { 0xF2 };
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        public void TestMinForce()
        {
            byte[] data = new byte[1] { 0xF5 };
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        public void RunSetup()
        {
            byte[] data = new byte[1] { 0xF6 };
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        /// <summary>
        /// This hides Gripper's Reset rather than overriding it, so a call through a Gripper
        /// reference does not clear motionParamsPending.
        /// </summary>
        protected new void Reset()
        {
            base.Reset();
            motionParamsPending = false;
            // gripParamsPending is cleared here since the base Reset leaves it.
            gripParamsPending = false;
        }

        /// <summary>
        /// Unlike the grip setters, a decode failure here is only logged, not thrown. A subindex
        /// other than 0 to 3 changes nothing, but the view is still refreshed.
        /// </summary>
        protected void __SetMotionSettings(uint subindex, byte[] data)
        {
            view.Log("Motion Settings");
            if (subindex == 0)
            {
                // The full record is 3 bytes: grip override, release override, homing inversion;
                // the flag clears even if shorter.
                if (data.Length >= 3)
                {
                    if (master.CheckUInt8(data, 0, ref OvrGrip)) view.Log("RTO Grip: " + OvrGrip);
                    else view.Log("RTO Grip: Format error");

                    if (master.CheckUInt8(data, 1, ref OvrRelease)) view.Log("RTO Release: " + OvrRelease);
                    else view.Log("RTO Release: Format error");

                    if (master.CheckBoolean(data, 2, ref InvertHoming)) view.Log("InvHome: " + InvertHoming);
                    else view.Log("InvHome: Format error");
                }
                motionParamsPending = false;
            }
            else if (subindex == 1)
            {
                if (data.Length >= 1)
                {
                    if (master.CheckUInt8(data, 0, ref OvrGrip)) view.Log("RTO Grip: " + OvrGrip);
                    else view.Log("RTO Close: Format error");
                }
            }
            else if (subindex == 2)
            {
                if (data.Length >= 1)
                {
                    if (master.CheckUInt8(data, 0, ref OvrRelease)) view.Log("RTO Release: " + OvrRelease);
                    else view.Log("RTO Release: Format error");
                }
            }
            else if (subindex == 3)
            {
                if (data.Length >= 1)
                {
                    if (master.CheckBoolean(data, 0, ref InvertHoming)) view.Log("InvHome: " + InvertHoming);
                    else view.Log("InvHome: Format error");
                }
            }

            // The view always gets all three values after any subindex.
            view.SetMotionSettings(OvrGrip, OvrRelease, InvertHoming);
        }

        /// <summary>
        /// The data is decoded before the index is checked, so bad bytes raise FormatException even
        /// when the index is also out of range. Either exception goes to the caller, which can be
        /// the read-finished event handler.
        /// </summary>
        protected virtual void __SetGripNoPartLimit(uint index, byte[] data, int start)
        {
            Int32 lim = 0;

            if (master.CheckInt16(data, start, ref lim))
            {
                // Valid indices are 0x60 to 0x60 plus the preset count, excluding the end; with 4
                // presets, 0x60 to 0x63.
                if (index >= 0x60 && index < (0x60 + GripPreset.Length))
                {
                    // Limits are in hundredths of a millimetre; -150 gives -1.50 mm.
                    GripPreset[index - 0x60].NoPartLimit_mm = (float)lim / 100;
                    view.SetGripNoPartLimit(index - 0x60, GripPreset[index - 0x60].NoPartLimit_mm);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Invalid index " + index);
                }
            }
            else throw new System.FormatException("Failed to decode integer value");
        }

        /// <summary>
        /// Uses the same decoding and hundredths-of-a-millimetre scale as the no-part limit. Only
        /// the field and the view call differ.
        /// </summary>
        protected virtual void __SetGripReleaseLimit(uint index, byte[] data, int start)
        {
            Int32 lim = 0;

            if (master.CheckInt16(data, start, ref lim))
            {
                if (index >= 0x60 && index < (0x60 + GripPreset.Length))
                {
                    GripPreset[index - 0x60].ReleaseLimit_mm = (float)lim / 100;
                    view.SetGripReleaseLimit(index - 0x60, GripPreset[index - 0x60].ReleaseLimit_mm);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Invalid index " + index);
                }
            }
            else throw new System.FormatException("Failed to decode integer value");
        }

        /// <summary>
        /// The byte is stored unscaled as a percentage, so 80 stays 80.
        /// </summary>
        protected virtual void __SetGripForceFactor(uint index, byte[] data, int start)
        {
            UInt32 ratio = 0;

            if (master.CheckUInt8(data, start, ref ratio))
            {
                if (index >= 0x60 && index < (0x60 + GripPreset.Length))
                {
                    GripPreset[index - 0x60].ForceFactor_Percent = ratio;
                    view.SetGripForceFactor(index - 0x60, GripPreset[index - 0x60].ForceFactor_Percent);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Invalid index " + index);
                }
            }
            else throw new System.FormatException("Failed to decode unsigned integer value");
        }

        /// <summary>
        /// A 5-byte record is applied field by field. If the release limit fails to decode, the
        /// no-part limit is already updated and the force factor is not. Short single-field data
        /// and unknown subindices are ignored without a log entry.
        /// </summary>
        protected virtual void __SetGripPreset(uint index, uint subindex, byte[] data)
        {
            view.Log("Setting grip preset, data: " + data.Length);
            if (subindex == 0)
            {
                // The full record must be exactly 5 bytes: two signed 16-bit limits then a
                // one-byte force factor.
                if (data.Length == 5)
                {
                    __SetGripNoPartLimit(index, data, 0);
                    __SetGripReleaseLimit(index, data, 2);
                    __SetGripForceFactor(index, data, 4);
                }

                // The batch ends on the last preset's subindex 0 reply, even if its length was
                // wrong.
                if (index == 0x63 && gripParamsPending)
                {
                    gripParamsPending = false;
                }
            }
            else if (subindex == 1)
            {
                if (data.Length >= 2)
                {
                    __SetGripNoPartLimit(index, data, 0);
                }
            }
            else if (subindex == 2)
            {
                if (data.Length >= 2)
                {
                    __SetGripReleaseLimit(index, data, 0);
                }
            }
            else if (subindex == 3)
            {
                if (data.Length >= 1)
                {
                    __SetGripForceFactor(index, data, 0);
                }
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the event carries any other argument type. Indices 0x64
        /// and above are logged here as unhandled even when a subclass's own handler processes
        /// them.
        /// </summary>
        private void IOLParamReadFinishedEvent_Handler(object sender, EventArgs e)
        {
            var args = (IOLParamReadFinishedEventArgs)e;
            view.Log("ParamReadFinishedEvent IEG {0:X4} / {1:X2}", args.Index, args.SubIndex);
            switch (args.Index)
            {
                case 0x40:
                    view.Log("Motion Settings detected");
                    __SetMotionSettings(args.SubIndex, args.Data);
                    break;
                case 0x60:
                case 0x61:
                case 0x62:
                case 0x63:
                    __SetGripPreset(args.Index, args.SubIndex, args.Data);
                    break;
                default:
                    view.Log("IEG unhandled index");
                    break;
            }
        }
    }
}
