/*
 * Handles the CRG gripper control tab: the DQ test button, the permagrip on and off buttons, the
 * grip index selector and the link to the LED settings. Each command goes through the shared
 * gripper object, and failures are reported in message boxes. An IOException shows a message and
 * disconnects through the shared control, while an InvalidOperationException or a TimeoutException
 * only shows a message and keeps the connection. The permagrip buttons swap only after a command
 * completes without one of those exceptions.
 */
namespace DeviceConfigurator2 {
    using IOLMaster;
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class MainForm : Form, IViewLinkControl, IViewDevice, IViewGripper, IViewIEG, IViewRPG, IViewZPG, IViewCRG, IViewCRG200 {
        /// <summary>
        /// Sends a DQ request to the current gripper if one is set; nothing is read back or shown
        /// here, and no button state changes.
        /// </summary>
        private void btnTestSIOGetDQ_Click(object sender, EventArgs e) {
            try {
                this.gripper?.GetDQ();
            }
            catch (IOException) {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An I/O error ends the connection, unlike the other two failures, which leave it
                // open for another attempt.
                this.control.Disconnect();
            }
            catch (InvalidOperationException) {
                MessageBox.Show(this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException) {
                MessageBox.Show(this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCtrlPermagripOff_Click(object sender, EventArgs e) {
            try {
                ((CRG)this.gripper)?.SetPermagrip(false);
            }
            catch (IOException) {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.control.Disconnect();
                // Returning from each catch skips the button swap below, so the buttons keep their
                // state when the command fails.
                return;
            }
            catch (InvalidOperationException) {
                MessageBox.Show(this, "Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (TimeoutException) {
                MessageBox.Show(this, "Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only one of the two buttons is enabled at a time, so after turning permagrip off
            // only On can be pressed.
            this.btnCtrlPermagripOn.Enabled = true;
            this.btnCtrlPermagripOff.Enabled = false;
        }

        /// <summary>
        /// Switches to the LED settings tab and moves focus to its first preset label.
        /// </summary>
        private void llblControlLEDSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            this.tabParams.SelectTab(this.tpLEDSettings);
            this.lblLEDPreset0.Focus();
        }

        private void btnCtrlPermagripOn_Click(object sender, EventArgs e) {
            try {
                ((CRG)this.gripper)?.SetPermagrip(true);
            }
            catch (IOException) {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.control.Disconnect();
                return;
            }
            catch (InvalidOperationException) {
                MessageBox.Show(this, "Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (TimeoutException) {
                MessageBox.Show(this, "Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.btnCtrlPermagripOn.Enabled = false;
            this.btnCtrlPermagripOff.Enabled = true;
        }

        private void cbCtrlGripIndex_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Repeat is set before the index, and if SetRepeat throws, SetIndex is skipped, so
                // no index is sent.
                this.gripper?.SetRepeat(true);
                // The list position is sent as the index, so the entry at position 3 is sent as
                // byte 3.
                this.gripper?.SetIndex((byte)this.cbCtrlGripIndex.SelectedIndex);
            }
            catch (IOException) {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.control.Disconnect();
            }
            catch (InvalidOperationException) {
                MessageBox.Show(this, "Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException) {
                MessageBox.Show(this, "Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing) {
            // The disposing check ensures designer-created components are released only on
            // explicit disposal, not from the finalizer.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // The base call runs whether or not components is null, so the form's own resources
            // are released either way.
            base.Dispose(disposing);
        }
    }
}
