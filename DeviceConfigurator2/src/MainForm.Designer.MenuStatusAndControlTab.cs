namespace DeviceConfigurator2
{
    public partial class MainForm
    {
        /// <summary>
        /// Builds the menu, the status strip, the status and connection panels, the tab control and
        /// its first page. Only the thirteen controls created just below are new here. Every other
        /// field used in this method must already hold an instance, or its SuspendLayout or
        /// property call throws NullReferenceException.
        /// </summary>
        private void InitializeMenuStatusAndControlTab()
        {
            // Reads the form's resources for the current UI culture. Each ApplyResources call
            // applies the entries whose keys start with the given string and a dot, such as
            // "mainMenu.Location", so that string must match the resource keys exactly. A control
            // renamed without its keys gets no values and no error.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblTestEventCode = new System.Windows.Forms.Label();
            this.btnSetupEventDisappear = new System.Windows.Forms.Button();
            this.btnSetupEventAppear = new System.Windows.Forms.Button();
            this.gbDemo = new System.Windows.Forms.GroupBox();
            this.btnDemoCycleTime = new System.Windows.Forms.Button();
            this.lblDemoCycleTime = new System.Windows.Forms.Label();
            this.lblDemoCycleTimeText = new System.Windows.Forms.Label();
            this.lblDemoWaitTimeMs = new System.Windows.Forms.Label();
            this.cbDemoWaitTime = new System.Windows.Forms.ComboBox();
            this.btnDemoWaitTime = new System.Windows.Forms.Button();
            this.lblDemoWaitTime = new System.Windows.Forms.Label();
            this.btnDemoStop = new System.Windows.Forms.Button();
            this.btnDemoStart = new System.Windows.Forms.Button();
            // Layout is held back on every container that gets children below, so adding controls
            // and applying sizes does not run one layout pass per change. Suspensions nest: a
            // container lays out again only after as many ResumeLayout calls as SuspendLayout
            // calls.
            this.mainMenu.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.pStatus.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbPositionSwitches.SuspendLayout();
            this.gbGripperState.SuspendLayout();
            this.pConnection.SuspendLayout();
            this.tlpDeviceState.SuspendLayout();
            this.tlpPositionSwitches.SuspendLayout();
            this.tlpGripState.SuspendLayout();
            this.tabParams.SuspendLayout();
            this.tpControl.SuspendLayout();
            this.tlpControl.SuspendLayout();
            this.pControlLED.SuspendLayout();
            this.pControlGrip7.SuspendLayout();
            this.pControlGrip6.SuspendLayout();
            this.pControlGrip5.SuspendLayout();
            this.pControlGrip4.SuspendLayout();
            this.pControlGrip0.SuspendLayout();
            this.pControlGrip1.SuspendLayout();
            this.pControlGrip2.SuspendLayout();
            this.pControlGrip3.SuspendLayout();
            this.pControlControl.SuspendLayout();
            this.pControlIOLink.SuspendLayout();
            this.tpIdentification.SuspendLayout();
            this.tlpIdentification.SuspendLayout();
            this.pTlpIdentification.SuspendLayout();
            this.tpGripParams.SuspendLayout();
            this.tlpGripParams.SuspendLayout();
            this.pParamGrip7.SuspendLayout();
            this.pParamGrip6.SuspendLayout();
            this.pParamGrip5.SuspendLayout();
            this.pParamGrip4.SuspendLayout();
            this.pTableParam.SuspendLayout();
            this.pParamSwitch1.SuspendLayout();
            this.pParamSwitch2.SuspendLayout();
            this.pParamSwitch3.SuspendLayout();
            this.pParamSwitch0.SuspendLayout();
            this.pParamGrip3.SuspendLayout();
            this.pParamGrip1.SuspendLayout();
            this.pParamGrip0.SuspendLayout();
            this.pParamGrip2.SuspendLayout();
            this.tpLEDSettings.SuspendLayout();
            this.tlpLEDPresets.SuspendLayout();
            this.pLEDParam.SuspendLayout();
            this.pLEDPreset7.SuspendLayout();
            this.pLEDPreset6.SuspendLayout();
            this.pLEDPreset5.SuspendLayout();
            this.pLEDPreset4.SuspendLayout();
            this.pLEDPreset3.SuspendLayout();
            this.pLEDPreset2.SuspendLayout();
            this.pLEDPreset1.SuspendLayout();
            this.pLEDPreset0.SuspendLayout();
            this.tpDiagnostics.SuspendLayout();
            this.tlpDiagnostics.SuspendLayout();
            this.pTableDiag.SuspendLayout();
            this.pDiagMaintenanceInterval.SuspendLayout();
            this.tpLog.SuspendLayout();
            this.tlpLog.SuspendLayout();
            this.pTlpSysLog.SuspendLayout();
            this.tpEvents.SuspendLayout();
            this.tpInternal.SuspendLayout();
            this.tlpInternal.SuspendLayout();
            this.pTlpInternal.SuspendLayout();
            this.tpController.SuspendLayout();
            this.tlpController.SuspendLayout();
            this.pTlpController.SuspendLayout();
            this.tpSetup.SuspendLayout();
            this.gbSetupTest.SuspendLayout();
            this.gbCycleCounter.SuspendLayout();
            this.gbBurnIn.SuspendLayout();
            this.gbFirmwareUpdate.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tpTest.SuspendLayout();
            this.gbTestSIO.SuspendLayout();
            this.gbTestEMC.SuspendLayout();
            this.gbTestErrorCount.SuspendLayout();
            this.gbTestEvent.SuspendLayout();
            this.gbDemo.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            // The order of this array is the left-to-right order of the top-level menus.
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.systemCommandsToolStripMenuItem,
            this.diagnoseToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Name = "mainMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsToolStripMenuItem,
            this.storeSettingsToolStripMenuItem,
            this.toolStripSeparatorFile1,
            this.showStatusReportToolStripMenuItem,
            this.saveStatusReportToolStripMenuItem,
            this.toolStripSeparatorFile2,
            this.quitToolStripMenuItem});
            // Name and the ApplyResources key are separate strings. The resource lookup uses only
            // the key, so renaming one leaves the other unchanged.
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // loadSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.loadSettingsToolStripMenuItem, "loadSettingsToolStripMenuItem");
            this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
            // 
            // storeSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.storeSettingsToolStripMenuItem, "storeSettingsToolStripMenuItem");
            this.storeSettingsToolStripMenuItem.Name = "storeSettingsToolStripMenuItem";
            // 
            // toolStripSeparatorFile1
            // 
            this.toolStripSeparatorFile1.Name = "toolStripSeparatorFile1";
            resources.ApplyResources(this.toolStripSeparatorFile1, "toolStripSeparatorFile1");
            // 
            // showStatusReportToolStripMenuItem
            // 
            resources.ApplyResources(this.showStatusReportToolStripMenuItem, "showStatusReportToolStripMenuItem");
            this.showStatusReportToolStripMenuItem.Name = "showStatusReportToolStripMenuItem";
            this.showStatusReportToolStripMenuItem.Click += new System.EventHandler(this.showStatusReportToolStripMenuItem_Click);
            // 
            // saveStatusReportToolStripMenuItem
            // 
            resources.ApplyResources(this.saveStatusReportToolStripMenuItem, "saveStatusReportToolStripMenuItem");
            this.saveStatusReportToolStripMenuItem.Name = "saveStatusReportToolStripMenuItem";
            this.saveStatusReportToolStripMenuItem.Click += new System.EventHandler(this.saveStatusReportToolStripMenuItem_Click);
            // 
            // toolStripSeparatorFile2
            // 
            this.toolStripSeparatorFile2.Name = "toolStripSeparatorFile2";
            resources.ApplyResources(this.toolStripSeparatorFile2, "toolStripSeparatorFile2");
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            resources.ApplyResources(this.quitToolStripMenuItem, "quitToolStripMenuItem");
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // systemCommandsToolStripMenuItem
            // 
            this.systemCommandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maintenanceToolStripMenuItem,
            this.toolStripSeparator2,
            this.deviceResetToolStripMenuItem,
            this.factoryResetToolStripMenuItem,
            this.storeConfigurationToolStripMenuItem});
            this.systemCommandsToolStripMenuItem.Name = "systemCommandsToolStripMenuItem";
            resources.ApplyResources(this.systemCommandsToolStripMenuItem, "systemCommandsToolStripMenuItem");
            // 
            // maintenanceToolStripMenuItem
            // 
            this.maintenanceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResetCounterToolStripMenuItem,
            this.setIntervalToolStripMenuItem});
            this.maintenanceToolStripMenuItem.Name = "maintenanceToolStripMenuItem";
            resources.ApplyResources(this.maintenanceToolStripMenuItem, "maintenanceToolStripMenuItem");
            // 
            // ResetCounterToolStripMenuItem
            // 
            resources.ApplyResources(this.ResetCounterToolStripMenuItem, "ResetCounterToolStripMenuItem");
            this.ResetCounterToolStripMenuItem.Name = "ResetCounterToolStripMenuItem";
            // The field begins with a capital R and the handler with a lowercase r. C# treats them
            // as unrelated identifiers, so renaming one does not rename the other.
            this.ResetCounterToolStripMenuItem.Click += new System.EventHandler(this.resetCounterToolStripMenuItem_Click);
            // 
            // setIntervalToolStripMenuItem
            // 
            resources.ApplyResources(this.setIntervalToolStripMenuItem, "setIntervalToolStripMenuItem");
            this.setIntervalToolStripMenuItem.Name = "setIntervalToolStripMenuItem";
            this.setIntervalToolStripMenuItem.Click += new System.EventHandler(this.setIntervalToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // deviceResetToolStripMenuItem
            // 
            resources.ApplyResources(this.deviceResetToolStripMenuItem, "deviceResetToolStripMenuItem");
            this.deviceResetToolStripMenuItem.Name = "deviceResetToolStripMenuItem";
            this.deviceResetToolStripMenuItem.Click += new System.EventHandler(this.deviceResetToolStripMenuItem_Click);
            // 
            // factoryResetToolStripMenuItem
            // 
            resources.ApplyResources(this.factoryResetToolStripMenuItem, "factoryResetToolStripMenuItem");
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            // 
            // storeConfigurationToolStripMenuItem
            // 
            resources.ApplyResources(this.storeConfigurationToolStripMenuItem, "storeConfigurationToolStripMenuItem");
            this.storeConfigurationToolStripMenuItem.Name = "storeConfigurationToolStripMenuItem";
            this.storeConfigurationToolStripMenuItem.Click += new System.EventHandler(this.storeConfigurationToolStripMenuItem_Click);
            // 
            // diagnoseToolStripMenuItem
            // 
            this.diagnoseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logExportToolStripMenuItem});
            this.diagnoseToolStripMenuItem.Name = "diagnoseToolStripMenuItem";
            resources.ApplyResources(this.diagnoseToolStripMenuItem, "diagnoseToolStripMenuItem");
            // 
            // logExportToolStripMenuItem
            // 
            resources.ApplyResources(this.logExportToolStripMenuItem, "logExportToolStripMenuItem");
            this.logExportToolStripMenuItem.Name = "logExportToolStripMenuItem";
            // Shares the handler named btnLogStore_Click, so any change to that handler also
            // changes this menu entry. A cast of sender to Button inside it would throw
            // InvalidCastException for a call from here.
            this.logExportToolStripMenuItem.Click += new System.EventHandler(this.btnLogStore_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // openBinaryFileDialog
            // 
            resources.ApplyResources(this.openBinaryFileDialog, "openBinaryFileDialog");
            // FileOk runs after the user confirms a file. Setting Cancel on its arguments keeps
            // the dialog open instead of returning.
            this.openBinaryFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openBinaryFileDialog_FileOk);
            // 
            // fileChecker
            // 
            this.fileChecker.WorkerReportsProgress = true;
            // DoWork runs on a thread-pool thread, so its handler must not touch controls
            // directly. RunWorkerCompleted comes back on the thread that called RunWorkerAsync
            // when that thread has a synchronization context, as the UI thread does.
            this.fileChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fileChecker_DoWork);
            // Also raised when DoWork throws. The exception is then in the Error property, and
            // reading Result throws instead of returning a value.
            this.fileChecker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileChecker_RunWorkerCompleted);
            // 
            // fileUploader
            // 
            this.fileUploader.WorkerReportsProgress = true;
            // CancelAsync throws InvalidOperationException unless this is true. It only sets
            // CancellationPending, so the upload stops only where the DoWork handler checks that
            // flag.
            this.fileUploader.WorkerSupportsCancellation = true;
            this.fileUploader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fileUploader_DoWork);
            // Marshalled like RunWorkerCompleted, so with the worker started from the UI thread
            // this handler may update controls directly.
            this.fileUploader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fileUploader_ProgressChanged);
            // When DoWork ends by setting Cancel on its arguments, Cancelled is true here and
            // reading Result throws InvalidOperationException.
            this.fileUploader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileUploader_RunWorkerCompleted);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProgressBar});
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Name = "tsProgressBar";
            resources.ApplyResources(this.tsProgressBar, "tsProgressBar");
            // 
            // pStatus
            // 
            resources.ApplyResources(this.pStatus, "pStatus");
            this.pStatus.BackColor = System.Drawing.Color.DimGray;
            // Later Add calls give higher child indexes. When children dock, the highest index is
            // placed against the edge first, so reordering these calls changes the layout whenever
            // Dock comes from the resources.
            this.pStatus.Controls.Add(this.groupBox3);
            this.pStatus.Controls.Add(this.gbPositionSwitches);
            this.pStatus.Controls.Add(this.gbGripperState);
            this.pStatus.Name = "pStatus";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tlpDeviceState);
            // ForeColor is ambient: controls inside this box that get no ForeColor of their own,
            // from code or resources, draw in white on the DimGray panel.
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            // A group box takes no focus itself; Tab moves into the controls it holds.
            this.groupBox3.TabStop = false;
            // 
            // gbPositionSwitches
            // 
            this.gbPositionSwitches.Controls.Add(this.tlpPositionSwitches);
            this.gbPositionSwitches.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.gbPositionSwitches, "gbPositionSwitches");
            this.gbPositionSwitches.Name = "gbPositionSwitches";
            this.gbPositionSwitches.TabStop = false;
            // 
            // gbGripperState
            // 
            this.gbGripperState.Controls.Add(this.tlpGripState);
            this.gbGripperState.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.gbGripperState, "gbGripperState");
            this.gbGripperState.Name = "gbGripperState";
            this.gbGripperState.TabStop = false;
            // 
            // pConnection
            // 
            resources.ApplyResources(this.pConnection, "pConnection");
            this.pConnection.Controls.Add(this.cbTestKeepIOLState);
            this.pConnection.Controls.Add(this.lblIOLState);
            this.pConnection.Controls.Add(this.lblPort);
            this.pConnection.Controls.Add(this.lblConnectionText);
            this.pConnection.Controls.Add(this.btnDisconnect);
            this.pConnection.Controls.Add(this.btnConnect);
            this.pConnection.Controls.Add(this.cbPort);
            this.pConnection.Name = "pConnection";
            // 
            // cbTestKeepIOLState
            // 
            resources.ApplyResources(this.cbTestKeepIOLState, "cbTestKeepIOLState");
            this.cbTestKeepIOLState.Name = "cbTestKeepIOLState";
            this.cbTestKeepIOLState.UseVisualStyleBackColor = true;
            // Fires on every change of Checked, including one made from code.
            this.cbTestKeepIOLState.CheckedChanged += new System.EventHandler(this.cbTestKeepIOLState_CheckedChanged);
            // 
            // lblIOLState
            // 
            resources.ApplyResources(this.lblIOLState, "lblIOLState");
            this.lblIOLState.Name = "lblIOLState";
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblPort.Name = "lblPort";
            // 
            // lblConnectionText
            // 
            resources.ApplyResources(this.lblConnectionText, "lblConnectionText");
            this.lblConnectionText.Name = "lblConnectionText";
            // 
            // btnDisconnect
            // 
            resources.ApplyResources(this.btnDisconnect, "btnDisconnect");
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cbPort
            // 
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.FormattingEnabled = true;
            // The list starts with the single entry stored under "cbPort.Items", whose text can
            // differ per culture.
            this.cbPort.Items.AddRange(new object[] {
            resources.GetString("cbPort.Items")});
            resources.ApplyResources(this.cbPort, "cbPort");
            this.cbPort.Name = "cbPort";
            // 
            // saveStatusReportFileDialog
            // 
            this.saveStatusReportFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveStatusReportFileDialog_FileOk);
            // 
            // tlpDeviceState
            // 
            resources.ApplyResources(this.tlpDeviceState, "tlpDeviceState");
            // Row 1 holds flDeviceFault, lblDeviceFault, flMaintenance and lblMaintenance in
            // columns 0 to 3. Row 2 holds flTempWarn, lblTempWarn, flTempFault and lblTempFault,
            // so each fl control sits in the column left of its label. A control given a cell that
            // is already taken is not stacked on top; the panel moves it to a free cell.
            this.tlpDeviceState.Controls.Add(this.lblTempWarn, 1, 2);
            this.tlpDeviceState.Controls.Add(this.lblTempFault, 3, 2);
            this.tlpDeviceState.Controls.Add(this.lblMaintenance, 3, 1);
            this.tlpDeviceState.Controls.Add(this.lblDeviceFault, 1, 1);
            this.tlpDeviceState.Controls.Add(this.flDeviceFault, 0, 1);
            this.tlpDeviceState.Controls.Add(this.flMaintenance, 2, 1);
            this.tlpDeviceState.Controls.Add(this.flTempFault, 2, 2);
            this.tlpDeviceState.Controls.Add(this.flTempWarn, 0, 2);
            this.tlpDeviceState.Name = "tlpDeviceState";
            // 
            // lblTempWarn
            // 
            resources.ApplyResources(this.lblTempWarn, "lblTempWarn");
            this.lblTempWarn.Name = "lblTempWarn";
            // 
            // lblTempFault
            // 
            resources.ApplyResources(this.lblTempFault, "lblTempFault");
            this.lblTempFault.Name = "lblTempFault";
            // 
            // lblMaintenance
            // 
            resources.ApplyResources(this.lblMaintenance, "lblMaintenance");
            this.lblMaintenance.Name = "lblMaintenance";
            // 
            // lblDeviceFault
            // 
            resources.ApplyResources(this.lblDeviceFault, "lblDeviceFault");
            this.lblDeviceFault.Name = "lblDeviceFault";
            // 
            // flDeviceFault
            // 
            resources.ApplyResources(this.flDeviceFault, "flDeviceFault");
            this.flDeviceFault.Name = "flDeviceFault";
            this.flDeviceFault.On = false;
            // 
            // flMaintenance
            // 
            resources.ApplyResources(this.flMaintenance, "flMaintenance");
            this.flMaintenance.Name = "flMaintenance";
            this.flMaintenance.On = false;
            // 
            // flTempFault
            // 
            resources.ApplyResources(this.flTempFault, "flTempFault");
            this.flTempFault.Name = "flTempFault";
            this.flTempFault.On = false;
            // 
            // flTempWarn
            // 
            resources.ApplyResources(this.flTempWarn, "flTempWarn");
            this.flTempWarn.Name = "flTempWarn";
            this.flTempWarn.On = false;
            // 
            // tlpPositionSwitches
            // 
            resources.ApplyResources(this.tlpPositionSwitches, "tlpPositionSwitches");
            // Switch n sits in row 1 + n / 2, with its fl control in column 2 × (n % 2) and its
            // label one column to the right. Switch 3 gives row 2 with columns 2 and 3, matching
            // the calls for flSwitch3 and lblSwitch3.
            this.tlpPositionSwitches.Controls.Add(this.lblSwitch2, 1, 2);
            this.tlpPositionSwitches.Controls.Add(this.lblSwitch0, 1, 1);
            this.tlpPositionSwitches.Controls.Add(this.lblSwitch3, 3, 2);
            this.tlpPositionSwitches.Controls.Add(this.lblSwitch1, 3, 1);
            this.tlpPositionSwitches.Controls.Add(this.flSwitch0, 0, 1);
            this.tlpPositionSwitches.Controls.Add(this.flSwitch1, 2, 1);
            this.tlpPositionSwitches.Controls.Add(this.flSwitch3, 2, 2);
            this.tlpPositionSwitches.Controls.Add(this.flSwitch2, 0, 2);
            this.tlpPositionSwitches.Name = "tlpPositionSwitches";
            // 
            // lblSwitch2
            // 
            resources.ApplyResources(this.lblSwitch2, "lblSwitch2");
            this.lblSwitch2.Name = "lblSwitch2";
            // 
            // lblSwitch0
            // 
            resources.ApplyResources(this.lblSwitch0, "lblSwitch0");
            this.lblSwitch0.Name = "lblSwitch0";
            // 
            // lblSwitch3
            // 
            resources.ApplyResources(this.lblSwitch3, "lblSwitch3");
            this.lblSwitch3.Name = "lblSwitch3";
            // 
            // lblSwitch1
            // 
            resources.ApplyResources(this.lblSwitch1, "lblSwitch1");
            this.lblSwitch1.Name = "lblSwitch1";
            // 
            // flSwitch0
            // 
            resources.ApplyResources(this.flSwitch0, "flSwitch0");
            this.flSwitch0.Name = "flSwitch0";
            this.flSwitch0.On = false;
            // 
            // flSwitch1
            // 
            resources.ApplyResources(this.flSwitch1, "flSwitch1");
            this.flSwitch1.Name = "flSwitch1";
            this.flSwitch1.On = false;
            // 
            // flSwitch3
            // 
            resources.ApplyResources(this.flSwitch3, "flSwitch3");
            this.flSwitch3.Name = "flSwitch3";
            this.flSwitch3.On = false;
            // 
            // flSwitch2
            // 
            resources.ApplyResources(this.flSwitch2, "flSwitch2");
            this.flSwitch2.Name = "flSwitch2";
            this.flSwitch2.On = false;
            // 
            // tlpGripState
            // 
            resources.ApplyResources(this.tlpGripState, "tlpGripState");
            // The two ...Text labels take column 0, with lblPos and lblGripState beside them in
            // column 1, on rows 1 and 2.
            this.tlpGripState.Controls.Add(this.lblPos, 1, 1);
            this.tlpGripState.Controls.Add(this.lblPosText, 0, 1);
            this.tlpGripState.Controls.Add(this.lblGripState, 1, 2);
            this.tlpGripState.Controls.Add(this.lblGripStateText, 0, 2);
            this.tlpGripState.Name = "tlpGripState";
            // 
            // lblPos
            // 
            resources.ApplyResources(this.lblPos, "lblPos");
            this.lblPos.Name = "lblPos";
            // 
            // lblPosText
            // 
            resources.ApplyResources(this.lblPosText, "lblPosText");
            this.lblPosText.Name = "lblPosText";
            // 
            // lblGripState
            // 
            resources.ApplyResources(this.lblGripState, "lblGripState");
            this.lblGripState.Name = "lblGripState";
            // 
            // lblGripStateText
            // 
            resources.ApplyResources(this.lblGripStateText, "lblGripStateText");
            this.lblGripStateText.Name = "lblGripStateText";
            // 
            // tabParams
            // 
            resources.ApplyResources(this.tabParams, "tabParams");
            // Page indexes follow the order of these Add calls. tpControl is 0, tpLEDSettings is 3
            // and tpTest is 10. Anything that selects a page by index depends on this order.
            this.tabParams.Controls.Add(this.tpControl);
            this.tabParams.Controls.Add(this.tpIdentification);
            this.tabParams.Controls.Add(this.tpGripParams);
            this.tabParams.Controls.Add(this.tpLEDSettings);
            this.tabParams.Controls.Add(this.tpDiagnostics);
            this.tabParams.Controls.Add(this.tpLog);
            this.tabParams.Controls.Add(this.tpEvents);
            this.tabParams.Controls.Add(this.tpInternal);
            this.tabParams.Controls.Add(this.tpController);
            this.tabParams.Controls.Add(this.tpSetup);
            this.tabParams.Controls.Add(this.tpTest);
            this.tabParams.Name = "tabParams";
            // Opens the form on tpControl, the first page added.
            this.tabParams.SelectedIndex = 0;
            // 
            // tpControl
            // 
            resources.ApplyResources(this.tpControl, "tpControl");
            this.tpControl.Controls.Add(this.tlpControl);
            this.tpControl.Name = "tpControl";
            // Lets the page paint the themed background of the tab control instead of a flat
            // BackColor.
            this.tpControl.UseVisualStyleBackColor = true;
            // Raised for the page surface only. Moving from the page onto tlpControl raises
            // MouseLeave on the page, and a pointer that arrives straight on a child control never
            // raises this event.
            this.tpControl.MouseEnter += new System.EventHandler(this.tpControl_MouseEnter);
            // 
            // tlpControl
            // 
            resources.ApplyResources(this.tlpControl, "tlpControl");
            // Controls.Add on a TableLayoutPanel takes the column first and the row second. Grip n
            // goes to column n % 2 and row 2 + n / 2 (integer division), so grip 5 lands at (1, 4)
            // and grip 6 at (0, 5). Row 0 holds pControlIOLink, and row 1 pairs pControlControl
            // with pControlLED.
            this.tlpControl.Controls.Add(this.pControlLED, 1, 1);
            this.tlpControl.Controls.Add(this.pControlGrip7, 1, 5);
            this.tlpControl.Controls.Add(this.pControlGrip6, 0, 5);
            this.tlpControl.Controls.Add(this.pControlGrip5, 1, 4);
            this.tlpControl.Controls.Add(this.pControlGrip4, 0, 4);
            this.tlpControl.Controls.Add(this.pControlGrip0, 0, 2);
            this.tlpControl.Controls.Add(this.pControlGrip1, 1, 2);
            this.tlpControl.Controls.Add(this.pControlGrip2, 0, 3);
            this.tlpControl.Controls.Add(this.pControlGrip3, 1, 3);
            this.tlpControl.Controls.Add(this.pControlControl, 0, 1);
            this.tlpControl.Controls.Add(this.pControlIOLink, 0, 0);
            this.tlpControl.Name = "tlpControl";
            // 
            // pControlLED
            // 
            resources.ApplyResources(this.pControlLED, "pControlLED");
            this.pControlLED.BackColor = System.Drawing.Color.Snow;
            this.pControlLED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlLED.Controls.Add(this.llblControlLEDSettings);
            this.pControlLED.Controls.Add(this.lblLEDControl);
            this.pControlLED.Controls.Add(this.cbCtrlLEDPreset);
            this.pControlLED.Controls.Add(this.lblControlLED);
            this.pControlLED.Name = "pControlLED";
            // 
            // llblControlLEDSettings
            // 
            resources.ApplyResources(this.llblControlLEDSettings, "llblControlLEDSettings");
            // Black makes the link text match the plain labels beside it instead of the default
            // link blue.
            this.llblControlLEDSettings.LinkColor = System.Drawing.Color.Black;
            this.llblControlLEDSettings.Name = "llblControlLEDSettings";
            // TabStop lets the link take keyboard focus, so it can be reached with Tab and
            // activated without the mouse.
            this.llblControlLEDSettings.TabStop = true;
            this.llblControlLEDSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblControlLEDSettings_LinkClicked);
            // 
            // lblLEDControl
            // 
            resources.ApplyResources(this.lblLEDControl, "lblLEDControl");
            this.lblLEDControl.Name = "lblLEDControl";
            // 
            // cbCtrlLEDPreset
            // 
            this.cbCtrlLEDPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtrlLEDPreset.FormattingEnabled = true;
            // Eight entries, at indexes 0 to 7, as many as the pLEDPreset0 to pLEDPreset7 panels.
            // The first key has no suffix and the rest are numbered from 1. Index 0 reads
            // "cbCtrlLEDPreset.Items" and index 3 reads "cbCtrlLEDPreset.Items3".
            this.cbCtrlLEDPreset.Items.AddRange(new object[] {
            resources.GetString("cbCtrlLEDPreset.Items"),
            resources.GetString("cbCtrlLEDPreset.Items1"),
            resources.GetString("cbCtrlLEDPreset.Items2"),
            resources.GetString("cbCtrlLEDPreset.Items3"),
            resources.GetString("cbCtrlLEDPreset.Items4"),
            resources.GetString("cbCtrlLEDPreset.Items5"),
            resources.GetString("cbCtrlLEDPreset.Items6"),
            resources.GetString("cbCtrlLEDPreset.Items7")});
            resources.ApplyResources(this.cbCtrlLEDPreset, "cbCtrlLEDPreset");
            this.cbCtrlLEDPreset.Name = "cbCtrlLEDPreset";
            // Fires when code sets SelectedIndex too, not only when the user picks an entry.
            this.cbCtrlLEDPreset.SelectedIndexChanged += new System.EventHandler(this.cbCtrlLEDPreset_SelectedIndexChanged);
            // 
            // lblControlLED
            // 
            resources.ApplyResources(this.lblControlLED, "lblControlLED");
            // Transparent lets the panel's colour show behind the label text.
            this.lblControlLED.BackColor = System.Drawing.Color.Transparent;
            this.lblControlLED.Name = "lblControlLED";
            // 
            // pControlGrip7
            // 
            resources.ApplyResources(this.pControlGrip7, "pControlGrip7");
            // FromArgb with three values gives an opaque colour, and each value must lie in 0 to
            // 255 or it throws ArgumentException. Grip n + 4 uses a deeper shade of grip n: grip 3
            // is (255, 255, 204) and grip 7 is (255, 255, 153).
            this.pControlGrip7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.pControlGrip7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip7.Controls.Add(this.lblControlGrip7);
            this.pControlGrip7.Controls.Add(this.llblGrip7Force);
            this.pControlGrip7.Controls.Add(this.lblGrip7Force);
            this.pControlGrip7.Controls.Add(this.llblGrip7ClosePos);
            this.pControlGrip7.Controls.Add(this.llblGrip7OpenPos);
            this.pControlGrip7.Controls.Add(this.btnCtrlGrip7Open);
            this.pControlGrip7.Controls.Add(this.btnCtrlGrip7Close);
            this.pControlGrip7.Controls.Add(this.lblGrip7ClosePos);
            this.pControlGrip7.Controls.Add(this.lblGrip7OpenPos);
            this.pControlGrip7.Name = "pControlGrip7";
            // 
            // lblControlGrip7
            // 
            resources.ApplyResources(this.lblControlGrip7, "lblControlGrip7");
            this.lblControlGrip7.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip7.Name = "lblControlGrip7";
            // 
            // llblGrip7Force
            // 
            this.llblGrip7Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip7Force, "llblGrip7Force");
            this.llblGrip7Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip7Force.Name = "llblGrip7Force";
            this.llblGrip7Force.TabStop = true;
            // All 24 link labels on the grip panels share this handler: Force, ClosePos and
            // OpenPos for grips 0 to 7. The handler can only tell them apart by sender.
            this.llblGrip7Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip7Force
            // 
            resources.ApplyResources(this.lblGrip7Force, "lblGrip7Force");
            this.lblGrip7Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip7Force.Name = "lblGrip7Force";
            // 
            // llblGrip7ClosePos
            // 
            this.llblGrip7ClosePos.BackColor = System.Drawing.Color.Transparent;
            // Text inside the link area is drawn in LinkColor. This ForeColor shows only on text
            // outside that area, and it is set before ApplyResources, so a resource value replaces
            // it.
            this.llblGrip7ClosePos.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.llblGrip7ClosePos, "llblGrip7ClosePos");
            this.llblGrip7ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip7ClosePos.Name = "llblGrip7ClosePos";
            this.llblGrip7ClosePos.TabStop = true;
            this.llblGrip7ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip7OpenPos
            // 
            this.llblGrip7OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.llblGrip7OpenPos.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.llblGrip7OpenPos, "llblGrip7OpenPos");
            this.llblGrip7OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip7OpenPos.Name = "llblGrip7OpenPos";
            this.llblGrip7OpenPos.TabStop = true;
            this.llblGrip7OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip7Open
            // 
            this.btnCtrlGrip7Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip7Open, "btnCtrlGrip7Open");
            this.btnCtrlGrip7Open.Name = "btnCtrlGrip7Open";
            // With UseVisualStyleBackColor false, the ControlLight BackColor is drawn. Left true,
            // visual styles paint the themed background and ignore it.
            this.btnCtrlGrip7Open.UseVisualStyleBackColor = false;
            // The Open buttons of all eight grips share btnCtrlRelease_Click, so that handler has
            // to find the grip from sender rather than from its own name.
            this.btnCtrlGrip7Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip7Close
            // 
            this.btnCtrlGrip7Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip7Close, "btnCtrlGrip7Close");
            this.btnCtrlGrip7Close.Name = "btnCtrlGrip7Close";
            this.btnCtrlGrip7Close.UseVisualStyleBackColor = false;
            // Close goes to btnCtrlGrip_Click, not to the handler the Open button above uses, and
            // the same pairing holds on every grip panel wired here.
            this.btnCtrlGrip7Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip7ClosePos
            // 
            resources.ApplyResources(this.lblGrip7ClosePos, "lblGrip7ClosePos");
            this.lblGrip7ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip7ClosePos.Name = "lblGrip7ClosePos";
            // 
            // lblGrip7OpenPos
            // 
            resources.ApplyResources(this.lblGrip7OpenPos, "lblGrip7OpenPos");
            this.lblGrip7OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip7OpenPos.Name = "lblGrip7OpenPos";
            // 
            // pControlGrip6
            // 
            resources.ApplyResources(this.pControlGrip6, "pControlGrip6");
            // Grip 6 sits at column 0, row 5 (6 % 2 = 0, 2 + 6 / 2 = 5). Its colour is the deeper
            // shade of grip 2's (204, 221, 255).
            this.pControlGrip6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.pControlGrip6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip6.Controls.Add(this.lblControlGrip6);
            this.pControlGrip6.Controls.Add(this.llblGrip6Force);
            this.pControlGrip6.Controls.Add(this.lblGrip6Force);
            this.pControlGrip6.Controls.Add(this.llblGrip6ClosePos);
            this.pControlGrip6.Controls.Add(this.llblGrip6OpenPos);
            this.pControlGrip6.Controls.Add(this.btnCtrlGrip6Open);
            this.pControlGrip6.Controls.Add(this.btnCtrlGrip6Close);
            this.pControlGrip6.Controls.Add(this.lblGrip6ClosePos);
            this.pControlGrip6.Controls.Add(this.lblGrip6OpenPos);
            this.pControlGrip6.Name = "pControlGrip6";
            // 
            // lblControlGrip6
            // 
            resources.ApplyResources(this.lblControlGrip6, "lblControlGrip6");
            this.lblControlGrip6.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip6.Name = "lblControlGrip6";
            // 
            // llblGrip6Force
            // 
            this.llblGrip6Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip6Force, "llblGrip6Force");
            this.llblGrip6Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip6Force.Name = "llblGrip6Force";
            this.llblGrip6Force.TabStop = true;
            this.llblGrip6Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip6Force
            // 
            resources.ApplyResources(this.lblGrip6Force, "lblGrip6Force");
            this.lblGrip6Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip6Force.Name = "lblGrip6Force";
            // 
            // llblGrip6ClosePos
            // 
            this.llblGrip6ClosePos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip6ClosePos, "llblGrip6ClosePos");
            this.llblGrip6ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip6ClosePos.Name = "llblGrip6ClosePos";
            this.llblGrip6ClosePos.TabStop = true;
            this.llblGrip6ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip6OpenPos
            // 
            this.llblGrip6OpenPos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip6OpenPos, "llblGrip6OpenPos");
            this.llblGrip6OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip6OpenPos.Name = "llblGrip6OpenPos";
            this.llblGrip6OpenPos.TabStop = true;
            this.llblGrip6OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip6Open
            // 
            this.btnCtrlGrip6Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip6Open, "btnCtrlGrip6Open");
            this.btnCtrlGrip6Open.Name = "btnCtrlGrip6Open";
            this.btnCtrlGrip6Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip6Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip6Close
            // 
            this.btnCtrlGrip6Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip6Close, "btnCtrlGrip6Close");
            this.btnCtrlGrip6Close.Name = "btnCtrlGrip6Close";
            this.btnCtrlGrip6Close.UseVisualStyleBackColor = false;
            this.btnCtrlGrip6Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip6ClosePos
            // 
            resources.ApplyResources(this.lblGrip6ClosePos, "lblGrip6ClosePos");
            this.lblGrip6ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip6ClosePos.Name = "lblGrip6ClosePos";
            // 
            // lblGrip6OpenPos
            // 
            resources.ApplyResources(this.lblGrip6OpenPos, "lblGrip6OpenPos");
            this.lblGrip6OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip6OpenPos.Name = "lblGrip6OpenPos";
            // 
            // pControlGrip5
            // 
            resources.ApplyResources(this.pControlGrip5, "pControlGrip5");
            // Grip 5 sits at column 1, row 4. Its colour is the deeper shade of grip 1's (204,
            // 255, 204).
            this.pControlGrip5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.pControlGrip5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip5.Controls.Add(this.lblControlGrip5);
            this.pControlGrip5.Controls.Add(this.llblGrip5Force);
            this.pControlGrip5.Controls.Add(this.lblGrip5Force);
            this.pControlGrip5.Controls.Add(this.llblGrip5ClosePos);
            this.pControlGrip5.Controls.Add(this.llblGrip5OpenPos);
            this.pControlGrip5.Controls.Add(this.btnCtrlGrip5Open);
            this.pControlGrip5.Controls.Add(this.btnCtrlGrip5Close);
            this.pControlGrip5.Controls.Add(this.lblGrip5ClosePos);
            this.pControlGrip5.Controls.Add(this.lblGrip5OpenPos);
            this.pControlGrip5.Name = "pControlGrip5";
            // 
            // lblControlGrip5
            // 
            resources.ApplyResources(this.lblControlGrip5, "lblControlGrip5");
            this.lblControlGrip5.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip5.Name = "lblControlGrip5";
            // 
            // llblGrip5Force
            // 
            this.llblGrip5Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip5Force, "llblGrip5Force");
            this.llblGrip5Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip5Force.Name = "llblGrip5Force";
            this.llblGrip5Force.TabStop = true;
            this.llblGrip5Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip5Force
            // 
            resources.ApplyResources(this.lblGrip5Force, "lblGrip5Force");
            this.lblGrip5Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip5Force.Name = "lblGrip5Force";
            // 
            // llblGrip5ClosePos
            // 
            this.llblGrip5ClosePos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip5ClosePos, "llblGrip5ClosePos");
            this.llblGrip5ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip5ClosePos.Name = "llblGrip5ClosePos";
            this.llblGrip5ClosePos.TabStop = true;
            this.llblGrip5ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip5OpenPos
            // 
            this.llblGrip5OpenPos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip5OpenPos, "llblGrip5OpenPos");
            this.llblGrip5OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip5OpenPos.Name = "llblGrip5OpenPos";
            this.llblGrip5OpenPos.TabStop = true;
            this.llblGrip5OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip5Open
            // 
            this.btnCtrlGrip5Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip5Open, "btnCtrlGrip5Open");
            this.btnCtrlGrip5Open.Name = "btnCtrlGrip5Open";
            this.btnCtrlGrip5Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip5Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip5Close
            // 
            this.btnCtrlGrip5Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip5Close, "btnCtrlGrip5Close");
            this.btnCtrlGrip5Close.Name = "btnCtrlGrip5Close";
            this.btnCtrlGrip5Close.UseVisualStyleBackColor = false;
            this.btnCtrlGrip5Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip5ClosePos
            // 
            resources.ApplyResources(this.lblGrip5ClosePos, "lblGrip5ClosePos");
            this.lblGrip5ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip5ClosePos.Name = "lblGrip5ClosePos";
            // 
            // lblGrip5OpenPos
            // 
            resources.ApplyResources(this.lblGrip5OpenPos, "lblGrip5OpenPos");
            this.lblGrip5OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip5OpenPos.Name = "lblGrip5OpenPos";
            // 
            // pControlGrip4
            // 
            resources.ApplyResources(this.pControlGrip4, "pControlGrip4");
            // Grip 4 sits at column 0, row 4. It differs from grip 0's colour only in blue, 153
            // against 204.
            this.pControlGrip4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
            this.pControlGrip4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip4.Controls.Add(this.lblControlGrip4);
            this.pControlGrip4.Controls.Add(this.llblGrip4Force);
            this.pControlGrip4.Controls.Add(this.lblGrip4Force);
            this.pControlGrip4.Controls.Add(this.llblGrip4ClosePos);
            this.pControlGrip4.Controls.Add(this.llblGrip4OpenPos);
            this.pControlGrip4.Controls.Add(this.btnCtrlGrip4Open);
            this.pControlGrip4.Controls.Add(this.btnCtrlGrip4Close);
            this.pControlGrip4.Controls.Add(this.lblGrip4ClosePos);
            this.pControlGrip4.Controls.Add(this.lblGrip4OpenPos);
            // Labels inside this panel that set no ForeColor take this Black. pControlGrip0 uses
            // ControlText instead, and the other grip panels set none and take their parent's.
            this.pControlGrip4.ForeColor = System.Drawing.Color.Black;
            this.pControlGrip4.Name = "pControlGrip4";
            // 
            // lblControlGrip4
            // 
            resources.ApplyResources(this.lblControlGrip4, "lblControlGrip4");
            this.lblControlGrip4.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip4.Name = "lblControlGrip4";
            // 
            // llblGrip4Force
            // 
            this.llblGrip4Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip4Force, "llblGrip4Force");
            this.llblGrip4Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip4Force.Name = "llblGrip4Force";
            this.llblGrip4Force.TabStop = true;
            this.llblGrip4Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip4Force
            // 
            resources.ApplyResources(this.lblGrip4Force, "lblGrip4Force");
            this.lblGrip4Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip4Force.Name = "lblGrip4Force";
            // 
            // llblGrip4ClosePos
            // 
            this.llblGrip4ClosePos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip4ClosePos, "llblGrip4ClosePos");
            this.llblGrip4ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip4ClosePos.Name = "llblGrip4ClosePos";
            this.llblGrip4ClosePos.TabStop = true;
            this.llblGrip4ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip4OpenPos
            // 
            this.llblGrip4OpenPos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip4OpenPos, "llblGrip4OpenPos");
            this.llblGrip4OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip4OpenPos.Name = "llblGrip4OpenPos";
            this.llblGrip4OpenPos.TabStop = true;
            this.llblGrip4OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip4Open
            // 
            this.btnCtrlGrip4Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip4Open, "btnCtrlGrip4Open");
            this.btnCtrlGrip4Open.Name = "btnCtrlGrip4Open";
            this.btnCtrlGrip4Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip4Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip4Close
            // 
            this.btnCtrlGrip4Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip4Close, "btnCtrlGrip4Close");
            this.btnCtrlGrip4Close.Name = "btnCtrlGrip4Close";
            this.btnCtrlGrip4Close.UseVisualStyleBackColor = false;
            this.btnCtrlGrip4Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip4ClosePos
            // 
            resources.ApplyResources(this.lblGrip4ClosePos, "lblGrip4ClosePos");
            this.lblGrip4ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip4ClosePos.Name = "lblGrip4ClosePos";
            // 
            // lblGrip4OpenPos
            // 
            resources.ApplyResources(this.lblGrip4OpenPos, "lblGrip4OpenPos");
            this.lblGrip4OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip4OpenPos.Name = "lblGrip4OpenPos";
            // 
            // pControlGrip0
            // 
            resources.ApplyResources(this.pControlGrip0, "pControlGrip0");
            // Grip 0 starts the grip rows at column 0, row 2.
            this.pControlGrip0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pControlGrip0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip0.Controls.Add(this.lblControlGrip0);
            this.pControlGrip0.Controls.Add(this.llblGrip0Force);
            this.pControlGrip0.Controls.Add(this.lblGrip0Force);
            this.pControlGrip0.Controls.Add(this.llblGrip0ClosePos);
            this.pControlGrip0.Controls.Add(this.llblGrip0OpenPos);
            this.pControlGrip0.Controls.Add(this.btnCtrlGrip0Open);
            this.pControlGrip0.Controls.Add(this.btnCtrlGrip0Close);
            this.pControlGrip0.Controls.Add(this.lblGrip0ClosePos);
            this.pControlGrip0.Controls.Add(this.lblGrip0OpenPos);
            this.pControlGrip0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pControlGrip0.Name = "pControlGrip0";
            // 
            // lblControlGrip0
            // 
            resources.ApplyResources(this.lblControlGrip0, "lblControlGrip0");
            this.lblControlGrip0.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip0.Name = "lblControlGrip0";
            // 
            // llblGrip0Force
            // 
            this.llblGrip0Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip0Force, "llblGrip0Force");
            this.llblGrip0Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip0Force.Name = "llblGrip0Force";
            this.llblGrip0Force.TabStop = true;
            this.llblGrip0Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip0Force
            // 
            resources.ApplyResources(this.lblGrip0Force, "lblGrip0Force");
            this.lblGrip0Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip0Force.Name = "lblGrip0Force";
            // 
            // llblGrip0ClosePos
            // 
            this.llblGrip0ClosePos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip0ClosePos, "llblGrip0ClosePos");
            this.llblGrip0ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip0ClosePos.Name = "llblGrip0ClosePos";
            this.llblGrip0ClosePos.TabStop = true;
            this.llblGrip0ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip0OpenPos
            // 
            this.llblGrip0OpenPos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip0OpenPos, "llblGrip0OpenPos");
            this.llblGrip0OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip0OpenPos.Name = "llblGrip0OpenPos";
            this.llblGrip0OpenPos.TabStop = true;
            this.llblGrip0OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip0Open
            // 
            this.btnCtrlGrip0Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip0Open, "btnCtrlGrip0Open");
            this.btnCtrlGrip0Open.Name = "btnCtrlGrip0Open";
            this.btnCtrlGrip0Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip0Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip0Close
            // 
            this.btnCtrlGrip0Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip0Close, "btnCtrlGrip0Close");
            this.btnCtrlGrip0Close.Name = "btnCtrlGrip0Close";
            this.btnCtrlGrip0Close.UseVisualStyleBackColor = false;
            this.btnCtrlGrip0Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip0ClosePos
            // 
            resources.ApplyResources(this.lblGrip0ClosePos, "lblGrip0ClosePos");
            this.lblGrip0ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip0ClosePos.Name = "lblGrip0ClosePos";
            // 
            // lblGrip0OpenPos
            // 
            resources.ApplyResources(this.lblGrip0OpenPos, "lblGrip0OpenPos");
            this.lblGrip0OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip0OpenPos.Name = "lblGrip0OpenPos";
            // 
            // pControlGrip1
            // 
            resources.ApplyResources(this.pControlGrip1, "pControlGrip1");
            // Grip 1 sits beside grip 0, at column 1, row 2.
            this.pControlGrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.pControlGrip1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip1.Controls.Add(this.lblControlGrip1);
            this.pControlGrip1.Controls.Add(this.llblGrip1Force);
            this.pControlGrip1.Controls.Add(this.lblGrip1Force);
            this.pControlGrip1.Controls.Add(this.llblGrip1ClosePos);
            this.pControlGrip1.Controls.Add(this.llblGrip1OpenPos);
            this.pControlGrip1.Controls.Add(this.btnCtrlGrip1Open);
            this.pControlGrip1.Controls.Add(this.btnCtrlGrip1Close);
            this.pControlGrip1.Controls.Add(this.lblGrip1ClosePos);
            this.pControlGrip1.Controls.Add(this.lblGrip1OpenPos);
            this.pControlGrip1.Name = "pControlGrip1";
            // 
            // lblControlGrip1
            // 
            resources.ApplyResources(this.lblControlGrip1, "lblControlGrip1");
            this.lblControlGrip1.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip1.Name = "lblControlGrip1";
            // 
            // llblGrip1Force
            // 
            this.llblGrip1Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip1Force, "llblGrip1Force");
            this.llblGrip1Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip1Force.Name = "llblGrip1Force";
            this.llblGrip1Force.TabStop = true;
            this.llblGrip1Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip1Force
            // 
            resources.ApplyResources(this.lblGrip1Force, "lblGrip1Force");
            this.lblGrip1Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip1Force.Name = "lblGrip1Force";
            // 
            // llblGrip1ClosePos
            // 
            this.llblGrip1ClosePos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip1ClosePos, "llblGrip1ClosePos");
            this.llblGrip1ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip1ClosePos.Name = "llblGrip1ClosePos";
            this.llblGrip1ClosePos.TabStop = true;
            this.llblGrip1ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip1OpenPos
            // 
            this.llblGrip1OpenPos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip1OpenPos, "llblGrip1OpenPos");
            this.llblGrip1OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip1OpenPos.Name = "llblGrip1OpenPos";
            this.llblGrip1OpenPos.TabStop = true;
            this.llblGrip1OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip1Open
            // 
            this.btnCtrlGrip1Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip1Open, "btnCtrlGrip1Open");
            this.btnCtrlGrip1Open.Name = "btnCtrlGrip1Open";
            this.btnCtrlGrip1Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip1Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip1Close
            // 
            this.btnCtrlGrip1Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip1Close, "btnCtrlGrip1Close");
            this.btnCtrlGrip1Close.Name = "btnCtrlGrip1Close";
            this.btnCtrlGrip1Close.UseVisualStyleBackColor = false;
            this.btnCtrlGrip1Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip1ClosePos
            // 
            resources.ApplyResources(this.lblGrip1ClosePos, "lblGrip1ClosePos");
            this.lblGrip1ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip1ClosePos.Name = "lblGrip1ClosePos";
            // 
            // lblGrip1OpenPos
            // 
            resources.ApplyResources(this.lblGrip1OpenPos, "lblGrip1OpenPos");
            this.lblGrip1OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip1OpenPos.Name = "lblGrip1OpenPos";
            // 
            // pControlGrip2
            // 
            resources.ApplyResources(this.pControlGrip2, "pControlGrip2");
            // Grip 2 sits at column 0, row 3, above grip 4.
            this.pControlGrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.pControlGrip2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip2.Controls.Add(this.lblControlGrip2);
            this.pControlGrip2.Controls.Add(this.llblGrip2Force);
            this.pControlGrip2.Controls.Add(this.lblGrip2Force);
            this.pControlGrip2.Controls.Add(this.llblGrip2ClosePos);
            this.pControlGrip2.Controls.Add(this.llblGrip2OpenPos);
            this.pControlGrip2.Controls.Add(this.btnCtrlGrip2Open);
            this.pControlGrip2.Controls.Add(this.btnCtrlGrip2Close);
            this.pControlGrip2.Controls.Add(this.lblGrip2ClosePos);
            this.pControlGrip2.Controls.Add(this.lblGrip2OpenPos);
            this.pControlGrip2.Name = "pControlGrip2";
            // 
            // lblControlGrip2
            // 
            resources.ApplyResources(this.lblControlGrip2, "lblControlGrip2");
            this.lblControlGrip2.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip2.Name = "lblControlGrip2";
            // 
            // llblGrip2Force
            // 
            this.llblGrip2Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip2Force, "llblGrip2Force");
            this.llblGrip2Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip2Force.Name = "llblGrip2Force";
            this.llblGrip2Force.TabStop = true;
            this.llblGrip2Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip2Force
            // 
            resources.ApplyResources(this.lblGrip2Force, "lblGrip2Force");
            this.lblGrip2Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip2Force.Name = "lblGrip2Force";
            // 
            // llblGrip2ClosePos
            // 
            this.llblGrip2ClosePos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip2ClosePos, "llblGrip2ClosePos");
            this.llblGrip2ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip2ClosePos.Name = "llblGrip2ClosePos";
            this.llblGrip2ClosePos.TabStop = true;
            this.llblGrip2ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip2OpenPos
            // 
            this.llblGrip2OpenPos.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip2OpenPos, "llblGrip2OpenPos");
            this.llblGrip2OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip2OpenPos.Name = "llblGrip2OpenPos";
            this.llblGrip2OpenPos.TabStop = true;
            this.llblGrip2OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip2Open
            // 
            this.btnCtrlGrip2Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip2Open, "btnCtrlGrip2Open");
            this.btnCtrlGrip2Open.Name = "btnCtrlGrip2Open";
            this.btnCtrlGrip2Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip2Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip2Close
            // 
            this.btnCtrlGrip2Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip2Close, "btnCtrlGrip2Close");
            this.btnCtrlGrip2Close.Name = "btnCtrlGrip2Close";
            this.btnCtrlGrip2Close.UseVisualStyleBackColor = false;
            this.btnCtrlGrip2Close.Click += new System.EventHandler(this.btnCtrlGrip_Click);
            // 
            // lblGrip2ClosePos
            // 
            resources.ApplyResources(this.lblGrip2ClosePos, "lblGrip2ClosePos");
            this.lblGrip2ClosePos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip2ClosePos.Name = "lblGrip2ClosePos";
            // 
            // lblGrip2OpenPos
            // 
            resources.ApplyResources(this.lblGrip2OpenPos, "lblGrip2OpenPos");
            this.lblGrip2OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip2OpenPos.Name = "lblGrip2OpenPos";
            // 
            // pControlGrip3
            // 
            resources.ApplyResources(this.pControlGrip3, "pControlGrip3");
            // Grip 3 sits at column 1, row 3. It has the lighter shade of grip 7's colour.
            this.pControlGrip3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.pControlGrip3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pControlGrip3.Controls.Add(this.lblControlGrip3);
            this.pControlGrip3.Controls.Add(this.llblGrip3Force);
            this.pControlGrip3.Controls.Add(this.lblGrip3Force);
            this.pControlGrip3.Controls.Add(this.llblGrip3ClosePos);
            this.pControlGrip3.Controls.Add(this.llblGrip3OpenPos);
            this.pControlGrip3.Controls.Add(this.btnCtrlGrip3Open);
            this.pControlGrip3.Controls.Add(this.btnCtrlGrip3Close);
            this.pControlGrip3.Controls.Add(this.lblGrip3ClosePos);
            this.pControlGrip3.Controls.Add(this.lblGrip3OpenPos);
            this.pControlGrip3.Name = "pControlGrip3";
            // 
            // lblControlGrip3
            // 
            resources.ApplyResources(this.lblControlGrip3, "lblControlGrip3");
            this.lblControlGrip3.BackColor = System.Drawing.Color.Transparent;
            this.lblControlGrip3.Name = "lblControlGrip3";
            // 
            // llblGrip3Force
            // 
            this.llblGrip3Force.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.llblGrip3Force, "llblGrip3Force");
            this.llblGrip3Force.LinkColor = System.Drawing.Color.Black;
            this.llblGrip3Force.Name = "llblGrip3Force";
            this.llblGrip3Force.TabStop = true;
            this.llblGrip3Force.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // lblGrip3Force
            // 
            resources.ApplyResources(this.lblGrip3Force, "lblGrip3Force");
            this.lblGrip3Force.BackColor = System.Drawing.Color.Transparent;
            this.lblGrip3Force.Name = "lblGrip3Force";
            // 
            // llblGrip3ClosePos
            // 
            this.llblGrip3ClosePos.BackColor = System.Drawing.Color.Transparent;
            // Only grips 3 and 7 set ForeColor on their position links; on the other grips those
            // links take it from their panel.
            this.llblGrip3ClosePos.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.llblGrip3ClosePos, "llblGrip3ClosePos");
            this.llblGrip3ClosePos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip3ClosePos.Name = "llblGrip3ClosePos";
            this.llblGrip3ClosePos.TabStop = true;
            this.llblGrip3ClosePos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // llblGrip3OpenPos
            // 
            this.llblGrip3OpenPos.BackColor = System.Drawing.Color.Transparent;
            this.llblGrip3OpenPos.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.llblGrip3OpenPos, "llblGrip3OpenPos");
            this.llblGrip3OpenPos.LinkColor = System.Drawing.Color.Black;
            this.llblGrip3OpenPos.Name = "llblGrip3OpenPos";
            this.llblGrip3OpenPos.TabStop = true;
            this.llblGrip3OpenPos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCtrlGrip_LinkClicked);
            // 
            // btnCtrlGrip3Open
            // 
            this.btnCtrlGrip3Open.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip3Open, "btnCtrlGrip3Open");
            this.btnCtrlGrip3Open.Name = "btnCtrlGrip3Open";
            this.btnCtrlGrip3Open.UseVisualStyleBackColor = false;
            this.btnCtrlGrip3Open.Click += new System.EventHandler(this.btnCtrlRelease_Click);
            // 
            // btnCtrlGrip3Close
            // 
            this.btnCtrlGrip3Close.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCtrlGrip3Close, "btnCtrlGrip3Close");
            this.btnCtrlGrip3Close.Name = "btnCtrlGrip3Close";
        }
    }
}
