using System;
using System.Globalization;
using System.Text;
using System.Xml;

namespace IOLMaster
{
    /**
     * @brief Base class for all connected IO-Link devices
     *
     * This class links the main program to the IO-Link master and provides special methods
     * for all IO-Link devices. This class can only handle data which is specified in the
     * IO-Link master application layer specification. A new class must be created for every
     * IO-Link device inheriting from this base class which handles device specific data
     * objects and provides access to the device specific process data.
     */
    public abstract class Device
    {
        /** Device identification subroutine is running */
        private bool identificationPending = false;
        /** Diagnostics subroutine is running */
        private bool diagnosticsPending = false;
        /** Testing device subroutine is running */
        protected bool testConfigPending = false;

        /** View interface */
        private readonly IViewDevice view;

        /** Reference to connected IO-Link Master */
        protected readonly Master master;

        /** Indicate visibility of technical diagnostics features */
        protected bool isSupervisor = false;
        /** IODD VendorName */
        protected string VendorName;
        /** IODD VendorText */
        protected string VendorText;
        /** IODD ProductName */
        protected string ProductName;
        /** IODD ProductID */
        protected string ProductID;
        /** IODD ProductText */
        protected string ProductText;
        /** Device serial number */
        protected string SerialNo;
        /** Device hardware revision */
        protected string HardwareRev;
        /** Device firmware revision */
        protected string FirmwareRev;
        /** Device error count */
        protected UInt32 ErrorCount = 0;
        /** Device status */
        protected UInt32 DeviceStatus = 0;

        /** Device's IO-Link Vendor ID */
        protected uint VendorID;
        /** Device's IO-Link Device ID */
        protected uint DeviceID;

        /** Device setup report XML node */
        protected XmlNode xmlNodeDevice;
        /** Device system XML node */
        protected XmlNode xmlNodeSystem;
        /** Device vendor XML node */
        protected XmlNode xmlNodeVendor;
        /** Device product XML node */
        protected XmlNode xmlNodeProduct;
        /** Device diagnostics XML node */
        protected XmlNode xmlNodeDiagnostics;

        /**
         * @brief Set process data
         *
         * @param data process data buffer
         */
        public abstract void SetCyclic(byte[] data);

        /** @brief Read device specific configuration */
        public abstract void GetConfig();

        /** US cultur settings */
        protected readonly CultureInfo us = new CultureInfo("en-US");

        /**
         * @brief Device constuctor
         *
         * Stores Master and view references and registers to all events of interest. Finally
         * sets all members to default values.
         *
         * @param master IO-Link master hardware the device is connected to
         * @param view main program and its hardware independent parts
         */
        public Device(Master master, IViewDevice view)
        {
            // The handlers are registered here and never removed, so this device keeps receiving
            // every command return and parameter read event from the master for as long as the
            // master holds the subscription.
            this.master = master;
            this.view = view;
            this.master.CommandReturnEvent += new EventHandler(CommandReturnEvent_Handler);
            this.master.IOLParamReadFinishedEvent += new EventHandler(IOLParamReadFinishedEvent_Handler);
            // IDs are copied once from the master at construction time. Later changes on the
            // master are not reflected in the setup report.
            this.VendorID = master.vendorID;
            this.DeviceID = master.deviceID;
            // Reset clears the pending flags, so the Get* subroutines can be started right after
            // construction.
            Reset();
        }

        /** @brief Device destructor */
        ~Device() {}

        /**
         * @brief Create technical diagnostics node with text content
         *
         * @param doc the setup report XML document
         * @param parent parent XML node
         * @param name new XML node name
         * @param text text to add for the new node
         *
         * @return the new XML node
         */
        protected XmlNode __AppendTextNode(XmlDocument doc, XmlNode parent, string name, string text)
        {
            XmlNode node = doc.CreateElement(name);
            node.AppendChild(doc.CreateTextNode(text));
            parent.AppendChild(node);
            return node;
        }

        /**
         * @brief Create new XML attribute
         *
         * @param doc the setup report XML document
         * @param elem XML node to add this attribute to
         * @para name attribute name
         * @param value attribute value
         *
         * @returns the new XML attribute
         */
        protected XmlAttribute __AppendAttribute(XmlDocument doc, XmlNode elem, string name, string value)
        {
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value;
            elem.Attributes.Append(attr);
            return attr;
        }

        /**
         * @brief Create device setup report XML tree
         *
         * @param doc the setup report XML document
         *
         * @return the new device setup report
         */
        public virtual XmlNode SetupReport(XmlDocument doc)
        {
            view.Log("Device setup report");
            // An XmlDocument accepts only one root element. The "device" node therefore has to go
            // into a document that has no root yet.
            xmlNodeDevice = doc.CreateElement("device");
            doc.AppendChild(xmlNodeDevice);
            // The en-US full date/time pattern keeps the timestamp format the same whatever the
            // host culture is.
            __AppendTextNode(doc, xmlNodeDevice, "timestamp", DateTime.Now.ToString("F", us));
            xmlNodeSystem = doc.CreateElement("system");
            xmlNodeDevice.AppendChild(xmlNodeSystem);
            __AppendAttribute(doc, xmlNodeSystem, "vendorId", VendorID.ToString());
            __AppendAttribute(doc, xmlNodeSystem, "deviceId", DeviceID.ToString());
            // Identification strings are empty until GetIdentification results arrive, so a report
            // built earlier has empty attributes.
            __AppendAttribute(doc, xmlNodeSystem, "serialNo", SerialNo);
            __AppendAttribute(doc, xmlNodeSystem, "hardwareRev", HardwareRev);
            __AppendAttribute(doc, xmlNodeSystem, "firmwareRev", FirmwareRev);
            xmlNodeVendor = doc.CreateElement("vendor");
            xmlNodeSystem.AppendChild(xmlNodeVendor);
            __AppendAttribute(doc, xmlNodeVendor, "name", VendorName);
            __AppendAttribute(doc, xmlNodeVendor, "text", VendorText);
            xmlNodeProduct = doc.CreateElement("product");
            xmlNodeSystem.AppendChild(xmlNodeProduct);
            __AppendAttribute(doc, xmlNodeProduct, "id", ProductID);
            __AppendAttribute(doc, xmlNodeProduct, "name", ProductName);
            __AppendAttribute(doc, xmlNodeProduct, "text", ProductText);
            xmlNodeDiagnostics = doc.CreateElement("diagnostics");
            xmlNodeSystem.AppendChild(xmlNodeDiagnostics);
            __AppendAttribute(doc, xmlNodeDiagnostics, "errorCount", ErrorCount.ToString());
            __AppendAttribute(doc, xmlNodeDiagnostics, "deviceStatus", DeviceStatus.ToString());
            return xmlNodeDevice;
        }

        /** @brief Initiate device identification subroutine */
        public void GetIdentification()
        {
            // All eight reads are queued as one batch. The flag blocks a second batch until the
            // firmware revision answer clears it in the response handler, so firmwareRevision has
            // to stay the last read issued.
            if (!identificationPending)
            {
                identificationPending = true;
                master.ParamRead((int)IndexList.Direct.vendorName, 0);
                master.ParamRead((int)IndexList.Direct.vendorText, 0);
                master.ParamRead((int)IndexList.Direct.productName, 0);
                master.ParamRead((int)IndexList.Direct.productID, 0);
                master.ParamRead((int)IndexList.Direct.productText, 0);
                master.ParamRead((int)IndexList.Direct.serialNumber, 0);
                master.ParamRead((int)IndexList.Direct.hardwareRevision, 0);
                master.ParamRead((int)IndexList.Direct.firmwareRevision, 0);
            }
        }

        /** @brief Initiate device diagnostics subroutine */
        public void GetSysDiagnostics()
        {
            if (!diagnosticsPending)
            {
                // The flag is cleared only when the deviceStatus answer arrives, so deviceStatus
                // has to stay the last read.
                diagnosticsPending = true;
                master.ParamRead((int)IndexList.Direct.deviceErrorCount, 0);
                master.ParamRead((int)IndexList.Direct.deviceStatus, 0);
            }
        }

        /** @brief Initiate device test configuration subroutine */
        public void GetTestConfig()
        {
            if (!testConfigPending)
            {
                // The TESTMODE reply clears this flag (in Gripper's query handler), as does Reset;
                // until then further calls do nothing.
                testConfigPending = true;
                master.EMCTestModeGet();
            }
        }

        /**
         * @brief Set new hardware revision and serial number
         *
         * @param hwRev new hardware revision string
         * @param serialNo new serial number
         */
        public void SetIdentification(string hwRev, uint serialNo)
        {
            // The hardware revision is sent as ASCII with a terminating zero byte. An empty or
            // null string throws here, before anything is written.
            byte[] sHwRev = __StringToByte(hwRev, true);
            // The serial number goes out as 4 bytes, MSB first. For example, 0x00012345 becomes 00
            // 01 23 45.
            byte[] sSerialNo = __UInt32ToByte(serialNo);
            // first set serial number
            master.ParamWrite(0x3F00, 1, ref sSerialNo);
            // then hardware revision
            master.ParamWrite(0x3F00, 2, ref sHwRev);
        }

        /**
         * @brief Toggles between SIO-Mode and communication mode
         *
         * @param enable true = enter SIO-Mode, false = enter communication mode
         */
        public void EnableSIO(bool enable)
        {
            if (enable)
            {
                // force SIO mode immediately
                master.IOLFallback(true);
            }
            else
            {
                // restart from communication mode
                master.IOLRestart();
            }
        }

        /**
         * @brief Sets C/Q line of the IO-Link master port to low or high level
         *
         * This is only possible when the port is in SIO-Mode or input / output mode.
         *
         * @param enable true sets C/Q to high, false sets C/Q to low
         */
        public void SetCQ(bool enable)
        {
            master.SIOSetCQ(enable);
        }

        /** @brief Reads the current level of the C/Q line */
        public void GetDQ()
        {
            master.SIOGetDQ();
        }

        /** @brief Perform a 'device reset' */
        public void DeviceReset()
        {
            // device reset
            byte[] data = { 0x80 };
            // Single command byte written to the systemCommand parameter, subindex 0.
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        /** @brief Perform a 'factory reset' */
        public void FactoryReset()
        {
            // device factory reset
            byte[] data = { 0x82 };
            master.ParamWrite((int)IndexList.Direct.systemCommand, 0, ref data);
        }

        /**
         * @brief Enable / disable device event testing
         *
         * @param enable enable or disable test mode
         */
        public void TestEvent(bool enable)
        {
            // The write always carries exactly one byte, 0x01 for enable and 0x00 for disable.
            byte[] data = new byte[1];
            if (enable)
            {
                data[0] = 0x01;
            }
            else
            {
                data[0] = 0x00;
            }
            master.ParamWrite(0x3FFF, 0, ref data);
        }

        /**
         * @brief Enable / disable EMC testing
         *
         * @param enale enable or disable EMC test mode
         */
        public void TestEMC(bool enable)
        {
            master.EMCTestModeSet(enable);
        }

        /** @brief Request error count from device */
        public void GetErrorCounter()
        {
            master.ReadErrCount();
        }

        /**
         * @brief Restart device error counter
         *
         * @param cycleLimit DL message cycle milliseconds between counts
         */
        public void RestartErrorCounter(uint cycleLimit)
        {
            master.RestartErrCount(cycleLimit);
        }

        /**
         * @brief Start the loading process
         *
         * This will read vendor and product IDs from file data.
         *
         * @param fileData the update file data
         */
        public void UpdateStart(byte[] fileData)
        {
            uint vendorID = 0;
            uint productID = 0;
            // The vendor and product IDs are 16-bit values at byte offsets 8 and 10 of the file,
            // read in host byte order. A file shorter than 12 bytes makes BitConverter throw
            // before Boot-Loader mode is requested.
            vendorID = BitConverter.ToUInt16(fileData, 8);
            productID = BitConverter.ToUInt16(fileData, 10);
            view.Log("Vendor: {0}, Product: {1}", vendorID, productID);
            // request Boot-Loader mode
            master.UpdateStart(vendorID, productID);
        }

        /** @brief End the loading process */
        public void UpdateEnd()
        {
            // return from Boot-Loader mode
            master.UpdateEnd();
        }

        /**
         * @brief Programm some data at an absolute address
         *
         * @param address absolut start address
         * @param data source data buffer
         * @param offset data buffer offset
         * @param count byte count to program
         */
        public void UpdateProgram(uint address, ref byte[] data, int offset, int count)
        {
            try
            {
                // Only InvalidOperationException is swallowed. Any other exception from the master
                // still reaches the caller.
                master.UpdateProgram(address, ref data, offset, count);
            }
            catch (InvalidOperationException)
            {
                // ignore errors -> otherwise update dialog would stay open permanently
            }
        }

        /**
         * @brief Create checksum from file data
         *
         * @param data source data buffer
         * @param offset earliest data buffer index to use
         * @param length amount of bytes to read from data buffer
         * @param seed start value for creating CRC
         *
         * Buffer length must be a multiple of 4 byte. Otherwise the update will fail.
         *
         * @return crc checksum from data buffer with given start value
         */
        public uint ChecksumCreate(ref byte[] data, int offset, int length, uint seed)
        {
            // The seed lets a caller chain blocks: passing the result of one call as the seed of
            // the next gives the same CRC as one call over both blocks, provided every block
            // except the last is a multiple of 4 bytes.
            uint crc = seed;
            // The length is clamped to what is left after the offset. For example, with offset 4,
            // length 100 and a 20-byte buffer, 16 bytes are used.
            if ((offset + length) > data.Length)
            {
                // don't read out of bounds
                length = (data.Length - offset);
            }
            uint[] array;
            // A tail shorter than 4 bytes still gets a whole word. BlockCopy fills only its low
            // bytes, and the rest stay zero. For example, 10 bytes give 3 words, and the last word
            // carries 2 zero bytes.
            if ((length % 4) == 0)
            {
                array = new uint[length / 4];
            }
            else
            {
                // add one word with padding
                array = new uint[(length / 4) + 1];
            }
            // convert byte array to uint32 array
            System.Buffer.BlockCopy(data, offset, array, 0, length);
            // calculate checksum
            foreach (uint ui32 in array)
            {
                crc = __ChecksumHelper(crc, ui32);
            }
            return crc;
        }

        /** @brief Create XML string from device's technical diagnostics information */
        public virtual string Serialize()
        {
            // The base class has no diagnostics to serialize and returns null; no derived device
            // overrides it.
            return null;
        }

        /** @brief Reset device identification attributes and pending flags to default values */
        protected void Reset()
        {
            VendorName = "";
            VendorText = "";
            ProductName = "";
            ProductID = "";
            ProductText = "";
            SerialNo = "";
            HardwareRev = "";
            FirmwareRev = "";
            ErrorCount = 0;
            DeviceStatus = 0;
            // Clearing the pending flags lets a new identification, diagnostics or test
            // configuration round start even if the previous one never completed.
            identificationPending = false;
            diagnosticsPending = false;
            testConfigPending = false;
            isSupervisor = false;
        }

        /**
         * @brief Reverse data in array
         *
         * @param b the byte array to reverse
         */
        protected void ReverseBytes(ref byte[] b)
        {
            // The array is swapped in place, pairwise from both ends. An odd middle byte stays
            // where it is, and an empty array is left unchanged.
            if (b != null)
            {
                byte tmp;
                for (int i = 0; i < (b.Length / 2); i++)
                {
                    tmp = b[i];
                    b[i] = b[b.Length - 1 - i];
                    b[b.Length - 1 - i] = tmp;
                }
                return;
            }
            throw new ArgumentNullException();
        }

        /**
         * @brief Convert 'float' to byte array with MSB first
         *
         * @param f float to convert
         *
         * @return byte array with MSB first
         */
        protected byte[] __FloatToByte(float f)
        {
            byte[] buf = BitConverter.GetBytes(f);
            // BitConverter yields host order, which is little-endian on .NET Framework hosts. The
            // reversal turns it into the MSB-first order the device expects.
            ReverseBytes(ref buf);
            return buf;
        }

        /**
         * @brief Convert 'uint8' to byte array with MSB first
         *
         * @param val uint8 to convert
         *
         * @return byte array with MSB first
         */
        protected byte[] __UInt8ToByte(byte val)
        {
            byte[] buf = { val };
            return buf;
        }

        /**
         * @brief Convert 'uint16' to byte array with MSB first
         *
         * @param val uint16 to convert
         *
         * @return byte array with MSB first
         */
        protected byte[] __UInt16ToByte(UInt16 val)
        {
            byte[] buf = BitConverter.GetBytes(val);
            // For example, 0x1234 becomes { 0x12, 0x34 }.
            ReverseBytes(ref buf);
            return buf;
        }

        /**
         * @brief Convert 'int16' to byte array with MSB first
         *
         * @param val int16 to convert
         *
         * @return byte array with MSB first
         */
        protected byte[] __Int16ToByte(Int16 val)
        {
            byte[] buf = BitConverter.GetBytes(val);
            ReverseBytes(ref buf);
            return buf;
        }

        /**
         * @brief Convert positioning data to byte array for IO-Link device
         *
         * @param pos positioning data to convert
         *
         * Device position is expected to have two decimal places for maximum resolution.
         *
         * @throws OverflowException
         *
         * @return int16 array with MSB first
         */
        protected byte[] __PosToByte(float pos)
        {
            // The position is scaled to hundredths. The strict bounds keep the rounded value
            // inside Int16, otherwise the cast could wrap.
            pos *= 100.0f;
            if ((pos < Int16.MaxValue) && (pos > Int16.MinValue))
            {
                view.Log("New position: {0:F2} / {1} / {2}", pos, (Int16)(pos), (Int16)(pos + 0.5f));
                Int16 tmp = 0;
                // Rounding is half away from zero. For example, 12.345 gives 1234.5, which becomes
                // 1235, sent as 04 D3. -0.127 gives -12.7, which becomes -13.
                if (Math.Sign(pos) >= 0)
                {
                    tmp = (Int16)(pos + 0.5f);
                }
                else
                {
                    tmp = (Int16)(pos - 0.5f);
                }
                byte[] buf = BitConverter.GetBytes(tmp);
                ReverseBytes(ref buf);
                return buf;
            }
            throw new OverflowException();
        }

        /**
         * @brief Convert force data to byte array for IO-Link device
         *
         * @param forceFactor force data to convert
         *
         * @throws OverflowException
         *
         * @return force data byte array
         */
        protected byte[] __ForceToByte(byte forceFactor)
        {
            // The allowed range is 0 to 100 inclusive. A larger value throws OverflowException.
            if (forceFactor <= 100)
            {
                byte[] buf = { forceFactor };
                return buf;
            }
            throw new OverflowException();
        }

        /**
         * @brief Convert distance data to byte array for IO-Link device
         *
         * @param dist distance data to convert
         *
         * @throws OverflowException
         *
         * @return distance data byte array
         */
        protected byte[] __DistToByte(float dist)
        {
            dist *= 100.0f;
            // After scaling, the accepted range is 0.01 to 255, so the input has to lie between
            // 0.0001 and 2.55. The result is always two bytes, MSB first. For example, 1.5 gives
            // 150, sent as 00 96.
            if ((dist >= 0.01f) && (dist <= 0xFF))
            {
                byte[] buf = BitConverter.GetBytes((ushort)(dist + 0.5f));
                ReverseBytes(ref buf);
                return buf;
            }
            view.Log("Dist: {0:F2}", dist);
            throw new OverflowException();
        }

        /**
         * @brief Convert motion refernece offset data to byte array for IO-Link device
         *
         * @param rto motion refernece offset data
         * @param max maximum allowed value of rto
         *
         * @throws OverflowException
         *
         * @return motion refernece offset data byte array
         */
        protected byte[] __RTOToByte(byte rto, byte max)
        {
            // The upper bound comes from the caller and is inclusive. When rto equals max, it is
            // accepted.
            if (rto <= max)
            {
                byte[] buf = { rto };
                return buf;
            }
            throw new OverflowException();
        }

        /**
         * @brief Convert 'uint32' to byte array with MSB first
         *
         * @param val uint32 to convert
         *
         * @return byte array with MSB first
         */
        protected byte[] __UInt32ToByte(UInt32 val)
        {
            byte[] buf = BitConverter.GetBytes(val);
            ReverseBytes(ref buf);
            return buf;
        }

        /**
         * @brief Convert 'bool' to byte array with MSB first
         *
         * @param val bool to convert
         *
         * @return byte array with MSB first
         */
        protected byte[] __BoolToByte(bool val)
        {
            byte[] buf = new byte[1];
            if (val)
            {
                // True is encoded as all bits set, not as 0x01.
                buf[0] = 0xFF;
            }
            else
            {
                buf[0] = 0x00;
            }
            return buf;
        }

        /**
         * @brief Convert string to byte array
         *
         * @param str string to convert
         * @param appendNullByte add '\0' byte at the end
         *
         * @return byte array without '\0' and '\0' at the end if appendNullByte is true
         */
        protected byte[] __StringToByte(string str, bool appendNullByte)
        {
            if (str != null)
            {
                // Empty strings are rejected, so a caller can never produce a lone terminating
                // zero byte.
                if (str.Length > 0)
                {
                    if (appendNullByte)
                    {
                        // Encoding.ASCII replaces any character above 0x7F with '?', so non-ASCII
                        // text is not kept byte for byte.
                        return Encoding.ASCII.GetBytes(str + "\0");
                    }
                    else
                    {
                        return Encoding.ASCII.GetBytes(str);
                    }
                }
                throw new ArgumentOutOfRangeException("Empty string");
            }
            throw new ArgumentNullException();
        }

        /**
         * @brief Checksum helper function
         *
         * @param crc start value or loop result
         * @param data next input dword
         *
         * @return loop result
         */
        private UInt32 __ChecksumHelper(UInt32 crc, UInt32 data)
        {
            // This is a CRC-32 with polynomial 0x04C11DB7, processed MSB first, 32 shifts per
            // word, with no reflection and no final XOR.
            crc = crc ^ data;
            for (int i = 0; i < 32; i++)
            {
                if ((crc & 0x80000000) > 0)
                {
                    crc = (crc << 1) ^ 0x04C11DB7;
                }
                else
                {
                    crc = crc << 1;
                }
            }
            return crc;
        }

        /**
         * @brief Handler for device identification response processing
         *
         * @param index architecture index of the updated parameter
         * @param subindex architecture subindex of the updated parameter
         * @param data retrieved data for the updated parameter
         */
        private void __SetIdentification(UInt32 index, UInt32 subindex, byte[] data)
        {
            // A failed CheckString leaves the previous value in place. Only some fields log the
            // failure.
            string s = null;
            switch (index)
            {
                case (int)IndexList.Direct.vendorName:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                VendorName = s;
                            }
                            else
                            {
                                view.Log("Vendor name: Read failed");
                            }
                            break;
                        }
                        break;
                    }
                case (int)IndexList.Direct.vendorText:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                VendorText = s;
                            }
                        }
                        break;
                    }
                case (int)IndexList.Direct.productName:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                ProductName = s;
                            }
                            else
                            {
                                view.Log("Product name: Read failed");
                            }
                        }
                        break;
                    }
                case (int)IndexList.Direct.productID:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                ProductID = s;
                            }
                            else
                            {
                                view.Log("Product ID: Read failed");
                            }
                        }
                        break;
                    }
                case (int)IndexList.Direct.productText:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                ProductText = s;
                            }
                        }
                        break;
                    }
                case (int)IndexList.Direct.serialNumber:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                SerialNo = s;
                            }
                            else
                            {
                                view.Log("Serial Number: Read failed");
                            }
                            break;
                        }
                        break;
                    }
                case (int)IndexList.Direct.hardwareRevision:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                HardwareRev = s;
                            }
                        }
                        break;
                    }
                case (int)IndexList.Direct.firmwareRevision:
                    {
                        if (subindex == 0)
                        {
                            if (master.CheckString(data, 0, ref s))
                            {
                                FirmwareRev = s;
                            }
                        }
                        // Only the firmware revision answer ends the identification round,
                        // whatever its subindex is and even if its string fails to parse.
                        if (identificationPending)
                        {
                            identificationPending = false;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // The view is refreshed after every single answer, so it can briefly show partly
            // updated identification.
            view.SetIdentification(VendorName, VendorText, ProductName, ProductID, ProductText, SerialNo, HardwareRev, FirmwareRev);
        }

        /**
         * @brief Handler for device diagnostics response processing
         *
         * @param index architecture index of the updated parameter
         * @param subindex architecture subindex of the updated parameter
         * @param data retrieved data for the updated parameter
         */
        private void __SetSysDiagnostics(UInt32 index, UInt32 subindex, byte[] data)
        {
            switch (index)
            {
                case (int)IndexList.Direct.deviceErrorCount:
                    {
                        if (subindex == 0)
                        {
                            UInt32 tmp32 = 0;
                            // The error count is parsed as a 16-bit value even though the field is
                            // 32 bits wide.
                            if (master.CheckUInt16(data, 0, ref tmp32))
                            {
                                ErrorCount = tmp32;
                            }
                        }
                        break;
                    }
                case (int)IndexList.Direct.deviceStatus:
                    {
                        if (subindex == 0)
                        {
                            UInt32 tmp32 = 0;
                            if (master.CheckUInt8(data, 0, ref tmp32))
                            {
                                DeviceStatus = tmp32;
                            }
                        }
                        // Only the deviceStatus answer ends the diagnostics round.
                        if (diagnosticsPending)
                        {
                            diagnosticsPending = false;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // The view is refreshed after every diagnostics answer, including ones for other
            // indexes or subindexes.
            view.SetSysDiagnostics(ErrorCount, DeviceStatus);
        }

        /**
         * @brief Handler for handling master command responses
         *
         * @param sender calling object
         * @param e event arguments containing event type and command details
         */
        private void CommandReturnEvent_Handler(object sender, EventArgs e)
        {
            CommandReturnEventArgs cea = (CommandReturnEventArgs)e;
            bool error = false;
            view.Log("Device CommandReturnEvent");
            // SETPARAM returns are only logged and returned from early, so parameter writes never
            // signal the uploader.
            if ((cea.Command.Length >= 8) && (cea.Command.Substring(0, 8) == "SETPARAM"))
            {
                view.Log(cea.Command);
                return;
            }
            // ERR is logged here for every command. The branches below log it again for the
            // Boot-Loader commands.
            if (cea.Type == CommandReturnEventArgs.ERR)
            {
                view.Log("ERR " + cea.Command);
            }
            if (cea.Command == "BLSTART")
            {
                if (cea.Type == CommandReturnEventArgs.ACK)
                {
                    view.Log("BLSTART successful");
                }
                else if (cea.Type == CommandReturnEventArgs.ERR)
                {
                    view.Log("BLSTART failed");
                    error = true;
                }
                else
                {
                    view.Log("BLSTART: Unknown return type");
                }
            }
            else if (cea.Command == "BLEND")
            {
                if (cea.Type == CommandReturnEventArgs.ACK)
                {
                    view.Log("BLEND successful");
                }
                else if (cea.Type == CommandReturnEventArgs.ERR)
                {
                    view.Log("BLEND failed");
                    error = true;
                }
                else
                {
                    view.Log("BLEND: Unknown return type");
                }
            }
            else if (cea.Command == "BLPGM")
            {
                if (cea.Type == CommandReturnEventArgs.ACK)
                {
                    view.Log("BLPGM successful");
                }
                else if (cea.Type == CommandReturnEventArgs.ERR)
                {
                    view.Log("BLPGM failed");
                    error = true;
                }
                else
                {
                    view.Log("BLPGM: Unknown return type");
                }
            }
            else
            {
                view.Log("Return event for unhandled command: {0}", cea.Command);
            }
            // Every command that is not SETPARAM signals the uploader, including unknown commands
            // and ACK/FIN returns. The error flag is true only for an ERR of BLSTART, BLEND or
            // BLPGM.
            view.SignalUploader(error);
        }

        /**
         * @brief Handler for handling master parameter read finished events
         *
         * @param sender calling object
         * @param e event arguments containing status and read data
         */
        private void IOLParamReadFinishedEvent_Handler(object sender, EventArgs e)
        {
            IOLParamReadFinishedEventArgs ipe = (IOLParamReadFinishedEventArgs)e;
            // Every read finished event reaches this handler, including reads requested by other
            // code through the same master.
            view.Log("Device ParamReadFinishedEvent {0:X4} / {1:X2}", ipe.Index, ipe.SubIndex);
            switch (ipe.Index)
            {
                case (int)IndexList.Direct.vendorName:
                case (int)IndexList.Direct.vendorText:
                case (int)IndexList.Direct.productName:
                case (int)IndexList.Direct.productID:
                case (int)IndexList.Direct.productText:
                case (int)IndexList.Direct.serialNumber:
                case (int)IndexList.Direct.hardwareRevision:
                case (int)IndexList.Direct.firmwareRevision:
                // Index 24 is passed to __SetIdentification, which matches none of its cases and
                // only refreshes the view.
                case 24:
                    {
                        __SetIdentification(ipe.Index, ipe.SubIndex, ipe.Data);
                        break;
                    }
                case (int)IndexList.Direct.deviceErrorCount:
                case (int)IndexList.Direct.deviceStatus:
                    {
                        __SetSysDiagnostics(ipe.Index, ipe.SubIndex, ipe.Data);
                        break;
                    }
                default:
                    {
                        // Indexes not listed here are logged and otherwise ignored. Derived
                        // classes handle their own parameters through their own subscriptions.
                        view.Log("Device unhandled index");
                        break;
                    }
            }
        }
    }

    /** IO-Link parameter indices */
    public static class IndexList
    {
        /** Direct parameter indices of the IO-Link specification */
        public enum Direct
        {
            systemCommand = 0x02,
            vendorName = 0x10,
            vendorText = 0x11,
            productName = 0x12,
            productID = 0x13,
            productText = 0x14,
            serialNumber = 0x15,
            hardwareRevision = 0x16,
            firmwareRevision = 0x17,
            deviceErrorCount = 0x20,
            deviceStatus = 0x24
        }
    }
}
