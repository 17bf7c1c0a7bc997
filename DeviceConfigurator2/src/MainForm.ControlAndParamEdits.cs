/*
 * Handles the main form's device commands and tracks which parameter fields the user has edited.
 * Command handlers call a method on gripper inside a try. An IOException is shown and disconnects
 * control, and an InvalidOperationException is shown as not connected. Enable and Disable then
 * lock or unlock the motion buttons. Grip and release buttons turn their control name into an
 * index from 0 to 7 and copy it into the grip index combo box. TextChanged and CheckedChanged
 * handlers set a per-field dirty flag on the first edit and unlock that field's Apply button along
 * with Apply all and Reload all. Nothing in this file clears those flags.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IOLMaster;

namespace DeviceConfigurator2;

public partial class MainForm
 : Form, IViewLinkControl, IViewDevice, IViewGripper, IViewIEG, IViewRPG, IViewZPG, IViewCRG, IViewCRG200
{
    #region EVENTS
    #region System Menu
    /// <summary>
    /// Runs only after the user confirms the German prompt. It then asks the gripper to store its
    /// current configuration and fetches the configuration afterwards. If gripper is null, both
    /// calls are skipped by the null-conditional operator, so the handler returns with no message
    /// at all.
    /// </summary>
    private void storeConfigurationToolStripMenuItem_Click (object sender, EventArgs e)
    {
        // Any answer other than Yes, including closing the dialog, skips the whole block, so
        // nothing is sent.
        if (MessageBox.Show (this, "Aktuelle Konfiguration wird im Greifmodul gespeichert. Fortfahren?",
            "Konfiguration speichern", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Both calls share one try, so if StoreConfiguration throws, GetConfig is never
            // reached and the form is not refreshed from the device.
            try
            {
                gripper?.StoreConfiguration ();
                gripper?.GetConfig ();
            }
            catch (IOException)
            {
                MessageBox.Show (this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only the I/O case tears down the link. The not-connected and timeout cases below
                // leave control as it is.
                control.Disconnect ();
            }
            catch (InvalidOperationException)
            {
                // The message says the link is not connected. No disconnect is issued here because
                // there is no link to close.
                MessageBox.Show (this, "System Command not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                // In this file only this handler catches TimeoutException. A timeout from the
                // other command handlers is not caught here.
                MessageBox.Show (this, "System Command not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
    #endregion

    #region Greifer Ansteuerung
    /// <summary>
    /// Sends the enable command and then unlocks the motion controls. If the command fails, the
    /// early return leaves every button as it was (or as the disconnect set them), so the UI never
    /// shows an enabled gripper that the device did not accept.
    /// </summary>
    private void btnCtrlEnable_Click (object sender, EventArgs e)
    {
        // Only IOException and InvalidOperationException are caught. Any other exception from
        // CommandEnable leaves this handler before the buttons change.
        try
        {
            gripper?.CommandEnable ();
        }
        catch (IOException)
        {
            MessageBox.Show (this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Disconnect runs before the return. Whatever state the disconnect gives the buttons
            // is therefore kept, and no motion control is unlocked.
            control.Disconnect ();
            return;
        }
        catch (InvalidOperationException)
        {
            MessageBox.Show (this, "Failed to set cyclic output data: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Returning here keeps Enable active and the motion buttons locked.
            return;
        }

        // Reached only when the command did not throw. Enable and Disable are switched as a pair,
        // so exactly one of them is clickable afterwards.
        btnCtrlEnable.Enabled = false;
        btnCtrlDisable.Enabled = true;

        // Only a CRG type gets the grip index combo box unlocked. For any other type the combo box
        // keeps whatever Enabled state it had, while Disable always turns it off.
        if (gripper.IsCRG ())
        {
            cbCtrlGripIndex.Enabled = true;
        }

        // Homing is unlocked together with the grip buttons, so it is only clickable while the
        // gripper is enabled.
        btnCtrlHoming.Enabled = true;

        // All eight close/open pairs are unlocked for every gripper type; nothing here limits the
        // number of grip sets.
        btnCtrlGrip0Close.Enabled = true;
        btnCtrlGrip0Open.Enabled = true;
        btnCtrlGrip1Close.Enabled = true;
        btnCtrlGrip1Open.Enabled = true;
        btnCtrlGrip2Close.Enabled = true;
        btnCtrlGrip2Open.Enabled = true;
        btnCtrlGrip3Close.Enabled = true;
        btnCtrlGrip3Open.Enabled = true;
        btnCtrlGrip4Close.Enabled = true;
        btnCtrlGrip4Open.Enabled = true;
        btnCtrlGrip5Close.Enabled = true;
        btnCtrlGrip5Open.Enabled = true;
        btnCtrlGrip6Close.Enabled = true;
        btnCtrlGrip6Open.Enabled = true;
        btnCtrlGrip7Close.Enabled = true;
        btnCtrlGrip7Open.Enabled = true;
    }

    /// <summary>
    /// This mirrors btnCtrlEnable_Click. A failed disable returns early, so the motion controls
    /// stay unlocked and do not claim the gripper is off while the device may still be enabled.
    /// </summary>
    private void btnCtrlDisable_Click (object sender, EventArgs e)
    {
        try
        {
            gripper?.CommandDisable ();
        }
        catch (IOException)
        {
            // The I/O path shows the message and then disconnects. The early return after it
            // leaves the buttons as the disconnect set them.
            MessageBox.Show (this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            control.Disconnect ();
            return;
        }
        catch (InvalidOperationException)
        {
            // When not connected, the handler returns before touching any button, so Disable stays
            // clickable.
            MessageBox.Show (this, "Failed to set cyclic output data: Not connected to DC-IOLINK", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // These changes run only after CommandDisable returned without an exception, or when
        // gripper is null and the call was skipped.
        btnCtrlEnable.Enabled = true;
        btnCtrlDisable.Enabled = false;

        // Unlike Enable, the combo box is turned off for every gripper type, not only for CRG.
        cbCtrlGripIndex.Enabled = false;
        btnCtrlHoming.Enabled = false;

        // All sixteen grip buttons are locked again. This matches the set that btnCtrlEnable_Click
        // unlocks.
        btnCtrlGrip0Close.Enabled = false;
        btnCtrlGrip0Open.Enabled = false;
        btnCtrlGrip1Close.Enabled = false;
        btnCtrlGrip1Open.Enabled = false;
        btnCtrlGrip2Close.Enabled = false;
        btnCtrlGrip2Open.Enabled = false;
        btnCtrlGrip3Close.Enabled = false;
        btnCtrlGrip3Open.Enabled = false;
        btnCtrlGrip4Close.Enabled = false;
        btnCtrlGrip4Open.Enabled = false;
        btnCtrlGrip5Close.Enabled = false;
        btnCtrlGrip5Open.Enabled = false;
        btnCtrlGrip6Close.Enabled = false;
        btnCtrlGrip6Open.Enabled = false;
        btnCtrlGrip7Close.Enabled = false;
        btnCtrlGrip7Open.Enabled = false;
    }

    /// <summary>
    /// Homing changes no button state. The only effects are the command itself and the error
    /// handling, where an I/O failure also disconnects.
    /// </summary>
    private void btnCtrlHoming_Click (object sender, EventArgs e)
    {
        try
        {
            // With a null gripper the call is skipped and no error is shown.
            gripper?.CommandHoming ();
        }
        catch (IOException)
        {
            MessageBox.Show (this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The handler just ends after the disconnect; there is no state to roll back.
            control.Disconnect ();
        }
        catch (InvalidOperationException)
        {
            MessageBox.Show (this, "Failed to set cyclic output data: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// This is the shared LinkClicked handler for 24 link labels, three per grip set (close
    /// position, open position, force) for sets 0 to 7. It picks the target text box by the label's
    /// Name, so renaming a label in the designer silently sends it to the default branch.
    /// </summary>
    private void llblCtrlGrip_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The hard cast throws InvalidCastException if this handler is ever attached to a control
        // that is not a LinkLabel.
        LinkLabel linkLabel = (LinkLabel)sender;

        // The grip parameter tab is selected first. A control on a page that is not shown cannot
        // take focus, so Focus would have no effect before the switch.
        tabParams.SelectTab (tpGripParams);

        // Each label name maps to the text box with the same suffix; for example llblGrip2Force
        // focuses tbGrip2Force.
        switch (linkLabel.Name)
        {
            case "llblGrip0ClosePos":
                tbGrip0ClosePos.Focus ();
                break;
            case "llblGrip0OpenPos":
                tbGrip0OpenPos.Focus ();
                break;
            case "llblGrip0Force":
                tbGrip0Force.Focus ();
                break;
            case "llblGrip1ClosePos":
                tbGrip1ClosePos.Focus ();
                break;
            case "llblGrip1OpenPos":
                tbGrip1OpenPos.Focus ();
                break;
            case "llblGrip1Force":
                tbGrip1Force.Focus ();
                break;
            case "llblGrip2ClosePos":
                tbGrip2ClosePos.Focus ();
                break;
            case "llblGrip2OpenPos":
                tbGrip2OpenPos.Focus ();
                break;
            case "llblGrip2Force":
                tbGrip2Force.Focus ();
                break;
            case "llblGrip3ClosePos":
                tbGrip3ClosePos.Focus ();
                break;
            case "llblGrip3OpenPos":
                tbGrip3OpenPos.Focus ();
                break;
            case "llblGrip3Force":
                tbGrip3Force.Focus ();
                break;
            case "llblGrip4ClosePos":
                tbGrip4ClosePos.Focus ();
                break;
            case "llblGrip4OpenPos":
                tbGrip4OpenPos.Focus ();
                break;
            case "llblGrip4Force":
                tbGrip4Force.Focus ();
                break;
            case "llblGrip5ClosePos":
                tbGrip5ClosePos.Focus ();
                break;
            case "llblGrip5OpenPos":
                tbGrip5OpenPos.Focus ();
                break;
            case "llblGrip5Force":
                tbGrip5Force.Focus ();
                break;
            case "llblGrip6ClosePos":
                tbGrip6ClosePos.Focus ();
                break;
            case "llblGrip6OpenPos":
                tbGrip6OpenPos.Focus ();
                break;
            case "llblGrip6Force":
                tbGrip6Force.Focus ();
                break;
            case "llblGrip7ClosePos":
                tbGrip7ClosePos.Focus ();
                break;
            case "llblGrip7OpenPos":
                tbGrip7OpenPos.Focus ();
                break;
            case "llblGrip7Force":
                tbGrip7Force.Focus ();
                break;
            // An unknown label only writes a log line. The tab switch above has already happened
            // by then.
            default:
                Log ("Link label not handled");
                break;
        }


    }
    #endregion

    #region Greifer Ansteuerung Clicks
    /// <summary>
    /// This is the shared Click handler for the eight close buttons. For example, btnCtrlGrip3Close
    /// gives gripIndex 3. That index is sent with CommandGrip and then selected in cbCtrlGripIndex,
    /// so the combo box shows the last grip set used.
    /// </summary>
    private void btnCtrlGrip_Click (object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        // The initial 0 is overwritten on every handled name. The default branch returns before
        // gripIndex is used, so the 0 never reaches the device.
        byte gripIndex = 0;
        switch (btn.Name)
        {
            case "btnCtrlGrip0Close":
                gripIndex = 0;
                break;
            case "btnCtrlGrip1Close":
                gripIndex = 1;
                break;
            case "btnCtrlGrip2Close":
                gripIndex = 2;
                break;
            case "btnCtrlGrip3Close":
                gripIndex = 3;
                break;
            case "btnCtrlGrip4Close":
                gripIndex = 4;
                break;
            case "btnCtrlGrip5Close":
                gripIndex = 5;
                break;
            case "btnCtrlGrip6Close":
                gripIndex = 6;
                break;
            case "btnCtrlGrip7Close":
                gripIndex = 7;
                break;
            default:
                // An unknown button name is logged and the handler returns, so no command is sent
                // and the combo box is untouched.
                Log ("Button not handled");
                return;
        }

        try
        {
            // The index is a byte from 0 to 7, taken from the switch above.
            gripper?.CommandGrip (gripIndex);
        }
        catch (IOException)
        {
            // An I/O failure disconnects, but the method does not return here and still goes on to
            // update the combo box below.
            MessageBox.Show (this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            control.Disconnect ();
        }
        catch (InvalidOperationException)
        {
            MessageBox.Show (this, "Failed to set cyclic output data: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // This runs after the try whether or not the command succeeded. In WinForms, setting
        // SelectedIndex to a value at or beyond the item count throws ArgumentOutOfRangeException,
        // so cbCtrlGripIndex needs at least gripIndex + 1 items.
        cbCtrlGripIndex.SelectedIndex = gripIndex;
    }

    /// <summary>
    /// This is the release counterpart of btnCtrlGrip_Click for the eight open buttons, for example
    /// btnCtrlGrip5Open gives index 5. Unlike the grip handler, an unhandled name throws instead of
    /// being logged.
    /// </summary>
    private void btnCtrlRelease_Click (object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        // Every handled name overwrites this 0, and the default branch throws before it is read.
        byte gripIndex = 0;
        switch (btn.Name)
        {
            case "btnCtrlGrip0Open":
                gripIndex = 0;
                break;
            case "btnCtrlGrip1Open":
                gripIndex = 1;
                break;
            case "btnCtrlGrip2Open":
                gripIndex = 2;
                break;
            case "btnCtrlGrip3Open":
                gripIndex = 3;
                break;
            case "btnCtrlGrip4Open":
                gripIndex = 4;
                break;
            case "btnCtrlGrip5Open":
                gripIndex = 5;
                break;
            case "btnCtrlGrip6Open":
                gripIndex = 6;
                break;
            case "btnCtrlGrip7Open":
                gripIndex = 7;
                break;
            default:
                // The single-string constructor of ArgumentOutOfRangeException takes a parameter
                // name, so this text ends up as ParamName. The exception is not caught in this
                // method.
                throw new ArgumentOutOfRangeException ("Button not handled");
        }

        try
        {
            // With a null gripper the call is skipped and no message appears, but the combo box
            // below is still updated.
            gripper?.CommandRelease (gripIndex);
        }
        catch (IOException)
        {
            MessageBox.Show (this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            control.Disconnect ();
        }
        catch (InvalidOperationException e1)
        {
            // Unlike the other handlers, this message shows the full exception ToString(),
            // including its type and stack trace, rather than a fixed not-connected text.
            MessageBox.Show (this, "Failed to set cyclic output data: " + e1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // This runs whether or not the release succeeded, including after an I/O disconnect, and
        // has the same item-count requirement as in btnCtrlGrip_Click.
        cbCtrlGripIndex.SelectedIndex = gripIndex;
    }

    #endregion

    #region Parameter TextChanged
    /// <summary>
    /// This is the shared TextChanged handler for every parameter text box. Each case checks its
    /// own dirty flag, so only the first change to a field sets the flag and enables that field's
    /// Apply button plus Apply all and Reload all. Later keystrokes find the flag already set and
    /// change nothing. Grip arrays are indexed by set 0 to 7 and switch arrays by switch 0 to 3.
    /// </summary>
    private void tbParam_TextChanged (object sender, EventArgs e)
    {
        // The hard cast requires the sender to be a TextBox; any other control throws
        // InvalidCastException here.
        TextBox tb_param = (TextBox)sender;

        // The log entry is written on every change, before the dirty check, so each keystroke adds
        // one line even when the flags are already set.
        Log ("Text changed: " + tb_param.Name);

        switch (tb_param.Name)
        {
            case "tbRTOGrip":
                // rtoGripDirty is a single bool rather than an array entry, because there is only
                // one RTO grip field.
                if (rtoGripDirty == false)
                {
                    rtoGripDirty = true;
                    btnRTOGripApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbRTORelease":
                // This works like the RTO grip case, with its own flag and Apply button.
                if (rtoReleaseDirty == false)
                {
                    rtoReleaseDirty = true;
                    btnRTOReleaseApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // The close position field of set 0 sets gripNoPartDirty[0]. Each close position box
            // is tied to gripNoPartDirty at its own index.
            case "tbGrip0ClosePos":
                if (gripNoPartDirty[0] == false)
                {
                    gripNoPartDirty[0] = true;
                    btnGrip0ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Open position fields use gripReleaseDirty, at the same index as the grip set number
            // in the control name.
            case "tbGrip0OpenPos":
                if (gripReleaseDirty[0] == false)
                {
                    gripReleaseDirty[0] = true;
                    btnGrip0OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Force fields use gripForceDirty. Each of the three grip fields of a set therefore
            // has its own flag and Apply button.
            case "tbGrip0Force":
                if (gripForceDirty[0] == false)
                {
                    gripForceDirty[0] = true;
                    btnGrip0ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Set 1 follows the same pattern at index 1. The index in each case has to match the
            // digit in the text box name, or the wrong flag is set.
            case "tbGrip1ClosePos":
                if (gripNoPartDirty[1] == false)
                {
                    gripNoPartDirty[1] = true;
                    btnGrip1ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip1OpenPos":
                if (gripReleaseDirty[1] == false)
                {
                    gripReleaseDirty[1] = true;
                    btnGrip1OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip1Force":
                if (gripForceDirty[1] == false)
                {
                    gripForceDirty[1] = true;
                    btnGrip1ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Grip set 2 uses index 2 in all three arrays.
            case "tbGrip2ClosePos":
                if (gripNoPartDirty[2] == false)
                {
                    gripNoPartDirty[2] = true;
                    btnGrip2ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip2OpenPos":
                if (gripReleaseDirty[2] == false)
                {
                    gripReleaseDirty[2] = true;
                    btnGrip2OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip2Force":
                if (gripForceDirty[2] == false)
                {
                    gripForceDirty[2] = true;
                    btnGrip2ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Grip set 3 uses index 3.
            case "tbGrip3ClosePos":
                if (gripNoPartDirty[3] == false)
                {
                    gripNoPartDirty[3] = true;
                    btnGrip3ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip3OpenPos":
                if (gripReleaseDirty[3] == false)
                {
                    gripReleaseDirty[3] = true;
                    btnGrip3OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip3Force":
                if (gripForceDirty[3] == false)
                {
                    gripForceDirty[3] = true;
                    btnGrip3ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Grip set 4 uses index 4. The Apply buttons of sets 4 to 7 are enabled directly here,
            // not through btnParamSetEnabled.
            case "tbGrip4ClosePos":
                if (gripNoPartDirty[4] == false)
                {
                    gripNoPartDirty[4] = true;
                    btnGrip4ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip4OpenPos":
                if (gripReleaseDirty[4] == false)
                {
                    gripReleaseDirty[4] = true;
                    btnGrip4OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip4Force":
                if (gripForceDirty[4] == false)
                {
                    gripForceDirty[4] = true;
                    btnGrip4ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Grip set 5 uses index 5.
            case "tbGrip5ClosePos":
                if (gripNoPartDirty[5] == false)
                {
                    gripNoPartDirty[5] = true;
                    btnGrip5ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip5OpenPos":
                if (gripReleaseDirty[5] == false)
                {
                    gripReleaseDirty[5] = true;
                    btnGrip5OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip5Force":
                if (gripForceDirty[5] == false)
                {
                    gripForceDirty[5] = true;
                    btnGrip5ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Grip set 6 uses index 6.
            case "tbGrip6ClosePos":
                if (gripNoPartDirty[6] == false)
                {
                    gripNoPartDirty[6] = true;
                    btnGrip6ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip6OpenPos":
                if (gripReleaseDirty[6] == false)
                {
                    gripReleaseDirty[6] = true;
                    btnGrip6OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip6Force":
                if (gripForceDirty[6] == false)
                {
                    gripForceDirty[6] = true;
                    btnGrip6ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Grip set 7 uses index 7, the last entry of the grip arrays.
            case "tbGrip7ClosePos":
                if (gripNoPartDirty[7] == false)
                {
                    gripNoPartDirty[7] = true;
                    btnGrip7ClosePosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip7OpenPos":
                if (gripReleaseDirty[7] == false)
                {
                    gripReleaseDirty[7] = true;
                    btnGrip7OpenPosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbGrip7Force":
                if (gripForceDirty[7] == false)
                {
                    gripForceDirty[7] = true;
                    btnGrip7ForceApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;

            // Schalterposition TextChanged
            case "tbSwitch0Pos":
                // Switch position fields use switchPosDirty at the switch number from the name,
                // from 0 to 3.
                if (switchPosDirty[0] == false)
                {
                    switchPosDirty[0] = true;
                    btnSwitch0PosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Switch width fields have their own switchWidthDirty array, so position and width of
            // one switch are tracked and applied separately.
            case "tbSwitch0Width":
                if (switchWidthDirty[0] == false)
                {
                    switchWidthDirty[0] = true;
                    btnSwitch0WidthApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Switch 1 follows the same pattern at index 1.
            case "tbSwitch1Pos":
                if (switchPosDirty[1] == false)
                {
                    switchPosDirty[1] = true;
                    btnSwitch1PosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbSwitch1Width":
                if (switchWidthDirty[1] == false)
                {
                    switchWidthDirty[1] = true;
                    btnSwitch1WidthApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Switch 2 uses index 2.
            case "tbSwitch2Pos":
                if (switchPosDirty[2] == false)
                {
                    switchPosDirty[2] = true;
                    btnSwitch2PosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbSwitch2Width":
                if (switchWidthDirty[2] == false)
                {
                    switchWidthDirty[2] = true;
                    btnSwitch2WidthApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            // Switch 3 uses index 3, the last switch handled here.
            case "tbSwitch3Pos":
                if (switchPosDirty[3] == false)
                {
                    switchPosDirty[3] = true;
                    btnSwitch3PosApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            case "tbSwitch3Width":
                if (switchWidthDirty[3] == false)
                {
                    switchWidthDirty[3] = true;
                    btnSwitch3WidthApply.Enabled = true;

                    // für "Apply all" Button
                    btnParamsApplyAll.Enabled = true;
                    btnParamReloadAll.Enabled = true;
                }
                break;
            default:
                // An unmatched text box only produces this log line, whose wording says Button. No
                // flag is set and no button changes.
                Log ("Button not handled");
                break;
        }
    }

    #endregion

    #region Diagnose
    /// <summary>
    /// The maintenance interval box keeps its own flag and Apply button. Unlike the parameter
    /// fields, it does not unlock Apply all or Reload all, so it stays outside that group.
    /// </summary>
    private void tbDiagCyclesInterval_TextChanged (object sender, EventArgs e)
    {
        // As with the parameter fields, only the first edit changes state, and later edits are
        // ignored until the flag is cleared.
        if (maintenanceIntervalDirty == false)
        {
            maintenanceIntervalDirty = true;
            btnDiagMaintenanceIntervalApply.Enabled = true;
        }
    }
    #endregion

    #region Sonstige Checkboxen
    /// <summary>
    /// This fires on every toggle, including a toggle back to the original value, so the flag stays
    /// set even when the box ends where it started.
    /// </summary>
    private void cbInvHome_CheckedChanged (object sender, EventArgs e)
    {
        if (invHomingDirty == false)
        {
            invHomingDirty = true;
            // The invert homing setting has its own Apply button and also joins the Apply all /
            // Reload all group.
            btnInvHomeApply.Enabled = true;

            // für "Apply all" Button
            btnParamsApplyAll.Enabled = true;
            btnParamReloadAll.Enabled = true;
        }
    }

    #endregion

    #endregion
    #region HELFER-FUNKTIONEN
    /// <summary>
    /// Sets Enabled on one form field, chosen by matching the passed button's Name. The argument is
    /// used only for its name, and the matching field is what changes. The handled names are the
    /// two RTO buttons, invert homing, the three Apply buttons of grip sets 0 to 3 and the eight
    /// switch Apply buttons. Any other name, including the grip 4 to 7 Apply buttons, only reaches
    /// the log.
    /// </summary>
    private void btnParamSetEnabled (Button btn, bool enable)
    {
        switch (btn.Name)
        {
            // When the argument is the form's own field, this is the same as setting btn.Enabled
            // directly. The name lookup matters only if a different Button object carries the same
            // Name.
            case "btnRTOGripApply":
                btnRTOGripApply.Enabled = enable;
                break;
            case "btnRTOReleaseApply":
                btnRTOReleaseApply.Enabled = enable;
                break;
            case "btnInvHomeApply":
                btnInvHomeApply.Enabled = enable;
                break;
            // The grip cases run only from set 0 through set 3, three buttons per set.
            case "btnGrip0ClosePosApply":
                btnGrip0ClosePosApply.Enabled = enable;
                break;
            case "btnGrip0OpenPosApply":
                btnGrip0OpenPosApply.Enabled = enable;
                break;
            case "btnGrip0ForceApply":
                btnGrip0ForceApply.Enabled = enable;
                break;
            case "btnGrip1ClosePosApply":
                btnGrip1ClosePosApply.Enabled = enable;
                break;
            case "btnGrip1OpenPosApply":
                btnGrip1OpenPosApply.Enabled = enable;
                break;
            case "btnGrip1ForceApply":
                btnGrip1ForceApply.Enabled = enable;
                break;
            case "btnGrip2ClosePosApply":
                btnGrip2ClosePosApply.Enabled = enable;
                break;
            case "btnGrip2OpenPosApply":
                btnGrip2OpenPosApply.Enabled = enable;
                break;
            case "btnGrip2ForceApply":
                btnGrip2ForceApply.Enabled = enable;
                break;
            case "btnGrip3ClosePosApply":
                btnGrip3ClosePosApply.Enabled = enable;
                break;
            case "btnGrip3OpenPosApply":
                btnGrip3OpenPosApply.Enabled = enable;
                break;
            case "btnGrip3ForceApply":
                btnGrip3ForceApply.Enabled = enable;
                break;
            // Schalterposition Out
            case "btnSwitch0PosApply":
                // The switch cases cover position and width for switches 0 to 3, matching the
                // switch fields in tbParam_TextChanged.
                btnSwitch0PosApply.Enabled = enable;
                break;
            case "btnSwitch0WidthApply":
                btnSwitch0WidthApply.Enabled = enable;
                break;
            case "btnSwitch1PosApply":
                btnSwitch1PosApply.Enabled = enable;
                break;
            case "btnSwitch1WidthApply":
                btnSwitch1WidthApply.Enabled = enable;
                break;
            case "btnSwitch2PosApply":
                btnSwitch2PosApply.Enabled = enable;
                break;
            case "btnSwitch2WidthApply":
                btnSwitch2WidthApply.Enabled = enable;
                break;
            case "btnSwitch3PosApply":
                btnSwitch3PosApply.Enabled = enable;
                break;
            case "btnSwitch3WidthApply":
                btnSwitch3WidthApply.Enabled = enable;
                break;
            default:
                // Nothing is enabled or disabled for an unknown name; the call only writes this
                // log line.
                Log ("Button not handled");
                break;
        }
    }
    #endregion
}
