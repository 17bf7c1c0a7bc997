/*
 * Drives an IO-Link master over a text command connection and keeps the state its replies report.
 * The constructor links Parser and Connection and starts the parameter thread. Public methods
 * check the connection and mode flags, then send commands such as MODE?, OPERATE() or PDOUT=[..].
 * Internal methods such as SetConnected, SetIOLMode, ParamFinished and SetErrorCount update those
 * flags and cached values and raise the public events. Mode changes drive the startup from
 * fallback through restart and preoperate to operate. The class also decodes big-endian device
 * data for the device classes.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;

namespace IOLMaster
{
    public partial class Master : IDisposable
    {
        /// <summary>
        /// Parser is built holding this Master and Connection holding the parser; the internal
        /// setters below hold the state the replies produce.
        /// </summary>
        private readonly Parser parser;
        private readonly Connection connection;

        // Connection flags
        private bool isConnected;
        /// <summary>
        /// Set by SetConnected when KeepIOLinkState is false; the first DL_FALLBACK mode seen
        /// afterwards clears it and sends RESTART().
        /// </summary>
        private bool iolFirstConnect;
        /// <summary>
        /// pdActive, odActive and sioActive change only in SetIOLMode (odActive through
        /// __ODActive). They gate GetPDIn and SetPDOut, ParamRead and ParamWrite, and the SIO
        /// methods respectively.
        /// </summary>
        private bool pdActive;
        private bool odActive;
        private bool sioActive;
        // Stay in PREOPERATE for the parameter exchange instead of moving on to OPERATE
        private bool preopWait;

        // Dispose has run
        private bool disposed = false;

        // Parameter exchange thread
        private Thread paramThread;
        // Flag to shut down parameter exchange thread
        private bool paramThreadExit;

        // Requests for parameter_read and parameter_write service
        private BlockingCollection<ISDURequest> paramQueue;
        // Flag indicating ISDU response received
        private AutoResetEvent paramFinished;
        // Flag indicating the ISDU request queue contains data
        private bool paramQueueActive;
        // Flag indicating ISDU request is in process
        private bool paramIOActive;

        // Last received cyclic input data
        internal byte[] pdIn;
        // Last cyclic output data reported by the master
        internal byte[] pdOut;
      
        // Demo cycle time
        internal float demoCTime;
        internal bool emcTestActive;

        internal string version;
        internal uint minCycleTime;
        internal uint odCountPreop;
        internal uint odCountOp;

        internal uint pdInBits;
        /// <summary>
        /// SetPDOut expects pdOutBits / 8 bytes, rounded up: 16 bits gives 2 bytes and 12 bits
        /// gives 2.
        /// </summary>
        internal uint pdOutBits;

        internal bool isduSupported;
        internal bool sioSupported;

        internal uint vendorID;
        internal uint deviceID;
        internal bool cqEnabled;
        internal bool dqEnabled;
        
        internal bool EventQueryActive;
        
        // Connection and IOL related events
        public EventHandler CommandReturnEvent;
        public EventHandler QueryReturnEvent;
        public EventHandler ConnectionEvent;
        public EventHandler IOLModeChangedEvent;
        public EventHandler IOLParamReadFinishedEvent;
        public EventHandler IOLParamWriteFinishedEvent;
        public EventHandler IOLEventReceivedEvent;
        public EventHandler IOLEventPendingEvent;

        /// <summary>
        /// When false, the first ID reply sends FALLBACK(1) and starts the startup sequence, and
        /// Disconnect sends FALLBACK(1) too; when true, the device mode is left as found.
        /// </summary>
        public bool KeepIOLinkState = false;

        /// <summary>
        /// Both Connect overloads open a port only while this is true; Disconnect sets it back.
        /// </summary>
        private bool allowConnect = true;

        // Request and Error counters
        internal UInt32[] errCnt = new UInt32[4];

        // Class constructor
        public Master()
        {
            // Parser must exist first because Connection takes it in its constructor.
            parser = new Parser(this);
            connection = new Connection(parser);

            paramQueue = new BlockingCollection<ISDURequest>();
            // Created signalled so the first queued request is sent without waiting for an earlier
            // response.
            paramFinished = new AutoResetEvent(true);

            paramThread = new Thread(__ParamThread);
            // A background thread does not keep the process alive if Dispose is never called.
            paramThread.IsBackground = true;
            paramThread.Start();
        }

        ~Master()
        {
            // The finalizer path still stops and joins the param thread but leaves the queue and
            // event undisposed.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Connect to first available COM port that reports being an IOL master
        public void Connect()
        {
            if (allowConnect)
            {
                // If connection.Connect throws, allowConnect stays true and another attempt can be
                // made. Unlike the port overload, no ID? is sent here.
                connection.Connect();
                allowConnect = false;
            }
        }

        // Connect to given COM port
        public void Connect(String port)
        {
            Log("Port: " + port);
            if (allowConnect)
            {
                connection.Connect(port);
                allowConnect = false;

                // isConnected turns true only when SetConnected handles an ID reply; SetConnected
                // ignores replies once connected, so a second answer to these queries changes
                // nothing.
                __Send("ID?");
                __Send("ID?");
            }
        }

        // Disconnect from the IOL master
        public void Disconnect()
        {
            // A master that answered its ID query gets the fallback command, and subscribers get a
            // DISCONNECTED event.
            if (isConnected)
            {
                if (KeepIOLinkState == false && connection.IsConnected())
                {
                    // Same command as IOLFallback(true).
                    __Send("FALLBACK(1)");
                }

                isConnected = false;

                // A send that failed with an I/O error has closed the port already.
                if (connection.IsConnected())
                    connection.Disconnect();
                ConnectionEvent?.Invoke(this, new ConnectionEventArgs(ConnectionEventArgs.DISCONNECTED));

                allowConnect = true;
            }
            // A port whose master never answered is closed too, so that Connect works again.
            else if (connection.IsConnected())
            {
                connection.Disconnect();
                allowConnect = true;
            }
        }

        /// <summary>
        /// Like most commands below, this throws InvalidOperationException until an ID reply has
        /// set isConnected, even when the port is already open.
        /// </summary>
        public void VerboseSet(bool verbose)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }

            if (verbose)
            {
                __Send("VERBOSE=1");
            }
            else
            {
                __Send("VERBOSE=0");
            }
        }

        public void VerboseGet()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("VERBOSE?");
        }

        public void Identify()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("ID?");
        }

        public void IOLMode()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("MODE?");
        }

        public void IOLFallback(bool cqdir)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            // cqdir true sends FALLBACK(1), false sends FALLBACK(0).
            __Send("FALLBACK(" + (cqdir ? "1" : "0") + ")");
        }

        public void IOLRestart()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("RESTART()");
        }

        public void IOLOperate()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("OPERATE()");
        }

        public void IOLEvent()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("EV?");
        }

        public void DeviceInfo()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("DEVINFO?");
        }

        public void SIOSetCQ(bool enable)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            // sioActive is true only after SetIOLMode has seen DL_FALLBACK.
            if (sioActive == false)
            {
                throw new InvalidOperationException("SIO mode not enabled");
            }
            __Send("CQ=" + (enable ? "1" : "0"));
        }

        public void SIOGetDQ()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            if (sioActive == false)
            {
                throw new InvalidOperationException("SIO mode not enabled");
            }
            __Send("DQ?");
        }

        public void IOLWaitOnPreoperate(bool wait)
        {
            // Read by SetIOLMode when PREOPERATE is reported; takes effect on the next mode
            // change, not immediately.
            preopWait = wait;
        }

        // Queue a parameter read request
        public void ParamRead(uint idx, uint subidx)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            if (odActive == false)
            {
                throw new InvalidOperationException("Acyclic data exchange not running");
            }

            Log("New read request");

            ISDURequest request = new ISDURequest();
            request.write = false;
            request.idx = idx;
            request.subidx = subidx;
            request.data = null;

            // The queue was created without a bound, so TryAdd does not wait for room; the request
            // is sent later by the param thread, and this call does not return the result.
            if (paramQueue.TryAdd(request, 200) == false)
            {
                throw new TimeoutException("Parameter read timeout");
            }
            // Marks the queue busy so ParamIdle returns false until the param thread finds the
            // queue empty.
            paramQueueActive = true;
        }

        // Queue a parameter write request
        public void ParamWrite(uint idx, uint subidx, ref byte[] data)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            if (odActive == false)
            {
                throw new InvalidOperationException("Acyclic data exchange not running");
            }
            if (data == null)
            {
                throw new ArgumentNullException();
            }

            Log("New write request");

            ISDURequest request = new ISDURequest();
            request.write = true;
            request.idx = idx;
            request.subidx = subidx;
            // The caller's array is stored, not copied, so changes made to it before the param
            // thread formats it are sent.
            request.data = data;

            if (paramQueue.TryAdd(request, 200) == false)
            {
                throw new TimeoutException("Parameter write timeout");
            }
            paramQueueActive = true;
        }

        /// <summary>
        /// Returns true only when both the queue flag and the in-flight flag are clear. After
        /// ParamRead it is false, and it becomes true once the thread has emptied the queue and
        /// ParamFinished has run.
        /// </summary>
        public bool ParamIdle()
        {
            if (paramQueueActive || paramIOActive)
            {
                return false;
            }
            return true;
        }

        public void DemoStart()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("DEMOSTART()");
        }

        public void DemoStop()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("DEMOSTOP()");
        }

        public void DemoCycleTime()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("DEMOCTIME?");
        }

        public void DemoSleep(uint sleepTimeMs)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send(String.Format("DEMOSLEEP={0}", sleepTimeMs));
        }

        /// <summary>
        /// DemoCycleTime only sends the query; this returns whatever demoCTime last held.
        /// </summary>
        public float GetDemoCycleTime()
        {
            return demoCTime;
        }

        public bool GetEMCTestActive()
        {
            return emcTestActive;
        }

        public void EMCTestModeGet()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("TESTMODE?");
        }

        public void EMCTestModeSet(bool enable)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }

            if (enable)
            {
                __Send("TESTMODE=1");
            }
            else
            {
                __Send("TESTMODE=0");
            }
        }

        /// <summary>
        /// errCnt slots are 0 read total, 1 write total, 2 read errors and 3 write errors. They
        /// hold the last ERRCNT reply.
        /// </summary>
        public uint GetReadTotal()
        {
            return errCnt[0];
        }

        public uint GetWriteTotal()
        {
            return errCnt[1];
        }

        public uint GetReadErrors()
        {
            return errCnt[2];
        }

        public uint GetWriteErrors()
        {
            return errCnt[3];
        }

        public void ReadErrCount()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            // The reply's four counters are stored by SetErrorCount and read through GetReadTotal
            // to GetWriteErrors.
            __Send("ERRCNT?");
        }

        public void RestartErrCount(uint cycleLimit)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send(String.Format("RESTARTCNT({0})", cycleLimit));
        }

        public void BootloaderMode()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("BLSTART()");
        }

        public void IOLIsConnected()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("CONNECTED?");
        }

        public void SetPDDivider(uint div)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send(String.Format("PDDIV={0}", div));
        }

        public byte[] GetPDIn()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            if (pdActive == false)
            {
                throw new InvalidOperationException("Cyclic data exchange not running");
            }
            if (pdIn == null)
            {
                throw new ArgumentNullException("Cyclic input data not set");
            }
            // Returns the internal array itself, not a copy.
            return pdIn;
        }

        public void SetPDOut(ref byte[] b)
        {
            Log("pdOutBits: {0}", pdOutBits);
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            if (pdActive == false)
            {
                throw new InvalidOperationException("Cyclic data exchange not running");
            }
            // One byte per started group of 8 bits: 12 bits need (12 + 7) / 8 = 2 bytes.
            if (b.Length != (pdOutBits + 7) / 8)
            {
                throw new InvalidOperationException("Invalid number of output bytes");
            }

            string str = "PDOUT=[";
            foreach (byte val in b)
            {
                str += String.Format("{0:X2},", val);
            }
            // Drops the trailing comma: {0x01,0xAB} becomes PDOUT=[01,AB].
            str = str.Remove(str.Length - 1, 1) + "]";

            __Send(str);
            Log(str);
        }

        // Firmware update
        public void UpdateStart(uint vendorID, uint deviceID)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            // Unlike BootloaderMode, this passes the vendor and device IDs in decimal.
            __Send(String.Format("BLSTART({0},{1})", vendorID, deviceID));
        }

        public void UpdateProgram(uint address, ref byte[] data, int offset, int count)
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            // The address goes in decimal and the selected bytes as quoted Base64: address 4096
            // with bytes {0x01,0x02,0x03} becomes BLPGM(4096,"AQID").
            __Send(String.Format("BLPGM({0},\"{1}\")", address, Convert.ToBase64String(data, offset, count)));
        }

        public void UpdateEnd()
        {
            if (isConnected == false)
            {
                throw new InvalidOperationException("Not connected");
            }
            __Send("BLEND()");
        }

        // Decoding of big endian device data
        public bool CheckBoolean(byte[] b, int start, ref bool val)
        {
            if (b.Length - start >= 1)
            {
                // Any nonzero byte reads as true; val is left unchanged when start is at or past
                // the end.
                val = b[start] != 0;
                return true;
            }
            return false;
        }

        public bool CheckInt16(byte[] b, int start, ref int val)
        {
            if (b.Length - start > 1)
            {
                try
                {
                    // The bytes are swapped because BitConverter reads host order, little-endian
                    // on common platforms: {0x04,0xE2} gives 1250 and {0xFF,0x38} gives -200.
                    byte[] bytes = new byte[] { b[start + 1], b[start] };
                    val = BitConverter.ToInt16(bytes, 0);
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool CheckUInt8(byte[] b, int start, ref uint val)
        {
            if (b.Length - start > 0)
            {
                val = b[start];
                return true;
            }
            return false;
        }

        public bool CheckUInt16(byte[] b, int start, ref uint val)
        {
            if (b.Length - start > 1)
            {
                try
                {
                    // Same swap, unsigned: {0xFF,0x38} gives 65336.
                    byte[] bytes = new byte[] { b[start + 1], b[start] };
                    val = BitConverter.ToUInt16(bytes, 0);
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool CheckInt32(byte[] b, int start, ref int val)
        {
            if (b.Length - start > 3)
            {
                try
                {
                    // Four bytes reversed: {0x00,0x00,0x01,0x00} gives 256.
                    byte[] bytes = new byte[] { b[start + 3], b[start + 2], b[start + 1], b[start] };
                    val = BitConverter.ToInt32(bytes, 0);
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool CheckUInt32(byte[] b, int start, ref uint val)
        {
            if (b.Length - start > 3)
            {
                try
                {
                    byte[] bytes = new byte[] { b[start + 3], b[start + 2], b[start + 1], b[start] };
                    val = BitConverter.ToUInt32(bytes, 0);
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool CheckFloat32(byte[] b, int start, ref float val)
        {
            if (b.Length - start > 3)
            {
                try
                {
                    // Reversed IEEE 754 single: {0x3F,0x80,0x00,0x00} gives 1.0.
                    byte[] bytes = new byte[] { b[start + 3], b[start + 2], b[start + 1], b[start] };
                    val = BitConverter.ToSingle(bytes, 0);
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                    return false;
                }
                return true;
            }
            return false;
        }

        public void ResetPD()
        {
        }

        // Decode a zero terminated string
        public bool CheckString(byte[] b, int start, ref string val)
        {
            // Reads up to the first zero byte or the end of the array: {0x41,0x42,0x00,0x43} from
            // start 0 gives "AB". A zero byte at start yields false and leaves val unchanged.
            // Encoding.Default depends on the runtime and system.
            int len = b.Length - start;
            for (int i = start; i < b.Length; i++)
            {
                if (b[i] == 0)
                {
                    len = i - start;
                    break;
                }
            }

            if (len > 0)
            {
                val = Encoding.Default.GetString(b, start, len);
                return true;
            }
            return false;
        }

        // Inform class for calling application that the DC-IOLINK has answered its ID query
        internal void SetConnected()
        {
            // Runs its startup sequence only on the first ID reply after connecting.
            if (isConnected == false)
            {
                // Set before the sends so that a repeated ID reply falls through the check above.
                isConnected = true;
                
                if (KeepIOLinkState == false)
                {
                    iolFirstConnect = true;
                    // This fallback starts the sequence in SetIOLMode: DL_FALLBACK triggers
                    // RESTART(), DL_PREOPERATE triggers OPERATE(), and DL_OPERATE enables cyclic
                    // data.
                    __Send("FALLBACK(1)");
                }
                __Send("VER?");
                __Send("MODE?");
        
                ConnectionEvent?.Invoke(this, new ConnectionEventArgs(ConnectionEventArgs.CONNECTED));
            }
        }

        internal void ParamFinished()
        {
            Log("PARAM FINISHED");
            // Clears the in-flight flag and releases the param thread's wait; sets without a
            // waiting thread collapse into one signal.
            paramIOActive = false;
            paramFinished.Set();
        }

        internal void SetErrorCount(UInt32 totalRead, UInt32 totalWrite, UInt32 errCountRead, UInt32 errCountWrite)
        {
            // The slot order matches the getters: 0 read total, 1 write total, 2 read errors, 3
            // write errors.
            errCnt[0] = totalRead;
            errCnt[1] = totalWrite;
            errCnt[2] = errCountRead;
            errCnt[3] = errCountWrite;
        }

        /// <summary>
        /// Maps each reported mode onto the three exchange flags and, during startup, sends the
        /// command that moves the device to the next mode.
        /// </summary>
        internal void SetIOLMode(UInt32 mode)
        {
            // SIO
            if(mode == IOLModeChangedEventArgs.DL_FALLBACK)
            {
                __ODActive(false);
                pdActive = false;
                sioActive = true;

                // If connection is new, restart to switch to OPERATE
                if(iolFirstConnect == true)
                {
                    iolFirstConnect = false;
                    __Send("RESTART()");
                }
            }
            // PREOPERATE
            else if(mode == IOLModeChangedEventArgs.DL_PREOPERATE)
            {
                __ODActive(true);
                 
                pdActive = false;
                sioActive = false;

                // With preopWait set the device stays in PREOPERATE, where ParamRead and
                // ParamWrite are allowed but cyclic data is not.
                if (preopWait == false)
                {
                    __Send("OPERATE()");
                }
            }
            // OPERATE
            else if(mode == IOLModeChangedEventArgs.DL_OPERATE)
            {
                __ODActive(true);

                pdActive = true;
                sioActive = false;
            }
            else
            {
                // Any other mode turns all exchange off, so calls gated on these flags throw until
                // a known mode is reported.
                __ODActive(false);

                sioActive = false;
                pdActive = false;
            }

            // Raised after the flags are updated, so handlers see the new state.
            IOLModeChangedEvent?.Invoke(this, new IOLModeChangedEventArgs(mode));
        }

        protected virtual void Dispose(bool disposing)
        {
            if(!disposed)
            {
                // The thread notices the flag within one 10 ms poll, but a pending wait on
                // paramFinished can hold Join for up to 5 s. The queue and event are disposed only
                // after Join, when the thread can no longer use them.
                paramThreadExit = true;
                paramThread.Join();

                if (disposing)
                {
                    // Managed obj
                    paramQueue.Dispose();
                    paramFinished.Dispose();
                }

                disposed = true;
            }
        }
    }
}
