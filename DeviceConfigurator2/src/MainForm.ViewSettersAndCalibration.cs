/*
 * Implements the form's view-interface setters and its setup, test and calibration handlers. Most
 * public setters can be called from any thread: when InvokeRequired is true they repost themselves
 * through BeginInvoke with the same arguments and return at once, so the control updates run on
 * the UI thread and the caller does not wait for them. Setters that fill editable settings also
 * clear the matching dirty flag, which marks the shown value as the one just read from the device.
 * The handlers that send a command to the gripper field turn its exceptions into message boxes. An
 * I/O error also disconnects through control, while a missing connection or a timeout is only
 * reported. The productID and serialNo fields set by SetIdentification are read again later to
 * name the status report.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using IOLMaster;

namespace DeviceConfigurator2
{
    public partial class MainForm : Form, IViewLinkControl, IViewDevice, IViewGripper, IViewIEG, IViewRPG, IViewZPG, IViewCRG, IViewCRG200
    {
        #region IViewLinkControl Members

        /// <summary>
        /// Shows the IO-Link data-link state as text. A value that matches none of the listed DL_
        /// constants shows "unknown" rather than throwing.
        /// </summary>
        public void SetIOLState(uint state)
        {
            // WinForms controls may only be touched from the thread that created them. The early
            // return after BeginInvoke keeps this call from reaching lblIOLState on a worker
            // thread, and the queued copy runs later with InvokeRequired false.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetIOLStateDelegate(SetIOLState), new object[] { state });
                return;
            }

            switch (state)
            {
                case IOLModeChangedEventArgs.DL_NONE: lblIOLState.Text = "NONE"; break;
                case IOLModeChangedEventArgs.DL_ESTABCOMM: lblIOLState.Text = "ESTABCOMM"; break;
                case IOLModeChangedEventArgs.DL_STARTUP: lblIOLState.Text = "STARTUP"; break;
                case IOLModeChangedEventArgs.DL_PREOPERATE: lblIOLState.Text = "PREOPERATE"; break;
                case IOLModeChangedEventArgs.DL_OPERATE: lblIOLState.Text = "OPERATE"; break;
                case IOLModeChangedEventArgs.DL_FALLBACK: lblIOLState.Text = "FALLBACK"; break;
                case IOLModeChangedEventArgs.DL_BLMODE: lblIOLState.Text = "BOOT LOADER"; break;
                case IOLModeChangedEventArgs.DL_POWERFAULT: lblIOLState.Text = "POWER FAULT"; break;
                default: lblIOLState.Text = "unknown"; break;
            }
        }

        /// <summary>
        /// Restores the disconnected layout. It reloads the port list through __LoadPorts first,
        /// then disables Disconnect and enables port selection and Connect. It has no
        /// InvokeRequired check, so it has to be called on the UI thread.
        /// </summary>
        public void Reset()
        {
            __LoadPorts();

            btnDisconnect.Enabled = false;
            cbPort.Enabled = true;
            btnConnect.Enabled = true;
        }

        #endregion

        #region IViewDevice Members

        /// <summary>
        /// Updates the cyclic status display from one process-data sample. switchFlags is read at
        /// indices 0 to 3, so it needs at least four entries or an IndexOutOfRangeException is
        /// thrown on the UI thread.
        /// </summary>
        public void SetCyclic(GripState gripState, bool deviceFault, bool tempFault, bool tempWarning, bool maintenance, bool[] switchFlags, float position)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetCyclicDelegate(SetCyclic), new Object[] { gripState, deviceFault, tempFault, tempWarning, maintenance, switchFlags, position });
                return;
            }

            // GripState.NOT_INITIALIZED is shown as "NO INIT". Every other state is upper-cased
            // from Gripper.StateToString.
            if (gripState == GripState.NOT_INITIALIZED)
            {
                lblGripState.Text = "NO INIT";
            }
            else
            {
                lblGripState.Text = Gripper.StateToString(gripState).ToUpper();
            }

            flDeviceFault.On = deviceFault;
            flTempFault.On = tempFault;
            flTempWarn.On = tempWarning;
            flMaintenance.On = maintenance;
            flSwitch0.On = switchFlags[0];
            flSwitch1.On = switchFlags[1];
            flSwitch2.On = switchFlags[2];
            flSwitch3.On = switchFlags[3];
            // The position is formatted through us with two decimals, so 3.5 shows as "3.50"
            // whatever the user's culture is.
            lblPos.Text = string.Format(us, "{0:F02}", position);
        }


        /// <summary>
        /// Has no marshalling, because it touches only fileUploader and fwUpdateResultSignal and no
        /// control. When no upload is running, nothing happens, even if cancel is true.
        /// </summary>
        public void SignalUploader(bool cancel)
        {
            if (fileUploader.IsBusy)
            {
                // The cancellation is requested before the signal is set, so it is already pending
                // by the time anything waiting on fwUpdateResultSignal wakes.
                if (cancel)
                    fileUploader.CancelAsync();
                // The signal is set in both cases, so a cancelled result and a normal result are
                // both signalled.
                fwUpdateResultSignal.Set();
            }
        }

        /// <summary>
        /// Writes the identity strings to the identification labels. It also copies the serial
        /// number, hardware revision and firmware version into the matching setup-tab controls, so
        /// that both tabs show the same device.
        /// </summary>
        public void SetIdentification(string vendorName, string vendorText, string productName, string productID, string productText, string serialNo, string hardwareRev, string firmwareRev)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetIdentificationDelegate(SetIdentification), new object[] { vendorName, vendorText, productName, productID, productText, serialNo, hardwareRev, firmwareRev });
                return;
            }

            lblVendorName.Text = vendorName;
            lblVendorText.Text = vendorText;
            lblProductName.Text = productName;
            lblProductID.Text = productID;
            lblProductText.Text = productText;
            lblSerialNo.Text = serialNo;
            tbSetupSerialNo.Text = serialNo;
            lblHWRev.Text = hardwareRev;
            cbSetupHwRev.Text = hardwareRev;
            lblFWRev.Text = firmwareRev;
            lblSetupFirmwareVersion.Text = firmwareRev;
            // These fields outlive this call. The status report handlers read them to build the
            // viewer title and the default file name.
            this.productID = productID;
            this.serialNo = serialNo;
            // For example, productID "AB 10" with serialNo "42" gives the window title "Device
            // Configurator - AB 10 #42".
            this.Text = string.Format("Device Configurator - {0} #{1}", productID, serialNo);
        }

        #endregion

        #region IViewGripper Members

        /// <summary>
        /// Fills the motion settings editors with the values read from the device. The two timeouts
        /// are shown as plain unsigned integers.
        /// </summary>
        public void SetMotionSettings(uint rtoGrip, uint rtoRelease, bool invertHoming)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetMotionSettingsDelegate(SetMotionSettings), new object[] { rtoGrip, rtoRelease, invertHoming });
                return;
            }

            tbRTOGrip.Text = rtoGrip.ToString();
            tbRTORelease.Text = rtoRelease.ToString();
            cbInvHome.Checked = invertHoming;

            // The three dirty flags are cleared only after all controls are filled, so the freshly
            // loaded values count as unchanged.
            rtoGripDirty = false;
            rtoReleaseDirty = false;
            invHomingDirty = false;
        }

        #endregion

        #region IViewIEG Members

        /// <summary>
        /// Shows the no-part limit of grip preset 0 to 7 in two places: its link label with a " mm"
        /// suffix and its edit box without one. For example, pos 12.5 gives "12.50 mm" and "12.50".
        /// </summary>
        public void SetGripNoPartLimit(uint index, float pos)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetGripNoPartLimitDelegate(SetGripNoPartLimit), new object[] { index, pos });
                return;
            }

            // Log formats with the current culture, while the controls use us. The logged decimal
            // separator can therefore differ from the one shown in the form.
            Log("No Part Limit {0}: {1:F2}", index, pos);

            string text = string.Format(us, "{0:F2}", pos);
            switch (index)
            {
                case 0:
                    llblGrip0ClosePos.Text = text + " mm";
                    tbGrip0ClosePos.Text = text;
                    break;
                case 1:
                    llblGrip1ClosePos.Text = text + " mm";
                    tbGrip1ClosePos.Text = text;
                    break;
                case 2:
                    llblGrip2ClosePos.Text = text + " mm";
                    tbGrip2ClosePos.Text = text;
                    break;
                case 3:
                    llblGrip3ClosePos.Text = text + " mm";
                    tbGrip3ClosePos.Text = text;
                    break;
                case 4:
                    llblGrip4ClosePos.Text = text + " mm";
                    tbGrip4ClosePos.Text = text;
                    break;
                case 5:
                    llblGrip5ClosePos.Text = text + " mm";
                    tbGrip5ClosePos.Text = text;
                    break;
                case 6:
                    llblGrip6ClosePos.Text = text + " mm";
                    tbGrip6ClosePos.Text = text;
                    break;
                case 7:
                    llblGrip7ClosePos.Text = text + " mm";
                    tbGrip7ClosePos.Text = text;
                    break;
                // An index above 7 throws here. If the call was marshalled, the exception is
                // raised inside the BeginInvoke callback on the UI thread, not at the original
                // caller.
                default:
                    throw new ArgumentOutOfRangeException("Invalid index");
            }

            // This line is reached only for indices 0 to 7, after both controls were written, so
            // gripNoPartDirty must hold at least eight entries.
            gripNoPartDirty[index] = false;
        }

        /// <summary>
        /// Works like SetGripNoPartLimit, but writes the release limit into the OpenPos label and
        /// edit box of the given preset and clears gripReleaseDirty.
        /// </summary>
        public void SetGripReleaseLimit(uint index, float pos)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetGripReleaseLimitDelegate(SetGripReleaseLimit), new object[] { index, pos });
                return;
            }

            Log("Release Limit {0}: {1:F2}", index, pos);

            // Uses the same two-decimal us format as the no-part limit, so both limits of a preset
            // line up in the editors.
            string text = string.Format(us, "{0:F2}", pos);
            switch (index)
            {
                case 0:
                    llblGrip0OpenPos.Text = text + " mm";
                    tbGrip0OpenPos.Text = text;
                    break;
                case 1:
                    llblGrip1OpenPos.Text = text + " mm";
                    tbGrip1OpenPos.Text = text;
                    break;
                case 2:
                    llblGrip2OpenPos.Text = text + " mm";
                    tbGrip2OpenPos.Text = text;
                    break;
                case 3:
                    llblGrip3OpenPos.Text = text + " mm";
                    tbGrip3OpenPos.Text = text;
                    break;
                case 4:
                    llblGrip4OpenPos.Text = text + " mm";
                    tbGrip4OpenPos.Text = text;
                    break;
                case 5:
                    llblGrip5OpenPos.Text = text + " mm";
                    tbGrip5OpenPos.Text = text;
                    break;
                case 6:
                    llblGrip6OpenPos.Text = text + " mm";
                    tbGrip6OpenPos.Text = text;
                    break;
                case 7:
                    llblGrip7OpenPos.Text = text + " mm";
                    tbGrip7OpenPos.Text = text;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Invalid index");
            }

            // The flag is cleared only after a valid index has updated both controls. An invalid
            // index throws first and leaves every flag unchanged.
            gripReleaseDirty[index] = false;
        }

        /// <summary>
        /// The force factor is an integer percentage with no decimals. For example, 75 shows "75%"
        /// in the label and "75" in the edit box. Unlike the two limit setters, it writes nothing
        /// to Log.
        /// </summary>
        public void SetGripForceFactor(uint index, uint forceFactor)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetGripForceFactorDelegate(SetGripForceFactor), new object[] { index, forceFactor });
                return;
            }

            string text = string.Format(us, "{0}", forceFactor);
            switch (index)
            {
                case 0:
                    llblGrip0Force.Text = text + "%";
                    tbGrip0Force.Text = text;
                    break;
                case 1:
                    llblGrip1Force.Text = text + "%";
                    tbGrip1Force.Text = text;
                    break;
                case 2:
                    llblGrip2Force.Text = text + "%";
                    tbGrip2Force.Text = text;
                    break;
                case 3:
                    llblGrip3Force.Text = text + "%";
                    tbGrip3Force.Text = text;
                    break;
                case 4:
                    llblGrip4Force.Text = text + "%";
                    tbGrip4Force.Text = text;
                    break;
                case 5:
                    llblGrip5Force.Text = text + "%";
                    tbGrip5Force.Text = text;
                    break;
                case 6:
                    llblGrip6Force.Text = text + "%";
                    tbGrip6Force.Text = text;
                    break;
                case 7:
                    llblGrip7Force.Text = text + "%";
                    tbGrip7Force.Text = text;
                    break;
                // Uses the same range rule as the limit setters: index 0 to 7, and anything else
                // throws before gripForceDirty is touched.
                default:
                    throw new ArgumentOutOfRangeException("Invalid index");
            }

            gripForceDirty[index] = false;
        }

        /// <summary>
        /// There are only four switch presets, so the valid index range is 0 to 3, half that of the
        /// grip presets. Only the edit box is filled; there is no matching label.
        /// </summary>
        public void SetSwitchPosition(uint index, float position)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetSwitchPositionDelegate(SetSwitchPosition), new object[] { index, position });
                return;
            }

            // Two decimals through us, so 1.5 becomes "1.50".
            string text = string.Format(us, "{0:F2}", position);
            switch (index)
            {
                case 0:
                    tbSwitch0Pos.Text = text;
                    break;
                case 1:
                    tbSwitch1Pos.Text = text;
                    break;
                case 2:
                    tbSwitch2Pos.Text = text;
                    break;
                case 3:
                    tbSwitch3Pos.Text = text;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Invalid index");
            }

            switchPosDirty[index] = false;
        }

        /// <summary>
        /// Mirrors SetSwitchPosition for the width edit boxes, with the same 0 to 3 range and its
        /// own dirty array.
        /// </summary>
        public void SetSwitchWidth(uint index, float width)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetSwitchWidthDelegate(SetSwitchWidth), new object[] { index, width });
                return;
            }

            string text = string.Format(us, "{0:F2}", width);
            switch (index)
            {
                case 0:
                    tbSwitch0Width.Text = text;
                    break;
                case 1:
                    tbSwitch1Width.Text = text;
                    break;
                case 2:
                    tbSwitch2Width.Text = text;
                    break;
                case 3:
                    tbSwitch3Width.Text = text;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Invalid index");
            }

            switchWidthDirty[index] = false;
        }

        /// <summary>
        /// Each half marshals on its own, so from a worker thread two separate UI updates are
        /// queued, position first. On the UI thread, an invalid index throws inside
        /// SetSwitchPosition, and the width is never reached.
        /// </summary>
        public void SetSwitchPreset(uint index, float position, float width)
        {
            SetSwitchPosition(index, position);
            SetSwitchWidth(index, width);
        }

        /// <summary>
        /// Formatted with "n0" under the current culture rather than us, so group separators
        /// appear. For example, 100000 shows as "100,000" with an English culture.
        /// </summary>
        public void SetExtendedConfig(uint maintenanceInterval)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetExtendedConfigDelegate(SetExtendedConfig), new object[] { maintenanceInterval });
                return;
            }

            tbDiagCyclesInterval.Text = string.Format("{0:n0}", maintenanceInterval);
            maintenanceIntervalDirty = false;
        }

        /// <summary>
        /// The enum value is used directly as the combo box index. The items of each cbLEDAnimation
        /// box must therefore be listed in the enum's numeric order, and a value past the last item
        /// makes the SelectedIndex setter throw.
        /// </summary>
        public void SetLEDAnimation(uint index, LEDAnimation animation)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetLEDAnimationDelegate(SetLEDAnimation), new object[] { index, animation });
                return;
            }

            switch (index)
            {
                case 0:
                    cbLEDAnimation0.SelectedIndex = (int)animation;
                    break;
                case 1:
                    cbLEDAnimation1.SelectedIndex = (int)animation;
                    break;
                case 2:
                    cbLEDAnimation2.SelectedIndex = (int)animation;
                    break;
                case 3:
                    cbLEDAnimation3.SelectedIndex = (int)animation;
                    break;
                case 4:
                    cbLEDAnimation4.SelectedIndex = (int)animation;
                    break;
                case 5:
                    cbLEDAnimation5.SelectedIndex = (int)animation;
                    break;
                case 6:
                    cbLEDAnimation6.SelectedIndex = (int)animation;
                    break;
                case 7:
                    cbLEDAnimation7.SelectedIndex = (int)animation;
                    break;
                // Unlike the grip and switch setters, an out-of-range index here only writes to
                // Log and leaves every control unchanged.
                default:
                    Log("Invalid index");
                    break;
            }
        }

        /// <summary>
        /// Uses the same index mapping and enum-to-SelectedIndex cast as SetLEDAnimation, for the
        /// colour combo boxes 0 to 7.
        /// </summary>
        public void SetLEDColor(uint index, LEDColor color)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetLEDColorDelegate(SetLEDColor), new object[] { index, color });
                return;
            }

            switch (index)
            {
                case 0:
                    cbLEDColor0.SelectedIndex = (int)color;
                    break;
                case 1:
                    cbLEDColor1.SelectedIndex = (int)color;
                    break;
                case 2:
                    cbLEDColor2.SelectedIndex = (int)color;
                    break;
                case 3:
                    cbLEDColor3.SelectedIndex = (int)color;
                    break;
                case 4:
                    cbLEDColor4.SelectedIndex = (int)color;
                    break;
                case 5:
                    cbLEDColor5.SelectedIndex = (int)color;
                    break;
                case 6:
                    cbLEDColor6.SelectedIndex = (int)color;
                    break;
                case 7:
                    cbLEDColor7.SelectedIndex = (int)color;
                    break;
                default:
                    Log("Invalid index");
                    break;
            }
        }

        /// <summary>
        /// Uses the same mapping as the other LED setters, for the cycle-time combo boxes. An
        /// unknown index is logged and ignored.
        /// </summary>
        public void SetLEDCycleTime(uint index, LEDCycleTime cycleTime)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetLEDCycleTimeDelegate(SetLEDCycleTime), new object[] { index, cycleTime });
                return;
            }

            switch (index)
            {
                case 0:
                    cbLEDCycleTime0.SelectedIndex = (int)cycleTime;
                    break;
                case 1:
                    cbLEDCycleTime1.SelectedIndex = (int)cycleTime;
                    break;
                case 2:
                    cbLEDCycleTime2.SelectedIndex = (int)cycleTime;
                    break;
                case 3:
                    cbLEDCycleTime3.SelectedIndex = (int)cycleTime;
                    break;
                case 4:
                    cbLEDCycleTime4.SelectedIndex = (int)cycleTime;
                    break;
                case 5:
                    cbLEDCycleTime5.SelectedIndex = (int)cycleTime;
                    break;
                case 6:
                    cbLEDCycleTime6.SelectedIndex = (int)cycleTime;
                    break;
                case 7:
                    cbLEDCycleTime7.SelectedIndex = (int)cycleTime;
                    break;
                default:
                    Log("Invalid index");
                    break;
            }
        }

        /// <summary>
        /// Shows the error count as a plain number. Device status codes 0 to 4 map to fixed texts.
        /// </summary>
        public void SetSysDiagnostics(uint errorCount, uint deviceStatus)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetSysDiagnosticsDelegate(SetSysDiagnostics), new Object[] { errorCount, deviceStatus });
                return;
            }

            lblDiagErrorCount.Text = errorCount.ToString();
            // Any other status keeps its number visible through us. For example, 7 shows "unknown
            // (7)".
            if (deviceStatus == 0) lblDiagDeviceStatus.Text = "Operating";
            else if (deviceStatus == 1) lblDiagDeviceStatus.Text = "Maintenance required";
            else if (deviceStatus == 2) lblDiagDeviceStatus.Text = "Out of Specification";
            else if (deviceStatus == 3) lblDiagDeviceStatus.Text = "Functional check";
            else if (deviceStatus == 4) lblDiagDeviceStatus.Text = "Failure";
            else lblDiagDeviceStatus.Text = string.Format(us, "unknown ({0})", deviceStatus);
        }

        /// <summary>
        /// Shows the grip and release times as raw millisecond integers and the temperature with
        /// one decimal through us, so 23.46 shows as "23.5 °C". The cycle counts are grouped under
        /// the current culture.
        /// </summary>
        public void SetGripDiagnostics(uint gripTime, uint releaseTime, float temp, uint cycleCount, int cyclesLeft)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetGripDiagnosticsDelegate(SetGripDiagnostics), new Object[] { gripTime, releaseTime, temp, cycleCount, cyclesLeft });
                return;
            }

            lblDiagGripTime.Text = gripTime.ToString() + " ms";
            lblDiagReleaseTime.Text = releaseTime.ToString() + " ms";
            lblDiagTemp.Text = string.Format(us, "{0:F1} °C", temp);
            lblDiagCycles.Text = string.Format("{0:n0} Cycles", cycleCount);
            // The same cycle count is mirrored to the setup tab, so both tabs agree after each
            // diagnostics read.
            lblSetupCycleCounter.Text = string.Format("{0:n0}", cycleCount);
            // cyclesLeft is signed, so a count past the interval shows with a minus sign. For
            // example, -250 gives "-250 Cycles".
            lblDiagCyclesLeft.Text = string.Format("{0:n0} Cycles", cyclesLeft);
        }

        /// <summary>
        /// The log view has ten slots. The timestamp is shown as its raw number, without any unit
        /// conversion.
        /// </summary>
        public void SetLogEntry(uint index, uint timestamp, string message)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetLogEntryDelegate(SetLogEntry), new object[] { index, timestamp, message });
                return;
            }

            // uint cannot be negative, so this single upper check is the whole range test. Index
            // 10 or higher is dropped silently, and both label arrays need at least ten entries.
            if (index < 10)
            {
                logTimestampLabels[index].Text = timestamp.ToString();
                logMessageLabels[index].Text = message;
            }
        }

        #endregion

        #region IViewRPG Members

        /// <summary>
        /// Formats under the current culture with two decimals, so 4.5 gives "4.50 ms" with an
        /// English culture.
        /// </summary>
        public void SetDemoCycleTime(float cycleTime)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetDemoCycleTimeDelegate(SetDemoCycleTime), new object[] { cycleTime });
                return;
            }

            lblDemoCycleTime.Text = string.Format("{0:F2} ms", cycleTime);
        }
        #endregion

        /// <summary>
        /// Formats with the current culture and prefixes "MAINFORM: ". Debug.WriteLine is compiled
        /// only in builds that define DEBUG, so release builds produce no output and skip the
        /// formatting.
        /// </summary>
        public void Log(string str, params object[] args)
        {
            Debug.WriteLine("MAINFORM: " + string.Format(str, args));
        }

        #region HANDS

        /// <summary>
        /// Moves keyboard focus to the tab page when the mouse enters it. The ContainsFocus check
        /// leaves focus alone when a child of the page already holds it, so a user typing in an
        /// edit box on that page does not lose focus when the mouse moves.
        /// </summary>
        private void tpControl_MouseEnter(object sender, EventArgs e)
        {
            if (!tpControl.ContainsFocus)
                tpControl.Focus();
        }

        /// <summary>
        /// Same focus rule for the identification page.
        /// </summary>
        private void tpIdentification_MouseEnter(object sender, EventArgs e)
        {
            if (!tpIdentification.ContainsFocus)
                tpIdentification.Focus();
        }

        /// <summary>
        /// Same focus rule for the grip parameters page.
        /// </summary>
        private void tpGripParams_MouseEnter(object sender, EventArgs e)
        {
            if (!tpGripParams.ContainsFocus)
                tpGripParams.Focus();
        }

        /// <summary>
        /// Same focus rule for the diagnostics page.
        /// </summary>
        private void tpDiagnostics_MouseEnter(object sender, EventArgs e)
        {
            if (!tpDiagnostics.ContainsFocus)
                tpDiagnostics.Focus();
        }

        /// <summary>
        /// Same focus rule for the log page.
        /// </summary>
        private void tpLog_MouseEnter(object sender, EventArgs e)
        {
            if (!tpLog.ContainsFocus)
                tpLog.Focus();
        }

        /// <summary>
        /// Same focus rule for the events page.
        /// </summary>
        private void tpEvents_MouseEnter(object sender, EventArgs e)
        {
            if (!tpEvents.ContainsFocus)
                tpEvents.Focus();
        }

        /// <summary>
        /// Same focus rule for the internal page.
        /// </summary>
        private void tpInternal_MouseEnter(object sender, EventArgs e)
        {
            if (!tpInternal.ContainsFocus)
                tpInternal.Focus();
        }

        /// <summary>
        /// Same focus rule for the controller page.
        /// </summary>
        private void tpController_MouseEnter(object sender, EventArgs e)
        {
            if (!tpController.ContainsFocus)
                tpController.Focus();
        }

        /// <summary>
        /// Same focus rule for the setup page.
        /// </summary>
        private void tpSetup_MouseEnter(object sender, EventArgs e)
        {
            if (!tpSetup.ContainsFocus)
                tpSetup.Focus();
        }

        #endregion


        #region setup tests

        /// <summary>
        /// Passes the checkbox's new state to control.KeepIOLinkState on every change, both when
        /// checking and when unchecking.
        /// </summary>
        private void cbTestKeepIOLState_CheckedChanged(object sender, EventArgs e)
        {
            control.KeepIOLinkState(cbTestKeepIOLState.Checked);
        }

        private void btnExportStatus_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a fresh XML document with a UTF-8 declaration, lets gripper.SetupReport fill it,
        /// and passes it to xmlForm. The same xmlForm instance is reused each time.
        /// </summary>
        private void showStatusReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));
            gripper.SetupReport(xml);
            // Spaces are removed from productID for the name passed along. For example, "AB 10"
            // becomes "AB10".
            xmlForm.SetContent(xml, productID.Replace(" ", string.Empty), serialNo);
            xmlForm.Show();
        }

        /// <summary>
        /// Only proposes a file name and opens the dialog. The file itself is written in
        /// saveStatusReportFileDialog_FileOk. For example, productID "AB 10" and serialNo "42"
        /// propose "AB10-42.xml".
        /// </summary>
        private void saveStatusReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveStatusReportFileDialog.FileName = string.Format("{0}-{1}.xml", productID.Replace(" ", string.Empty), serialNo);
            saveStatusReportFileDialog.ShowDialog();
        }

        /// <summary>
        /// Runs when the user confirms the save dialog. The report is built anew here in the same
        /// way as for the viewer, not taken from a document the viewer already shows.
        /// </summary>
        private void saveStatusReportFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            if (saveStatusReportFileDialog.FileName != "")
            {
                XmlDocument xml = new XmlDocument();
                xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));
                gripper.SetupReport(xml);

                // OpenFile opens the chosen file for writing. The document is saved into that
                // stream, and the stream is then closed.
                Stream strm = saveStatusReportFileDialog.OpenFile();
                xml.Save(strm);
                strm.Close();
            }
        }

        /// <summary>
        /// Switches the port into SIO mode and enables only the SIO test controls. The buttons
        /// toggle even when gripper is null, but not when the command was not sent.
        /// </summary>
        private void btnTestSIOEnter_Click(object sender, EventArgs e)
        {
            // An IOException is treated as a broken link and disconnects through control. An
            // InvalidOperationException only reports, because there is no connection to drop. In
            // both cases the return skips the button toggling below.
            try
            {
                gripper?.EnableSIO(true);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
                return;
            }
            catch (System.InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Enables the CQ/DQ test controls and swaps Enter and Leave, so only leaving is
            // offered while the port is in SIO mode.
            btnTestSIOSetCQ.Enabled = true;
            btnTestSIOGetDQ.Enabled = true;
            cbTestCQ.Enabled = true;
            btnTestSIOEnter.Enabled = false;
            btnTestSIOLeave.Enabled = true;
        }

        /// <summary>
        /// Reverses btnTestSIOEnter_Click. It sends EnableSIO(false) and, when no exception occurs,
        /// disables the SIO test controls and enables Enter again. The error handling and early
        /// returns are the same as there.
        /// </summary>
        private void btnTestSIOLeave_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.EnableSIO(false);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
                return;
            }
            catch (System.InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            btnTestSIOSetCQ.Enabled = false;
            btnTestSIOGetDQ.Enabled = false;
            cbTestCQ.Enabled = false;
            btnTestSIOEnter.Enabled = true;
            btnTestSIOLeave.Enabled = false;
        }

        /// <summary>
        /// Sends the preset chosen in the combo box as a byte converted from its text. For example,
        /// "3" sends 3. The as-cast turns the call into a no-op for a null gripper or one that is
        /// not a CRG.
        /// </summary>
        private void cbCtrlLEDPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Besides the two exceptions handled by the SIO handlers, this also catches
            // TimeoutException, which is only reported. No return is needed, because nothing
            // follows the try.
            try
            {
                (gripper as CRG)?.SetLED( Convert.ToByte(cbCtrlLEDPreset.Text));
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (System.InvalidOperationException)
            {
                MessageBox.Show(this, "Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Asks for confirmation first, and only Yes sends CalibrateField. A null gripper casts to
        /// null, so the null-conditional call does nothing.
        /// </summary>
        private void btnFieldCalibration_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Feldkalibrierung starten?", "Feldkalibrierung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Errors are handled as in the LED preset handler: only an IOException also
                // disconnects, and timeouts and a missing connection are just reported.
                try
                {
                    ((IEG)gripper)?.CalibrateField();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (System.InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Asks before calibrating. The as-cast skips the call for a gripper that is not a CRG,
        /// exactly as it does for null.
        /// </summary>
        private void btnPositionCalibration_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Postionskalibrierung CRG starten?", "Positionskalibrierung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    (gripper as CRG)?.CalibratePosition();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (System.InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Follows the same confirm-then-send pattern and calls MeasureDamping on gripper cast to
        /// IEG.
        /// </summary>
        private void btnMeasureDamping_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Dämpfungsmessung starten?", "Dämpfungsmessung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ((IEG)gripper)?.MeasureDamping();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (System.InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Follows the same confirm-then-send pattern for TestMinForce on gripper cast to IEG.
        /// </summary>
        private void btnMinForceTest_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Minimalkraft-Test starten?", "Minimalkraft-Test", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ((IEG)gripper)?.TestMinForce();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (System.InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Follows the same confirm-then-send pattern and starts RunSetup on gripper cast to IEG.
        /// </summary>
        private void btnFullSetup_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Setup starten?", "Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ((IEG)gripper)?.RunSetup();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (System.InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends cbTestCQ's checked state through gripper.SetCQ. The button and checkbox are
        /// enabled only after btnTestSIOEnter_Click succeeds, and the errors are reported as in the
        /// calibration handlers.
        /// </summary>
        private void btnTestSIOSetCQ_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.SetCQ(cbTestCQ.Checked);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (System.InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
