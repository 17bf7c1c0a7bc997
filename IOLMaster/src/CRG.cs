/*
 * Models a gripper with eight LED presets on top of the IEG device logic, reading and writing them
 * through the shared Master parameter interface. GetGripParameters and GetLEDParameters only queue
 * reads. The answers arrive later through IOLParamReadFinishedEvent, whose handler sends
 * grip-preset indices 0x64–0x67 to the inherited __SetGripPreset and LED indices 0x80–0x87 to the
 * LED decoders, which update the LEDPreset cache and the view. The setters write a parameter and
 * then apply the same bytes to the cache at once. Pending flags stop a second read batch from
 * being queued while one is outstanding, and Reset clears them.
 */
namespace IOLMaster
{
    using System.Xml;

    public class CRG : IEG
    {
        /// <summary>
        /// Kept with its narrower interface type so the LED callbacks on IViewCRG can be reached;
        /// the same object is also passed to the base constructor.
        /// </summary>
        private IViewCRG view;
        /// <summary>
        /// Set when the eight LED reads are queued. It is cleared when the subindex 0 reply for
        /// index 0x87, the last of the batch, is handled, or by Reset. If that reply never arrives,
        /// the flag stays set until Reset.
        /// </summary>
        private bool ledParamsPending = false;

        /// <summary>
        /// One cache entry per LED preset. Parameter index 0x80 + n maps to entry n, so index 0x83
        /// lands in entry 3.
        /// </summary>
        private LEDPreset[] LEDPreset = new LEDPreset[8];

        public CRG(Master master, IViewCRG view) : base(master, view)
        {
            this.view = view;
            // Sized to eight before the subscription below, so grip-preset replies routed to
            // __SetGripPreset have their slots.
            this.GripPreset = new EGGripPreset[8];
            // The handler receives every read-finished event the master raises, including reads
            // queued by the base class, and filters by index itself.
            master.IOLParamReadFinishedEvent += new System.EventHandler(IOLParamReadFinishedEvent_Handler);
            Reset();
        }

        ~CRG() { }

        /// <summary>
        /// Relies on base.SetupReport having set xmlNodeGripper, under which a ledPresets element
        /// is added with one led child per cache entry. Entries are numbered 0–7 in array order,
        /// and the enum fields are written as their unsigned numeric values. The method returns
        /// xmlNodeGripper, not the result of the base call.
        /// </summary>
        public override XmlNode SetupReport(XmlDocument doc)
        {
            this.view.Log("CRG setup report");
            base.SetupReport(doc);

            XmlNode xmlNodeLEDs = doc.CreateElement("ledPresets");
            xmlNodeGripper.AppendChild(xmlNodeLEDs);
            uint i = 0;
            foreach (var l in this.LEDPreset)
            {
                var led = doc.CreateElement("led");
                __AppendAttribute(doc, led, "index", (i++).ToString());
                __AppendAttribute(doc, led, "animation", ((uint)l.Animation).ToString());
                __AppendAttribute(doc, led, "color", ((uint)l.Color).ToString());
                __AppendAttribute(doc, led, "cycleTime", ((uint)l.CycleTime).ToString());
                xmlNodeLEDs.AppendChild(led);
            }

            this.view.Log("CRG returning");
            return this.xmlNodeGripper;
        }

        /// <summary>
        /// Queues the reads in this order. At least the grip and LED reads only issue requests, so
        /// their values are not in place when GetConfig returns.
        /// </summary>
        public override void GetConfig()
        {
            this.view.Log("Loading CRG config");
            this.GetMotionParameters();
            this.GetGripParameters();
            this.GetSwitchParameters();
            this.GetLEDParameters();
            this.GetExtendedConfig();
            this.GetSysDiagnostics();
            this.GetGripDiagnostics();
            this.GetLog();
        }

        /// <summary>
        /// Skipped entirely while a grip read batch is pending. Otherwise the base batch is queued
        /// first, then four extra reads at indices 0x64–0x67, subindex 0, whose answers the handler
        /// passes to __SetGripPreset.
        /// </summary>
        public override void GetGripParameters()
        {
            if (!this.gripParamsPending)
            {
                base.GetGripParameters();
                master.ParamRead(0x0064, 0x0);
                master.ParamRead(0x0065, 0x0);
                master.ParamRead(0x0066, 0x0);
                master.ParamRead(0x0067, 0x0);
            }
        }

        public void GetLEDParameters()
        {
            if (!this.ledParamsPending)
            {
                // Raised before the reads are queued, so a second call made while replies are
                // still arriving issues nothing.
                this.ledParamsPending = true;
                master.ParamRead(0x0080, 0x0);
                master.ParamRead(0x0081, 0x0);
                master.ParamRead(0x0082, 0x0);
                master.ParamRead(0x0083, 0x0);
                master.ParamRead(0x0084, 0x0);
                master.ParamRead(0x0085, 0x0);
                master.ParamRead(0x0086, 0x0);
                master.ParamRead(0x0087, 0x0);
            }
        }

        /// <summary>
        /// Writes all three fields of preset slot index (0–7) as one three-byte record at subindex
        /// 0. It then applies the same bytes to the cache and view without waiting for a reply. The
        /// range check lives in __SetLEDPreset, so it runs only after ParamWrite has been called.
        /// </summary>
        public void SetLEDPresetAnimation(uint index, LEDAnimation animation, LEDColor color, LEDCycleTime cycleTime)
        {
            byte[] data = new byte[3];
            data[0] = (byte)animation;
            data[1] = (byte)color;
            data[2] = (byte)cycleTime;
            this.master.ParamWrite(index + 0x80, 0x00, ref data);
            this.__SetLEDPreset(index + 0x80, data, 0);
        }

        /// <summary>
        /// Single-field form: subindex 1 carries only the animation byte. Subindexes 2 and 3 below
        /// do the same for color and cycle time.
        /// </summary>
        public void SetLEDPresetAnimation(uint index, LEDAnimation animation)
        {
            byte[] data = new byte[1];
            data[0] = (byte)animation;
            this.master.ParamWrite(index + 0x80, 0x01, ref data);
            this.__SetLEDAnimation(index + 0x80, data, 0);
        }

        public void SetLEDPresetColor(uint index, LEDColor color)
        {
            byte[] data = new byte[1];
            data[0] = (byte)color;
            this.master.ParamWrite(index + 0x80, 0x02, ref data);
            this.__SetLEDColor(index + 0x80, data, 0);
        }

        public void SetLEDPresetCycleTime(uint index, LEDCycleTime cycleTime)
        {
            byte[] data = new byte[1];
            data[0] = (byte)cycleTime;
            this.master.ParamWrite(index + 0x80, 0x03, ref data);
            this.__SetLEDCycleTime(index + 0x80, data, 0);
        }

        /// <summary>
        /// Bit 4 of the first process-data output byte. 0x10 sets it and 0xef clears it, leaving
        /// the other seven bits unchanged; the whole pdOut buffer is then sent.
        /// </summary>
        public void SetPermagrip(bool set)
        {
            if (set)
            {
                this.pdOut[0] |= 0x10;
            }
            else
            {
                this.pdOut[0] &= 0xef;
            }
            this.master.SetPDOut(ref this.pdOut);
        }

        /// <summary>
        /// Puts the preset number in the top three bits of pdOut[0]. 0x1f keeps bits 0–4, so the
        /// permagrip bit survives, and the shifted value is then ORed in. Preset 3 gives 3 &lt;&lt;
        /// 5 = 0x60. Only 0–7 fit: for 9, 9 &lt;&lt; 5 = 0x120, and the byte cast keeps 0x20.
        /// </summary>
        public void SetLED(uint preset)
        {
            this.pdOut[0] &= 0x1f;
            this.pdOut[0] |= (byte)(preset << 5);
            this.master.SetPDOut(ref this.pdOut);
        }

        /// <summary>
        /// Sends the one-byte command 0xf1 to the system command index, subindex 0. Nothing is
        /// cached and no reply is handled here.
        /// </summary>
        public void CalibratePosition()
        {
            byte[] data = new byte[1];
            data[0] = 0xf1;
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        /// <summary>
        /// new hides IEG.Reset rather than overriding it. A call made through an IEG reference
        /// therefore runs only the base reset and leaves ledParamsPending as it was.
        /// </summary>
        protected new void Reset()
        {
            base.Reset();
            this.gripParamsPending = false;
            this.ledParamsPending = false;
        }

        /// <summary>
        /// index is the parameter index 0x80–0x87, not the slot. The range is checked before
        /// decoding, and all three bytes are decoded into locals before anything is assigned, so a
        /// decode failure leaves the cache entry unchanged.
        /// </summary>
        private void __SetLEDPreset(uint index, byte[] data, int start)
        {
            uint animation = 0;
            uint color = 0;
            uint cycleTime = 0;

            this.view.Log("Setting LED preset");
            if ((index >= 0x80) && (index <= 0x87))
            {
                if (master.CheckUInt8(data, start, ref animation)
                    && master.CheckUInt8(data, start + 1, ref color)
                    && master.CheckUInt8(data, start + 2, ref cycleTime))
                {
                    this.LEDPreset[index - 0x80].Animation = (LEDAnimation)animation;
                    this.LEDPreset[index - 0x80].Color = (LEDColor)color;
                    this.LEDPreset[index - 0x80].CycleTime = (LEDCycleTime)cycleTime;
                    this.view.SetLEDAnimation(index - 0x80, this.LEDPreset[index - 0x80].Animation);
                    this.view.SetLEDColor(index - 0x80, this.LEDPreset[index - 0x80].Color);
                    this.view.SetLEDCycleTime(index - 0x80, this.LEDPreset[index - 0x80].CycleTime);
                }
                else
                {
                    throw new System.FormatException("Failed to decode unsigned integer value");
                }
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("Invalid index");
            }
        }

        /// <summary>
        /// Decodes first and then checks the index, the reverse of the three-field version, so bad
        /// data is reported before a bad index. The color and cycle-time helpers below follow the
        /// same order, and any failure leaves the cache unchanged.
        /// </summary>
        private void __SetLEDAnimation(uint index, byte[] data, int start)
        {
            uint val = 0;

            this.view.Log("Setting LED animation");
            if (master.CheckUInt8(data, start, ref val))
            {
                if ((index >= 0x80) && (index <= 0x87))
                {
                    this.LEDPreset[index - 0x80].Animation = (LEDAnimation)val;
                    this.view.SetLEDAnimation(index - 0x80, this.LEDPreset[index - 0x80].Animation);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("Invalid index");
                }
            }
            else
            {
                throw new System.FormatException("Failed to decode unsigned integer value");
            }
        }

        private void __SetLEDColor(uint index, byte[] data, int start)
        {
            uint val = 0;

            this.view.Log("Setting LED color");
            if (master.CheckUInt8(data, start, ref val))
            {
                if ((index >= 0x80) && (index <= 0x87))
                {
                    this.LEDPreset[index - 0x80].Color = (LEDColor)val;
                    this.view.SetLEDColor(index - 0x80, this.LEDPreset[index - 0x80].Color);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("Invalid index");
                }
            }
            else
            {
                throw new System.FormatException("Failed to decode unsigned integer value");
            }
        }

        private void __SetLEDCycleTime(uint index, byte[] data, int start)
        {
            uint val = 0;

            this.view.Log("Setting LED cycle time");
            if (master.CheckUInt8(data, start, ref val))
            {
                if ((index >= 0x80) && (index <= 0x87))
                {
                    this.LEDPreset[index - 0x80].CycleTime = (LEDCycleTime)val;
                    this.view.SetLEDCycleTime(index - 0x80, this.LEDPreset[index - 0x80].CycleTime);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("Invalid index");
                }
            }
            else
            {
                throw new System.FormatException("Failed to decode unsigned integer value");
            }
        }

        /// <summary>
        /// Dispatches a read reply by subindex. A subindex 0 reply is applied only if it has
        /// exactly three bytes and is otherwise dropped without error. Subindexes 1–3 need at least
        /// one byte, and any other subindex is ignored.
        /// </summary>
        private void __SetLEDPreset(uint index, uint subindex, byte[] data)
        {
            this.view.Log("Setting LED preset, data: " + data.Length);
            switch (subindex)
            {
                case 0x0:
                    if (data.Length == 3)
                    {
                        this.__SetLEDAnimation(index, data, 0);
                        this.__SetLEDColor(index, data, 1);
                        this.__SetLEDCycleTime(index, data, 2);
                    }

                    // The 0x87 reply ends the batch queued by GetLEDParameters. The flag is
                    // cleared even when the data length was wrong, so a later GetLEDParameters can
                    // queue reads again.
                    if ((index == 0x87) && this.ledParamsPending)
                    {
                        this.ledParamsPending = false;
                        break;
                    }
                    break;

                case 0x1:
                    if (data.Length >= 1)
                    {
                        this.__SetLEDAnimation(index, data, 0);
                    }
                    break;

                case 0x2:
                    if (data.Length >= 1)
                    {
                        this.__SetLEDColor(index, data, 0);
                    }
                    break;

                case 0x3:
                    if (data.Length >= 1)
                    {
                        this.__SetLEDCycleTime(index, data, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the event arrives with any other
        /// EventArgs type. Indices not listed reach only the log line. Exceptions from the decoders
        /// propagate to whoever raised the event.
        /// </summary>
        private void IOLParamReadFinishedEvent_Handler(object sender, System.EventArgs e)
        {
            IOLParamReadFinishedEventArgs args = (IOLParamReadFinishedEventArgs)e;
            this.view.Log("ParamReadFinishedEvent CRG {0:X4} / {1:X2}", args.Index, args.SubIndex);
            switch (args.Index)
            {
                case 0x64:
                case 0x65:
                case 0x66:
                case 0x67:
                    this.__SetGripPreset(args.Index, args.SubIndex, args.Data);
                    return;

                case 0x80:
                case 0x81:
                case 0x82:
                case 0x83:
                case 0x84:
                case 0x85:
                case 0x86:
                case 0x87:
                    this.__SetLEDPreset(args.Index, args.SubIndex, args.Data);
                    return;
            }
            this.view.Log("CRG unhandled index");
        }
    }
}
