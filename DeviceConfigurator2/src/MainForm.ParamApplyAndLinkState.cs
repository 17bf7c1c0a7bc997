/*
 * Turns user actions in the main window into commands for the connected gripper and the link
 * controller, and turns link-state callbacks into control states and readable event text.
 * Parameter Apply buttons share btnParamApply_Click, which picks a setter by button name, parses
 * the paired text box, and passes the button to btnParamSetEnabled with false in a finally block.
 * The LED Apply buttons are switched on by combo-box changes and set through btnLEDSetEnabled. The
 * Set* callbacks can be called from other threads, so each one re-posts itself to the GUI thread
 * with BeginInvoke before it touches controls. SetConnected, SetIOLStartup, SetDevice and
 * SetIOLOperate each set the controls for one link state, and the gripper field that SetDevice
 * stores is read later by SetIOLOperate(true) and by the Apply handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IOLMaster;

namespace DeviceConfigurator2
{
    public partial class MainForm : Form, IViewLinkControl, IViewDevice, IViewGripper, IViewIEG, IViewRPG, IViewZPG, IViewCRG, IViewCRG200
    {

        /// <summary>
        /// Shared Click handler for every parameter Apply button. The sender's Name picks one
        /// setter call, the paired text box is parsed inside that case, and the value goes to
        /// gripper with the channel or switch index written as a literal. The text is parsed before
        /// the setter is called, so a bad field throws before anything reaches the device.
        /// </summary>
        private void btnParamApply_Click(object sender, EventArgs e)
        {
            // The cast comes before the try and requires a Button sender. Any other sender throws
            // InvalidCastException here, and the finally block does not run for it.
            var btn = (Button)sender;
            // The name switch and the setter call share one try, so parse errors and device errors
            // go through the same catch list and end as messages instead of reaching the form.
            try
            {
                // Each button name maps to exactly one case. A button renamed in the designer
                // falls to the default case without any compile error.
                switch (btn.Name)
                {
                    /* RTO Threshold */
                    case "btnRTOGripApply":
                        ((IEG)gripper)?.SetOvrGrip(Convert.ToByte(tbRTOGrip.Text, us));
                        break;
                    // The release threshold works like the grip threshold above: a byte parsed
                    // from its text box and sent only through the IEG cast.
                    case "btnRTOReleaseApply":
                        ((IEG)gripper)?.SetOvrRelease(Convert.ToByte(tbRTORelease.Text, us));
                        break;
                    /* Inverse Moving Direction */
                    case "btnInvHomeApply":
                        ((IEG)gripper)?.SetHomingDirection(cbInvHome.Checked);
                        break;

                    /* Channel 0 Limits */
                    case "btnGrip0ClosePosApply":
                        // The closing limit for channel 0 is parsed as a float. If gripper is
                        // null, ?. skips the call and the button still goes through the finally
                        // block.
                        gripper?.SetGripNoPartLimit(0, Convert.ToSingle(tbGrip0ClosePos.Text, us));
                        break;
                    case "btnGrip0OpenPosApply":
                        gripper?.SetGripReleaseLimit(0, Convert.ToSingle(tbGrip0OpenPos.Text, us));
                        break;
                    // The force factor is parsed as a byte: "80" sends 80, "300" throws
                    // OverflowException and "8x" throws FormatException, and the last two are
                    // caught below with nothing sent. The IEG cast of a null gripper yields null,
                    // so ?. skips the call.
                    case "btnGrip0ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(0, Convert.ToByte(tbGrip0Force.Text, us));
                        break;
                    /* Channel 1 Limits */
                    case "btnGrip1ClosePosApply":
                        // Channels 1 to 7 differ from channel 0 only in the index and text boxes.
                        // Adding a channel needs three matching cases and three buttons named in
                        // the same pattern.
                        gripper?.SetGripNoPartLimit(1, Convert.ToSingle(tbGrip1ClosePos.Text, us));
                        break;
                    case "btnGrip1OpenPosApply":
                        gripper?.SetGripReleaseLimit(1, Convert.ToSingle(tbGrip1OpenPos.Text, us));
                        break;
                    case "btnGrip1ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(1, Convert.ToByte(tbGrip1Force.Text, us));
                        break;
                    /* Channel 2 Limits */
                    case "btnGrip2ClosePosApply":
                        gripper?.SetGripNoPartLimit(2, Convert.ToSingle(tbGrip2ClosePos.Text, us));
                        break;
                    case "btnGrip2OpenPosApply":
                        gripper?.SetGripReleaseLimit(2, Convert.ToSingle(tbGrip2OpenPos.Text, us));
                        break;
                    case "btnGrip2ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(2, Convert.ToByte(tbGrip2Force.Text, us));
                        break;
                    /* Channel 3 Limits */
                    case "btnGrip3ClosePosApply":
                        gripper?.SetGripNoPartLimit(3, Convert.ToSingle(tbGrip3ClosePos.Text, us));
                        break;
                    case "btnGrip3OpenPosApply":
                        gripper?.SetGripReleaseLimit(3, Convert.ToSingle(tbGrip3OpenPos.Text, us));
                        break;
                    case "btnGrip3ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(3, Convert.ToByte(tbGrip3Force.Text, us));
                        break;
                    /* Channel 4 Limits */
                    case "btnGrip4ClosePosApply":
                        gripper?.SetGripNoPartLimit(4, Convert.ToSingle(tbGrip4ClosePos.Text, us));
                        break;
                    case "btnGrip4OpenPosApply":
                        gripper?.SetGripReleaseLimit(4, Convert.ToSingle(tbGrip4OpenPos.Text, us));
                        break;
                    case "btnGrip4ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(4, Convert.ToByte(tbGrip4Force.Text, us));
                        break;
                    /* Channel 5 Limits */
                    case "btnGrip5ClosePosApply":
                        gripper?.SetGripNoPartLimit(5, Convert.ToSingle(tbGrip5ClosePos.Text, us));
                        break;
                    case "btnGrip5OpenPosApply":
                        gripper?.SetGripReleaseLimit(5, Convert.ToSingle(tbGrip5OpenPos.Text, us));
                        break;
                    case "btnGrip5ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(5, Convert.ToByte(tbGrip5Force.Text, us));
                        break;
                    /* Channel 6 Limits */
                    case "btnGrip6ClosePosApply":
                        gripper?.SetGripNoPartLimit(6, Convert.ToSingle(tbGrip6ClosePos.Text, us));
                        break;
                    case "btnGrip6OpenPosApply":
                        gripper?.SetGripReleaseLimit(6, Convert.ToSingle(tbGrip6OpenPos.Text, us));
                        break;
                    case "btnGrip6ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(6, Convert.ToByte(tbGrip6Force.Text, us));
                        break;
                    /* Channel 7 Limits */
                    case "btnGrip7ClosePosApply":
                        gripper?.SetGripNoPartLimit(7, Convert.ToSingle(tbGrip7ClosePos.Text, us));
                        break;
                    case "btnGrip7OpenPosApply":
                        gripper?.SetGripReleaseLimit(7, Convert.ToSingle(tbGrip7OpenPos.Text, us));
                        break;
                    case "btnGrip7ForceApply":
                        ((IEG)gripper)?.SetGripForceFactor(7, Convert.ToByte(tbGrip7Force.Text, us));
                        break;

                    // Switch settings exist for indices 0 to 3. Each has a position and a width,
                    // both parsed as floats and sent through the base gripper reference without a
                    // cast.
                    case "btnSwitch0PosApply":
                        gripper?.SetSwitchPosition(0, Convert.ToSingle(tbSwitch0Pos.Text, us));
                        break;
                    case "btnSwitch0WidthApply":
                        gripper?.SetSwitchWidth(0, Convert.ToSingle(tbSwitch0Width.Text, us));
                        break;
                    case "btnSwitch1PosApply":
                        gripper?.SetSwitchPosition(1, Convert.ToSingle(tbSwitch1Pos.Text, us));
                        break;
                    case "btnSwitch1WidthApply":
                        gripper?.SetSwitchWidth(1, Convert.ToSingle(tbSwitch1Width.Text, us));
                        break;
                    case "btnSwitch2PosApply":
                        gripper?.SetSwitchPosition(2, Convert.ToSingle(tbSwitch2Pos.Text, us));
                        break;
                    case "btnSwitch2WidthApply":
                        gripper?.SetSwitchWidth(2, Convert.ToSingle(tbSwitch2Width.Text, us));
                        break;
                    case "btnSwitch3PosApply":
                        gripper?.SetSwitchPosition(3, Convert.ToSingle(tbSwitch3Pos.Text, us));
                        break;
                    case "btnSwitch3WidthApply":
                        gripper?.SetSwitchWidth(3, Convert.ToSingle(tbSwitch3Width.Text, us));
                        break;

                    // An unknown button name is logged and returns. The finally block still runs,
                    // but btnParamSetEnabled only logs a name it has no case for.
                    default:
                        Log("Button not handled");
                        return;
                }
            }
            catch (ArgumentNullException)
            {
                // Unlike the other failures, this one is only logged and shows no dialog.
                Log("Conversion error. Input string is null.");
                return;
            }
            catch (ArgumentOutOfRangeException)
            {
                // This catch and the OverflowException catch below show the same message. The user
                // cannot tell a number too large for a byte from a range error raised during the
                // setter call.
                MessageBox.Show(this, "Request not sent: Value out of range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show(this, "Request not sent: Value out of range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (FormatException)
            {
                // Text that is not a number, such as an empty field or "abc", ends here before any
                // request is built.
                MessageBox.Show(this, "Request not sent: Number format error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (IOException)
            {
                // An I/O error is treated as a lost link, so the controller is disconnected after
                // the message. This catch has no return, but the finally block and the end of the
                // method follow either way, so the result is the same.
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                // Catches InvalidOperationException and every type derived from it, such as
                // ObjectDisposedException, and reports all of them as no connection.
                MessageBox.Show(this, "Request not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (TimeoutException)
            {
                // A timeout only shows a message. Unlike the I/O error case, the link is not
                // disconnected.
                MessageBox.Show(this, "Request not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // This finally block disables the button on every path (each one that
                // btnParamSetEnabled has a case for), including when a parse or range error stopped
                // the request from being sent, so the user must edit the field again before the
                // button is usable.
                btnParamSetEnabled(btn, false);
            }
        }

        /// <summary>
        /// Sets Enabled on the LED Apply field whose name matches btn.Name, so btn serves only as a
        /// key. The 24 names cover the animation, color and cycle-time buttons for slots 0 to 7.
        /// </summary>
        private void btnLEDSetEnabled(Button btn, bool enable)
        {
            switch(btn.Name)
            {
                /* Animation Button*/
                case "btnLEDPresetAnimation0Apply":
                    btnLEDPresetAnimation0Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor0Apply":
                    btnLEDPresetColor0Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime0Apply":
                    btnLEDPresetCycleTime0Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation1Apply":
                    btnLEDPresetAnimation1Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor1Apply":
                    btnLEDPresetColor1Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime1Apply":
                    btnLEDPresetCycleTime1Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation2Apply":
                    btnLEDPresetAnimation2Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor2Apply":
                    btnLEDPresetColor2Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime2Apply":
                    btnLEDPresetCycleTime2Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation3Apply":
                    btnLEDPresetAnimation3Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor3Apply":
                    btnLEDPresetColor3Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime3Apply":
                    btnLEDPresetCycleTime3Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation4Apply":
                    btnLEDPresetAnimation4Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor4Apply":
                    btnLEDPresetColor4Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime4Apply":
                    btnLEDPresetCycleTime4Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation5Apply":
                    btnLEDPresetAnimation5Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor5Apply":
                    btnLEDPresetColor5Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime5Apply":
                    btnLEDPresetCycleTime5Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation6Apply":
                    btnLEDPresetAnimation6Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor6Apply":
                    btnLEDPresetColor6Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime6Apply":
                    btnLEDPresetCycleTime6Apply.Enabled = enable;
                    break;
                case "btnLEDPresetAnimation7Apply":
                    btnLEDPresetAnimation7Apply.Enabled = enable;
                    break;
                case "btnLEDPresetColor7Apply":
                    btnLEDPresetColor7Apply.Enabled = enable;
                    break;
                case "btnLEDPresetCycleTime7Apply":
                    btnLEDPresetCycleTime7Apply.Enabled = enable;
                    break;
                // An unknown name changes no button and is only logged.
                default:
                    Log("Button not handled");
                    return;
            }
        }

        /// <summary>
        /// A selection change in an LED combo box enables the Apply button of the same kind and
        /// slot; for example, cbLEDColor3 enables btnLEDPresetColor3Apply. Nothing here turns a
        /// button off; that goes through btnLEDSetEnabled.
        /// </summary>
        private void cbLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast requires a ComboBox sender. Any other sender throws InvalidCastException.
            var name = ((ComboBox)sender).Name;

            // There is no default case, so a combo box whose name is not listed changes nothing
            // and, unlike in btnLEDSetEnabled, is not logged.
            switch (name)
            {
                /* Animation Button Enable*/
                case "cbLEDAnimation0":
                    btnLEDPresetAnimation0Apply.Enabled = true;
                    break;
                case "cbLEDAnimation1":
                    btnLEDPresetAnimation1Apply.Enabled = true;
                    break;
                case "cbLEDAnimation2":
                    btnLEDPresetAnimation2Apply.Enabled = true;
                    break;
                case "cbLEDAnimation3":
                    btnLEDPresetAnimation3Apply.Enabled = true;
                    break;
                case "cbLEDAnimation4":
                    btnLEDPresetAnimation4Apply.Enabled = true;
                    break;
                case "cbLEDAnimation5":
                    btnLEDPresetAnimation5Apply.Enabled = true;
                    break;
                case "cbLEDAnimation6":
                    btnLEDPresetAnimation6Apply.Enabled = true;
                    break;
                case "cbLEDAnimation7":
                    btnLEDPresetAnimation7Apply.Enabled = true;
                    break;
                /* Color Button Enable*/
                case "cbLEDColor0":
                    btnLEDPresetColor0Apply.Enabled = true;
                    break;
                case "cbLEDColor1":
                    btnLEDPresetColor1Apply.Enabled = true;
                    break;
                case "cbLEDColor2":
                    btnLEDPresetColor2Apply.Enabled = true;
                    break;
                case "cbLEDColor3":
                    btnLEDPresetColor3Apply.Enabled = true;
                    break;
                case "cbLEDColor4":
                    btnLEDPresetColor4Apply.Enabled = true;
                    break;
                case "cbLEDColor5":
                    btnLEDPresetColor5Apply.Enabled = true;
                    break;
                case "cbLEDColor6":
                    btnLEDPresetColor6Apply.Enabled = true;
                    break;
                case "cbLEDColor7":
                    btnLEDPresetColor7Apply.Enabled = true;
                    break;
                /* Cycletime Button Enable*/
                case "cbLEDCycleTime0":
                    btnLEDPresetCycleTime0Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime1":
                    btnLEDPresetCycleTime1Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime2":
                    btnLEDPresetCycleTime2Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime3":
                    btnLEDPresetCycleTime3Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime4":
                    btnLEDPresetCycleTime4Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime5":
                    btnLEDPresetCycleTime5Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime6":
                    btnLEDPresetCycleTime6Apply.Enabled = true;
                    break;
                case "cbLEDCycleTime7":
                    btnLEDPresetCycleTime7Apply.Enabled = true;
                    break;
            }
        }

        private void btnInternalReload_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

         private void btnInternalReloadAll_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

        private void btnCtrlSet_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

        private void btnCtrlReloadValues_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

        private void btnCtrlResetValues_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

        private void btnCtrlStoreTypeConfig_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

        private void btnCtrlStoreDeviceConfig_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disconnect runs before Dispose, and Dispose sits in finally so the controller is
        /// released even when disconnecting fails. e.Cancel is never set, so closing always goes
        /// ahead.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Disconnect from DC-IOLINK
                control.Disconnect();
            }
            catch(InvalidOperationException)
            {
                // Only InvalidOperationException is caught. Any other exception from Disconnect
                // still reaches Dispose through finally and then leaves the handler.
                Log("Failed to disconnect from DC-IOLINK");
            }
            finally
            {
                control.Dispose();
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosing, so MainForm_FormClosing disconnects and disposes.
            Close();
        }

        /// <summary>
        /// Clears only the event text box; nothing is sent to the device.
        /// </summary>
        private void btnClearEvents_Click(object sender, EventArgs e)
        {
            tbEvents.Clear();
        }

        /// <summary>
        /// Sends the fallback command to control. An I/O failure shows a message and disconnects, a
        /// missing link only shows a message, and other exception types are not caught.
        /// </summary>
        private void btnFallback_Click(object sender, EventArgs e)
        {
            try
            {
                control.Fallback();
            }
            catch(IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch(InvalidOperationException)
            {
                MessageBox.Show(this, "Not connected to DC-IOLINK", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same pattern as btnFallback_Click, with control.Operate as the command.
        /// </summary>
        private void btnOperate_Click(object sender, EventArgs e)
        {
            try
            {
                control.Operate();
            }
            catch(IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch(InvalidOperationException)
            {
                MessageBox.Show(this, "Not connected to DC-IOLINK", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same pattern as btnFallback_Click, with control.Restart as the command.
        /// </summary>
        private void btnRestart_Click(object sender, EventArgs e)
        {
            try
            {
                control.Restart();
            }
            catch(IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch(InvalidOperationException)
            {
                MessageBox.Show(this, "Not connected to DC-IOLINK", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the reported device as the current gripper and shows its IDs. It rebuilds the UI
        /// only when the device type changes.
        /// </summary>
        public void SetDevice(Device device, uint vendorID, uint deviceID)
        {
            /* Executed in GUI thread */
            if (InvokeRequired)
            {
                // BeginInvoke posts the same call with the same arguments to the GUI thread and
                // returns without waiting. The posted call then finds InvokeRequired false and
                // runs the body, so the caller never waits for the form.
                BeginInvoke(new SetDeviceDelegate(SetDevice), device, vendorID, deviceID);
                return;
            }

            // The cast requires a Gripper, and any other Device throws InvalidCastException on the
            // GUI thread. gripper is assigned before __SetUI runs, so anything __SetUI reads from
            // gripper already refers to the new device.
            this.gripper = (Gripper)device;

            // The UI is rebuilt only when deviceID differs from this.deviceID. If the same ID,
            // such as 42, arrives twice in a row, the second call keeps the current layout and
            // only updates gripper and the labels.
            if (this.deviceID != deviceID)
            {
                // different type of device -> reset GUI
                __SetUI(deviceID);
            }

            // Both IDs are shown in decimal, so a vendor ID of 0x0123 appears as 291.
            lblVendorID.Text = vendorID.ToString();
            lblDeviceID.Text = deviceID.ToString();
        }

        /// <summary>
        /// Sets the controls for the start-up phase. The setup tab is usable, but within it only
        /// the error-count and EMC test groups are on; firmware update, settings, demo and the
        /// event test stay off until SetIOLOperate(true) enables them.
        /// </summary>
        public void SetIOLStartup()
        {
            /* Executed in GUI thread */
            if (InvokeRequired)
            {
                BeginInvoke(new SetIOLStartupDelegate(SetIOLStartup));
                return;
            }

            tpSetup.Enabled = true;

            gbFirmwareUpdate.Enabled = false;
            gbSettings.Enabled = false;
            gbDemo.Enabled = false;
            gbTestErrorCount.Enabled = true;
            gbTestEMC.Enabled = true;
            gbTestEvent.Enabled = false;
        }

        /// <summary>
        /// When operate is true, the panels and menus for the active link are enabled. When it is
        /// false, all controls, indicators and status labels are reset.
        /// </summary>
        public void SetIOLOperate(bool operate)
        {
            /* Executed in GUI thread */
            if (InvokeRequired)
            {
                BeginInvoke(new SetIOLOperateDelegate(SetIOLOperate), operate);
                return;
            }

            // The two branches do not mirror each other. The operate branch does not touch
            // tlpInternal, tlpController or the load and store settings menu items, which the
            // reset branch turns off, so after operate starts those keep whatever state other code
            // gives them.
            if (operate)
            {
                tpControl.Enabled = true;
                tlpIdentification.Enabled = true;
                btnIdentificationReload.Enabled = true;
                tlpGripParams.Enabled = true;
                tlpDiagnostics.Enabled = true;
                btnDiagReload.Enabled = true;
                tlpLog.Enabled = true;
                btnLogReload.Enabled = true;
                tpSetup.Enabled = true;
                gbFirmwareUpdate.Enabled = true;
                gbSettings.Enabled = true;
                gbDemo.Enabled = true;
                gbTestEvent.Enabled = true;
                btnCtrlEnable.Enabled = true;
                btnCtrlDisable.Enabled = false;
                // The control buttons start disabled until the gripper is enabled. Only Enable, and
                // Permagrip on for a CRG, are usable at this point.
                cbCtrlGripIndex.Enabled = false;

                // gripper is dereferenced without a null check, so SetDevice must have set it
                // before the link reports operate with operate set to true.
                if (gripper.IsCRG())
                    btnCtrlPermagripOn.Enabled = true;
                else
                    btnCtrlPermagripOn.Enabled = false;

                // Requires that the gripper is in enabled, idle state
                btnCtrlPermagripOff.Enabled = false;
                btnCtrlHoming.Enabled = false;
                btnCtrlGrip0Close.Enabled = false;
                btnCtrlGrip0Open.Enabled = false;
                btnCtrlGrip1Close.Enabled = false;
                btnCtrlGrip1Open.Enabled = false;
                btnCtrlGrip2Close.Enabled = false;
                btnCtrlGrip2Open.Enabled = false;
                btnCtrlGrip3Close.Enabled = false;
                btnCtrlGrip3Open.Enabled = false;
                deviceResetToolStripMenuItem.Enabled = true;
                factoryResetToolStripMenuItem.Enabled = true;
                ResetCounterToolStripMenuItem.Enabled = true;
                storeConfigurationToolStripMenuItem.Enabled = true;
                logExportToolStripMenuItem.Enabled = true;
                // The event log is cleared on each switch into operate, so it holds only events
                // received since then.
                tbEvents.Clear();
            }
            else
            {
                // The reset branch returns the window title, every control button, the state and
                // position labels and all eight indicators to their idle values, and disables the
                // tab pages, panels and device menu items.
                this.Text = "Device Configurator - Kein IO-Link Device verbunden";

                btnCtrlEnable.Enabled = false;
                btnCtrlDisable.Enabled = false;
                cbCtrlGripIndex.Enabled = false;
                btnCtrlPermagripOff.Enabled = false;
                btnCtrlPermagripOn.Enabled = false;
                btnCtrlHoming.Enabled = false;
                btnCtrlGrip0Close.Enabled = false;
                btnCtrlGrip0Open.Enabled = false;
                btnCtrlGrip1Close.Enabled = false;
                btnCtrlGrip1Open.Enabled = false;
                btnCtrlGrip2Close.Enabled = false;
                btnCtrlGrip2Open.Enabled = false;
                btnCtrlGrip3Close.Enabled = false;
                btnCtrlGrip3Open.Enabled = false;

                // A dash marks "no value" in these labels, as it does in lblIOLState in
                // SetConnected.
                lblGripState.Text = "-";
                lblPos.Text = "-";

                flSwitch0.On = false;
                flSwitch1.On = false;
                flSwitch2.On = false;
                flSwitch3.On = false;
                flDeviceFault.On = false;
                flMaintenance.On = false;
                flTempWarn.On = false;
                flTempFault.On = false;

                tpControl.Enabled = false;
                tlpIdentification.Enabled = false;
                btnIdentificationReload.Enabled = false;
                tlpGripParams.Enabled = false;
                // Apply All is disabled here but never re-enabled in the operate branch; editing a
                // parameter turns it back on.
                btnParamsApplyAll.Enabled = false;
                tlpDiagnostics.Enabled = false;
                btnDiagReload.Enabled = false;
                tlpLog.Enabled = false;
                btnLogReload.Enabled = false;
                tlpInternal.Enabled = false;
                tlpController.Enabled = false;
                tpSetup.Enabled = false;
                loadSettingsToolStripMenuItem.Enabled = false;
                storeSettingsToolStripMenuItem.Enabled = false;
                deviceResetToolStripMenuItem.Enabled = false;
                factoryResetToolStripMenuItem.Enabled = false;
                ResetCounterToolStripMenuItem.Enabled = false;
                storeConfigurationToolStripMenuItem.Enabled = false;
                logExportToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// When connected, it only locks the port choice and enables Disconnect. When not
        /// connected, it reloads the ports, sets Connect and the port box by how many ports are
        /// listed, and resets the link view.
        /// </summary>
        public void SetConnected(bool connected)
        {
            /* Executed in GUI thread */
            if (InvokeRequired)
            {
                BeginInvoke(new SetConnectedDelegate(SetConnected), connected);
                return;
            }

            if (connected)
            {
                btnConnect.Enabled = false;
                cbPort.Enabled = false;
                btnDisconnect.Enabled = true;
                // The connected path returns early and leaves the operate-related controls to
                // SetIOLOperate.
                return;
            }

            // Not connected
            __LoadPorts();

            // Check if ports are present and if so select first
            if (cbPort.Items.Count == 0)
            {
                // With no port, both the box and Connect are off and a dialog asks for a restart.
                // With one port, the box is locked because there is nothing to choose. With more
                // than one, the user picks a port.
                cbPort.Enabled = false;
                btnConnect.Enabled = false;
                MessageBox.Show(this, "DC-IOLINK not found. Please connect a valid device and restart the application.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (cbPort.Items.Count == 1)
            {
                cbPort.Enabled = false;
                btnConnect.Enabled = true;
            }
            else // More than one port
            {
                cbPort.Enabled = true;
                btnConnect.Enabled = true;
            }

            btnDisconnect.Enabled = false;
            lblIOLState.Text = "-";

            // This call already runs on the GUI thread, so SetIOLOperate(false) runs at once
            // instead of being queued, and the link view is reset within the same call.
            SetIOLOperate(false);
        }

        /// <summary>
        /// Formats one received event as a line in tbEvents. Type and mode are compared with the
        /// IOLEventReceivedEventArgs constants and fall back to "[unknown]". The code is looked up
        /// in a fixed table that falls back to "Unknown".
        /// </summary>
        public void SetEvent(uint type, uint mode, uint code, uint instance)
        {
            /* Executed in GUI thread */
            if (InvokeRequired)
            {
                BeginInvoke(new SetEventDelegate(SetEvent), type, mode, code, instance);
                return;
            }

            /* Convert values to more readable strings */
            string strType;
            string strMode;
            string strCode;

            if (type == IOLEventReceivedEventArgs.NOTIFICATION)
                strType = "Notification";
            else if (type == IOLEventReceivedEventArgs.WARNING)
                strType = "Warning";
            else if (type == IOLEventReceivedEventArgs.ERROR)
                strType = "Error";
            else
                strType = "[unknown]";

            if (mode == IOLEventReceivedEventArgs.SINGLE)
                strMode = "single shot";
            else if (mode == IOLEventReceivedEventArgs.DISAPPEARS)
                strMode = "disappears";
            else if (mode == IOLEventReceivedEventArgs.APPEARS)
                strMode = "appears";
            else
                strMode = "[unknown]";

            // For a warning that appears with code 0x4210, the line reads "Warning (appears):
            // Device temperature overrun (0x4210)". X4 gives at least four upper-case hex digits,
            // so code 0x5 prints as 0x0005.
            switch (code)
            {
                case 0x0000:
                    strCode = "No malfunction";
                    break;
                case 0x1000:
                    strCode = "General malfunction";
                    break;
                case 0x4000:
                    strCode = "Temperature fault - overload";
                    break;
                case 0x4210:
                    strCode = "Device temperature overrun";
                    break;
                case 0x4220:
                    strCode = "Device temperature underrun";
                    break;
                case 0x5010:
                    strCode = "Component malfunction";
                    break;
                case 0x5011:
                    strCode = "Non volatile memory loss";
                    break;
                case 0x8C00:
                    strCode = "Technology specific application fault";
                    break;
                case 0x8C10:
                    strCode = "Process variable range overrun";
                    break;
                case 0x8C30:
                    strCode = "Process variable range underrun";
                    break;
                case 0x8C41:
                    strCode = "Maintenance required";
                    break;
                // Any code not in the table gets the text Unknown, but its number still appears in
                // the appended line, so the event can be traced.
                default:
                    strCode = "Unknown";
                    break;
            }

            // Add to GUI
            tbEvents.AppendText($"{strType} ({strMode}): {strCode} (0x{code:X4})" + Environment.NewLine);
        }
    }
}
