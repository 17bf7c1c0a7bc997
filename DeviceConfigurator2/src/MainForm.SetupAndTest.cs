/*
 * Handles the form's parameter, diagnostics, setup, test, demo, reset and firmware-update events,
 * and each one turns control input into calls on the gripper field. Most command handlers share
 * one error mapping. An IOException shows a message and calls control.Disconnect, an
 * InvalidOperationException reports no connection, a TimeoutException reports too many requests,
 * and conversion errors show a format or range message. A null gripper turns the ?. calls into
 * no-ops. Firmware updates chain two BackgroundWorkers through the shared fileData field:
 * fileChecker reads and verifies the image, its completed handler starts fileUploader after a Yes,
 * and fileUploader sends the image in steps paced by fwUpdateResultSignal.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DeviceConfigurator2
{
    public partial class MainForm : Form, IOLMaster.IViewLinkControl, IOLMaster.IViewDevice, IOLMaster.IViewGripper, IOLMaster.IViewIEG, IOLMaster.IViewRPG, IOLMaster.IViewZPG, IOLMaster.IViewCRG, IOLMaster.IViewCRG200
    {
        #region Apply all

        /// <summary>
        /// Sends every grip and switch field to the device in one pass, converting each text with
        /// us right before its setter. A bad field stops the sequence there, and the calls made
        /// before it are not undone. When gripper does not implement IIEG_RPG or IIEG, the ?. skips
        /// that call and does not evaluate its argument, so a bad text in a field only those types
        /// use raises no error.
        /// </summary>
        private void btnParamsApplyAll_Click(object sender, EventArgs e)
        {
            try
            {
                // With gripper null nothing is sent, but control still falls through to the button
                // reset at the end.
                if (gripper != null)
                {
                    (gripper as IOLMaster.IIEG_RPG)?.SetOvrGrip(Convert.ToByte(tbRTOGrip.Text, us));
                    (gripper as IOLMaster.IIEG_RPG)?.SetOvrRelease(Convert.ToByte(tbRTORelease.Text, us));
                    (gripper as IOLMaster.IIEG)?.SetHomingDirection(cbInvHome.Checked);

                    // Indexes 0 to 3 select the four grip sets. Each set takes a no-part limit and
                    // a release limit as floats and, for IIEG_RPG grippers, a force factor as a
                    // byte, so "256" or "-1" in a force field raises OverflowException.
                    gripper.SetGripNoPartLimit(0, Convert.ToSingle(tbGrip0ClosePos.Text, us));
                    gripper.SetGripReleaseLimit(0, Convert.ToSingle(tbGrip0OpenPos.Text, us));
                    (gripper as IOLMaster.IIEG_RPG)?.SetGripForceFactor(0, Convert.ToByte(tbGrip0Force.Text, us));

                    gripper.SetGripNoPartLimit(1, Convert.ToSingle(tbGrip1ClosePos.Text, us));
                    gripper.SetGripReleaseLimit(1, Convert.ToSingle(tbGrip1OpenPos.Text, us));
                    (gripper as IOLMaster.IIEG_RPG)?.SetGripForceFactor(1, Convert.ToByte(tbGrip1Force.Text, us));

                    gripper.SetGripNoPartLimit(2, Convert.ToSingle(tbGrip2ClosePos.Text, us));
                    gripper.SetGripReleaseLimit(2, Convert.ToSingle(tbGrip2OpenPos.Text, us));
                    (gripper as IOLMaster.IIEG_RPG)?.SetGripForceFactor(2, Convert.ToByte(tbGrip2Force.Text, us));

                    gripper.SetGripNoPartLimit(3, Convert.ToSingle(tbGrip3ClosePos.Text, us));
                    gripper.SetGripReleaseLimit(3, Convert.ToSingle(tbGrip3OpenPos.Text, us));
                    (gripper as IOLMaster.IIEG_RPG)?.SetGripForceFactor(3, Convert.ToByte(tbGrip3Force.Text, us));

                    // Indexes 0 to 3 select the four switch points, each taking a position and a
                    // width parsed as floats with us.
                    gripper.SetSwitchPosition(0, Convert.ToSingle(tbSwitch0Pos.Text, us));
                    gripper.SetSwitchWidth(0, Convert.ToSingle(tbSwitch0Width.Text, us));

                    gripper.SetSwitchPosition(1, Convert.ToSingle(tbSwitch1Pos.Text, us)); 
                    gripper.SetSwitchWidth(1, Convert.ToSingle(tbSwitch1Width.Text, us));

                    gripper.SetSwitchPosition(2, Convert.ToSingle(tbSwitch2Pos.Text, us));
                    gripper.SetSwitchWidth(2, Convert.ToSingle(tbSwitch2Width.Text, us));

                    gripper.SetSwitchPosition(3, Convert.ToSingle(tbSwitch3Pos.Text, us));
                    gripper.SetSwitchWidth(3, Convert.ToSingle(tbSwitch3Width.Text, us));
                }
            }
            catch (ArgumentNullException)
            {
                Log("Conversion error. Input string is null.");
                // The input-error cases return here and skip the button reset below, so the
                // per-field apply buttons stay enabled and the corrected value can be sent again.
                return;
            }
            catch (ArgumentOutOfRangeException)
            {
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
                MessageBox.Show(this, "Request not sent: Number format error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An I/O failure drops the link through control. Unlike the input errors above,
                // this case and the two below fall through to the button reset.
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Request not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Request not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after a full pass or a connection-level error. Every per-field apply button
            // is disabled together with apply-all and reload-all.
            btnRTOGripApply.Enabled = false;
            btnRTOReleaseApply.Enabled = false;
            btnInvHomeApply.Enabled = false;
            btnGrip0ClosePosApply.Enabled = false;
            btnGrip0OpenPosApply.Enabled = false;
            btnGrip0ForceApply.Enabled = false;
            btnGrip1ClosePosApply.Enabled = false;
            btnGrip1OpenPosApply.Enabled = false;
            btnGrip1ForceApply.Enabled = false;
            btnGrip2ClosePosApply.Enabled = false;
            btnGrip2OpenPosApply.Enabled = false;
            btnGrip2ForceApply.Enabled = false;
            btnGrip3ClosePosApply.Enabled = false;
            btnGrip3OpenPosApply.Enabled = false;
            btnGrip3ForceApply.Enabled = false;
            btnSwitch0PosApply.Enabled = false;
            btnSwitch0WidthApply.Enabled = false;
            btnSwitch1PosApply.Enabled = false;
            btnSwitch1WidthApply.Enabled = false;
            btnSwitch2PosApply.Enabled = false;
            btnSwitch2WidthApply.Enabled = false;
            btnSwitch3PosApply.Enabled = false;
            btnSwitch3WidthApply.Enabled = false;
            btnParamsApplyAll.Enabled = false;
            btnParamReloadAll.Enabled = false;
        }

        #endregion
        #region Setup and test

        /// <summary>
        /// Reads the current culture's group separators, as SetExtendedConfig writes them, unlike
        /// the grip parameters. OverflowException is not caught, so a too-large value escapes this
        /// handler; a sign is a format error. The apply button is disabled after any caught outcome.
        /// </summary>
        private void btnDiagMaintenanceIntervalApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Example, with a comma as the culture's group separator: "1,000" parses to 1000,
                // while "1.5", " 5" and an empty field are format errors, because only group
                // separators are allowed.
                gripper?.SetMaintenanceInterval(uint.Parse(tbDiagCyclesInterval.Text, System.Globalization.NumberStyles.AllowThousands));
            }
            catch (FormatException)
            {
                MessageBox.Show(this, "Request not sent: Number format error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (EncoderFallbackException)
            {
                MessageBox.Show(this, "Command not sent: Invalid characters in input field.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show(this, "Command not sent: Value out of range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show(this, "Command not sent: Null argument not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnDiagMaintenanceIntervalApply.Enabled = false;
        }

        /// <summary>
        /// Reads system diagnostics, grip diagnostics and the extended config in that order, and a
        /// throw skips the later reads. Only not-connected and timeout errors are caught; they are
        /// only logged, with no message box, and other exceptions escape.
        /// </summary>
        private void btnDiagReload_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.GetSysDiagnostics();
                gripper?.GetGripDiagnostics();
                gripper?.GetExtendedConfig();
            }
            catch (InvalidOperationException)
            {
                Log("Error loading diagnostics - not connected");
            }
            catch (TimeoutException)
            {
                Log("Error loading diagnostics - timed out");
            }
        }

        /// <summary>
        /// Same handling as the diagnostics reload: only not-connected and timeout errors are
        /// caught and logged.
        /// </summary>
        private void btnLogReload_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.GetLog();
            }
            catch (InvalidOperationException)
            {
                Log("Error loading log - not connected");
            }
            catch (TimeoutException)
            {
                Log("Error loading log - timed out");
            }
        }

        private void tbSetupSupervisorPassword_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnSetupSupervisorEnable_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The serial number is parsed with the current culture.
        /// </summary>
        private void btnSetupSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the hardware revision text together with the serial number. A negative or
                // too-large number raises OverflowException and an empty field raises
                // FormatException, so nothing is sent in either case.
                gripper?.SetIdentification(cbSetupHwRev.Text, Convert.ToUInt32(tbSetupSerialNo.Text));
            }
            catch (OverflowException)
            {
                MessageBox.Show(this, "Command not sent: Value out of range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(this, "Command not sent: Number format error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (EncoderFallbackException)
            {
                MessageBox.Show(this, "Command not sent: Invalid characters in input field.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show(this, "Command not sent: Value out of range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show(this, "Command not sent: Null argument not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSetupReset_Click(object sender, EventArgs e)
        {
            // back to the device's values shown on the identification page
            tbSetupSerialNo.Text = lblSerialNo.Text;
            cbSetupHwRev.Text = lblHWRev.Text;
        }

        /// <summary>
        /// TestEvent(true) here and TestEvent(false) below form the appear and disappear pair, and
        /// both use the same error mapping.
        /// </summary>
        private void btnSetupEventAppear_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.TestEvent(true);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Event Appear Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Event Appear Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSetupEventDisappear_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.TestEvent(false);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Event Disppear Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Event Disappear Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The demo handlers swallow every exception, so a failed demo command shows no message and
        /// does not disconnect.
        /// </summary>
        private void btnDemoStart_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.DemoEnable(true);
            }
            catch
            {
                // ignore
            }
        }

        private void btnDemoStop_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.DemoEnable(false);
            }
            catch
            {
                // ignore
            }
        }
        private void btnDemoWaitTime_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait time is converted with the current culture. Format and overflow errors
                // end up in the same silent handling as any other exception, so an invalid entry
                // is simply not sent.
                gripper?.SetDemoSleepTime(Convert.ToUInt32(cbDemoWaitTime.Text));
            }
            catch (FormatException)
            {
                // ignore
            }
            catch (OverflowException)
            {
                // ignore
            }
            catch
            {
                // ignore
            }
        }

        private void btnDemoCycleTime_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.GetDemoCycleTime();
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// TestEMC(true) here enters and TestEMC(false) below leaves, and both report errors as
        /// system commands.
        /// </summary>
        private void btnTestEMCEnter_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.TestEMC(true);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnTestEMCLeave_Click(object sender, EventArgs e)
        {
            try
            {
                gripper?.TestEMC(false);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnTestUpdateCounter_Click(object sender, EventArgs e)
        {
            try
            {
                // Requests the error counters again without restarting them.
                gripper?.GetErrorCounter();
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counters are cleared in the display before the request is sent. A bad cycle count
        /// sends no request, and the counters are read back only after the restart was sent.
        /// </summary>
        private void btnTestResetCounter_Click(object sender, EventArgs e)
        {
            var cycleLimit = 0u;
            lblTestReadTotal.Text = "0";
            lblTestWriteTotal.Text = "0";
            lblTestReadErrors.Text = "0";
            lblTestWriteErrors.Text = "0";
            try
            {
                // Converted with us before any request is made. "-5" raises OverflowException and
                // an empty field raises FormatException, and either leaves the zeroed labels shown
                // with nothing sent.
                cycleLimit = Convert.ToUInt32(cbTestCheckCycles.Text, us);
                gripper?.RestartErrorCounter(cycleLimit);
                gripper?.GetErrorCounter();
            }
            catch (OverflowException)
            {
                MessageBox.Show(this, "Request not sent: Value out of range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException)
            {
                MessageBox.Show(this, "Request not sent: Number format error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnTestResetCycleCounter_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the progress bar that a previous successful upload left visible. The check starts
        /// from FileOk, not from the result of ShowDialog.
        /// </summary>
        private void btnFirmwareUpdate_Click(object sender, EventArgs e)
        {
            tsProgressBar.Visible = false;
            openBinaryFileDialog.ShowDialog();
        }



        /// <summary>
        /// FileOk fires only for an accepted file name. The update button is disabled here, so no
        /// second check or upload can start until a completed handler enables it again.
        /// </summary>
        private void openBinaryFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            Log("Ok button clicked");
            btnFirmwareUpdate.Enabled = false;
            fileChecker.RunWorkerAsync(openBinaryFileDialog.FileName);
        }

        private void fileChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            var fullFilePath = (string)e.Argument;
            var checksum = 0u;
            var fileChecksum = 0u;
            var payloadSize = 0u;
            try
            {
                // Reads the whole image into the shared fileData field, which the uploader later
                // sends; a read failure gives result -1.
                fileData = File.ReadAllBytes(fullFilePath);
            }
            catch (Exception exc)
            {
                Log(exc.ToString());
                e.Result = -1;
                return;
            }
            // As checked here, the 32-byte header holds the payload size in bytes 0-3 and the
            // checksum in bytes 4-7, read by BitConverter in the machine's byte order. Example: a
            // 1056-byte file must declare 1024. A file shorter than 4 bytes makes BitConverter
            // throw, which ends the worker with e.Error set.
            payloadSize = BitConverter.ToUInt32(fileData, 0);
            Console.WriteLine($"Size read: {payloadSize}");
            // payloadSize is a uint and Length - 32 is an int, so both widen to long. A file under
            // 32 bytes gives a negative difference that never matches, which yields -2.
            if (payloadSize != fileData.Length - 32)
            {
                e.Result = -2;
                return;
            }
            fileChecksum = BitConverter.ToUInt32(fileData, 4);
            Console.WriteLine($"Checksum read: {fileChecksum}");
            // The checksum covers only the payload after the header, starting from uint.MaxValue
            // as the seed. This throws if gripper is null, and that also surfaces through e.Error.
            checksum = gripper.ChecksumCreate(ref fileData, 32, fileData.Length - 32, uint.MaxValue);
            Console.WriteLine($"Checksum calculated: {checksum}");
            if (checksum != fileChecksum)
            {
                e.Result = -3;
                return;
            }
            // 0 is the only success code, and the completed handler maps -1, -2 and -3 to their
            // messages.
            e.Result = 0;
        }

        /// <summary>
        /// Runs on the UI thread. Every failed check clears fileData, so a rejected image cannot be
        /// uploaded later.
        /// </summary>
        private void fileChecker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is read only when there was no error or cancellation, because reading
            // Result after a failed worker rethrows its error.
            if (!e.Cancelled && e.Error == null)
            {
                var result = (int)e.Result;
                if (result == 0)
                {
                    // OK
                    if (MessageBox.Show(this, "Firmware wird aktualisiert. Fortfahren?", "Firmware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tsProgressBar.Visible = true;
                        tsProgressBar.Value = 0;
                        if (!fileUploader.IsBusy)
                        {
                            fileUploader.RunWorkerAsync();
                        }
                        else
                        {
                            // The new image is not started while an upload runs. The running
                            // upload is asked to cancel instead, and it notices this only after
                            // its next fwUpdateResultSignal wait.
                            fileUploader.CancelAsync();
                        }
                    }
                }
                else
                {
                    if (result == -1)
                        MessageBox.Show(this, "Lesefehler. Firmware kann nicht aktualisiert werden.", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    else
                    if (result == -2)
                        MessageBox.Show(this, "Falsche Dateigröße. Firmware kann nicht aktualisiert werden.", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    else
                    if (result == -3)
                        MessageBox.Show(this, "Ungültige Prüfsumme. Firmware kann nicht aktualisiert werden.", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    else
                        MessageBox.Show(this, "Unbekannter Fehler. Firmware kann nicht aktualisiert werden.", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    fileData = null;
                }
            }
            else
            {
                fileData = null;
                MessageBox.Show(this, "Unbekannter Fehler. Firmware kann nicht aktualisiert werden.", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
            }
            // Stays disabled while an upload sends fileData; fileUploader_RunWorkerCompleted enables it.
            btnFirmwareUpdate.Enabled = !fileUploader.IsBusy;
        }

        /// <summary>
        /// Sends fileData in three phases: UpdateStart with the whole image, 1024-byte blocks
        /// through UpdateProgram, then UpdateEnd. After the start and after each block, the thread
        /// blocks on fwUpdateResultSignal with no timeout. Result codes: -1 and -2 are start
        /// failures, -3 and -5 are cancellations, -4 is a block failure, -6 is an end failure and 0
        /// is success.
        /// </summary>
        private void fileUploader_DoWork(object sender, DoWorkEventArgs e)
        {
            var ptr = 0u;
            var i = 0;
            var n = 1024;
            try
            {
                gripper?.UpdateStart(fileData);
            }
            catch (InvalidOperationException)
            {
                Log("Not connected");
                e.Result = -1;
                return;
            }
            catch (ArgumentException)
            {
                Log("Failed to read Vendor ID or Device ID from binary");
                e.Result = -2;
                return;
            }
            // Cancellation is checked only after this wait and after each block's wait, so a
            // pending CancelAsync cannot interrupt a wait itself.
            fwUpdateResultSignal.WaitOne();
            if (fileUploader.CancellationPending)
            {
                Log("Cancelling -3");
                e.Result = -3;
                return;
            }
            // Progress is split into 10 after the start, 10 to 90 across the blocks, and 100 at
            // the end.
            fileUploader.ReportProgress(10);
            Log("Entering loop");
            // n is shrunk to the remaining byte count when the next full block would overrun. The
            // loop ends once n is 0, so no empty block is sent. Example with 2500 bytes: blocks of
            // 1024 at 0, 1024 at 1024, 452 at 2048, then n = 0. A length that is an exact multiple of 1024
            // also reaches n = 0 after the last full block.
            while (n != 0)
            {
                try
                {
                    // ptr and i hold the same offset, one as uint and one as int, and offsets
                    // count from the start of fileData, header included.
                    gripper?.UpdateProgram(ptr, ref fileData, i, n);
                }
                catch (Exception)
                {
                    // Any exception from a block ends the upload with -4. The bar is set to 100
                    // first, and the completed handler then hides it.
                    fileUploader.ReportProgress(100);
                    e.Result = -4;
                    return;
                }
                fwUpdateResultSignal.WaitOne();
                if (fileUploader.CancellationPending)
                {
                    Log("Cancelling -5");
                    e.Result = -5;
                    return;
                }
                // i is still the offset before this block, so the first block reports 10. Example
                // with 2500 bytes, after the block at 1024: (int)(1024 / 2500 * 80) + 10 = 32 + 10
                // = 42.
                fileUploader.ReportProgress((int)((float)i / fileData.Length * 80.0f) + 10);
                ptr += (uint)n;
                i += n;
                if (i + n > fileData.Length)
                {
                    Log("Count: {0}\n", n);
                    n = fileData.Length - i;
                }
            }
            try
            {
                // Only InvalidOperationException maps to -6; any other exception from UpdateEnd
                // ends the worker with e.Error set.
                gripper?.UpdateEnd();
            }
            catch (InvalidOperationException)
            {
                Log("Cancelling -6");
                e.Result = -6;
                return;
            }
            fileUploader.ReportProgress(100);
            e.Result = 0;
            Log("Success");
        }

        /// <summary>
        /// Enables the update button again. On success the progress bar stays visible; only the
        /// failure paths clear fileData and hide it.
        /// </summary>
        private void fileUploader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Log("Entering");
            // Cancelled is not checked, because cancellation comes back as result -3 or -5.
            // e.Error is tested first because reading e.Result would rethrow it.
            if (e.Error == null)
            {
                var result = (int)e.Result;
                if (result == 0)
                {
                    Log("Upload success\n");
                    btnFirmwareUpdate.Enabled = true;
                    // This box has no owner window, unlike the error box below.
                    MessageBox.Show("Firmware Update successfully stored!", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Log("Upload error\n");
                    MessageBox.Show(this, "Firmware konnte nicht aktualisiert werden. Fehlercode: " + result + ".", "Firmware Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fileData = null;
                    btnFirmwareUpdate.Enabled = true;
                    tsProgressBar.Visible = false;
                }
            }
            else
            {
                // Reached when DoWork threw an exception it did not catch, such as one from
                // UpdateEnd other than InvalidOperationException.
                Log("Cancelled: {0}", e.Error);
                fileData = null;
                btnFirmwareUpdate.Enabled = true;
                tsProgressBar.Visible = false;
            }
        }

        private void fileUploader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread through ReportProgress, so the bar can be set directly. The
            // values from DoWork stay between 10 and 100.
            tsProgressBar.Value = e.ProgressPercentage;
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows a fixed information box and sends nothing to the device.
            MessageBox.Show(this, "Konfigurationsprogramm für Greifmodule mit IO-Link Schnittstelle." + Environment.NewLine + "Copyright (c) 2016 Contoso Automation GmbH & Co. KG.", "Device Configurator", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void deviceResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reset is sent only after Yes, and No leaves the device untouched.
            if (MessageBox.Show(this, "Greifmodul wird neu gestartet. Fortfahren?", "Geräteneustart", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    gripper?.DeviceReset();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Werkseinstellungen des Greifmoduls werden wiederhergestellt. Fortfahren?", "Werkseinstellungen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    gripper?.FactoryReset();
                    // The configuration is requested again right after the factory reset, and a
                    // throw from the reset skips this request.
                    gripper?.GetConfig();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void resetCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first and uses the same error mapping as the other system
            // commands.
            if (MessageBox.Show(this, "Der Wartungszähler des Greifmoduls wird zurückgesetzt. Fortfahren?", "Wartung bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    gripper?.MaintenanceCounterReset();
                }
                catch (IOException)
                {
                    MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Disconnect();
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (TimeoutException)
                {
                    MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Maintenance

        private void setIntervalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The page is selected first, since a control on a hidden page cannot take focus.
            tabParams.SelectTab(tpDiagnostics);
            tbDiagCyclesInterval.Focus();
        }
        #endregion
    }
}
