/*
 * Lays out four areas of MainForm: the manual control panel with its grip-index list, the IO-Link
 * panel, the identification tab and the grip-parameter tab. Each control takes its localized text,
 * size and position from MainForm's resources through one ComponentResourceManager. It is then
 * placed into its parent panel or table cell and, where it takes input, hooked to a MainForm
 * handler. The parameter tab repeats one row shape (caption, input, unit, apply button) for eight
 * grip blocks and four switch blocks, and every such row shares one edit handler and one apply
 * handler. Each control field must already hold an instance before this runs.
 */
using System.Windows.Forms;

namespace DeviceConfigurator2 {
    public partial class MainForm : Form, IOLMaster.IViewLinkControl, IOLMaster.IViewDevice, IOLMaster.IViewGripper, IOLMaster.IViewIEG, IOLMaster.IViewRPG, IOLMaster.IViewZPG, IOLMaster.IViewCRG, IOLMaster.IViewCRG200 {
        /// <summary>
        /// Only sets properties, parent links and event subscriptions; it constructs nothing, so a
        /// null field throws NullReferenceException at its first use below. Subscriptions use +=,
        /// so a second call would add every handler again and each would then run twice per click
        /// or edit.
        /// </summary>
        private void InitializeIdentificationAndGripParams() {
            // The manager is bound to the MainForm type, so every key below resolves against
            // MainForm's resource set for the current UI culture. ApplyResources sets each
            // property that has an entry named "key.Property" and leaves properties without an
            // entry unchanged.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceConfigurator2.MainForm));

            // 
            // btnCtrlGrip3Close
            // 
            this.btnCtrlGrip3Close.UseVisualStyleBackColor = false;
            // Only two properties are set for this button here. Because UseVisualStyleBackColor is
            // false, it paints with its BackColor rather than the themed face, unlike most buttons
            // in this method. Clicks go to btnCtrlGrip_Click with this button as sender.
            this.btnCtrlGrip3Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip3ClosePos
            // 
            resources.ApplyResources(this.lblGrip3ClosePos, "lblGrip3ClosePos");
            // A Transparent BackColor makes WinForms paint the parent's background behind the
            // label. The transparency works only against the parent, not against sibling controls
            // that overlap the label.
            this.lblGrip3ClosePos.BackColor = System.Drawing.Color.Transparent;
            // ApplyResources takes its key from its own string argument, so the lookup above does
            // not depend on this Name. Name is what Controls.Find and the ControlCollection string
            // indexer match on. Keeping key, field and Name identical keeps those lookups and the
            // resource entries in step.
            this.lblGrip3ClosePos.Name = "lblGrip3ClosePos";
            // 
            // lblGrip3OpenPos
            // 
            resources.ApplyResources(this.lblGrip3OpenPos, "lblGrip3OpenPos");
            // Same transparent treatment as the close-position label, so both grip-3 position
            // captions blend into whatever panel holds them.
            this.lblGrip3OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip3OpenPos.Name = "lblGrip3OpenPos";
            // 
            // pControlControl
            // 
            resources.ApplyResources(this.pControlControl, "pControlControl");
            // ControlLight with a single-line border frames the manual command controls as one
            // visible group.
            this.pControlControl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pControlControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Add order sets each child's index in the panel's Controls collection. The first
            // child added gets index 0, which is the front of the z-order. Positions come from
            // resources, so reordering these calls does not move anything, but it does change
            // which child draws on top where two overlap.
            this.pControlControl.Controls.Add(this.btnCtrlPermagripOn);
            // The grip-index list sits among the command buttons in the same panel, not in the
            // parameter table.
            this.pControlControl.Controls.Add(this.cbCtrlGripIndex);
            this.pControlControl.Controls.Add(this.btnCtrlPermagripOff);
            this.pControlControl.Controls.Add(this.lblControlControl);
            // Homing, enable and disable each get their own handler below, so every button's
            // action is fixed by the handler it calls.
            this.pControlControl.Controls.Add(this.btnCtrlHoming);
            this.pControlControl.Controls.Add(this.btnCtrlEnable);
            this.pControlControl.Controls.Add(this.btnCtrlDisable);
            this.pControlControl.Name = "pControlControl";
            // 
            // btnCtrlPermagripOn
            // 
            resources.ApplyResources(this.btnCtrlPermagripOn, "btnCtrlPermagripOn");
            // Name matches the field and the resource key, as for every control in this method.
            this.btnCtrlPermagripOn.Name = "btnCtrlPermagripOn";
            this.btnCtrlPermagripOn.UseVisualStyleBackColor = true;
            // Permagrip on and off are two buttons with two handlers instead of one toggle, so
            // neither handler needs the sender to know which way to switch.
            this.btnCtrlPermagripOn.Click += new System.EventHandler(this.btnCtrlPermagripOn_Click);
            // 
            // cbCtrlGripIndex
            // 
            this.cbCtrlGripIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // ApplyResources fills the layout and text properties here; the list entries come from
            // their own keys below, not from this call.
            resources.ApplyResources(this.cbCtrlGripIndex, "cbCtrlGripIndex");
            this.cbCtrlGripIndex.FormattingEnabled = true;
            // The handler is attached before the entries are added.
            // cbCtrlGripIndex_SelectedIndexChanged reads the choice as SelectedIndex, which for
            // this list runs from 0 to 7, or -1 with no selection.
            this.cbCtrlGripIndex.SelectedIndexChanged += new System.EventHandler(this.cbCtrlGripIndex_SelectedIndexChanged);
            // Loads eight entries from keys cbCtrlGripIndex.Items, then .Items1 through .Items7,
            // so index 0 is the key without a numeric suffix and index 7 is .Items7. The count
            // matches the eight blocks Grip0 to Grip7 in the parameter table. GetString returns
            // null for a key it cannot find, and a ComboBox rejects null items, so a missing entry
            // makes AddRange throw ArgumentNullException.
            this.cbCtrlGripIndex.Items.AddRange(new object[] {
            resources.GetString("cbCtrlGripIndex.Items"),
            resources.GetString("cbCtrlGripIndex.Items1"),
            resources.GetString("cbCtrlGripIndex.Items2"),
            resources.GetString("cbCtrlGripIndex.Items3"),
            resources.GetString("cbCtrlGripIndex.Items4"),
            resources.GetString("cbCtrlGripIndex.Items5"),
            resources.GetString("cbCtrlGripIndex.Items6"),
            resources.GetString("cbCtrlGripIndex.Items7")});
            // Name set last; it plays no part in loading the entries above.
            this.cbCtrlGripIndex.Name = "cbCtrlGripIndex";
            // 
            // btnCtrlPermagripOff
            // 
            resources.ApplyResources(this.btnCtrlPermagripOff, "btnCtrlPermagripOff");
            // The off button mirrors the on button: resources first, then name and themed face.
            this.btnCtrlPermagripOff.Name = "btnCtrlPermagripOff";
            this.btnCtrlPermagripOff.UseVisualStyleBackColor = true;
            // btnCtrlPermagripOff_Click is separate from btnCtrlPermagripOn_Click, so each
            // direction can be changed without touching the other.
            this.btnCtrlPermagripOff.Click += new System.EventHandler(this.btnCtrlPermagripOff_Click);
            // 
            // lblControlControl
            // 
            resources.ApplyResources(this.lblControlControl, "lblControlControl");
            // Transparent like the other panel captions, so the panel's ControlLight shows behind
            // the text.
            this.lblControlControl.BackColor = System.Drawing.Color.Transparent;
            this.lblControlControl.Name = "lblControlControl";
            // 
            // btnCtrlHoming
            // 
            resources.ApplyResources(this.btnCtrlHoming, "btnCtrlHoming");
            this.btnCtrlHoming.Name = "btnCtrlHoming";
            this.btnCtrlHoming.UseVisualStyleBackColor = true;
            // Homing has its own handler. No other control in this method triggers that action.
            this.btnCtrlHoming.Click += new System.EventHandler(this.btnCtrlHoming_Click);
            // 
            // btnCtrlEnable
            // 
            resources.ApplyResources(this.btnCtrlEnable, "btnCtrlEnable");
            this.btnCtrlEnable.Name = "btnCtrlEnable";
            this.btnCtrlEnable.UseVisualStyleBackColor = true;
            // Enable and disable are two separate buttons with separate handlers, so neither has
            // to check current state to choose its action.
            this.btnCtrlEnable.Click += new System.EventHandler(this.btnCtrlEnable_Click);
            // 
            // btnCtrlDisable
            // 
            resources.ApplyResources(this.btnCtrlDisable, "btnCtrlDisable");
            this.btnCtrlDisable.Name = "btnCtrlDisable";
            this.btnCtrlDisable.UseVisualStyleBackColor = true;
            // This is the last child of pControlControl. Its position in the panel comes from
            // resources, not from this wiring.
            this.btnCtrlDisable.Click += new System.EventHandler(this.btnCtrlDisable_Click);
            // 
            // pControlIOLink
            // 
            this.tlpControl.SetColumnSpan(this.pControlIOLink, 2);
            // Eleven children go into this panel. Unlike pControlControl, the panel's own
            // resources are applied after the children are added. The children's positions come
            // from their own resource keys, so this order does not move them.
            this.pControlIOLink.Controls.Add(this.cbIOLinkRepeat);
            this.pControlIOLink.Controls.Add(this.lblIOLinkLEDIndexValue);
            this.pControlIOLink.Controls.Add(this.lblIOLinkLEDIndex);
            this.pControlIOLink.Controls.Add(this.lblIOLinkGripIndexValue);
            this.pControlIOLink.Controls.Add(this.lblIOLinkGripIndex);
            this.pControlIOLink.Controls.Add(this.cbIOLinkBrakeOpen);
            this.pControlIOLink.Controls.Add(this.rbIOLinkRelease);
            this.pControlIOLink.Controls.Add(this.rbIOLinkGrip);
            this.pControlIOLink.Controls.Add(this.chbIOLinkHoming);
            this.pControlIOLink.Controls.Add(this.chbIOLinkEnabled);
            this.pControlIOLink.Controls.Add(this.lblControlIOLink);
            // Resources for the panel itself come after its Controls are filled; the Name follows.
            resources.ApplyResources(this.pControlIOLink, "pControlIOLink");
            this.pControlIOLink.Name = "pControlIOLink";
            // 
            // cbIOLinkRepeat
            // 
            resources.ApplyResources(this.cbIOLinkRepeat, "cbIOLinkRepeat");
            // This method attaches no event handler to this check box or to any other input in the
            // IO-Link panel. A user change here raises nothing wired in this method, and the state
            // only matters where it is read.
            this.cbIOLinkRepeat.Name = "cbIOLinkRepeat";
            this.cbIOLinkRepeat.UseVisualStyleBackColor = true;
            // 
            // lblIOLinkLEDIndexValue
            // 
            resources.ApplyResources(this.lblIOLinkLEDIndexValue, "lblIOLinkLEDIndexValue");
            // Each ...Value label sits beside a caption label: LEDIndexValue with LEDIndex and
            // GripIndexValue with GripIndex. Their starting text comes from the resources.
            this.lblIOLinkLEDIndexValue.Name = "lblIOLinkLEDIndexValue";
            // 
            // lblIOLinkLEDIndex
            // 
            resources.ApplyResources(this.lblIOLinkLEDIndex, "lblIOLinkLEDIndex");
            this.lblIOLinkLEDIndex.Name = "lblIOLinkLEDIndex";
            // 
            // lblIOLinkGripIndexValue
            // 
            resources.ApplyResources(this.lblIOLinkGripIndexValue, "lblIOLinkGripIndexValue");
            // Grip-index value label; its starting text comes only from the resources.
            this.lblIOLinkGripIndexValue.Name = "lblIOLinkGripIndexValue";
            // 
            // lblIOLinkGripIndex
            // 
            resources.ApplyResources(this.lblIOLinkGripIndex, "lblIOLinkGripIndex");
            this.lblIOLinkGripIndex.Name = "lblIOLinkGripIndex";
            // 
            // cbIOLinkBrakeOpen
            // 
            resources.ApplyResources(this.cbIOLinkBrakeOpen, "cbIOLinkBrakeOpen");
            this.cbIOLinkBrakeOpen.Name = "cbIOLinkBrakeOpen";
            // Another unwired check box; its checked state is set and read, not reacted to, as far
            // as this method goes.
            this.cbIOLinkBrakeOpen.UseVisualStyleBackColor = true;
            // 
            // rbIOLinkRelease
            // 
            resources.ApplyResources(this.rbIOLinkRelease, "rbIOLinkRelease");
            this.rbIOLinkRelease.Name = "rbIOLinkRelease";
            // Both radio buttons share pControlIOLink as parent, so WinForms treats them as one
            // group. Checking one unchecks the other, as long as AutoCheck keeps its default true.
            // TabStop is set explicitly on both.
            this.rbIOLinkRelease.TabStop = true;
            this.rbIOLinkRelease.UseVisualStyleBackColor = true;
            // 
            // rbIOLinkGrip
            // 
            resources.ApplyResources(this.rbIOLinkGrip, "rbIOLinkGrip");
            this.rbIOLinkGrip.Name = "rbIOLinkGrip";
            // Grip and release are the two choices of that radio group. No CheckedChanged handler
            // is attached to either here.
            this.rbIOLinkGrip.TabStop = true;
            this.rbIOLinkGrip.UseVisualStyleBackColor = true;
            // 
            // chbIOLinkHoming
            // 
            resources.ApplyResources(this.chbIOLinkHoming, "chbIOLinkHoming");
            this.chbIOLinkHoming.Name = "chbIOLinkHoming";
            // Homing and enabled flags in the IO-Link panel carry no handlers here, unlike the
            // homing and enable buttons in pControlControl, which have click handlers.
            this.chbIOLinkHoming.UseVisualStyleBackColor = true;
            // 
            // chbIOLinkEnabled
            // 
            resources.ApplyResources(this.chbIOLinkEnabled, "chbIOLinkEnabled");
            this.chbIOLinkEnabled.Name = "chbIOLinkEnabled";
            this.chbIOLinkEnabled.UseVisualStyleBackColor = true;
            // 
            // lblControlIOLink
            // 
            resources.ApplyResources(this.lblControlIOLink, "lblControlIOLink");
            // The IO-Link caption uses the same transparent treatment as the control panel's
            // caption.
            this.lblControlIOLink.BackColor = System.Drawing.Color.Transparent;
            this.lblControlIOLink.Name = "lblControlIOLink";
            // 
            // tpIdentification
            // 
            resources.ApplyResources(this.tpIdentification, "tpIdentification");
            // The identification tab holds one child, the table, which carries every label and the
            // reload strip.
            this.tpIdentification.Controls.Add(this.tlpIdentification);
            this.tpIdentification.Name = "tpIdentification";
            // With UseVisualStyleBackColor true, the tab page paints the themed tab background
            // instead of its BackColor.
            this.tpIdentification.UseVisualStyleBackColor = true;
            // MouseEnter on the page fires only when the pointer enters a part of the page not
            // covered by a child. Over the table, the table gets the event instead of the page.
            this.tpIdentification.MouseEnter += new System.EventHandler(this.tpIdentification_MouseEnter);
            // 
            // tlpIdentification
            // 
            resources.ApplyResources(this.tlpIdentification, "tlpIdentification");
            // Cells are (column, row). Column 0 holds captions and column 1 values. Row 0 is the
            // header, then 1 vendor name, 2 vendor text, 3 product name, 4 product ID, 5 product
            // text, 6 serial number, 7 hardware revision, 8 firmware revision and 9 the reload
            // strip. Because every cell is given explicitly, the order of these Add calls does not
            // decide placement.
            this.tlpIdentification.Controls.Add(this.lblVendorName, 1, 1);
            // A field ending in Text is the column-0 caption, and the same name without that
            // suffix is the column-1 value. For lblVendorText and lblProductText, "Text" is part
            // of the value's name, so their captions are lblVendorTextText and lblProductTextText.
            this.tlpIdentification.Controls.Add(this.lblVendorNameText, 0, 1);
            this.tlpIdentification.Controls.Add(this.lblIdentificationValue, 1, 0);
            // Header pair in row 0: lblIdentificationParam above the captions and
            // lblIdentificationValue above the values.
            this.tlpIdentification.Controls.Add(this.lblIdentificationParam, 0, 0);
            this.tlpIdentification.Controls.Add(this.lblProductID, 1, 4);
            this.tlpIdentification.Controls.Add(this.lblProductIdText, 0, 4);
            this.tlpIdentification.Controls.Add(this.lblProductNameText, 0, 3);
            this.tlpIdentification.Controls.Add(this.lblProductName, 1, 3);
            this.tlpIdentification.Controls.Add(this.lblVendorText, 1, 2);
            this.tlpIdentification.Controls.Add(this.lblVendorTextText, 0, 2);
            // Serial number, hardware revision and firmware revision rows (6, 7, 8) are added
            // bottom-up, caption first; the explicit rows keep them in top-down order on screen.
            this.tlpIdentification.Controls.Add(this.lblFWRevText, 0, 8);
            this.tlpIdentification.Controls.Add(this.lblHWRevText, 0, 7);
            this.tlpIdentification.Controls.Add(this.lblSerialNoText, 0, 6);
            this.tlpIdentification.Controls.Add(this.lblFWRev, 1, 8);
            this.tlpIdentification.Controls.Add(this.lblHWRev, 1, 7);
            this.tlpIdentification.Controls.Add(this.lblSerialNo, 1, 6);
            this.tlpIdentification.Controls.Add(this.lblProductText, 1, 5);
            this.tlpIdentification.Controls.Add(this.lblProductTextText, 0, 5);
            // The reload strip takes row 9 starting at column 0; the span that stretches it over
            // column 1 is set further down.
            this.tlpIdentification.Controls.Add(this.pTlpIdentification, 0, 9);
            this.tlpIdentification.Name = "tlpIdentification";
            // 
            // lblVendorName
            // 
            resources.ApplyResources(this.lblVendorName, "lblVendorName");
            // Value label for the vendor name; it starts with whatever text the resources hold.
            this.lblVendorName.Name = "lblVendorName";
            // 
            // lblVendorNameText
            // 
            resources.ApplyResources(this.lblVendorNameText, "lblVendorNameText");
            this.lblVendorNameText.Name = "lblVendorNameText";
            // 
            // lblIdentificationValue
            // 
            resources.ApplyResources(this.lblIdentificationValue, "lblIdentificationValue");
            this.lblIdentificationValue.Name = "lblIdentificationValue";
            // 
            // lblIdentificationParam
            // 
            resources.ApplyResources(this.lblIdentificationParam, "lblIdentificationParam");
            // Only the row-0 header caption gets a transparent background among the identification
            // labels; the other labels keep their default.
            this.lblIdentificationParam.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentificationParam.Name = "lblIdentificationParam";
            // 
            // lblProductID
            // 
            resources.ApplyResources(this.lblProductID, "lblProductID");
            // Product ID value in column 1 of row 4. Its caption field is spelled
            // lblProductIdText, with "Id" in a different case.
            this.lblProductID.Name = "lblProductID";
            // 
            // lblProductIdText
            // 
            resources.ApplyResources(this.lblProductIdText, "lblProductIdText");
            this.lblProductIdText.Name = "lblProductIdText";
            // 
            // lblProductNameText
            // 
            resources.ApplyResources(this.lblProductNameText, "lblProductNameText");
            this.lblProductNameText.Name = "lblProductNameText";
            // 
            // lblProductName
            // 
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            // 
            // lblVendorText
            // 
            resources.ApplyResources(this.lblVendorText, "lblVendorText");
            // Vendor-text value in column 1 of row 2; its caption is lblVendorTextText.
            this.lblVendorText.Name = "lblVendorText";
            // 
            // lblVendorTextText
            // 
            resources.ApplyResources(this.lblVendorTextText, "lblVendorTextText");
            this.lblVendorTextText.Name = "lblVendorTextText";
            // 
            // lblFWRevText
            // 
            resources.ApplyResources(this.lblFWRevText, "lblFWRevText");
            this.lblFWRevText.Name = "lblFWRevText";
            // 
            // lblHWRevText
            // 
            resources.ApplyResources(this.lblHWRevText, "lblHWRevText");
            this.lblHWRevText.Name = "lblHWRevText";
            // 
            // lblSerialNoText
            // 
            resources.ApplyResources(this.lblSerialNoText, "lblSerialNoText");
            this.lblSerialNoText.Name = "lblSerialNoText";
            // 
            // lblFWRev
            // 
            resources.ApplyResources(this.lblFWRev, "lblFWRev");
            // Firmware-revision value, column 1 of row 8.
            this.lblFWRev.Name = "lblFWRev";
            // 
            // lblHWRev
            // 
            resources.ApplyResources(this.lblHWRev, "lblHWRev");
            this.lblHWRev.Name = "lblHWRev";
            // 
            // lblSerialNo
            // 
            resources.ApplyResources(this.lblSerialNo, "lblSerialNo");
            this.lblSerialNo.Name = "lblSerialNo";
            // 
            // lblProductText
            // 
            resources.ApplyResources(this.lblProductText, "lblProductText");
            // Product-text value in column 1 of row 5; its caption is lblProductTextText.
            this.lblProductText.Name = "lblProductText";
            // 
            // lblProductTextText
            // 
            resources.ApplyResources(this.lblProductTextText, "lblProductTextText");
            this.lblProductTextText.Name = "lblProductTextText";
            // 
            // pTlpIdentification
            // 
            this.pTlpIdentification.BackColor = System.Drawing.SystemColors.ControlLightLight;
            // A span of 2 covers both columns the identification table uses, so the strip with the
            // reload button runs under captions and values alike.
            this.tlpIdentification.SetColumnSpan(this.pTlpIdentification, 2);
            this.pTlpIdentification.Controls.Add(this.btnIdentificationReload);
            resources.ApplyResources(this.pTlpIdentification, "pTlpIdentification");
            this.pTlpIdentification.Name = "pTlpIdentification";
            // 
            // btnIdentificationReload
            // 
            resources.ApplyResources(this.btnIdentificationReload, "btnIdentificationReload");
            this.btnIdentificationReload.Name = "btnIdentificationReload";
            this.btnIdentificationReload.UseVisualStyleBackColor = true;
            // Reload is the only click handler on this tab. Refreshing any identification value
            // goes through btnIdentificationReload_Click, not through individual labels.
            this.btnIdentificationReload.Click += new System.EventHandler(this.btnIdentificationReload_Click);
            // 
            // tpGripParams
            // 
            resources.ApplyResources(this.tpGripParams, "tpGripParams");
            // Like the identification tab, this page holds a single table that contains every
            // parameter control.
            this.tpGripParams.Controls.Add(this.tlpGripParams);
            this.tpGripParams.Name = "tpGripParams";
            this.tpGripParams.UseVisualStyleBackColor = true;
            // Fires only over parts of the page not covered by the table or another child, like
            // tpIdentification_MouseEnter.
            this.tpGripParams.MouseEnter += new System.EventHandler(this.tpGripParams_MouseEnter);
            // 
            // tlpGripParams
            // 
            resources.ApplyResources(this.tlpGripParams, "tlpGripParams");
            // Columns are 0 caption, 1 input, 2 unit and 3 apply button. Row 0 is the header, and
            // rows 1 to 3 hold the two RTO values and the inverted-home flag. Grip block n takes
            // rows 4+4n to 7+4n: a colored header at 4+4n, close position at 5+4n, open position
            // at 6+4n and force at 7+4n. For example, grip 5 gives 24, 25, 26, 27. Switch block n
            // starts at 36+3n, with position at 37+3n and width at 38+3n; switch 2 gives 42, 43,
            // 44. Row 48 is the reload-all/apply-all strip.
            this.tlpGripParams.Controls.Add(this.lblGrip5ForceUnit, 2, 27);
            this.tlpGripParams.Controls.Add(this.tbGrip5Force, 1, 27);
            this.tlpGripParams.Controls.Add(this.lblParamGrip5Force, 0, 27);
            // Grip 7 close position sits at 5+4×7 = 33, right under its header at row 32.
            this.tlpGripParams.Controls.Add(this.lblParamGrip7ClosePos, 0, 33);
            // The grip headers for 7, 6, 5 and 4 are added before most of their rows. The explicit
            // rows (32, 28, 24, 20) place them, so insertion order has no effect on layout.
            this.tlpGripParams.Controls.Add(this.pParamGrip7, 0, 32);
            this.tlpGripParams.Controls.Add(this.pParamGrip6, 0, 28);
            this.tlpGripParams.Controls.Add(this.pParamGrip5, 0, 24);
            this.tlpGripParams.Controls.Add(this.pParamGrip4, 0, 20);
            // Row 1 pairs the caption lblParamRTOClose with the box tbRTOGrip. Row 2 pairs
            // lblParamRTOOpen with tbRTORelease. So "close" goes with grip and "open" with
            // release, and their units are lblRTOCloseUnit and lblRTOOpenUnit.
            this.tlpGripParams.Controls.Add(this.lblParamRTOClose, 0, 1);
            this.tlpGripParams.Controls.Add(this.tbRTOGrip, 1, 1);
            this.tlpGripParams.Controls.Add(this.tbRTORelease, 1, 2);
            // cbInvHome is the only check box in the input column. Every other input in this table
            // is a text box.
            this.tlpGripParams.Controls.Add(this.cbInvHome, 1, 3);
            this.tlpGripParams.Controls.Add(this.btnRTOReleaseApply, 3, 2);
            this.tlpGripParams.Controls.Add(this.btnInvHomeApply, 3, 3);
            this.tlpGripParams.Controls.Add(this.lblRTOCloseUnit, 2, 1);
            this.tlpGripParams.Controls.Add(this.lblRTOOpenUnit, 2, 2);
            this.tlpGripParams.Controls.Add(this.btnRTOGripApply, 3, 1);
            this.tlpGripParams.Controls.Add(this.lblParamsUnit, 2, 0);
            this.tlpGripParams.Controls.Add(this.lblParamsValue, 1, 0);
            this.tlpGripParams.Controls.Add(this.lblParamsParam, 0, 0);
            // The bottom strip sits at row 48, after switch 3 width at row 47 (38+3×3).
            this.tlpGripParams.Controls.Add(this.pTableParam, 0, 48);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch3Width, 0, 47);
            this.tlpGripParams.Controls.Add(this.tbSwitch3Width, 1, 47);
            this.tlpGripParams.Controls.Add(this.lblSwitch3WidthUnit, 2, 47);
            this.tlpGripParams.Controls.Add(this.btnSwitch3WidthApply, 3, 47);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch3Pos, 0, 46);
            this.tlpGripParams.Controls.Add(this.tbSwitch3Pos, 1, 46);
            this.tlpGripParams.Controls.Add(this.lblSwitch3PosUnit, 2, 46);
            this.tlpGripParams.Controls.Add(this.btnSwitch3PosApply, 3, 46);
            this.tlpGripParams.Controls.Add(this.btnSwitch2WidthApply, 3, 44);
            this.tlpGripParams.Controls.Add(this.lblSwitch2WidthUnit, 2, 44);
            this.tlpGripParams.Controls.Add(this.tbSwitch2Width, 1, 44);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch2Width, 0, 44);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch2Pos, 0, 43);
            this.tlpGripParams.Controls.Add(this.tbSwitch2Pos, 1, 43);
            this.tlpGripParams.Controls.Add(this.lblSwitch2PosUnit, 2, 43);
            this.tlpGripParams.Controls.Add(this.btnSwitch2PosApply, 3, 43);
            // Switch 1 apply buttons sit at rows 40 and 41 (37+3 and 38+3), column 3.
            this.tlpGripParams.Controls.Add(this.btnSwitch1WidthApply, 3, 41);
            this.tlpGripParams.Controls.Add(this.btnSwitch1PosApply, 3, 40);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch1Width, 0, 41);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch1Pos, 0, 40);
            this.tlpGripParams.Controls.Add(this.tbSwitch1Width, 1, 41);
            this.tlpGripParams.Controls.Add(this.tbSwitch1Pos, 1, 40);
            this.tlpGripParams.Controls.Add(this.lblSwitch1WidthUnit, 2, 41);
            this.tlpGripParams.Controls.Add(this.lblSwitch1PosUnit, 2, 40);
            this.tlpGripParams.Controls.Add(this.pParamSwitch1, 0, 39);
            this.tlpGripParams.Controls.Add(this.pParamSwitch2, 0, 42);
            this.tlpGripParams.Controls.Add(this.pParamSwitch3, 0, 45);
            this.tlpGripParams.Controls.Add(this.pParamSwitch0, 0, 36);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch0Width, 0, 38);
            this.tlpGripParams.Controls.Add(this.lblParamSwitch0Pos, 0, 37);
            this.tlpGripParams.Controls.Add(this.tbSwitch0Width, 1, 38);
            this.tlpGripParams.Controls.Add(this.tbSwitch0Pos, 1, 37);
            this.tlpGripParams.Controls.Add(this.lblSwitch0WidthUnit, 2, 38);
            this.tlpGripParams.Controls.Add(this.lblSwitch0PosUnit, 2, 37);
            this.tlpGripParams.Controls.Add(this.btnSwitch0WidthApply, 3, 38);
            this.tlpGripParams.Controls.Add(this.btnSwitch0PosApply, 3, 37);
            // Grip 3 rows are 17, 18 and 19 (5+12, 6+12, 7+12), with the header panel at 16.
            this.tlpGripParams.Controls.Add(this.btnGrip3ForceApply, 3, 19);
            this.tlpGripParams.Controls.Add(this.btnGrip3OpenPosApply, 3, 18);
            this.tlpGripParams.Controls.Add(this.lblGrip3ForceUnit, 2, 19);
            this.tlpGripParams.Controls.Add(this.lblGrip3OpenUnit, 2, 18);
            this.tlpGripParams.Controls.Add(this.lblGrip3CloseUnit, 2, 17);
            this.tlpGripParams.Controls.Add(this.btnGrip3ClosePosApply, 3, 17);
            this.tlpGripParams.Controls.Add(this.tbGrip3Force, 1, 19);
            this.tlpGripParams.Controls.Add(this.tbGrip3OpenPos, 1, 18);
            this.tlpGripParams.Controls.Add(this.tbGrip3ClosePos, 1, 17);
            this.tlpGripParams.Controls.Add(this.lblParamGrip3Force, 0, 19);
            this.tlpGripParams.Controls.Add(this.lblParamGrip3OpenPos, 0, 18);
            this.tlpGripParams.Controls.Add(this.lblParamGrip3ClosePos, 0, 17);
            this.tlpGripParams.Controls.Add(this.pParamGrip3, 0, 16);
            // Grip 2 rows are 13, 14 and 15 (5+8, 6+8, 7+8), with the header at 12.
            this.tlpGripParams.Controls.Add(this.btnGrip2ForceApply, 3, 15);
            this.tlpGripParams.Controls.Add(this.lblGrip2ForceUnit, 2, 15);
            this.tlpGripParams.Controls.Add(this.tbGrip2Force, 1, 15);
            this.tlpGripParams.Controls.Add(this.lblParamGrip2Force, 0, 15);
            this.tlpGripParams.Controls.Add(this.btnGrip2OpenPosApply, 3, 14);
            this.tlpGripParams.Controls.Add(this.btnGrip2ClosePosApply, 3, 13);
            this.tlpGripParams.Controls.Add(this.lblGrip2OpenUnit, 2, 14);
            this.tlpGripParams.Controls.Add(this.lblGrip2CloseUnit, 2, 13);
            this.tlpGripParams.Controls.Add(this.tbGrip2OpenPos, 1, 14);
            this.tlpGripParams.Controls.Add(this.tbGrip2ClosePos, 1, 13);
            this.tlpGripParams.Controls.Add(this.lblParamGrip2OpenPos, 0, 14);
            this.tlpGripParams.Controls.Add(this.lblParamGrip2ClosePos, 0, 13);
            // Grip 1 rows are 9, 10 and 11, with the header at 8; its force caption is added later
            // in the list but still lands in row 11.
            this.tlpGripParams.Controls.Add(this.btnGrip1ForceApply, 3, 11);
            this.tlpGripParams.Controls.Add(this.btnGrip1OpenPosApply, 3, 10);
            this.tlpGripParams.Controls.Add(this.btnGrip1ClosePosApply, 3, 9);
            this.tlpGripParams.Controls.Add(this.tbGrip1Force, 1, 11);
            this.tlpGripParams.Controls.Add(this.tbGrip1OpenPos, 1, 10);
            this.tlpGripParams.Controls.Add(this.tbGrip1ClosePos, 1, 9);
            this.tlpGripParams.Controls.Add(this.lblGrip1ForceUnit, 2, 11);
            this.tlpGripParams.Controls.Add(this.lblGrip1OpenUnit, 2, 10);
            this.tlpGripParams.Controls.Add(this.lblGrip1CloseUnit, 2, 9);
            this.tlpGripParams.Controls.Add(this.lblParamGrip1OpenPos, 0, 10);
            this.tlpGripParams.Controls.Add(this.lblParamGrip1ClosePos, 0, 9);
            this.tlpGripParams.Controls.Add(this.pParamGrip1, 0, 8);
            // Grip 0 rows are 5, 6 and 7, directly after the inverted-home row 3 and the grip 0
            // header at row 4.
            this.tlpGripParams.Controls.Add(this.lblParamGrip0Force, 0, 7);
            this.tlpGripParams.Controls.Add(this.tbGrip0Force, 1, 7);
            this.tlpGripParams.Controls.Add(this.lblGrip0ForceUnit, 2, 7);
            this.tlpGripParams.Controls.Add(this.btnGrip0ForceApply, 3, 7);
            this.tlpGripParams.Controls.Add(this.btnGrip0OpenPosApply, 3, 6);
            this.tlpGripParams.Controls.Add(this.btnGrip0ClosePosApply, 3, 5);
            this.tlpGripParams.Controls.Add(this.tbGrip0OpenPos, 1, 6);
            this.tlpGripParams.Controls.Add(this.tbGrip0ClosePos, 1, 5);
            this.tlpGripParams.Controls.Add(this.lblGrip0OpenUnit, 2, 6);
            this.tlpGripParams.Controls.Add(this.lblGrip0CloseUnit, 2, 5);
            this.tlpGripParams.Controls.Add(this.lblParamGrip0OpenPos, 0, 6);
            this.tlpGripParams.Controls.Add(this.lblParamGrip0ClosePos, 0, 5);
            // RTO open caption at row 2 and inverted-home caption at row 3 complete the three rows
            // above the first grip block.
            this.tlpGripParams.Controls.Add(this.lblParamRTOOpen, 0, 2);
            this.tlpGripParams.Controls.Add(this.lblParamInvHome, 0, 3);
            this.tlpGripParams.Controls.Add(this.pParamGrip0, 0, 4);
            this.tlpGripParams.Controls.Add(this.pParamGrip2, 0, 12);
            this.tlpGripParams.Controls.Add(this.lblParamGrip1Force, 0, 11);
            // Grip 4 rows 21 to 23 (5+16 to 7+16); the rest of this list fills grips 4 to 7 in
            // mixed order, which the explicit cells make irrelevant.
            this.tlpGripParams.Controls.Add(this.lblGrip4CloseUnit, 2, 21);
            this.tlpGripParams.Controls.Add(this.btnGrip4ClosePosApply, 3, 21);
            this.tlpGripParams.Controls.Add(this.tbGrip4ClosePos, 1, 21);
            this.tlpGripParams.Controls.Add(this.lblParamGrip4ClosePos, 0, 21);
            this.tlpGripParams.Controls.Add(this.btnGrip5ClosePosApply, 3, 25);
            this.tlpGripParams.Controls.Add(this.btnGrip7ClosePosApply, 3, 33);
            this.tlpGripParams.Controls.Add(this.lblGrip7CloseUnit, 2, 33);
            this.tlpGripParams.Controls.Add(this.tbGrip7ClosePos, 1, 33);
            this.tlpGripParams.Controls.Add(this.btnGrip6ClosePosApply, 3, 29);
            this.tlpGripParams.Controls.Add(this.tbGrip6ClosePos, 1, 29);
            this.tlpGripParams.Controls.Add(this.lblGrip6CloseUnit, 2, 29);
            this.tlpGripParams.Controls.Add(this.lblParamGrip6ClosePos, 0, 29);
            this.tlpGripParams.Controls.Add(this.btnGrip4OpenPosApply, 3, 22);
            this.tlpGripParams.Controls.Add(this.lblParamGrip4OpenPos, 0, 22);
            this.tlpGripParams.Controls.Add(this.lblGrip4OpenUnit, 2, 22);
            this.tlpGripParams.Controls.Add(this.tbGrip4OpenPos, 1, 22);
            this.tlpGripParams.Controls.Add(this.tbGrip4Force, 1, 23);
            this.tlpGripParams.Controls.Add(this.lblParamGrip4Force, 0, 23);
            this.tlpGripParams.Controls.Add(this.lblGrip4ForceUnit, 2, 23);
            this.tlpGripParams.Controls.Add(this.btnGrip4ForceApply, 3, 23);
            this.tlpGripParams.Controls.Add(this.lblParamGrip7OpenPos, 0, 34);
            this.tlpGripParams.Controls.Add(this.tbGrip7OpenPos, 1, 34);
            this.tlpGripParams.Controls.Add(this.lblGrip7OpenUnit, 2, 34);
            this.tlpGripParams.Controls.Add(this.btnGrip7OpenPosApply, 3, 34);
            this.tlpGripParams.Controls.Add(this.btnGrip7ForceApply, 3, 35);
            this.tlpGripParams.Controls.Add(this.btnGrip6ForceApply, 3, 31);
            this.tlpGripParams.Controls.Add(this.btnGrip6OpenPosApply, 3, 30);
            this.tlpGripParams.Controls.Add(this.lblGrip6ForceUnit, 2, 31);
            this.tlpGripParams.Controls.Add(this.tbGrip6Force, 1, 31);
            this.tlpGripParams.Controls.Add(this.lblParamGrip6Force, 0, 31);
            this.tlpGripParams.Controls.Add(this.lblGrip7ForceUnit, 2, 35);
            this.tlpGripParams.Controls.Add(this.lblGrip6OpenUnit, 2, 30);
            this.tlpGripParams.Controls.Add(this.tbGrip6OpenPos, 1, 30);
            this.tlpGripParams.Controls.Add(this.lblParamGrip6OpenPos, 0, 30);
            this.tlpGripParams.Controls.Add(this.tbGrip7Force, 1, 35);
            this.tlpGripParams.Controls.Add(this.lblParamGrip7Force, 0, 35);
            // Grip 5 close and open rows 25 and 26, next to force at 27, which was added at the
            // top of the list.
            this.tlpGripParams.Controls.Add(this.lblParamGrip5ClosePos, 0, 25);
            this.tlpGripParams.Controls.Add(this.lblGrip5CloseUnit, 2, 25);
            this.tlpGripParams.Controls.Add(this.tbGrip5ClosePos, 1, 25);
            this.tlpGripParams.Controls.Add(this.lblGrip5OpenUnit, 2, 26);
            this.tlpGripParams.Controls.Add(this.tbGrip5OpenPos, 1, 26);
            this.tlpGripParams.Controls.Add(this.lblParamGrip5OpenPos, 0, 26);
            this.tlpGripParams.Controls.Add(this.btnGrip5OpenPosApply, 3, 26);
            this.tlpGripParams.Controls.Add(this.btnGrip5ForceApply, 3, 27);
            // The table's Name is set after all its cells are filled; nothing above depends on it.
            this.tlpGripParams.Name = "tlpGripParams";
            // 
            // lblGrip5ForceUnit
            // 
            resources.ApplyResources(this.lblGrip5ForceUnit, "lblGrip5ForceUnit");
            // Unit labels show text from their resource entries; this method performs no unit
            // conversion.
            this.lblGrip5ForceUnit.Name = "lblGrip5ForceUnit";
            // 
            // tbGrip5Force
            // 
            resources.ApplyResources(this.tbGrip5Force, "tbGrip5Force");
            this.tbGrip5Force.Name = "tbGrip5Force";
            // Every parameter text box shares tbParam_TextChanged, so the handler can only tell
            // them apart through its sender argument. TextChanged fires on each keystroke and also
            // whenever code assigns Text. No length or character limit is set here beyond what the
            // resources may carry.
            this.tbGrip5Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblParamGrip5Force
            // 
            resources.ApplyResources(this.lblParamGrip5Force, "lblParamGrip5Force");
            this.lblParamGrip5Force.Name = "lblParamGrip5Force";
            // 
            // lblParamGrip7ClosePos
            // 
            resources.ApplyResources(this.lblParamGrip7ClosePos, "lblParamGrip7ClosePos");
            // Caption for grip 7 close position; it pairs with tbGrip7ClosePos in the same row 33.
            this.lblParamGrip7ClosePos.Name = "lblParamGrip7ClosePos";
            // 
            // pParamGrip7
            // 
            this.pParamGrip7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            // A span of 4 stretches the header band across the caption, input, unit and apply
            // columns. Without it the band would fill only column 0.
            this.tlpGripParams.SetColumnSpan(this.pParamGrip7, 4);
            // The visible header text lives in a label inside the panel, so the panel supplies the
            // color and the label the text.
            this.pParamGrip7.Controls.Add(this.lblParamGrip7);
            // Panel resources are applied after its label is added, the same order used for every
            // header panel in this table.
            resources.ApplyResources(this.pParamGrip7, "pParamGrip7");
            this.pParamGrip7.Name = "pParamGrip7";
            // 
            // lblParamGrip7
            // 
            resources.ApplyResources(this.lblParamGrip7, "lblParamGrip7");
            this.lblParamGrip7.Name = "lblParamGrip7";
            // 
            // pParamGrip6
            // 
            this.pParamGrip6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.tlpGripParams.SetColumnSpan(this.pParamGrip6, 4);
            this.pParamGrip6.Controls.Add(this.lblParamGrip6);
            resources.ApplyResources(this.pParamGrip6, "pParamGrip6");
            this.pParamGrip6.Name = "pParamGrip6";
            // 
            // lblParamGrip6
            // 
            resources.ApplyResources(this.lblParamGrip6, "lblParamGrip6");
            this.lblParamGrip6.Name = "lblParamGrip6";
            // 
            // pParamGrip5
            // 
            this.pParamGrip5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.tlpGripParams.SetColumnSpan(this.pParamGrip5, 4);
            this.pParamGrip5.Controls.Add(this.lblParamGrip5);
            resources.ApplyResources(this.pParamGrip5, "pParamGrip5");
            this.pParamGrip5.Name = "pParamGrip5";
            // 
            // lblParamGrip5
            // 
            resources.ApplyResources(this.lblParamGrip5, "lblParamGrip5");
            this.lblParamGrip5.Name = "lblParamGrip5";
            // 
            // pParamGrip4
            // 
            this.pParamGrip4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            this.tlpGripParams.SetColumnSpan(this.pParamGrip4, 4);
            this.pParamGrip4.Controls.Add(this.lblParamGrip4);
            resources.ApplyResources(this.pParamGrip4, "pParamGrip4");
            this.pParamGrip4.Name = "pParamGrip4";
            // 
            // lblParamGrip4
            // 
            resources.ApplyResources(this.lblParamGrip4, "lblParamGrip4");
            this.lblParamGrip4.Name = "lblParamGrip4";
            // 
            // lblParamRTOClose
            // 
            resources.ApplyResources(this.lblParamRTOClose, "lblParamRTOClose");
            // Caption for row 1; despite its name it labels the grip timeout box tbRTOGrip.
            this.lblParamRTOClose.Name = "lblParamRTOClose";
            // 
            // tbRTOGrip
            // 
            resources.ApplyResources(this.tbRTOGrip, "tbRTOGrip");
            this.tbRTOGrip.Name = "tbRTOGrip";
            // Shares tbParam_TextChanged with every other parameter box, including the switch
            // position and width boxes.
            this.tbRTOGrip.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbRTORelease
            // 
            resources.ApplyResources(this.tbRTORelease, "tbRTORelease");
            this.tbRTORelease.Name = "tbRTORelease";
            // Release timeout box in row 2, under the caption lblParamRTOOpen.
            this.tbRTORelease.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // cbInvHome
            // 
            resources.ApplyResources(this.cbInvHome, "cbInvHome");
            // The inverted-home flag takes its text and checked state from resources like any
            // other control.
            this.cbInvHome.Name = "cbInvHome";
            this.cbInvHome.UseVisualStyleBackColor = true;
            // A check box raises no TextChanged when toggled, so it gets its own CheckedChanged
            // handler. Sending the value still goes through btnInvHomeApply and the shared apply
            // handler.
            this.cbInvHome.CheckedChanged += new System.EventHandler(this.cbInvHome_CheckedChanged);
            // 
            // btnRTOReleaseApply
            // 
            resources.ApplyResources(this.btnRTOReleaseApply, "btnRTOReleaseApply");
            this.btnRTOReleaseApply.Name = "btnRTOReleaseApply";
            this.btnRTOReleaseApply.UseVisualStyleBackColor = true;
            // Every per-row apply button in the table goes to btnParamApply_Click, so the clicked
            // button, received as sender, is what names the row being applied. A new row's button
            // has to be wired to this same handler to take part.
            this.btnRTOReleaseApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnInvHomeApply
            // 
            resources.ApplyResources(this.btnInvHomeApply, "btnInvHomeApply");
            this.btnInvHomeApply.Name = "btnInvHomeApply";
            this.btnInvHomeApply.UseVisualStyleBackColor = true;
            // The inverted-home row uses the shared apply handler like the text rows, even though
            // its input is a check box.
            this.btnInvHomeApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblRTOCloseUnit
            // 
            resources.ApplyResources(this.lblRTOCloseUnit, "lblRTOCloseUnit");
            this.lblRTOCloseUnit.Name = "lblRTOCloseUnit";
            // 
            // lblRTOOpenUnit
            // 
            resources.ApplyResources(this.lblRTOOpenUnit, "lblRTOOpenUnit");
            this.lblRTOOpenUnit.Name = "lblRTOOpenUnit";
            // 
            // btnRTOGripApply
            // 
            resources.ApplyResources(this.btnRTOGripApply, "btnRTOGripApply");
            this.btnRTOGripApply.Name = "btnRTOGripApply";
            this.btnRTOGripApply.UseVisualStyleBackColor = true;
            // Grip timeout apply button in row 1, column 3, on the same handler as all row
            // buttons.
            this.btnRTOGripApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblParamsUnit
            // 
            resources.ApplyResources(this.lblParamsUnit, "lblParamsUnit");
            // The three row-0 headings (parameter, value, unit) are transparent so the table
            // background shows through; column 3 has no heading.
            this.lblParamsUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblParamsUnit.Name = "lblParamsUnit";
            // 
            // lblParamsValue
            // 
            resources.ApplyResources(this.lblParamsValue, "lblParamsValue");
            this.lblParamsValue.BackColor = System.Drawing.Color.Transparent;
            this.lblParamsValue.Name = "lblParamsValue";
            // 
            // lblParamsParam
            // 
            resources.ApplyResources(this.lblParamsParam, "lblParamsParam");
            this.lblParamsParam.BackColor = System.Drawing.Color.Transparent;
            this.lblParamsParam.Name = "lblParamsParam";
            // 
            // pTableParam
            // 
            this.pTableParam.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tlpGripParams.SetColumnSpan(this.pTableParam, 4);
            // The strip holds only the two whole-table actions; single-row actions stay on the
            // per-row buttons.
            this.pTableParam.Controls.Add(this.btnParamReloadAll);
            this.pTableParam.Controls.Add(this.btnParamsApplyAll);
            resources.ApplyResources(this.pTableParam, "pTableParam");
            this.pTableParam.Name = "pTableParam";
            // 
            // btnParamReloadAll
            // 
            resources.ApplyResources(this.btnParamReloadAll, "btnParamReloadAll");
            // With BackColor Transparent and UseVisualStyleBackColor false, the button face shows
            // the strip's ControlLightLight. ButtonBase allows a transparent back color.
            this.btnParamReloadAll.BackColor = System.Drawing.Color.Transparent;
            this.btnParamReloadAll.Name = "btnParamReloadAll";
            this.btnParamReloadAll.UseVisualStyleBackColor = false;
            // The field is btnParamReloadAll while the handler is btnParamsReloadAll_Click, with
            // "Params" plural. Renaming either one means updating this subscription.
            this.btnParamReloadAll.Click += new System.EventHandler(this.btnParamsReloadAll_Click);
            // 
            // btnParamsApplyAll
            // 
            resources.ApplyResources(this.btnParamsApplyAll, "btnParamsApplyAll");
            // Same transparent, non-themed face as the reload-all button beside it.
            this.btnParamsApplyAll.BackColor = System.Drawing.Color.Transparent;
            this.btnParamsApplyAll.Name = "btnParamsApplyAll";
            this.btnParamsApplyAll.UseVisualStyleBackColor = false;
            // Apply-all has its own handler, separate from btnParamApply_Click, so it does not go
            // through the per-row sender lookup.
            this.btnParamsApplyAll.Click += new System.EventHandler(this.btnParamsApplyAll_Click);
            // 
            // lblParamSwitch3Width
            // 
            resources.ApplyResources(this.lblParamSwitch3Width, "lblParamSwitch3Width");
            // Switch 3 width row 47 = 38+3×3, the last data row before the bottom strip.
            this.lblParamSwitch3Width.Name = "lblParamSwitch3Width";
            // 
            // tbSwitch3Width
            // 
            resources.ApplyResources(this.tbSwitch3Width, "tbSwitch3Width");
            this.tbSwitch3Width.Name = "tbSwitch3Width";
            // Switch width and position boxes share the grip boxes' text handler.
            this.tbSwitch3Width.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblSwitch3WidthUnit
            // 
            resources.ApplyResources(this.lblSwitch3WidthUnit, "lblSwitch3WidthUnit");
            this.lblSwitch3WidthUnit.Name = "lblSwitch3WidthUnit";
            // 
            // btnSwitch3WidthApply
            // 
            resources.ApplyResources(this.btnSwitch3WidthApply, "btnSwitch3WidthApply");
            this.btnSwitch3WidthApply.Name = "btnSwitch3WidthApply";
            this.btnSwitch3WidthApply.UseVisualStyleBackColor = true;
            // Switch 3 width apply joins the shared apply handler; the sender is
            // btnSwitch3WidthApply.
            this.btnSwitch3WidthApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblParamSwitch3Pos
            // 
            resources.ApplyResources(this.lblParamSwitch3Pos, "lblParamSwitch3Pos");
            this.lblParamSwitch3Pos.Name = "lblParamSwitch3Pos";
            // 
            // tbSwitch3Pos
            // 
            resources.ApplyResources(this.tbSwitch3Pos, "tbSwitch3Pos");
            // Switch 3 position box, row 46 = 37+3×3.
            this.tbSwitch3Pos.Name = "tbSwitch3Pos";
            this.tbSwitch3Pos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblSwitch3PosUnit
            // 
            resources.ApplyResources(this.lblSwitch3PosUnit, "lblSwitch3PosUnit");
            this.lblSwitch3PosUnit.Name = "lblSwitch3PosUnit";
            // 
            // btnSwitch3PosApply
            // 
            resources.ApplyResources(this.btnSwitch3PosApply, "btnSwitch3PosApply");
            this.btnSwitch3PosApply.Name = "btnSwitch3PosApply";
            this.btnSwitch3PosApply.UseVisualStyleBackColor = true;
            // Switch 3 position apply, row 46, column 3.
            this.btnSwitch3PosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnSwitch2WidthApply
            // 
            resources.ApplyResources(this.btnSwitch2WidthApply, "btnSwitch2WidthApply");
            this.btnSwitch2WidthApply.Name = "btnSwitch2WidthApply";
            this.btnSwitch2WidthApply.UseVisualStyleBackColor = true;
            // Switch 2 width apply, row 44 = 38+6.
            this.btnSwitch2WidthApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblSwitch2WidthUnit
            // 
            resources.ApplyResources(this.lblSwitch2WidthUnit, "lblSwitch2WidthUnit");
            this.lblSwitch2WidthUnit.Name = "lblSwitch2WidthUnit";
            // 
            // tbSwitch2Width
            // 
            resources.ApplyResources(this.tbSwitch2Width, "tbSwitch2Width");
            this.tbSwitch2Width.Name = "tbSwitch2Width";
            this.tbSwitch2Width.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblParamSwitch2Width
            // 
            resources.ApplyResources(this.lblParamSwitch2Width, "lblParamSwitch2Width");
            this.lblParamSwitch2Width.Name = "lblParamSwitch2Width";
            // 
            // lblParamSwitch2Pos
            // 
            resources.ApplyResources(this.lblParamSwitch2Pos, "lblParamSwitch2Pos");
            this.lblParamSwitch2Pos.Name = "lblParamSwitch2Pos";
            // 
            // tbSwitch2Pos
            // 
            resources.ApplyResources(this.tbSwitch2Pos, "tbSwitch2Pos");
            this.tbSwitch2Pos.Name = "tbSwitch2Pos";
            // Switch 2 position box, row 43 = 37+6.
            this.tbSwitch2Pos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblSwitch2PosUnit
            // 
            resources.ApplyResources(this.lblSwitch2PosUnit, "lblSwitch2PosUnit");
            this.lblSwitch2PosUnit.Name = "lblSwitch2PosUnit";
            // 
            // btnSwitch2PosApply
            // 
            resources.ApplyResources(this.btnSwitch2PosApply, "btnSwitch2PosApply");
            this.btnSwitch2PosApply.Name = "btnSwitch2PosApply";
            this.btnSwitch2PosApply.UseVisualStyleBackColor = true;
            // Switch 2 position apply, also on the shared handler.
            this.btnSwitch2PosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnSwitch1WidthApply
            // 
            resources.ApplyResources(this.btnSwitch1WidthApply, "btnSwitch1WidthApply");
            this.btnSwitch1WidthApply.Name = "btnSwitch1WidthApply";
            this.btnSwitch1WidthApply.UseVisualStyleBackColor = true;
            // Switch 1 width apply, row 41.
            this.btnSwitch1WidthApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnSwitch1PosApply
            // 
            resources.ApplyResources(this.btnSwitch1PosApply, "btnSwitch1PosApply");
            this.btnSwitch1PosApply.Name = "btnSwitch1PosApply";
            this.btnSwitch1PosApply.UseVisualStyleBackColor = true;
            // Switch 1 position apply, row 40.
            this.btnSwitch1PosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblParamSwitch1Width
            // 
            resources.ApplyResources(this.lblParamSwitch1Width, "lblParamSwitch1Width");
            this.lblParamSwitch1Width.Name = "lblParamSwitch1Width";
            // 
            // lblParamSwitch1Pos
            // 
            resources.ApplyResources(this.lblParamSwitch1Pos, "lblParamSwitch1Pos");
            this.lblParamSwitch1Pos.Name = "lblParamSwitch1Pos";
            // 
            // tbSwitch1Width
            // 
            resources.ApplyResources(this.tbSwitch1Width, "tbSwitch1Width");
            this.tbSwitch1Width.Name = "tbSwitch1Width";
            // Switch 1 width box; like all parameter boxes it reports edits through
            // tbParam_TextChanged.
            this.tbSwitch1Width.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbSwitch1Pos
            // 
            resources.ApplyResources(this.tbSwitch1Pos, "tbSwitch1Pos");
            this.tbSwitch1Pos.Name = "tbSwitch1Pos";
            this.tbSwitch1Pos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblSwitch1WidthUnit
            // 
            resources.ApplyResources(this.lblSwitch1WidthUnit, "lblSwitch1WidthUnit");
            this.lblSwitch1WidthUnit.Name = "lblSwitch1WidthUnit";
            // 
            // lblSwitch1PosUnit
            // 
            resources.ApplyResources(this.lblSwitch1PosUnit, "lblSwitch1PosUnit");
            this.lblSwitch1PosUnit.Name = "lblSwitch1PosUnit";
            // 
            // pParamSwitch1
            // 
            this.pParamSwitch1.BackColor = System.Drawing.SystemColors.ControlLight;
            // A span of 4 makes the switch 1 header band run the full table width at row 39.
            this.tlpGripParams.SetColumnSpan(this.pParamSwitch1, 4);
            this.pParamSwitch1.Controls.Add(this.lblParamSwitch1);
            resources.ApplyResources(this.pParamSwitch1, "pParamSwitch1");
            this.pParamSwitch1.Name = "pParamSwitch1";
            // 
            // lblParamSwitch1
            // 
            resources.ApplyResources(this.lblParamSwitch1, "lblParamSwitch1");
            this.lblParamSwitch1.Name = "lblParamSwitch1";
            // 
            // pParamSwitch2
            // 
            this.pParamSwitch2.BackColor = System.Drawing.SystemColors.ControlLight;
            // Switch 2 header band at row 42 (36+3×2).
            this.tlpGripParams.SetColumnSpan(this.pParamSwitch2, 4);
            this.pParamSwitch2.Controls.Add(this.lblParamSwitch2);
            resources.ApplyResources(this.pParamSwitch2, "pParamSwitch2");
            this.pParamSwitch2.Name = "pParamSwitch2";
            // 
            // lblParamSwitch2
            // 
            resources.ApplyResources(this.lblParamSwitch2, "lblParamSwitch2");
            this.lblParamSwitch2.Name = "lblParamSwitch2";
            // 
            // pParamSwitch3
            // 
            this.pParamSwitch3.BackColor = System.Drawing.SystemColors.ControlLight;
            // Switch 3 header band at row 45 (36+3×3).
            this.tlpGripParams.SetColumnSpan(this.pParamSwitch3, 4);
            this.pParamSwitch3.Controls.Add(this.lblParamSwitch3);
            resources.ApplyResources(this.pParamSwitch3, "pParamSwitch3");
            this.pParamSwitch3.Name = "pParamSwitch3";
            // 
            // lblParamSwitch3
            // 
            resources.ApplyResources(this.lblParamSwitch3, "lblParamSwitch3");
            this.lblParamSwitch3.Name = "lblParamSwitch3";
            // 
            // pParamSwitch0
            // 
            this.pParamSwitch0.BackColor = System.Drawing.SystemColors.ControlLight;
            // Switch 0 header at row 36, directly after grip 7 force at row 35.
            this.tlpGripParams.SetColumnSpan(this.pParamSwitch0, 4);
            this.pParamSwitch0.Controls.Add(this.lblParamSwitch0);
            resources.ApplyResources(this.pParamSwitch0, "pParamSwitch0");
            this.pParamSwitch0.Name = "pParamSwitch0";
            // 
            // lblParamSwitch0
            // 
            resources.ApplyResources(this.lblParamSwitch0, "lblParamSwitch0");
            this.lblParamSwitch0.Name = "lblParamSwitch0";
            // 
            // lblParamSwitch0Width
            // 
            resources.ApplyResources(this.lblParamSwitch0Width, "lblParamSwitch0Width");
            this.lblParamSwitch0Width.Name = "lblParamSwitch0Width";
            // 
            // lblParamSwitch0Pos
            // 
            resources.ApplyResources(this.lblParamSwitch0Pos, "lblParamSwitch0Pos");
            this.lblParamSwitch0Pos.Name = "lblParamSwitch0Pos";
            // 
            // tbSwitch0Width
            // 
            resources.ApplyResources(this.tbSwitch0Width, "tbSwitch0Width");
            this.tbSwitch0Width.Name = "tbSwitch0Width";
            // Switch 0 width box in row 38, the first switch width row.
            this.tbSwitch0Width.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbSwitch0Pos
            // 
            resources.ApplyResources(this.tbSwitch0Pos, "tbSwitch0Pos");
            this.tbSwitch0Pos.Name = "tbSwitch0Pos";
            // Switch 0 position box in row 37.
            this.tbSwitch0Pos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblSwitch0WidthUnit
            // 
            resources.ApplyResources(this.lblSwitch0WidthUnit, "lblSwitch0WidthUnit");
            this.lblSwitch0WidthUnit.Name = "lblSwitch0WidthUnit";
            // 
            // lblSwitch0PosUnit
            // 
            resources.ApplyResources(this.lblSwitch0PosUnit, "lblSwitch0PosUnit");
            this.lblSwitch0PosUnit.Name = "lblSwitch0PosUnit";
            // 
            // btnSwitch0WidthApply
            // 
            resources.ApplyResources(this.btnSwitch0WidthApply, "btnSwitch0WidthApply");
            this.btnSwitch0WidthApply.Name = "btnSwitch0WidthApply";
            this.btnSwitch0WidthApply.UseVisualStyleBackColor = true;
            // Switch 0 width apply button, row 38, column 3.
            this.btnSwitch0WidthApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnSwitch0PosApply
            // 
            resources.ApplyResources(this.btnSwitch0PosApply, "btnSwitch0PosApply");
            this.btnSwitch0PosApply.Name = "btnSwitch0PosApply";
            this.btnSwitch0PosApply.UseVisualStyleBackColor = true;
            // Switch 0 position apply button, row 37.
            this.btnSwitch0PosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnGrip3ForceApply
            // 
            resources.ApplyResources(this.btnGrip3ForceApply, "btnGrip3ForceApply");
            this.btnGrip3ForceApply.Name = "btnGrip3ForceApply";
            this.btnGrip3ForceApply.UseVisualStyleBackColor = true;
            // Grip 3 force apply button; the sender btnGrip3ForceApply is how the shared handler
            // knows the row.
            this.btnGrip3ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnGrip3OpenPosApply
            // 
            resources.ApplyResources(this.btnGrip3OpenPosApply, "btnGrip3OpenPosApply");
            this.btnGrip3OpenPosApply.Name = "btnGrip3OpenPosApply";
            this.btnGrip3OpenPosApply.UseVisualStyleBackColor = true;
            // Grip 3 open-position apply, row 18.
            this.btnGrip3OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblGrip3ForceUnit
            // 
            resources.ApplyResources(this.lblGrip3ForceUnit, "lblGrip3ForceUnit");
            this.lblGrip3ForceUnit.Name = "lblGrip3ForceUnit";
            // 
            // lblGrip3OpenUnit
            // 
            resources.ApplyResources(this.lblGrip3OpenUnit, "lblGrip3OpenUnit");
            this.lblGrip3OpenUnit.Name = "lblGrip3OpenUnit";
            // 
            // lblGrip3CloseUnit
            // 
            resources.ApplyResources(this.lblGrip3CloseUnit, "lblGrip3CloseUnit");
            this.lblGrip3CloseUnit.Name = "lblGrip3CloseUnit";
            // 
            // btnGrip3ClosePosApply
            // 
            resources.ApplyResources(this.btnGrip3ClosePosApply, "btnGrip3ClosePosApply");
            this.btnGrip3ClosePosApply.Name = "btnGrip3ClosePosApply";
            this.btnGrip3ClosePosApply.UseVisualStyleBackColor = true;
            // Grip 3 close-position apply, row 17.
            this.btnGrip3ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // tbGrip3Force
            // 
            resources.ApplyResources(this.tbGrip3Force, "tbGrip3Force");
            this.tbGrip3Force.Name = "tbGrip3Force";
            // Grip 3 force box; the handler cannot tell it from another grip's force box except
            // through the sender.
            this.tbGrip3Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbGrip3OpenPos
            // 
            resources.ApplyResources(this.tbGrip3OpenPos, "tbGrip3OpenPos");
            this.tbGrip3OpenPos.Name = "tbGrip3OpenPos";
            this.tbGrip3OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbGrip3ClosePos
            // 
            resources.ApplyResources(this.tbGrip3ClosePos, "tbGrip3ClosePos");
            this.tbGrip3ClosePos.Name = "tbGrip3ClosePos";
            this.tbGrip3ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblParamGrip3Force
            // 
            resources.ApplyResources(this.lblParamGrip3Force, "lblParamGrip3Force");
            this.lblParamGrip3Force.Name = "lblParamGrip3Force";
            // 
            // lblParamGrip3OpenPos
            // 
            resources.ApplyResources(this.lblParamGrip3OpenPos, "lblParamGrip3OpenPos");
            this.lblParamGrip3OpenPos.Name = "lblParamGrip3OpenPos";
            // 
            // lblParamGrip3ClosePos
            // 
            resources.ApplyResources(this.lblParamGrip3ClosePos, "lblParamGrip3ClosePos");
            this.lblParamGrip3ClosePos.Name = "lblParamGrip3ClosePos";
            // 
            // pParamGrip3
            // 
            this.pParamGrip3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            // Span of 4 over all columns, as for every grip header.
            this.tlpGripParams.SetColumnSpan(this.pParamGrip3, 4);
            this.pParamGrip3.Controls.Add(this.lblParamGrip3);
            resources.ApplyResources(this.pParamGrip3, "pParamGrip3");
            this.pParamGrip3.Name = "pParamGrip3";
            // 
            // lblParamGrip3
            // 
            resources.ApplyResources(this.lblParamGrip3, "lblParamGrip3");
            this.lblParamGrip3.Name = "lblParamGrip3";
            // 
            // btnGrip2ForceApply
            // 
            resources.ApplyResources(this.btnGrip2ForceApply, "btnGrip2ForceApply");
            this.btnGrip2ForceApply.Name = "btnGrip2ForceApply";
            this.btnGrip2ForceApply.UseVisualStyleBackColor = true;
            // Grip 2 force apply, row 15.
            this.btnGrip2ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblGrip2ForceUnit
            // 
            resources.ApplyResources(this.lblGrip2ForceUnit, "lblGrip2ForceUnit");
            this.lblGrip2ForceUnit.Name = "lblGrip2ForceUnit";
            // 
            // tbGrip2Force
            // 
            resources.ApplyResources(this.tbGrip2Force, "tbGrip2Force");
            this.tbGrip2Force.Name = "tbGrip2Force";
            // Grip 2 force text box, row 15, column 1.
            this.tbGrip2Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblParamGrip2Force
            // 
            resources.ApplyResources(this.lblParamGrip2Force, "lblParamGrip2Force");
            this.lblParamGrip2Force.Name = "lblParamGrip2Force";
            // 
            // btnGrip2OpenPosApply
            // 
            resources.ApplyResources(this.btnGrip2OpenPosApply, "btnGrip2OpenPosApply");
            this.btnGrip2OpenPosApply.Name = "btnGrip2OpenPosApply";
            this.btnGrip2OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip2OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnGrip2ClosePosApply
            // 
            resources.ApplyResources(this.btnGrip2ClosePosApply, "btnGrip2ClosePosApply");
            this.btnGrip2ClosePosApply.Name = "btnGrip2ClosePosApply";
            this.btnGrip2ClosePosApply.UseVisualStyleBackColor = true;
            // Grip 2 close-position apply, row 13.
            this.btnGrip2ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // lblGrip2OpenUnit
            // 
            resources.ApplyResources(this.lblGrip2OpenUnit, "lblGrip2OpenUnit");
            this.lblGrip2OpenUnit.Name = "lblGrip2OpenUnit";
            // 
            // lblGrip2CloseUnit
            // 
            resources.ApplyResources(this.lblGrip2CloseUnit, "lblGrip2CloseUnit");
            this.lblGrip2CloseUnit.Name = "lblGrip2CloseUnit";
            // 
            // tbGrip2OpenPos
            // 
            resources.ApplyResources(this.tbGrip2OpenPos, "tbGrip2OpenPos");
            this.tbGrip2OpenPos.Name = "tbGrip2OpenPos";
            this.tbGrip2OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbGrip2ClosePos
            // 
            resources.ApplyResources(this.tbGrip2ClosePos, "tbGrip2ClosePos");
            this.tbGrip2ClosePos.Name = "tbGrip2ClosePos";
            // Grip 2 close-position text box, row 13.
            this.tbGrip2ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblParamGrip2OpenPos
            // 
            resources.ApplyResources(this.lblParamGrip2OpenPos, "lblParamGrip2OpenPos");
            this.lblParamGrip2OpenPos.Name = "lblParamGrip2OpenPos";
            // 
            // lblParamGrip2ClosePos
            // 
            resources.ApplyResources(this.lblParamGrip2ClosePos, "lblParamGrip2ClosePos");
            this.lblParamGrip2ClosePos.Name = "lblParamGrip2ClosePos";
            // 
            // btnGrip1ForceApply
            // 
            resources.ApplyResources(this.btnGrip1ForceApply, "btnGrip1ForceApply");
            this.btnGrip1ForceApply.Name = "btnGrip1ForceApply";
            this.btnGrip1ForceApply.UseVisualStyleBackColor = true;
            // Grip 1 force apply, row 11.
            this.btnGrip1ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnGrip1OpenPosApply
            // 
            resources.ApplyResources(this.btnGrip1OpenPosApply, "btnGrip1OpenPosApply");
            this.btnGrip1OpenPosApply.Name = "btnGrip1OpenPosApply";
            this.btnGrip1OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip1OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // btnGrip1ClosePosApply
            // 
            resources.ApplyResources(this.btnGrip1ClosePosApply, "btnGrip1ClosePosApply");
            this.btnGrip1ClosePosApply.Name = "btnGrip1ClosePosApply";
            this.btnGrip1ClosePosApply.UseVisualStyleBackColor = true;
            // Grip 1 close-position apply, row 9.
            this.btnGrip1ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // 
            // tbGrip1Force
            // 
            resources.ApplyResources(this.tbGrip1Force, "tbGrip1Force");
            this.tbGrip1Force.Name = "tbGrip1Force";
            this.tbGrip1Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbGrip1OpenPos
            // 
            resources.ApplyResources(this.tbGrip1OpenPos, "tbGrip1OpenPos");
            this.tbGrip1OpenPos.Name = "tbGrip1OpenPos";
            this.tbGrip1OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // tbGrip1ClosePos
            // 
            resources.ApplyResources(this.tbGrip1ClosePos, "tbGrip1ClosePos");
            this.tbGrip1ClosePos.Name = "tbGrip1ClosePos";
            // Grip 1 close-position text box, row 9.
            this.tbGrip1ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // 
            // lblGrip1ForceUnit
            // 
            resources.ApplyResources(this.lblGrip1ForceUnit, "lblGrip1ForceUnit");
            this.lblGrip1ForceUnit.Name = "lblGrip1ForceUnit";
            // 
            // lblGrip1OpenUnit
            // 
            resources.ApplyResources(this.lblGrip1OpenUnit, "lblGrip1OpenUnit");
            this.lblGrip1OpenUnit.Name = "lblGrip1OpenUnit";
            // 
            // lblGrip1CloseUnit
            // 
            resources.ApplyResources(this.lblGrip1CloseUnit, "lblGrip1CloseUnit");
            this.lblGrip1CloseUnit.Name = "lblGrip1CloseUnit";
            // 
            // lblParamGrip1OpenPos
            // 
            resources.ApplyResources(this.lblParamGrip1OpenPos, "lblParamGrip1OpenPos");
            this.lblParamGrip1OpenPos.Name = "lblParamGrip1OpenPos";
            // 
            // lblParamGrip1ClosePos
            // 
            resources.ApplyResources(this.lblParamGrip1ClosePos, "lblParamGrip1ClosePos");
            this.lblParamGrip1ClosePos.Name = "lblParamGrip1ClosePos";
            // 
            // pParamGrip1
            // 
            this.pParamGrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            // Full-width span for the grip 1 header, the same as the other seven grip headers.
            this.tlpGripParams.SetColumnSpan(this.pParamGrip1, 4);
            this.pParamGrip1.Controls.Add(this.lblParamGrip1);
            resources.ApplyResources(this.pParamGrip1, "pParamGrip1");
            this.pParamGrip1.Name = "pParamGrip1";
            // 
            // lblParamGrip1
            // 
            resources.ApplyResources(this.lblParamGrip1, "lblParamGrip1");
            // Header text for grip 1 comes only from its resource entry.
            this.lblParamGrip1.Name = "lblParamGrip1";
            // 
            // lblParamGrip0Force
            // 
            resources.ApplyResources(this.lblParamGrip0Force, "lblParamGrip0Force");
        }
    }
}
