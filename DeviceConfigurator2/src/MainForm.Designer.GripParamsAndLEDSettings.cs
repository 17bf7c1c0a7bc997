/*
 * Builds two parts of MainForm from its embedded, culture-specific resources. The first is the
 * grip parameter rows: for each grip there is a force, an open-position and a close-position
 * field, each made of a caption label, a text box, a unit label and an apply button. The second is
 * the LED settings tab, where a TableLayoutPanel stacks eight preset blocks, each with an
 * animation, a color and a cycle-time drop-down list and its own apply button. Text, size and
 * position come from ComponentResourceManager.ApplyResources, keyed by each control's name. The
 * code itself sets only names, colors, column spans, grid cells, list items and event wiring. User
 * input leaves these controls through a few shared handlers: tbParam_TextChanged and
 * btnParamApply_Click for the grip fields, cbLED_SelectedIndexChanged and btnLEDPresetApply_Click
 * for the preset lists, and separate handlers for btnLEDReloadAll and btnLEDApplyAll.
 */
using System.Windows.Forms;

namespace DeviceConfigurator2
{
    public partial class MainForm : Form, IOLMaster.IViewLinkControl, IOLMaster.IViewDevice, IOLMaster.IViewGripper, IOLMaster.IViewIEG, IOLMaster.IViewRPG, IOLMaster.IViewZPG, IOLMaster.IViewCRG, IOLMaster.IViewCRG200
    {
        #region Windows FormDesigner Generated source
        /// <summary>
        /// Runs straight through with no branches or loops, and reads nothing back from the
        /// controls it configures. Every control field it touches must already hold an instance,
        /// since each statement dereferences one directly and a null field would throw
        /// NullReferenceException partway through. Events are wired with +=, so a second call would
        /// attach every handler again, and each keystroke, selection or click would then reach its
        /// handler twice. The method therefore has to run only once per form instance.
        /// </summary>
        private void InitializeGripParamsAndLEDSettings()
        {
            // The manager finds resources through MainForm's type. Every key used below, such as
            // "tbGrip0Force" or "cbLEDColor3.Items5", must therefore exist in MainForm's resource
            // set for the current UI culture or a fallback culture. ApplyResources reads entries
            // named key.Property, for example tbGrip0Force.Location or tbGrip0Force.Text, and
            // assigns those that exist. Changing layout or wording therefore means editing those
            // resource entries rather than this method.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblParamGrip0Force.Name = "lblParamGrip0Force";
            // The string passed to ApplyResources, not the control's Name, selects the resource
            // entries. Renaming a field or its Name string without renaming the key would leave it
            // loading the old entries. Throughout this method the key and the Name string are kept
            // identical to the field name, which keeps that lookup predictable.
            resources.ApplyResources(this.tbGrip0Force, "tbGrip0Force");
            this.tbGrip0Force.Name = "tbGrip0Force";
            // TextChanged fires for every edit the user types and also whenever code assigns Text.
            // The handler therefore also runs when the form fills these boxes programmatically.
            // All grip text boxes in this method share tbParam_TextChanged, which receives the
            // particular box as its sender argument.
            this.tbGrip0Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // Unit labels carry no code beyond name and resources, so the unit text shown beside
            // each box comes entirely from the resource entry lblGrip0ForceUnit.Text. Changing the
            // displayed unit does not touch any handler.
            resources.ApplyResources(this.lblGrip0ForceUnit, "lblGrip0ForceUnit");
            this.lblGrip0ForceUnit.Name = "lblGrip0ForceUnit";
            // Apply buttons are set up apart from their text boxes. Typing in a box and pressing
            // its button raise two unrelated events, and nothing in this method ties a box to its
            // button except the shared grip number and parameter word in their names.
            resources.ApplyResources(this.btnGrip0ForceApply, "btnGrip0ForceApply");
            this.btnGrip0ForceApply.Name = "btnGrip0ForceApply";
            // UseVisualStyleBackColor true lets the current visual style paint the button
            // background, so these buttons follow the system theme rather than a fixed color. The
            // LED reload and apply-all buttons further down choose the opposite setting.
            this.btnGrip0ForceApply.UseVisualStyleBackColor = true;
            // Every grip apply button in this method, whether for force, open position or close
            // position, goes to the single btnParamApply_Click handler. Any distinction between
            // grips or parameters therefore has to come from the sender argument that handler
            // receives.
            this.btnGrip0ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // The open-position and close-position buttons for grip 0 share the same Click handler
            // as the force button above. Adding a new parameter row only needs another button
            // wired the same way, with matching resource keys.
            resources.ApplyResources(this.btnGrip0OpenPosApply, "btnGrip0OpenPosApply");
            this.btnGrip0OpenPosApply.Name = "btnGrip0OpenPosApply";
            this.btnGrip0OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip0OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            resources.ApplyResources(this.btnGrip0ClosePosApply, "btnGrip0ClosePosApply");
            this.btnGrip0ClosePosApply.Name = "btnGrip0ClosePosApply";
            this.btnGrip0ClosePosApply.UseVisualStyleBackColor = true;
            this.btnGrip0ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // Open and close position boxes use the same TextChanged handler as the force box.
            // Editing any grip field, in any row, produces the same kind of event, differing only
            // in sender.
            resources.ApplyResources(this.tbGrip0OpenPos, "tbGrip0OpenPos");
            this.tbGrip0OpenPos.Name = "tbGrip0OpenPos";
            this.tbGrip0OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.tbGrip0ClosePos, "tbGrip0ClosePos");
            this.tbGrip0ClosePos.Name = "tbGrip0ClosePos";
            this.tbGrip0ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblGrip0OpenUnit, "lblGrip0OpenUnit");
            this.lblGrip0OpenUnit.Name = "lblGrip0OpenUnit";
            resources.ApplyResources(this.lblGrip0CloseUnit, "lblGrip0CloseUnit");
            this.lblGrip0CloseUnit.Name = "lblGrip0CloseUnit";
            // Caption labels for the open and close positions of grip 0 take their wording and
            // placement from resources alone. Moving them in the table is a resource edit, since
            // this method places none of the grip controls in a cell.
            resources.ApplyResources(this.lblParamGrip0OpenPos, "lblParamGrip0OpenPos");
            this.lblParamGrip0OpenPos.Name = "lblParamGrip0OpenPos";
            resources.ApplyResources(this.lblParamGrip0ClosePos, "lblParamGrip0ClosePos");
            this.lblParamGrip0ClosePos.Name = "lblParamGrip0ClosePos";
            // lblParamRTOOpen and lblParamInvHome are plain labels here: they get a resource key
            // and a Name and nothing else, with no event wiring. Whatever they show comes from
            // their Text resource entries.
            resources.ApplyResources(this.lblParamRTOOpen, "lblParamRTOOpen");
            this.lblParamRTOOpen.Name = "lblParamRTOOpen";
            resources.ApplyResources(this.lblParamInvHome, "lblParamInvHome");
            this.lblParamInvHome.Name = "lblParamInvHome";
            // Color.FromArgb with three arguments builds an opaque color with alpha 255; here red
            // is 255, green 204 and blue 204. Each literal is cast to byte and back to int. A
            // constant outside 0 to 255 would fail to compile rather than wrap, so the channels
            // always stay in range.
            this.pParamGrip0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            // SetColumnSpan makes the panel occupy four adjacent cells of tlpGripParams, starting
            // from whatever column it is placed in. The colored band therefore stretches across
            // the row instead of filling one cell.
            this.tlpGripParams.SetColumnSpan(this.pParamGrip0, 4);
            // The caption label is parented to the panel rather than to the table. Its
            // resource-supplied Location is measured from the panel's corner, and it moves with
            // the panel when the table reflows.
            this.pParamGrip0.Controls.Add(this.lblParamGrip0);
            // ApplyResources runs after the child label is added. The panel's own entries set only
            // the panel's properties; the label inside receives its own ApplyResources call on the
            // next statements, under its own key.
            resources.ApplyResources(this.pParamGrip0, "pParamGrip0");
            this.pParamGrip0.Name = "pParamGrip0";
            resources.ApplyResources(this.lblParamGrip0, "lblParamGrip0");
            this.lblParamGrip0.Name = "lblParamGrip0";
            // The grip 2 band uses red 204, green 221, blue 255, again opaque. It differs from
            // grip 0's 255, 204, 204, so the two header bands are told apart by color. Like grip 0
            // it spans four columns of tlpGripParams and holds one caption label.
            this.pParamGrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.tlpGripParams.SetColumnSpan(this.pParamGrip2, 4);
            this.pParamGrip2.Controls.Add(this.lblParamGrip2);
            resources.ApplyResources(this.pParamGrip2, "pParamGrip2");
            this.pParamGrip2.Name = "pParamGrip2";
            resources.ApplyResources(this.lblParamGrip2, "lblParamGrip2");
            this.lblParamGrip2.Name = "lblParamGrip2";
            // The grip 1 force caption is set up only through its resource key and Name. Its
            // placement and text, like those of the other grip captions, live entirely in the
            // resource file.
            resources.ApplyResources(this.lblParamGrip1Force, "lblParamGrip1Force");
            this.lblParamGrip1Force.Name = "lblParamGrip1Force";
            // Controls for one grip are not configured together. Grip 4's close-position unit
            // label, button, text box and caption come here, while its open-position and force
            // controls appear further down. No statement reads another control's state, so this
            // order has no effect on the finished form.
            resources.ApplyResources(this.lblGrip4CloseUnit, "lblGrip4CloseUnit");
            this.lblGrip4CloseUnit.Name = "lblGrip4CloseUnit";
            // Grip 4's close-position button is wired to the same btnParamApply_Click as grip 0's
            // buttons. A click on any grip row's button enters that one method.
            resources.ApplyResources(this.btnGrip4ClosePosApply, "btnGrip4ClosePosApply");
            this.btnGrip4ClosePosApply.Name = "btnGrip4ClosePosApply";
            this.btnGrip4ClosePosApply.UseVisualStyleBackColor = true;
            this.btnGrip4ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // Grip 4's close-position box follows the same pattern as grip 0's boxes: resources
            // first, then Name, then the shared TextChanged handler.
            resources.ApplyResources(this.tbGrip4ClosePos, "tbGrip4ClosePos");
            this.tbGrip4ClosePos.Name = "tbGrip4ClosePos";
            this.tbGrip4ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblParamGrip4ClosePos, "lblParamGrip4ClosePos");
            this.lblParamGrip4ClosePos.Name = "lblParamGrip4ClosePos";
            // Close-position apply buttons for grips 5, 7 and 6 follow one after another. Each
            // sets UseVisualStyleBackColor and attaches btnParamApply_Click, so they look and
            // behave identically apart from their resource-defined text and position.
            resources.ApplyResources(this.btnGrip5ClosePosApply, "btnGrip5ClosePosApply");
            this.btnGrip5ClosePosApply.Name = "btnGrip5ClosePosApply";
            this.btnGrip5ClosePosApply.UseVisualStyleBackColor = true;
            this.btnGrip5ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            resources.ApplyResources(this.btnGrip7ClosePosApply, "btnGrip7ClosePosApply");
            this.btnGrip7ClosePosApply.Name = "btnGrip7ClosePosApply";
            this.btnGrip7ClosePosApply.UseVisualStyleBackColor = true;
            this.btnGrip7ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // The grip 7 close-position unit label and box sit beside the button configured just
            // above. The layout pairing comes from their resource positions, not from anything
            // this code links.
            resources.ApplyResources(this.lblGrip7CloseUnit, "lblGrip7CloseUnit");
            this.lblGrip7CloseUnit.Name = "lblGrip7CloseUnit";
            resources.ApplyResources(this.tbGrip7ClosePos, "tbGrip7ClosePos");
            this.tbGrip7ClosePos.Name = "tbGrip7ClosePos";
            this.tbGrip7ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // Grip 6's close-position button and box repeat the same wiring. Swapping the handler
            // on one of these buttons would change only that button, since each += targets a
            // single control.
            resources.ApplyResources(this.btnGrip6ClosePosApply, "btnGrip6ClosePosApply");
            this.btnGrip6ClosePosApply.Name = "btnGrip6ClosePosApply";
            this.btnGrip6ClosePosApply.UseVisualStyleBackColor = true;
            this.btnGrip6ClosePosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            resources.ApplyResources(this.tbGrip6ClosePos, "tbGrip6ClosePos");
            this.tbGrip6ClosePos.Name = "tbGrip6ClosePos";
            this.tbGrip6ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblGrip6CloseUnit, "lblGrip6CloseUnit");
            this.lblGrip6CloseUnit.Name = "lblGrip6CloseUnit";
            resources.ApplyResources(this.lblParamGrip6ClosePos, "lblParamGrip6ClosePos");
            this.lblParamGrip6ClosePos.Name = "lblParamGrip6ClosePos";
            // Grip 4's open-position controls: button, caption, unit label and text box, wired
            // exactly like the close-position ones, with the shared Click and TextChanged
            // handlers.
            resources.ApplyResources(this.btnGrip4OpenPosApply, "btnGrip4OpenPosApply");
            this.btnGrip4OpenPosApply.Name = "btnGrip4OpenPosApply";
            this.btnGrip4OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip4OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            resources.ApplyResources(this.lblParamGrip4OpenPos, "lblParamGrip4OpenPos");
            this.lblParamGrip4OpenPos.Name = "lblParamGrip4OpenPos";
            resources.ApplyResources(this.lblGrip4OpenUnit, "lblGrip4OpenUnit");
            this.lblGrip4OpenUnit.Name = "lblGrip4OpenUnit";
            resources.ApplyResources(this.tbGrip4OpenPos, "tbGrip4OpenPos");
            this.tbGrip4OpenPos.Name = "tbGrip4OpenPos";
            this.tbGrip4OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            // Grip 4's force field completes that grip. Typing in tbGrip4Force raises TextChanged
            // into tbParam_TextChanged. Clicking btnGrip4ForceApply raises Click into
            // btnParamApply_Click. The two handlers are reached through separate events and may
            // run in either order, depending on what the user does first.
            resources.ApplyResources(this.tbGrip4Force, "tbGrip4Force");
            this.tbGrip4Force.Name = "tbGrip4Force";
            this.tbGrip4Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblParamGrip4Force, "lblParamGrip4Force");
            this.lblParamGrip4Force.Name = "lblParamGrip4Force";
            resources.ApplyResources(this.lblGrip4ForceUnit, "lblGrip4ForceUnit");
            this.lblGrip4ForceUnit.Name = "lblGrip4ForceUnit";
            resources.ApplyResources(this.btnGrip4ForceApply, "btnGrip4ForceApply");
            this.btnGrip4ForceApply.Name = "btnGrip4ForceApply";
            this.btnGrip4ForceApply.UseVisualStyleBackColor = true;
            this.btnGrip4ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // Grip 7's open-position caption, box, unit label and button are configured here. Its
            // force button follows immediately, interleaved with grip 6's force and open-position
            // controls.
            resources.ApplyResources(this.lblParamGrip7OpenPos, "lblParamGrip7OpenPos");
            this.lblParamGrip7OpenPos.Name = "lblParamGrip7OpenPos";
            resources.ApplyResources(this.tbGrip7OpenPos, "tbGrip7OpenPos");
            this.tbGrip7OpenPos.Name = "tbGrip7OpenPos";
            this.tbGrip7OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblGrip7OpenUnit, "lblGrip7OpenUnit");
            this.lblGrip7OpenUnit.Name = "lblGrip7OpenUnit";
            resources.ApplyResources(this.btnGrip7OpenPosApply, "btnGrip7OpenPosApply");
            this.btnGrip7OpenPosApply.Name = "btnGrip7OpenPosApply";
            this.btnGrip7OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip7OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // The force apply buttons for grips 7 and 6 use the same handler as every other grip
            // button. Their visual-style setting matches the rest, so no grip button stands out by
            // color.
            resources.ApplyResources(this.btnGrip7ForceApply, "btnGrip7ForceApply");
            this.btnGrip7ForceApply.Name = "btnGrip7ForceApply";
            this.btnGrip7ForceApply.UseVisualStyleBackColor = true;
            this.btnGrip7ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            resources.ApplyResources(this.btnGrip6ForceApply, "btnGrip6ForceApply");
            this.btnGrip6ForceApply.Name = "btnGrip6ForceApply";
            this.btnGrip6ForceApply.UseVisualStyleBackColor = true;
            this.btnGrip6ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            resources.ApplyResources(this.btnGrip6OpenPosApply, "btnGrip6OpenPosApply");
            this.btnGrip6OpenPosApply.Name = "btnGrip6OpenPosApply";
            this.btnGrip6OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip6OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // Grip 6's force unit label, text box and caption come next. The unit text shown for
            // force can differ per grip only if the resource entries differ, since the code gives
            // them no text.
            resources.ApplyResources(this.lblGrip6ForceUnit, "lblGrip6ForceUnit");
            this.lblGrip6ForceUnit.Name = "lblGrip6ForceUnit";
            resources.ApplyResources(this.tbGrip6Force, "tbGrip6Force");
            this.tbGrip6Force.Name = "tbGrip6Force";
            this.tbGrip6Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblParamGrip6Force, "lblParamGrip6Force");
            this.lblParamGrip6Force.Name = "lblParamGrip6Force";
            // Grip 7's force unit label and grip 6's open-position unit label take nothing beyond
            // resources and names. They are interleaved with text boxes from other grips without
            // any effect on the result.
            resources.ApplyResources(this.lblGrip7ForceUnit, "lblGrip7ForceUnit");
            this.lblGrip7ForceUnit.Name = "lblGrip7ForceUnit";
            resources.ApplyResources(this.lblGrip6OpenUnit, "lblGrip6OpenUnit");
            this.lblGrip6OpenUnit.Name = "lblGrip6OpenUnit";
            // Grip 6's open-position text box joins the shared TextChanged handler. Its caption
            // follows, and grip 7's force box and caption complete that pair of grips.
            resources.ApplyResources(this.tbGrip6OpenPos, "tbGrip6OpenPos");
            this.tbGrip6OpenPos.Name = "tbGrip6OpenPos";
            this.tbGrip6OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblParamGrip6OpenPos, "lblParamGrip6OpenPos");
            this.lblParamGrip6OpenPos.Name = "lblParamGrip6OpenPos";
            resources.ApplyResources(this.tbGrip7Force, "tbGrip7Force");
            this.tbGrip7Force.Name = "tbGrip7Force";
            this.tbGrip7Force.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblParamGrip7Force, "lblParamGrip7Force");
            this.lblParamGrip7Force.Name = "lblParamGrip7Force";
            // Grip 5's close and open position captions, unit labels and boxes are set up here.
            // Its open-position and force apply buttons follow, again with the shared grip
            // handler.
            resources.ApplyResources(this.lblParamGrip5ClosePos, "lblParamGrip5ClosePos");
            this.lblParamGrip5ClosePos.Name = "lblParamGrip5ClosePos";
            resources.ApplyResources(this.lblGrip5CloseUnit, "lblGrip5CloseUnit");
            this.lblGrip5CloseUnit.Name = "lblGrip5CloseUnit";
            resources.ApplyResources(this.tbGrip5ClosePos, "tbGrip5ClosePos");
            this.tbGrip5ClosePos.Name = "tbGrip5ClosePos";
            this.tbGrip5ClosePos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblGrip5OpenUnit, "lblGrip5OpenUnit");
            this.lblGrip5OpenUnit.Name = "lblGrip5OpenUnit";
            resources.ApplyResources(this.tbGrip5OpenPos, "tbGrip5OpenPos");
            this.tbGrip5OpenPos.Name = "tbGrip5OpenPos";
            this.tbGrip5OpenPos.TextChanged += new System.EventHandler(this.tbParam_TextChanged);
            resources.ApplyResources(this.lblParamGrip5OpenPos, "lblParamGrip5OpenPos");
            this.lblParamGrip5OpenPos.Name = "lblParamGrip5OpenPos";
            resources.ApplyResources(this.btnGrip5OpenPosApply, "btnGrip5OpenPosApply");
            this.btnGrip5OpenPosApply.Name = "btnGrip5OpenPosApply";
            this.btnGrip5OpenPosApply.UseVisualStyleBackColor = true;
            this.btnGrip5OpenPosApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // Grip 5's force apply button is the last grip control configured. From here on, the
            // method builds the LED settings tab.
            resources.ApplyResources(this.btnGrip5ForceApply, "btnGrip5ForceApply");
            this.btnGrip5ForceApply.Name = "btnGrip5ForceApply";
            this.btnGrip5ForceApply.UseVisualStyleBackColor = true;
            this.btnGrip5ForceApply.Click += new System.EventHandler(this.btnParamApply_Click);
            // The tab page takes its caption and size from resources and receives tlpLEDPresets as
            // the only child added to it in this method. UseVisualStyleBackColor true lets the tab
            // background follow the visual style.
            resources.ApplyResources(this.tpLEDSettings, "tpLEDSettings");
            this.tpLEDSettings.Controls.Add(this.tlpLEDPresets);
            this.tpLEDSettings.Name = "tpLEDSettings";
            this.tpLEDSettings.UseVisualStyleBackColor = true;
            // tlpLEDPresets lays out presets 0 to 7 on a fixed grid. Column 0 holds captions,
            // column 1 the drop-down lists and column 2 the apply buttons. Preset n has its header
            // panel at row 4n+1, then animation at 4n+2, color at 4n+3 and cycle time at 4n+4. For
            // preset 6 that gives rows 25, 26, 27 and 28, which matches the cells used below. Row
            // 0 holds column headings, and row 33 holds the bottom button panel.
            resources.ApplyResources(this.tlpLEDPresets, "tlpLEDPresets");
            // Controls.Add takes the column first and the row second. Each control's cell is set
            // by these arguments, not by the order of the calls, which runs from preset 7
            // downward.
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime7Apply, 2, 32);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor7Apply, 2, 31);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation7Apply, 2, 30);
            // Preset 6's buttons land at rows 26, 27 and 28 of column 2. With n equal to 6, the
            // formula gives 4·6+2, 4·6+3 and 4·6+4, the same offsets every preset uses.
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime6Apply, 2, 28);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor6Apply, 2, 27);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation6Apply, 2, 26);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime5Apply, 2, 24);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor5Apply, 2, 23);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation5Apply, 2, 22);
            // Preset 4's buttons sit at rows 18 to 20 and preset 3's at rows 14 to 16. Inserting
            // an extra row per preset would shift every later block and require renumbering all of
            // these calls.
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime4Apply, 2, 20);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor4Apply, 2, 19);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation4Apply, 2, 18);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime3Apply, 2, 16);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor3Apply, 2, 15);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation3Apply, 2, 14);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime2Apply, 2, 12);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor2Apply, 2, 11);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation2Apply, 2, 10);
            // Preset 1's cycle-time, color and animation buttons occupy rows 8, 7 and 6. Preset
            // 0's buttons are added separately further down.
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime1Apply, 2, 8);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor1Apply, 2, 7);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation1Apply, 2, 6);
            // Cycle-time lists go into column 1 at rows 32, 28, 24, 20, 16, 12 and 8, each four
            // rows apart. For example, cbLEDCycleTime5 lands at 4·5+4 = 24, beside
            // btnLEDPresetCycleTime5Apply.
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime7, 1, 32);
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime6, 1, 28);
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime5, 1, 24);
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime4, 1, 20);
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime3, 1, 16);
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime2, 1, 12);
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime1, 1, 8);
            // Color lists are placed at 4n+3. cbLEDColor7 goes to row 31, down to cbLEDColor1 at
            // row 7, each directly below its preset's animation list.
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor7, 1, 31);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor6, 1, 27);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor5, 1, 23);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor4, 1, 19);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor3, 1, 15);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor2, 1, 11);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor1, 1, 7);
            // Animation lists take row 4n+2, the first row under each header panel.
            // cbLEDAnimation2, for instance, lands at 4·2+2 = 10.
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation7, 1, 30);
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation6, 1, 26);
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation5, 1, 22);
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation4, 1, 18);
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation3, 1, 14);
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation2, 1, 10);
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation1, 1, 6);
            // Preset 0's cycle-time list and button and its color button and list are added here,
            // at rows 4 and 3. Its animation button and list are added later, at row 2, completing
            // the same 4n pattern with n equal to 0.
            this.tlpLEDPresets.Controls.Add(this.cbLEDCycleTime0, 1, 4);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetCycleTime0Apply, 2, 4);
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetColor0Apply, 2, 3);
            this.tlpLEDPresets.Controls.Add(this.cbLEDColor0, 1, 3);
            // Captions for every preset go into column 0 on the same rows as their lists.
            // lblLEDCycleTime3 sits at row 16, on the same row as cbLEDCycleTime3 and its apply
            // button.
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime7, 0, 32);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime6, 0, 28);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime5, 0, 24);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime4, 0, 20);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime3, 0, 16);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime2, 0, 12);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime1, 0, 8);
            this.tlpLEDPresets.Controls.Add(this.lblLEDCycleTime0, 0, 4);
            // Color captions for presets 7 to 0 take rows 31 down to 3 in steps of four.
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor7, 0, 31);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor6, 0, 27);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor5, 0, 23);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor4, 0, 19);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor3, 0, 15);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor2, 0, 11);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor1, 0, 7);
            this.tlpLEDPresets.Controls.Add(this.lblLEDColor0, 0, 3);
            // Animation captions run from row 30 for preset 7 down to row 2 for preset 0.
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation7, 0, 30);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation6, 0, 26);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation5, 0, 22);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation4, 0, 18);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation3, 0, 14);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation2, 0, 10);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation1, 0, 6);
            this.tlpLEDPresets.Controls.Add(this.lblLEDAnimation0, 0, 2);
            // Preset 0's animation button fills column 2 of row 2. With it, all 24 per-preset
            // apply buttons are placed: three for each of the eight presets.
            this.tlpLEDPresets.Controls.Add(this.btnLEDPresetAnimation0Apply, 2, 2);
            // The bottom panel sits at row 33, one below preset 7's cycle-time row 32. Adding a
            // ninth preset would need rows 33 to 36 for it and would push this panel to row 37.
            this.tlpLEDPresets.Controls.Add(this.pLEDParam, 0, 33);
            // Header panels take rows 29, 25, 21, 17, 13, 9, 5 and 1, all in column 0, one row
            // above each preset's animation row.
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset7, 0, 29);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset6, 0, 25);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset5, 0, 21);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset4, 0, 17);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset3, 0, 13);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset2, 0, 9);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset1, 0, 5);
            this.tlpLEDPresets.Controls.Add(this.pLEDPreset0, 0, 1);
            // Row 0 holds the two column headings: lblLEDParameter over the captions in column 0
            // and lblLEDValue over the lists in column 1. No heading is added over the button
            // column here.
            this.tlpLEDPresets.Controls.Add(this.lblLEDParameter, 0, 0);
            this.tlpLEDPresets.Controls.Add(this.lblLEDValue, 1, 0);
            // cbLEDAnimation0 is placed at column 1, row 2. It is the last control added to the
            // grid.
            this.tlpLEDPresets.Controls.Add(this.cbLEDAnimation0, 1, 2);
            // The table's own resources were applied before any children were added. Its column
            // and row sizing therefore comes from the resource file, while cell assignment comes
            // from the calls above.
            this.tlpLEDPresets.Name = "tlpLEDPresets";
            // Each LED apply button gets resources, a name, the themed background and a Click
            // subscription, in that order. Only the resource key and field differ between presets.
            resources.ApplyResources(this.btnLEDPresetCycleTime7Apply, "btnLEDPresetCycleTime7Apply");
            this.btnLEDPresetCycleTime7Apply.Name = "btnLEDPresetCycleTime7Apply";
            this.btnLEDPresetCycleTime7Apply.UseVisualStyleBackColor = true;
            // Every per-preset apply button, whether for animation, color or cycle time, goes to
            // btnLEDPresetApply_Click. That handler receives the pressed button as sender, and
            // that argument is the only thing here that separates the 24 buttons.
            this.btnLEDPresetCycleTime7Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor7Apply, "btnLEDPresetColor7Apply");
            this.btnLEDPresetColor7Apply.Name = "btnLEDPresetColor7Apply";
            this.btnLEDPresetColor7Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor7Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation7Apply, "btnLEDPresetAnimation7Apply");
            this.btnLEDPresetAnimation7Apply.Name = "btnLEDPresetAnimation7Apply";
            this.btnLEDPresetAnimation7Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation7Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            // Preset 6's three buttons repeat the preset 7 pattern exactly. None of them carries
            // anything, beyond its name, that ties it to a specific list.
            resources.ApplyResources(this.btnLEDPresetCycleTime6Apply, "btnLEDPresetCycleTime6Apply");
            this.btnLEDPresetCycleTime6Apply.Name = "btnLEDPresetCycleTime6Apply";
            this.btnLEDPresetCycleTime6Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime6Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor6Apply, "btnLEDPresetColor6Apply");
            this.btnLEDPresetColor6Apply.Name = "btnLEDPresetColor6Apply";
            this.btnLEDPresetColor6Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor6Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation6Apply, "btnLEDPresetAnimation6Apply");
            this.btnLEDPresetAnimation6Apply.Name = "btnLEDPresetAnimation6Apply";
            this.btnLEDPresetAnimation6Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation6Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetCycleTime5Apply, "btnLEDPresetCycleTime5Apply");
            this.btnLEDPresetCycleTime5Apply.Name = "btnLEDPresetCycleTime5Apply";
            this.btnLEDPresetCycleTime5Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime5Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor5Apply, "btnLEDPresetColor5Apply");
            this.btnLEDPresetColor5Apply.Name = "btnLEDPresetColor5Apply";
            this.btnLEDPresetColor5Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor5Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation5Apply, "btnLEDPresetAnimation5Apply");
            this.btnLEDPresetAnimation5Apply.Name = "btnLEDPresetAnimation5Apply";
            this.btnLEDPresetAnimation5Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation5Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            // Preset 4's buttons are wired the same way. Changing the handler for one preset would
            // require editing three separate += lines, since no loop or table drives this wiring.
            resources.ApplyResources(this.btnLEDPresetCycleTime4Apply, "btnLEDPresetCycleTime4Apply");
            this.btnLEDPresetCycleTime4Apply.Name = "btnLEDPresetCycleTime4Apply";
            this.btnLEDPresetCycleTime4Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime4Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor4Apply, "btnLEDPresetColor4Apply");
            this.btnLEDPresetColor4Apply.Name = "btnLEDPresetColor4Apply";
            this.btnLEDPresetColor4Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor4Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation4Apply, "btnLEDPresetAnimation4Apply");
            this.btnLEDPresetAnimation4Apply.Name = "btnLEDPresetAnimation4Apply";
            this.btnLEDPresetAnimation4Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation4Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetCycleTime3Apply, "btnLEDPresetCycleTime3Apply");
            this.btnLEDPresetCycleTime3Apply.Name = "btnLEDPresetCycleTime3Apply";
            this.btnLEDPresetCycleTime3Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime3Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor3Apply, "btnLEDPresetColor3Apply");
            this.btnLEDPresetColor3Apply.Name = "btnLEDPresetColor3Apply";
            this.btnLEDPresetColor3Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor3Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation3Apply, "btnLEDPresetAnimation3Apply");
            this.btnLEDPresetAnimation3Apply.Name = "btnLEDPresetAnimation3Apply";
            this.btnLEDPresetAnimation3Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation3Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            // Preset 2's and then preset 1's buttons complete the group of buttons configured
            // before the lists. Preset 0's buttons are configured after the lists.
            resources.ApplyResources(this.btnLEDPresetCycleTime2Apply, "btnLEDPresetCycleTime2Apply");
            this.btnLEDPresetCycleTime2Apply.Name = "btnLEDPresetCycleTime2Apply";
            this.btnLEDPresetCycleTime2Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime2Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor2Apply, "btnLEDPresetColor2Apply");
            this.btnLEDPresetColor2Apply.Name = "btnLEDPresetColor2Apply";
            this.btnLEDPresetColor2Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor2Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation2Apply, "btnLEDPresetAnimation2Apply");
            this.btnLEDPresetAnimation2Apply.Name = "btnLEDPresetAnimation2Apply";
            this.btnLEDPresetAnimation2Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation2Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetCycleTime1Apply, "btnLEDPresetCycleTime1Apply");
            this.btnLEDPresetCycleTime1Apply.Name = "btnLEDPresetCycleTime1Apply";
            this.btnLEDPresetCycleTime1Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime1Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor1Apply, "btnLEDPresetColor1Apply");
            this.btnLEDPresetColor1Apply.Name = "btnLEDPresetColor1Apply";
            this.btnLEDPresetColor1Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor1Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetAnimation1Apply, "btnLEDPresetAnimation1Apply");
            this.btnLEDPresetAnimation1Apply.Name = "btnLEDPresetAnimation1Apply";
            this.btnLEDPresetAnimation1Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation1Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            // Each cycle-time list follows the same four steps: apply resources, restrict input to
            // the list, fill the items from resources, then name it and attach the change handler.
            resources.ApplyResources(this.cbLEDCycleTime7, "cbLEDCycleTime7");
            // DropDownList prevents typing. The selection can only be one of the loaded items or
            // none, so SelectedIndex is always either -1 or a valid item index.
            this.cbLEDCycleTime7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // FormattingEnabled lets the Format event and any FormatString from resources change
            // how items are displayed. The stored items stay the resource strings.
            this.cbLEDCycleTime7.FormattingEnabled = true;
            // Each cycle-time list receives eight entries. The entry at index 0 comes from key
            // "cbLEDCycleTime7.Items", and index k for k from 1 to 7 comes from
            // "cbLEDCycleTime7.Items" followed by k. Valid indices are therefore 0 to 7. If a key
            // were absent, GetString would yield null, and the item collection rejects null
            // entries.
            this.cbLEDCycleTime7.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime7.Items"),
            resources.GetString("cbLEDCycleTime7.Items1"),
            resources.GetString("cbLEDCycleTime7.Items2"),
            resources.GetString("cbLEDCycleTime7.Items3"),
            resources.GetString("cbLEDCycleTime7.Items4"),
            resources.GetString("cbLEDCycleTime7.Items5"),
            resources.GetString("cbLEDCycleTime7.Items6"),
            resources.GetString("cbLEDCycleTime7.Items7")});
            // The Name is assigned after the items. Nothing in the item setup depends on it,
            // because the keys above are literal strings.
            this.cbLEDCycleTime7.Name = "cbLEDCycleTime7";
            // SelectedIndexChanged fires when the user picks an entry and also when code changes
            // SelectedIndex. Attaching the handler as the final step keeps it out of the setup
            // above. All preset lists configured here share cbLED_SelectedIndexChanged.
            this.cbLEDCycleTime7.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Cycle-time lists for presets 6 down to 1 repeat this setup with their own keys. Each
            // list holds its own item collection, so selecting in one does not change another.
            resources.ApplyResources(this.cbLEDCycleTime6, "cbLEDCycleTime6");
            this.cbLEDCycleTime6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime6.FormattingEnabled = true;
            this.cbLEDCycleTime6.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime6.Items"),
            resources.GetString("cbLEDCycleTime6.Items1"),
            resources.GetString("cbLEDCycleTime6.Items2"),
            resources.GetString("cbLEDCycleTime6.Items3"),
            resources.GetString("cbLEDCycleTime6.Items4"),
            resources.GetString("cbLEDCycleTime6.Items5"),
            resources.GetString("cbLEDCycleTime6.Items6"),
            resources.GetString("cbLEDCycleTime6.Items7")});
            this.cbLEDCycleTime6.Name = "cbLEDCycleTime6";
            this.cbLEDCycleTime6.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDCycleTime5, "cbLEDCycleTime5");
            this.cbLEDCycleTime5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime5.FormattingEnabled = true;
            this.cbLEDCycleTime5.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime5.Items"),
            resources.GetString("cbLEDCycleTime5.Items1"),
            resources.GetString("cbLEDCycleTime5.Items2"),
            resources.GetString("cbLEDCycleTime5.Items3"),
            resources.GetString("cbLEDCycleTime5.Items4"),
            resources.GetString("cbLEDCycleTime5.Items5"),
            resources.GetString("cbLEDCycleTime5.Items6"),
            resources.GetString("cbLEDCycleTime5.Items7")});
            this.cbLEDCycleTime5.Name = "cbLEDCycleTime5";
            this.cbLEDCycleTime5.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDCycleTime4, "cbLEDCycleTime4");
            this.cbLEDCycleTime4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime4.FormattingEnabled = true;
            this.cbLEDCycleTime4.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime4.Items"),
            resources.GetString("cbLEDCycleTime4.Items1"),
            resources.GetString("cbLEDCycleTime4.Items2"),
            resources.GetString("cbLEDCycleTime4.Items3"),
            resources.GetString("cbLEDCycleTime4.Items4"),
            resources.GetString("cbLEDCycleTime4.Items5"),
            resources.GetString("cbLEDCycleTime4.Items6"),
            resources.GetString("cbLEDCycleTime4.Items7")});
            this.cbLEDCycleTime4.Name = "cbLEDCycleTime4";
            this.cbLEDCycleTime4.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDCycleTime3, "cbLEDCycleTime3");
            this.cbLEDCycleTime3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime3.FormattingEnabled = true;
            this.cbLEDCycleTime3.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime3.Items"),
            resources.GetString("cbLEDCycleTime3.Items1"),
            resources.GetString("cbLEDCycleTime3.Items2"),
            resources.GetString("cbLEDCycleTime3.Items3"),
            resources.GetString("cbLEDCycleTime3.Items4"),
            resources.GetString("cbLEDCycleTime3.Items5"),
            resources.GetString("cbLEDCycleTime3.Items6"),
            resources.GetString("cbLEDCycleTime3.Items7")});
            this.cbLEDCycleTime3.Name = "cbLEDCycleTime3";
            this.cbLEDCycleTime3.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDCycleTime2, "cbLEDCycleTime2");
            this.cbLEDCycleTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime2.FormattingEnabled = true;
            this.cbLEDCycleTime2.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime2.Items"),
            resources.GetString("cbLEDCycleTime2.Items1"),
            resources.GetString("cbLEDCycleTime2.Items2"),
            resources.GetString("cbLEDCycleTime2.Items3"),
            resources.GetString("cbLEDCycleTime2.Items4"),
            resources.GetString("cbLEDCycleTime2.Items5"),
            resources.GetString("cbLEDCycleTime2.Items6"),
            resources.GetString("cbLEDCycleTime2.Items7")});
            this.cbLEDCycleTime2.Name = "cbLEDCycleTime2";
            this.cbLEDCycleTime2.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDCycleTime1, "cbLEDCycleTime1");
            this.cbLEDCycleTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime1.FormattingEnabled = true;
            this.cbLEDCycleTime1.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime1.Items"),
            resources.GetString("cbLEDCycleTime1.Items1"),
            resources.GetString("cbLEDCycleTime1.Items2"),
            resources.GetString("cbLEDCycleTime1.Items3"),
            resources.GetString("cbLEDCycleTime1.Items4"),
            resources.GetString("cbLEDCycleTime1.Items5"),
            resources.GetString("cbLEDCycleTime1.Items6"),
            resources.GetString("cbLEDCycleTime1.Items7")});
            this.cbLEDCycleTime1.Name = "cbLEDCycleTime1";
            this.cbLEDCycleTime1.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Color lists hold thirteen entries, so their valid indices are 0 to 12. For example,
            // index 12 of cbLEDColor7 is the string under key "cbLEDColor7.Items12".
            resources.ApplyResources(this.cbLEDColor7, "cbLEDColor7");
            this.cbLEDColor7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor7.FormattingEnabled = true;
            // The keys run "cbLEDColor7.Items", then "Items1" through "Items12". The list order in
            // the drop-down matches this key order, and that order defines which index each color
            // string gets.
            this.cbLEDColor7.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor7.Items"),
            resources.GetString("cbLEDColor7.Items1"),
            resources.GetString("cbLEDColor7.Items2"),
            resources.GetString("cbLEDColor7.Items3"),
            resources.GetString("cbLEDColor7.Items4"),
            resources.GetString("cbLEDColor7.Items5"),
            resources.GetString("cbLEDColor7.Items6"),
            resources.GetString("cbLEDColor7.Items7"),
            resources.GetString("cbLEDColor7.Items8"),
            resources.GetString("cbLEDColor7.Items9"),
            resources.GetString("cbLEDColor7.Items10"),
            resources.GetString("cbLEDColor7.Items11"),
            resources.GetString("cbLEDColor7.Items12")});
            this.cbLEDColor7.Name = "cbLEDColor7";
            this.cbLEDColor7.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Color lists for presets 6 to 1 follow with the same thirteen keys under their own
            // names. Each list is independent, but they all report through the same
            // SelectedIndexChanged handler.
            resources.ApplyResources(this.cbLEDColor6, "cbLEDColor6");
            this.cbLEDColor6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor6.FormattingEnabled = true;
            this.cbLEDColor6.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor6.Items"),
            resources.GetString("cbLEDColor6.Items1"),
            resources.GetString("cbLEDColor6.Items2"),
            resources.GetString("cbLEDColor6.Items3"),
            resources.GetString("cbLEDColor6.Items4"),
            resources.GetString("cbLEDColor6.Items5"),
            resources.GetString("cbLEDColor6.Items6"),
            resources.GetString("cbLEDColor6.Items7"),
            resources.GetString("cbLEDColor6.Items8"),
            resources.GetString("cbLEDColor6.Items9"),
            resources.GetString("cbLEDColor6.Items10"),
            resources.GetString("cbLEDColor6.Items11"),
            resources.GetString("cbLEDColor6.Items12")});
            this.cbLEDColor6.Name = "cbLEDColor6";
            this.cbLEDColor6.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDColor5, "cbLEDColor5");
            this.cbLEDColor5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor5.FormattingEnabled = true;
            this.cbLEDColor5.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor5.Items"),
            resources.GetString("cbLEDColor5.Items1"),
            resources.GetString("cbLEDColor5.Items2"),
            resources.GetString("cbLEDColor5.Items3"),
            resources.GetString("cbLEDColor5.Items4"),
            resources.GetString("cbLEDColor5.Items5"),
            resources.GetString("cbLEDColor5.Items6"),
            resources.GetString("cbLEDColor5.Items7"),
            resources.GetString("cbLEDColor5.Items8"),
            resources.GetString("cbLEDColor5.Items9"),
            resources.GetString("cbLEDColor5.Items10"),
            resources.GetString("cbLEDColor5.Items11"),
            resources.GetString("cbLEDColor5.Items12")});
            this.cbLEDColor5.Name = "cbLEDColor5";
            this.cbLEDColor5.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDColor4, "cbLEDColor4");
            this.cbLEDColor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor4.FormattingEnabled = true;
            this.cbLEDColor4.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor4.Items"),
            resources.GetString("cbLEDColor4.Items1"),
            resources.GetString("cbLEDColor4.Items2"),
            resources.GetString("cbLEDColor4.Items3"),
            resources.GetString("cbLEDColor4.Items4"),
            resources.GetString("cbLEDColor4.Items5"),
            resources.GetString("cbLEDColor4.Items6"),
            resources.GetString("cbLEDColor4.Items7"),
            resources.GetString("cbLEDColor4.Items8"),
            resources.GetString("cbLEDColor4.Items9"),
            resources.GetString("cbLEDColor4.Items10"),
            resources.GetString("cbLEDColor4.Items11"),
            resources.GetString("cbLEDColor4.Items12")});
            this.cbLEDColor4.Name = "cbLEDColor4";
            this.cbLEDColor4.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDColor3, "cbLEDColor3");
            this.cbLEDColor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor3.FormattingEnabled = true;
            this.cbLEDColor3.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor3.Items"),
            resources.GetString("cbLEDColor3.Items1"),
            resources.GetString("cbLEDColor3.Items2"),
            resources.GetString("cbLEDColor3.Items3"),
            resources.GetString("cbLEDColor3.Items4"),
            resources.GetString("cbLEDColor3.Items5"),
            resources.GetString("cbLEDColor3.Items6"),
            resources.GetString("cbLEDColor3.Items7"),
            resources.GetString("cbLEDColor3.Items8"),
            resources.GetString("cbLEDColor3.Items9"),
            resources.GetString("cbLEDColor3.Items10"),
            resources.GetString("cbLEDColor3.Items11"),
            resources.GetString("cbLEDColor3.Items12")});
            this.cbLEDColor3.Name = "cbLEDColor3";
            this.cbLEDColor3.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDColor2, "cbLEDColor2");
            this.cbLEDColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor2.FormattingEnabled = true;
            this.cbLEDColor2.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor2.Items"),
            resources.GetString("cbLEDColor2.Items1"),
            resources.GetString("cbLEDColor2.Items2"),
            resources.GetString("cbLEDColor2.Items3"),
            resources.GetString("cbLEDColor2.Items4"),
            resources.GetString("cbLEDColor2.Items5"),
            resources.GetString("cbLEDColor2.Items6"),
            resources.GetString("cbLEDColor2.Items7"),
            resources.GetString("cbLEDColor2.Items8"),
            resources.GetString("cbLEDColor2.Items9"),
            resources.GetString("cbLEDColor2.Items10"),
            resources.GetString("cbLEDColor2.Items11"),
            resources.GetString("cbLEDColor2.Items12")});
            this.cbLEDColor2.Name = "cbLEDColor2";
            this.cbLEDColor2.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDColor1, "cbLEDColor1");
            this.cbLEDColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor1.FormattingEnabled = true;
            this.cbLEDColor1.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor1.Items"),
            resources.GetString("cbLEDColor1.Items1"),
            resources.GetString("cbLEDColor1.Items2"),
            resources.GetString("cbLEDColor1.Items3"),
            resources.GetString("cbLEDColor1.Items4"),
            resources.GetString("cbLEDColor1.Items5"),
            resources.GetString("cbLEDColor1.Items6"),
            resources.GetString("cbLEDColor1.Items7"),
            resources.GetString("cbLEDColor1.Items8"),
            resources.GetString("cbLEDColor1.Items9"),
            resources.GetString("cbLEDColor1.Items10"),
            resources.GetString("cbLEDColor1.Items11"),
            resources.GetString("cbLEDColor1.Items12")});
            this.cbLEDColor1.Name = "cbLEDColor1";
            this.cbLEDColor1.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Animation lists hold fifteen entries, so their valid indices are 0 to 14. This is
            // the longest of the three list kinds, against thirteen for color and eight for cycle
            // time.
            resources.ApplyResources(this.cbLEDAnimation7, "cbLEDAnimation7");
            this.cbLEDAnimation7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation7.FormattingEnabled = true;
            // As with the other lists, index 0 comes from the bare "Items" key, and index 14 from
            // "cbLEDAnimation7.Items14". Reordering resource keys reorders the indices the handler
            // sees.
            this.cbLEDAnimation7.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation7.Items"),
            resources.GetString("cbLEDAnimation7.Items1"),
            resources.GetString("cbLEDAnimation7.Items2"),
            resources.GetString("cbLEDAnimation7.Items3"),
            resources.GetString("cbLEDAnimation7.Items4"),
            resources.GetString("cbLEDAnimation7.Items5"),
            resources.GetString("cbLEDAnimation7.Items6"),
            resources.GetString("cbLEDAnimation7.Items7"),
            resources.GetString("cbLEDAnimation7.Items8"),
            resources.GetString("cbLEDAnimation7.Items9"),
            resources.GetString("cbLEDAnimation7.Items10"),
            resources.GetString("cbLEDAnimation7.Items11"),
            resources.GetString("cbLEDAnimation7.Items12"),
            resources.GetString("cbLEDAnimation7.Items13"),
            resources.GetString("cbLEDAnimation7.Items14")});
            this.cbLEDAnimation7.Name = "cbLEDAnimation7";
            this.cbLEDAnimation7.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Animation lists for presets 6 down to 1 repeat the same fifteen-entry setup and
            // handler wiring.
            resources.ApplyResources(this.cbLEDAnimation6, "cbLEDAnimation6");
            this.cbLEDAnimation6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation6.FormattingEnabled = true;
            this.cbLEDAnimation6.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation6.Items"),
            resources.GetString("cbLEDAnimation6.Items1"),
            resources.GetString("cbLEDAnimation6.Items2"),
            resources.GetString("cbLEDAnimation6.Items3"),
            resources.GetString("cbLEDAnimation6.Items4"),
            resources.GetString("cbLEDAnimation6.Items5"),
            resources.GetString("cbLEDAnimation6.Items6"),
            resources.GetString("cbLEDAnimation6.Items7"),
            resources.GetString("cbLEDAnimation6.Items8"),
            resources.GetString("cbLEDAnimation6.Items9"),
            resources.GetString("cbLEDAnimation6.Items10"),
            resources.GetString("cbLEDAnimation6.Items11"),
            resources.GetString("cbLEDAnimation6.Items12"),
            resources.GetString("cbLEDAnimation6.Items13"),
            resources.GetString("cbLEDAnimation6.Items14")});
            this.cbLEDAnimation6.Name = "cbLEDAnimation6";
            this.cbLEDAnimation6.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDAnimation5, "cbLEDAnimation5");
            this.cbLEDAnimation5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation5.FormattingEnabled = true;
            this.cbLEDAnimation5.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation5.Items"),
            resources.GetString("cbLEDAnimation5.Items1"),
            resources.GetString("cbLEDAnimation5.Items2"),
            resources.GetString("cbLEDAnimation5.Items3"),
            resources.GetString("cbLEDAnimation5.Items4"),
            resources.GetString("cbLEDAnimation5.Items5"),
            resources.GetString("cbLEDAnimation5.Items6"),
            resources.GetString("cbLEDAnimation5.Items7"),
            resources.GetString("cbLEDAnimation5.Items8"),
            resources.GetString("cbLEDAnimation5.Items9"),
            resources.GetString("cbLEDAnimation5.Items10"),
            resources.GetString("cbLEDAnimation5.Items11"),
            resources.GetString("cbLEDAnimation5.Items12"),
            resources.GetString("cbLEDAnimation5.Items13"),
            resources.GetString("cbLEDAnimation5.Items14")});
            this.cbLEDAnimation5.Name = "cbLEDAnimation5";
            this.cbLEDAnimation5.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDAnimation4, "cbLEDAnimation4");
            this.cbLEDAnimation4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation4.FormattingEnabled = true;
            this.cbLEDAnimation4.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation4.Items"),
            resources.GetString("cbLEDAnimation4.Items1"),
            resources.GetString("cbLEDAnimation4.Items2"),
            resources.GetString("cbLEDAnimation4.Items3"),
            resources.GetString("cbLEDAnimation4.Items4"),
            resources.GetString("cbLEDAnimation4.Items5"),
            resources.GetString("cbLEDAnimation4.Items6"),
            resources.GetString("cbLEDAnimation4.Items7"),
            resources.GetString("cbLEDAnimation4.Items8"),
            resources.GetString("cbLEDAnimation4.Items9"),
            resources.GetString("cbLEDAnimation4.Items10"),
            resources.GetString("cbLEDAnimation4.Items11"),
            resources.GetString("cbLEDAnimation4.Items12"),
            resources.GetString("cbLEDAnimation4.Items13"),
            resources.GetString("cbLEDAnimation4.Items14")});
            this.cbLEDAnimation4.Name = "cbLEDAnimation4";
            this.cbLEDAnimation4.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDAnimation3, "cbLEDAnimation3");
            this.cbLEDAnimation3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation3.FormattingEnabled = true;
            this.cbLEDAnimation3.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation3.Items"),
            resources.GetString("cbLEDAnimation3.Items1"),
            resources.GetString("cbLEDAnimation3.Items2"),
            resources.GetString("cbLEDAnimation3.Items3"),
            resources.GetString("cbLEDAnimation3.Items4"),
            resources.GetString("cbLEDAnimation3.Items5"),
            resources.GetString("cbLEDAnimation3.Items6"),
            resources.GetString("cbLEDAnimation3.Items7"),
            resources.GetString("cbLEDAnimation3.Items8"),
            resources.GetString("cbLEDAnimation3.Items9"),
            resources.GetString("cbLEDAnimation3.Items10"),
            resources.GetString("cbLEDAnimation3.Items11"),
            resources.GetString("cbLEDAnimation3.Items12"),
            resources.GetString("cbLEDAnimation3.Items13"),
            resources.GetString("cbLEDAnimation3.Items14")});
            this.cbLEDAnimation3.Name = "cbLEDAnimation3";
            this.cbLEDAnimation3.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDAnimation2, "cbLEDAnimation2");
            this.cbLEDAnimation2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation2.FormattingEnabled = true;
            this.cbLEDAnimation2.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation2.Items"),
            resources.GetString("cbLEDAnimation2.Items1"),
            resources.GetString("cbLEDAnimation2.Items2"),
            resources.GetString("cbLEDAnimation2.Items3"),
            resources.GetString("cbLEDAnimation2.Items4"),
            resources.GetString("cbLEDAnimation2.Items5"),
            resources.GetString("cbLEDAnimation2.Items6"),
            resources.GetString("cbLEDAnimation2.Items7"),
            resources.GetString("cbLEDAnimation2.Items8"),
            resources.GetString("cbLEDAnimation2.Items9"),
            resources.GetString("cbLEDAnimation2.Items10"),
            resources.GetString("cbLEDAnimation2.Items11"),
            resources.GetString("cbLEDAnimation2.Items12"),
            resources.GetString("cbLEDAnimation2.Items13"),
            resources.GetString("cbLEDAnimation2.Items14")});
            this.cbLEDAnimation2.Name = "cbLEDAnimation2";
            this.cbLEDAnimation2.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            resources.ApplyResources(this.cbLEDAnimation1, "cbLEDAnimation1");
            this.cbLEDAnimation1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDAnimation1.FormattingEnabled = true;
            this.cbLEDAnimation1.Items.AddRange(new object[] {
            resources.GetString("cbLEDAnimation1.Items"),
            resources.GetString("cbLEDAnimation1.Items1"),
            resources.GetString("cbLEDAnimation1.Items2"),
            resources.GetString("cbLEDAnimation1.Items3"),
            resources.GetString("cbLEDAnimation1.Items4"),
            resources.GetString("cbLEDAnimation1.Items5"),
            resources.GetString("cbLEDAnimation1.Items6"),
            resources.GetString("cbLEDAnimation1.Items7"),
            resources.GetString("cbLEDAnimation1.Items8"),
            resources.GetString("cbLEDAnimation1.Items9"),
            resources.GetString("cbLEDAnimation1.Items10"),
            resources.GetString("cbLEDAnimation1.Items11"),
            resources.GetString("cbLEDAnimation1.Items12"),
            resources.GetString("cbLEDAnimation1.Items13"),
            resources.GetString("cbLEDAnimation1.Items14")});
            this.cbLEDAnimation1.Name = "cbLEDAnimation1";
            this.cbLEDAnimation1.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Preset 0's cycle-time list gets the same eight entries as the others. It is
            // configured after presets 1 to 7, which has no bearing on the result.
            resources.ApplyResources(this.cbLEDCycleTime0, "cbLEDCycleTime0");
            this.cbLEDCycleTime0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDCycleTime0.FormattingEnabled = true;
            this.cbLEDCycleTime0.Items.AddRange(new object[] {
            resources.GetString("cbLEDCycleTime0.Items"),
            resources.GetString("cbLEDCycleTime0.Items1"),
            resources.GetString("cbLEDCycleTime0.Items2"),
            resources.GetString("cbLEDCycleTime0.Items3"),
            resources.GetString("cbLEDCycleTime0.Items4"),
            resources.GetString("cbLEDCycleTime0.Items5"),
            resources.GetString("cbLEDCycleTime0.Items6"),
            resources.GetString("cbLEDCycleTime0.Items7")});
            this.cbLEDCycleTime0.Name = "cbLEDCycleTime0";
            this.cbLEDCycleTime0.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Preset 0's cycle-time and color buttons join the shared btnLEDPresetApply_Click
            // handler, like the buttons of presets 1 to 7.
            resources.ApplyResources(this.btnLEDPresetCycleTime0Apply, "btnLEDPresetCycleTime0Apply");
            this.btnLEDPresetCycleTime0Apply.Name = "btnLEDPresetCycleTime0Apply";
            this.btnLEDPresetCycleTime0Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetCycleTime0Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            resources.ApplyResources(this.btnLEDPresetColor0Apply, "btnLEDPresetColor0Apply");
            this.btnLEDPresetColor0Apply.Name = "btnLEDPresetColor0Apply";
            this.btnLEDPresetColor0Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetColor0Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            // Preset 0's color list gets thirteen entries and the shared change handler. Its
            // animation list is placed in the grid above but receives no item or event setup in
            // this method.
            resources.ApplyResources(this.cbLEDColor0, "cbLEDColor0");
            this.cbLEDColor0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDColor0.FormattingEnabled = true;
            this.cbLEDColor0.Items.AddRange(new object[] {
            resources.GetString("cbLEDColor0.Items"),
            resources.GetString("cbLEDColor0.Items1"),
            resources.GetString("cbLEDColor0.Items2"),
            resources.GetString("cbLEDColor0.Items3"),
            resources.GetString("cbLEDColor0.Items4"),
            resources.GetString("cbLEDColor0.Items5"),
            resources.GetString("cbLEDColor0.Items6"),
            resources.GetString("cbLEDColor0.Items7"),
            resources.GetString("cbLEDColor0.Items8"),
            resources.GetString("cbLEDColor0.Items9"),
            resources.GetString("cbLEDColor0.Items10"),
            resources.GetString("cbLEDColor0.Items11"),
            resources.GetString("cbLEDColor0.Items12")});
            this.cbLEDColor0.Name = "cbLEDColor0";
            this.cbLEDColor0.SelectedIndexChanged += new System.EventHandler(this.cbLED_SelectedIndexChanged);
            // Caption labels for all presets get only resource entries and names. Their text is
            // therefore wholly defined by each label's Text resource, with no code-side
            // formatting.
            resources.ApplyResources(this.lblLEDCycleTime7, "lblLEDCycleTime7");
            this.lblLEDCycleTime7.Name = "lblLEDCycleTime7";
            resources.ApplyResources(this.lblLEDCycleTime6, "lblLEDCycleTime6");
            this.lblLEDCycleTime6.Name = "lblLEDCycleTime6";
            resources.ApplyResources(this.lblLEDCycleTime5, "lblLEDCycleTime5");
            this.lblLEDCycleTime5.Name = "lblLEDCycleTime5";
            resources.ApplyResources(this.lblLEDCycleTime4, "lblLEDCycleTime4");
            this.lblLEDCycleTime4.Name = "lblLEDCycleTime4";
            resources.ApplyResources(this.lblLEDCycleTime3, "lblLEDCycleTime3");
            this.lblLEDCycleTime3.Name = "lblLEDCycleTime3";
            resources.ApplyResources(this.lblLEDCycleTime2, "lblLEDCycleTime2");
            this.lblLEDCycleTime2.Name = "lblLEDCycleTime2";
            resources.ApplyResources(this.lblLEDCycleTime1, "lblLEDCycleTime1");
            this.lblLEDCycleTime1.Name = "lblLEDCycleTime1";
            resources.ApplyResources(this.lblLEDCycleTime0, "lblLEDCycleTime0");
            this.lblLEDCycleTime0.Name = "lblLEDCycleTime0";
            // Color captions are configured in the same way, from preset 7 down to preset 0.
            resources.ApplyResources(this.lblLEDColor7, "lblLEDColor7");
            this.lblLEDColor7.Name = "lblLEDColor7";
            resources.ApplyResources(this.lblLEDColor6, "lblLEDColor6");
            this.lblLEDColor6.Name = "lblLEDColor6";
            resources.ApplyResources(this.lblLEDColor5, "lblLEDColor5");
            this.lblLEDColor5.Name = "lblLEDColor5";
            resources.ApplyResources(this.lblLEDColor4, "lblLEDColor4");
            this.lblLEDColor4.Name = "lblLEDColor4";
            resources.ApplyResources(this.lblLEDColor3, "lblLEDColor3");
            this.lblLEDColor3.Name = "lblLEDColor3";
            resources.ApplyResources(this.lblLEDColor2, "lblLEDColor2");
            this.lblLEDColor2.Name = "lblLEDColor2";
            resources.ApplyResources(this.lblLEDColor1, "lblLEDColor1");
            this.lblLEDColor1.Name = "lblLEDColor1";
            resources.ApplyResources(this.lblLEDColor0, "lblLEDColor0");
            this.lblLEDColor0.Name = "lblLEDColor0";
            // Animation captions complete the caption set. Each sits beside its list and carries
            // no event.
            resources.ApplyResources(this.lblLEDAnimation7, "lblLEDAnimation7");
            this.lblLEDAnimation7.Name = "lblLEDAnimation7";
            resources.ApplyResources(this.lblLEDAnimation6, "lblLEDAnimation6");
            this.lblLEDAnimation6.Name = "lblLEDAnimation6";
            resources.ApplyResources(this.lblLEDAnimation5, "lblLEDAnimation5");
            this.lblLEDAnimation5.Name = "lblLEDAnimation5";
            resources.ApplyResources(this.lblLEDAnimation4, "lblLEDAnimation4");
            this.lblLEDAnimation4.Name = "lblLEDAnimation4";
            resources.ApplyResources(this.lblLEDAnimation3, "lblLEDAnimation3");
            this.lblLEDAnimation3.Name = "lblLEDAnimation3";
            resources.ApplyResources(this.lblLEDAnimation2, "lblLEDAnimation2");
            this.lblLEDAnimation2.Name = "lblLEDAnimation2";
            resources.ApplyResources(this.lblLEDAnimation1, "lblLEDAnimation1");
            this.lblLEDAnimation1.Name = "lblLEDAnimation1";
            resources.ApplyResources(this.lblLEDAnimation0, "lblLEDAnimation0");
            this.lblLEDAnimation0.Name = "lblLEDAnimation0";
            // Preset 0's animation button is the last per-preset button wired. It matches the cell
            // it was given at column 2, row 2.
            resources.ApplyResources(this.btnLEDPresetAnimation0Apply, "btnLEDPresetAnimation0Apply");
            this.btnLEDPresetAnimation0Apply.Name = "btnLEDPresetAnimation0Apply";
            this.btnLEDPresetAnimation0Apply.UseVisualStyleBackColor = true;
            this.btnLEDPresetAnimation0Apply.Click += new System.EventHandler(this.btnLEDPresetApply_Click);
            // ControlLightLight is a system color, so this bottom panel's shade follows the
            // Windows color scheme rather than a fixed value. This is unlike the fixed RGB colors
            // of the grip bands.
            this.pLEDParam.BackColor = System.Drawing.SystemColors.ControlLightLight;
            // This panel spans four columns, while preset header panels span three: label, list
            // and button.
            this.tlpLEDPresets.SetColumnSpan(this.pLEDParam, 4);
            // Both bulk buttons are children of the panel, not of the table, so they take no grid
            // cell. Their resource positions are measured from the panel's corner.
            this.pLEDParam.Controls.Add(this.btnLEDReloadAll);
            this.pLEDParam.Controls.Add(this.btnLEDApplyAll);
            resources.ApplyResources(this.pLEDParam, "pLEDParam");
            this.pLEDParam.Name = "pLEDParam";
            // btnLEDReloadAll gets resources, then a transparent background. Turning
            // UseVisualStyleBackColor off lets that explicit background be used instead of the
            // themed one, so the panel's color shows around the button face.
            resources.ApplyResources(this.btnLEDReloadAll, "btnLEDReloadAll");
            this.btnLEDReloadAll.BackColor = System.Drawing.Color.Transparent;
            this.btnLEDReloadAll.Name = "btnLEDReloadAll";
            this.btnLEDReloadAll.UseVisualStyleBackColor = false;
            // Unlike the per-preset buttons, the two bulk buttons each have a dedicated handler,
            // so neither shares a method with the 24 preset buttons.
            this.btnLEDReloadAll.Click += new System.EventHandler(this.btnLEDReloadAll_Click);
            // btnLEDApplyAll repeats the same transparent, non-themed setup as btnLEDReloadAll.
            // The two look alike on the ControlLightLight panel.
            resources.ApplyResources(this.btnLEDApplyAll, "btnLEDApplyAll");
            this.btnLEDApplyAll.BackColor = System.Drawing.Color.Transparent;
            this.btnLEDApplyAll.Name = "btnLEDApplyAll";
            this.btnLEDApplyAll.UseVisualStyleBackColor = false;
            this.btnLEDApplyAll.Click += new System.EventHandler(this.btnLEDApplyAll_Click);
            // Preset header panels use the system ControlLight color, a step darker than the
            // bottom panel's ControlLightLight, so preset headers and the action area stay
            // distinct under any scheme.
            this.pLEDPreset7.BackColor = System.Drawing.SystemColors.ControlLight;
            // A span of three columns covers the caption, list and button columns for the preset
            // header row (row 29 for preset 7).
            this.tlpLEDPresets.SetColumnSpan(this.pLEDPreset7, 3);
            // The header caption is a child of the panel, so it moves with the panel. Its wording
            // comes from the lblLEDPreset7 resources.
            this.pLEDPreset7.Controls.Add(this.lblLEDPreset7);
            resources.ApplyResources(this.pLEDPreset7, "pLEDPreset7");
            this.pLEDPreset7.Name = "pLEDPreset7";
            resources.ApplyResources(this.lblLEDPreset7, "lblLEDPreset7");
            this.lblLEDPreset7.Name = "lblLEDPreset7";
            // Preset 6's header panel at row 25 follows the same steps: color, three-column span,
            // child label, resources and name.
            this.pLEDPreset6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tlpLEDPresets.SetColumnSpan(this.pLEDPreset6, 3);
            this.pLEDPreset6.Controls.Add(this.lblLEDPreset6);
            resources.ApplyResources(this.pLEDPreset6, "pLEDPreset6");
            this.pLEDPreset6.Name = "pLEDPreset6";
            resources.ApplyResources(this.lblLEDPreset6, "lblLEDPreset6");
            this.lblLEDPreset6.Name = "lblLEDPreset6";
            // Preset 5's header panel, at row 21, gets the same system color and three-column span
            // as the other preset headers.
            this.pLEDPreset5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tlpLEDPresets.SetColumnSpan(this.pLEDPreset5, 3);
            this.pLEDPreset5.Controls.Add(this.lblLEDPreset5);
            // The panel's resource entries apply to the panel alone. The label added inside it
            // relies on its own lblLEDPreset5 key for text and position.
            resources.ApplyResources(this.pLEDPreset5, "pLEDPreset5");
        }
        #endregion
    }
}
