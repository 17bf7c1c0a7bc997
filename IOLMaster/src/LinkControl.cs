/*
 * Drives the serial link to the IO-Link master and builds the device object for the gripper found
 * on it. Master events steer the sequence: entering preoperate requests device info, and the
 * DEVINFO reply selects and creates a device from vendor and device ID. A background thread then
 * loads identification and configuration before requesting OPERATE. Reaching OPERATE starts a
 * second background thread that polls process-data input every 100 ms and hands it to the device,
 * and any other mode stops it. The view is cast to whichever device-specific interface the
 * detected device needs.
 */
namespace IOLMaster
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using IOLMaster.SerialProtocol;

    public class LinkControl : IDisposable
    {
        private readonly IViewLinkControl view;
        private readonly Master master;
        /// <summary>
        /// Set by QueryReturnEvent_Handler and read by both background threads.
        /// </summary>
        private Device device = null;
        private Thread cyclicThread = null;
        /// <summary>
        /// Stop signal polled by the cyclic loop; the loop also sets it itself when it gives up.
        /// </summary>
        private Boolean cyclicThreadExit = false;
        private Thread configLoadThread = null;
        private Boolean disposed = false;

        /// <summary>
        /// All master events are wired up here, before Connect can be called.
        /// </summary>
        public LinkControl(IViewLinkControl view)
        {
            this.view = view;
            this.master = new Master();
            this.master.ConnectionEvent += new System.EventHandler(ConnectionEvent_Handler);
            this.master.QueryReturnEvent += new System.EventHandler(QueryReturnEvent_Handler);
            this.master.IOLModeChangedEvent += new System.EventHandler(IOLModeChangedEvent_Handler);
            this.master.IOLEventPendingEvent += new System.EventHandler(IOLEventPendingEvent_Handler);
            this.master.IOLEventReceivedEvent += new System.EventHandler(IOLEventReceivedEvent_Handler);
            this.master.IOLWaitOnPreoperate(true);
        }

        /// <summary>
        /// The finalizer path only marks the object as disposed; master is disposed only by an
        /// explicit Dispose call.
        /// </summary>
        ~LinkControl()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Writes every COM port to the console but returns only those whose DeviceID contains the
        /// fixed USB identifier string. A Win32Exception during enumeration is logged and returns
        /// whatever ports were collected before it, possibly none.
        /// </summary>
        public List<string> GetPorts()
        {
            var FoundPorts = new List<string>();
            try
            {
                foreach (COMPortInfo comPort in COMPortInfo.GetCOMPortsInfo())
                {
                    Console.WriteLine("{0} – {1}", comPort.Name, comPort.Description);

                    if (comPort.DeviceID.Contains("USB\\VID_0483&PID_5740"))
                    {
                        FoundPorts.Add(comPort.Name);
                    }
                }
            }
            catch (Win32Exception ex)
            {
                this.view.Log("Failed to load COM ports from system: " + ex.ToString());
            }
            return FoundPorts;
        }

        public void Connect(string port)
        {
            this.master.Connect(port);
        }

        public void Disconnect()
        {
            // Joins the polling thread first so it no longer calls GetPDIn while the master
            // disconnects. An InvalidOperationException from Disconnect is only logged.
            this.__StopCyclic();
            try
            {
                this.master.Disconnect();
            }
            catch (System.InvalidOperationException)
            {
                this.view.Log("Failed to disconnect from DC-IOLINK");
            }
        }

        public void Fallback()
        {
            this.master.IOLFallback(true);
        }

        public void Operate()
        {
            this.master.IOLOperate();
        }

        public void Restart()
        {
            this.master.IOLRestart();
        }

        public void KeepIOLinkState(bool keep)
        {
            this.master.KeepIOLinkState = keep;
        }

        /// <summary>
        /// Guarded by disposed, so repeated calls do nothing; master is released only when
        /// disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.master.Dispose();
                }
                disposed = true;
            }
        }

        private void __StartCyclic()
        {
            byte[] cyclic;
            // Starts only when no thread object is held. The loop can end on its own without
            // clearing cyclicThread, so a later start does nothing until __StopCyclic has joined
            // and cleared it.
            if (this.cyclicThread == null)
            {
                this.cyclicThreadExit = false;
                this.cyclicThread = new Thread(() =>
                {
                    int errors = 0;
                    while (!cyclicThreadExit)
                    {
                        try
                        {
                            cyclic = this.master.GetPDIn();
                        }
                        catch (System.InvalidOperationException)
                        {
                            // An InvalidOperationException from GetPDIn ends polling at once.
                            this.cyclicThreadExit = true;
                            break;
                        }
                        catch (System.ArgumentNullException)
                        {
                            this.view.Log("PDIN Null Pointer Exception!");
                            // errors is never reset, so the loop gives up on the twelfth
                            // ArgumentNullException of its lifetime: errors is 11 then, and 11 >
                            // 10. Each earlier failure waits 100 ms before retrying.
                            if (errors++ > 10)
                            {
                                this.cyclicThreadExit = true;
                                break;
                            }
                            Thread.Sleep(100);
                            continue;
                        }
                        // No device exists when DEVINFO named an unknown vendor or device ID.
                        this.device?.SetCyclic(cyclic);
                        Thread.Sleep(100);
                    }
                });
                // As a background thread it does not keep the process alive if Disconnect is never
                // called.
                this.cyclicThread.IsBackground = true;
                this.cyclicThread.Start();
            }
        }

        private void __StopCyclic()
        {
            if (this.cyclicThread != null)
            {
                this.cyclicThreadExit = true;
                // Blocks until the loop sees the flag, which takes at most one 100 ms sleep plus a
                // GetPDIn call.
                this.cyclicThread.Join();
                this.cyclicThread = null;
            }
        }

        private void __LoadConfig()
        {
            // While the previous load thread is running, further calls only log. A load that
            // returned early leaves configLoadThread set, but its thread has ended.
            if (this.configLoadThread == null || !this.configLoadThread.IsAlive)
            {
                this.configLoadThread = new Thread(() =>
                {
                    uint counter = 0;
                    // Each wait loop sleeps 10 ms per count and gives up once counter exceeds 600,
                    // about 6 s per wait.
                    const uint timeout = 600; /* Maximum 6s timeout per step */

                    this.view.Log("Loading initially");

                    try
                    {
                        // device is assigned just before __LoadConfig is called from the DEVINFO
                        // branch. Identification is read first, and the master must be idle before
                        // the configuration reads are queued.
                        this.device.GetIdentification();
                    }
                    catch (System.InvalidOperationException)
                    {
                        this.view.Log("Error loading identification - not connected");
                        return;
                    }
                    catch (System.TimeoutException)
                    {
                        this.view.Log("Error loading identification - timed out");
                        return;
                    }

                    counter = 0;
                    while (!this.master.ParamIdle())
                    {
                        if (counter > timeout)
                        {
                            this.view.Log("Error loading identification - timed out waiting for idle");
                            return;
                        }
                        Thread.Sleep(10);
                        counter++;
                    }

                    try
                    {
                        this.device.GetConfig();
                    }
                    catch (System.InvalidOperationException)
                    {
                        this.view.Log("Error loading parameters - not connected");
                        return;
                    }
                    catch (System.TimeoutException)
                    {
                        this.view.Log("Error loading parameters - timed out");
                        return;
                    }

                    /* Wait for loading of all parameters to finish */
                    counter = 0;
                    while (!this.master.ParamIdle())
                    {
                        if (counter > timeout)
                        {
                            this.view.Log("Error loading parameters - timed out waiting for idle");
                            return;
                        }
                        System.Threading.Thread.Sleep(10);
                        counter++;
                    }

                    this.view.Log("Turning to OPERATE");
                    try
                    {
                        this.master.IOLOperate();
                    }
                    catch
                    {
                        this.view.Log("Failed to send IO-Link operate command - not connected");
                    }

                    // Cleared from inside the thread only on this success path.
                    this.configLoadThread = null;
                });
                this.configLoadThread.IsBackground = true;
                this.configLoadThread.Start();
            }
            else
            {
                this.view.Log("Previous parameter load thread still active");
            }
        }

        private void ConnectionEvent_Handler(object sender, System.EventArgs e)
        {
            ConnectionEventArgs args = (ConnectionEventArgs)e;

            // State values other than CONNECTED and DISCONNECTED only produce the log line.
            if (args.State == ConnectionEventArgs.CONNECTED)
            {
                this.view.SetConnected(true);
            }
            else
            {
                if (args.State == ConnectionEventArgs.DISCONNECTED)
                {
                    this.view.SetConnected(false);
                }
            }

            this.view.Log("ConnectionEvent");
        }

        private void QueryReturnEvent_Handler(object sender, System.EventArgs e)
        {
            QueryReturnEventArgs args = (QueryReturnEventArgs)e;

            this.view.Log("QueryReturnEvent (LinkControl)");
            // ID and VER results are only logged; other commands are ignored.
            switch (args.Command)
            {
                case "ID":
                    this.view.Log("ID: " + args.Result);
                    break;

                case "VER":
                    this.view.Log("DC-IOLINK Firmware: " + args.Result);
                    break;

                case "DEVINFO":
                    {
                        uint deviceID;

                        this.view.Log("DEVINFO=" + args.Result);
                        // Only vendor 815 is handled. Any other vendor leaves device as it was and
                        // loads nothing.
                        switch (master.vendorID)
                        {
                            case 815:
                                deviceID = master.deviceID;
                                // Ten IDs per family: for example, 45 falls in 40–49 and creates a
                                // CRG, while 50 is the only ID for CRG200. Each branch casts view
                                // to that device's interface, so the cast throws
                                // InvalidCastException if the view lacks it.
                                if ((deviceID >= 10) && (deviceID < 20))
                                {
                                    this.view.Log("Creating RPG object");
                                    device = new RPG(this.master, (IViewRPG)this.view);
                                }
                                else if ((deviceID >= 20) && (deviceID < 30))
                                {
                                    this.view.Log("Creating IEG object");
                                    device = new IEG(this.master, (IViewIEG)this.view);
                                }
                                else if ((deviceID >= 30) && (deviceID < 40))
                                {
                                    this.view.Log("Creating ZPG object");
                                    device = new ZPG(this.master, (IViewZPG)this.view);
                                }
                                else if ((deviceID >= 40) && (deviceID < 50))
                                {
                                    this.view.Log("Creating CRG object");
                                    device = new CRG(this.master, (IViewCRG)this.view);
                                }
                                else if ((deviceID >= 50) && (deviceID < 51))
                                {
                                    this.view.Log("Creating CRG200 object");
                                    device = new CRG200(this.master, (IViewCRG200)this.view);
                                }
                                else
                                {
                                    this.view.Log("Unknown device type: " + deviceID);
                                    // Clears any earlier device, so the cyclic thread's null check
                                    // skips process data.
                                    device = null;
                                }

                                if (this.device != null)
                                {
                                    this.view.SetDevice(this.device, this.master.vendorID, this.master.deviceID);
                                    this.__LoadConfig();
                                }
                                break;

                            default:
                                this.view.Log("Unknown Vendor ID: " + this.master.vendorID);
                                break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// In preoperate, the handler requests device info and resets process data. If that request
        /// throws, the handler returns before the view's operate and state indicators are updated.
        /// OPERATE starts polling, every other state stops it, and STARTUP also notifies the view.
        /// </summary>
        private void IOLModeChangedEvent_Handler(object sender, System.EventArgs e)
        {
            IOLModeChangedEventArgs args = (IOLModeChangedEventArgs)e;
            uint state = args.State;
            this.view.Log("IOLStateChangedEvent: " + args.ToString());

            switch (state)
            {
                case IOLModeChangedEventArgs.DL_PREOPERATE:
                    {
                        try
                        {
                            this.view.Log("Fetching device info");
                            this.master.DeviceInfo();
                        }
                        catch (System.InvalidOperationException)
                        {
                            this.view.Log("Error loading parameters - not connected");
                            return;
                        }
                        catch (System.TimeoutException)
                        {
                            this.view.Log("Error loading parameters - timed out");
                            return;
                        }
                        this.master.ResetPD();
                        break;
                    }
            }

            if (args.State == IOLModeChangedEventArgs.DL_OPERATE)
            {
                this.view.Log("OPERATE reached");
                this.view.SetIOLOperate(true);
                this.__StartCyclic();
            }
            else
            {
                this.__StopCyclic();
                this.view.SetIOLOperate(false);
            }

            if (args.State == IOLModeChangedEventArgs.DL_STARTUP)
            {
                this.view.SetIOLStartup();
            }

            this.view.SetIOLState(state);
        }

        private void IOLEventReceivedEvent_Handler(object sender, System.EventArgs e)
        {
            // Passes the event fields to the view unchanged.
            IOLEventReceivedEventArgs args = (IOLEventReceivedEventArgs)e;

            this.view.SetEvent(args.Type, args.Mode, args.Code, args.Instance);
        }

        /// <summary>
        /// Only asks the master to query the pending event; nothing reaches the view here.
        /// </summary>
        private void IOLEventPendingEvent_Handler(object sender, System.EventArgs e)
        {
            try
            {
                this.master.IOLEvent();
            }
            catch (System.InvalidOperationException)
            {
                this.view.Log("Failed to query event - not connected");
            }
        }
    }
}
