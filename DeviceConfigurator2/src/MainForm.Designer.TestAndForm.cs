using System.Windows.Forms;

#pragma warning disable 161
#pragma warning disable 162
#pragma warning disable 219

namespace DeviceConfigurator2 {
  public partial class MainForm : Form, IOLMaster.IViewLinkControl, IOLMaster.IViewDevice, IOLMaster.IViewGripper, IOLMaster.IViewIEG, IOLMaster.IViewRPG, IOLMaster.IViewZPG, IOLMaster.IViewCRG, IOLMaster.IViewCRG200 {

    /// <summary>
    /// Second half of the form's designer setup. It configures the firmware update, settings and
    /// Test page controls, adds the top-level controls to the form, and then resumes layout on
    /// every container, including those configured outside this method.
    /// </summary>
    private void InitializeTestAndForm() {
      // The manager reads MainForm's resources for the current UI culture, so every key string
      // below must match an entry there. A localized resource set can override sizes and positions
      // as well as text.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.gbFirmwareUpdate.Controls.Add(this.lblSetupFirmwareUpdate);
      this.gbFirmwareUpdate.Controls.Add(this.btnFirmwareUpdate);
      // ApplyResources copies every property stored under the "gbFirmwareUpdate." prefix onto the
      // control. A control renamed without renaming its resource keys keeps its default size,
      // location and text, because no entries match.
      resources.ApplyResources(this.gbFirmwareUpdate, "gbFirmwareUpdate");
      this.gbFirmwareUpdate.Name = "gbFirmwareUpdate";
      // With TabStop off, keyboard focus never stops on the frame itself, while the button inside
      // stays reachable by Tab.
      this.gbFirmwareUpdate.TabStop = false;
      // 
      // lblSetupFirmwareVersion
      // 
      resources.ApplyResources(this.lblSetupFirmwareVersion, "lblSetupFirmwareVersion");
      this.lblSetupFirmwareVersion.Name = "lblSetupFirmwareVersion";
      // 
      // lblSetupFirmwareUpdate
      // 
      resources.ApplyResources(this.lblSetupFirmwareUpdate, "lblSetupFirmwareUpdate");
      this.lblSetupFirmwareUpdate.Name = "lblSetupFirmwareUpdate";
      // 
      // btnFirmwareUpdate
      // 
      resources.ApplyResources(this.btnFirmwareUpdate, "btnFirmwareUpdate");
      this.btnFirmwareUpdate.Name = "btnFirmwareUpdate";
      this.btnFirmwareUpdate.UseVisualStyleBackColor = true;
      // The handler must be declared in MainForm with the EventHandler signature. Subscriptions
      // are made each time this method runs, so running it twice would fire every click handler
      // twice.
      this.btnFirmwareUpdate.Click += new System.EventHandler(this.btnFirmwareUpdate_Click);

            // These six adds set the z-order inside the group box. The order matters only where
            // their resource bounds overlap.
            this.gbSettings.Controls.Add(this.cbSetupHwRev);
      this.gbSettings.Controls.Add(this.btnSetupReset);
      this.gbSettings.Controls.Add(this.btnSetupSave);
      this.gbSettings.Controls.Add(this.lblSetupHWRev);
      this.gbSettings.Controls.Add(this.tbSetupSerialNo);
      this.gbSettings.Controls.Add(this.lblSetupSerialNo);
      resources.ApplyResources(this.gbSettings, "gbSettings");
      this.gbSettings.Name = "gbSettings";
      this.gbSettings.TabStop = false;
      // 
      // cbSetupHwRev
      // 
      this.cbSetupHwRev.FormattingEnabled = true;
      // The three items come from the keys "cbSetupHwRev.Items", "Items1" and "Items2", in that
      // order. A key missing for the current culture falls back to the neutral resources, and a
      // null item is rejected by the item collection. Any code that maps the selected index to a
      // revision depends on this order.
      this.cbSetupHwRev.Items.AddRange(new object[] {
            resources.GetString("cbSetupHwRev.Items"),
            resources.GetString("cbSetupHwRev.Items1"),
            resources.GetString("cbSetupHwRev.Items2")});
      resources.ApplyResources(this.cbSetupHwRev, "cbSetupHwRev");
      this.cbSetupHwRev.Name = "cbSetupHwRev";
      // 
      // btnSetupReset
      // 
      resources.ApplyResources(this.btnSetupReset, "btnSetupReset");
      this.btnSetupReset.Name = "btnSetupReset";
      this.btnSetupReset.UseVisualStyleBackColor = true;
      this.btnSetupReset.Click += new System.EventHandler(this.btnSetupReset_Click);
      // 
      // btnSetupSave
      // 
      resources.ApplyResources(this.btnSetupSave, "btnSetupSave");
      this.btnSetupSave.Name = "btnSetupSave";
      this.btnSetupSave.UseVisualStyleBackColor = true;
      this.btnSetupSave.Click += new System.EventHandler(this.btnSetupSave_Click);
      // 
      // lblSetupHWRev
      // 
      resources.ApplyResources(this.lblSetupHWRev, "lblSetupHWRev");
      this.lblSetupHWRev.Name = "lblSetupHWRev";
      // 
      // tbSetupSerialNo
      // 
      resources.ApplyResources(this.tbSetupSerialNo, "tbSetupSerialNo");
      this.tbSetupSerialNo.Name = "tbSetupSerialNo";
      // 
      // lblSetupSerialNo
      // 
      resources.ApplyResources(this.lblSetupSerialNo, "lblSetupSerialNo");
      this.lblSetupSerialNo.Name = "lblSetupSerialNo";
      // 
      // tpTest
      // 
      this.tpTest.Controls.Add(this.gbTestSIO);
      this.tpTest.Controls.Add(this.gbTestEMC);
      this.tpTest.Controls.Add(this.gbTestErrorCount);
      this.tpTest.Controls.Add(this.gbTestEvent);
      this.tpTest.Controls.Add(this.gbDemo);
      resources.ApplyResources(this.tpTest, "tpTest");
      this.tpTest.Name = "tpTest";
      // On a tab page this paints the themed tab background instead of the plain BackColor.
      this.tpTest.UseVisualStyleBackColor = true;
      // 
      // gbTestSIO
      // 
      this.gbTestSIO.Controls.Add(this.btnTestSIOGetDQ);
      this.gbTestSIO.Controls.Add(this.btnTestSIOSetCQ);
      this.gbTestSIO.Controls.Add(this.cbTestDQ);
      this.gbTestSIO.Controls.Add(this.cbTestCQ);
      this.gbTestSIO.Controls.Add(this.lblTestDQ);
      this.gbTestSIO.Controls.Add(this.lblTestCQ);
      this.gbTestSIO.Controls.Add(this.btnTestSIOLeave);
      this.gbTestSIO.Controls.Add(this.btnTestSIOEnter);
      resources.ApplyResources(this.gbTestSIO, "gbTestSIO");
      this.gbTestSIO.Name = "gbTestSIO";
      this.gbTestSIO.TabStop = false;
      // 
      // btnTestSIOGetDQ
      // 
      resources.ApplyResources(this.btnTestSIOGetDQ, "btnTestSIOGetDQ");
      this.btnTestSIOGetDQ.Name = "btnTestSIOGetDQ";
      // The themed button background is drawn while this flag is true, in place of any plain
      // BackColor.
      this.btnTestSIOGetDQ.UseVisualStyleBackColor = true;
      this.btnTestSIOGetDQ.Click += new System.EventHandler(this.btnTestSIOGetDQ_Click);
      // 
      // btnTestSIOSetCQ
      // 
      resources.ApplyResources(this.btnTestSIOSetCQ, "btnTestSIOSetCQ");
      this.btnTestSIOSetCQ.Name = "btnTestSIOSetCQ";
      this.btnTestSIOSetCQ.UseVisualStyleBackColor = true;
      this.btnTestSIOSetCQ.Click += new System.EventHandler(this.btnTestSIOSetCQ_Click);
      // 
      // cbTestDQ
      // 
      resources.ApplyResources(this.cbTestDQ, "cbTestDQ");
      this.cbTestDQ.Name = "cbTestDQ";
      this.cbTestDQ.UseVisualStyleBackColor = true;
      // 
      // cbTestCQ
      // 
      resources.ApplyResources(this.cbTestCQ, "cbTestCQ");
      this.cbTestCQ.Name = "cbTestCQ";
      this.cbTestCQ.UseVisualStyleBackColor = true;
      // 
      // lblTestDQ
      // 
      resources.ApplyResources(this.lblTestDQ, "lblTestDQ");
      this.lblTestDQ.Name = "lblTestDQ";
      // 
      // lblTestCQ
      // 
      resources.ApplyResources(this.lblTestCQ, "lblTestCQ");
      this.lblTestCQ.Name = "lblTestCQ";
      // 
      // btnTestSIOLeave
      // 
      resources.ApplyResources(this.btnTestSIOLeave, "btnTestSIOLeave");
      this.btnTestSIOLeave.Name = "btnTestSIOLeave";
      this.btnTestSIOLeave.UseVisualStyleBackColor = true;
      this.btnTestSIOLeave.Click += new System.EventHandler(this.btnTestSIOLeave_Click);
      // 
      // btnTestSIOEnter
      // 
      resources.ApplyResources(this.btnTestSIOEnter, "btnTestSIOEnter");
      this.btnTestSIOEnter.Name = "btnTestSIOEnter";
      this.btnTestSIOEnter.UseVisualStyleBackColor = true;
      this.btnTestSIOEnter.Click += new System.EventHandler(this.btnTestSIOEnter_Click);
      // 
      // gbTestEMC
      // 
      this.gbTestEMC.Controls.Add(this.lblTestEMCEnabled);
      this.gbTestEMC.Controls.Add(this.lblTestEMCEnabledText);
      this.gbTestEMC.Controls.Add(this.btnTestEMCEnter);
      this.gbTestEMC.Controls.Add(this.btnTestEMCLeave);
      resources.ApplyResources(this.gbTestEMC, "gbTestEMC");
      this.gbTestEMC.Name = "gbTestEMC";
      this.gbTestEMC.TabStop = false;
      // 
      // lblTestEMCEnabled
      // 
      resources.ApplyResources(this.lblTestEMCEnabled, "lblTestEMCEnabled");
      this.lblTestEMCEnabled.Name = "lblTestEMCEnabled";
      // 
      // lblTestEMCEnabledText
      // 
      resources.ApplyResources(this.lblTestEMCEnabledText, "lblTestEMCEnabledText");
      this.lblTestEMCEnabledText.Name = "lblTestEMCEnabledText";
      // 
      // btnTestEMCEnter
      // 
      resources.ApplyResources(this.btnTestEMCEnter, "btnTestEMCEnter");
      this.btnTestEMCEnter.Name = "btnTestEMCEnter";
      this.btnTestEMCEnter.UseVisualStyleBackColor = true;
      this.btnTestEMCEnter.Click += new System.EventHandler(this.btnTestEMCEnter_Click);
      // 
      // btnTestEMCLeave
      // 
      resources.ApplyResources(this.btnTestEMCLeave, "btnTestEMCLeave");
      this.btnTestEMCLeave.Name = "btnTestEMCLeave";
      this.btnTestEMCLeave.UseVisualStyleBackColor = true;
      this.btnTestEMCLeave.Click += new System.EventHandler(this.btnTestEMCLeave_Click);
      // 
      // gbTestErrorCount
      // 
      this.gbTestErrorCount.Controls.Add(this.lblTestCheckCycles);
      this.gbTestErrorCount.Controls.Add(this.cbTestCheckCycles);
      this.gbTestErrorCount.Controls.Add(this.lblTestReadTotal);
      this.gbTestErrorCount.Controls.Add(this.lblTestWriteTotal);
      this.gbTestErrorCount.Controls.Add(this.lblTestWriteTotalText);
      this.gbTestErrorCount.Controls.Add(this.lblTestReadTotalText);
      this.gbTestErrorCount.Controls.Add(this.lblTestReadErrors);
      this.gbTestErrorCount.Controls.Add(this.lblTestWriteErrors);
      this.gbTestErrorCount.Controls.Add(this.lblTestWriteErrorText);
      this.gbTestErrorCount.Controls.Add(this.lblTestReadErrorText);
      this.gbTestErrorCount.Controls.Add(this.btnTestUpdateCounter);
      this.gbTestErrorCount.Controls.Add(this.btnTestResetCounter);
      resources.ApplyResources(this.gbTestErrorCount, "gbTestErrorCount");
      this.gbTestErrorCount.Name = "gbTestErrorCount";
      this.gbTestErrorCount.TabStop = false;
      // 
      // lblTestCheckCycles
      // 
      resources.ApplyResources(this.lblTestCheckCycles, "lblTestCheckCycles");
      this.lblTestCheckCycles.Name = "lblTestCheckCycles";
      // 
      // cbTestCheckCycles
      // 
      this.cbTestCheckCycles.FormattingEnabled = true;
      // Four items, under the same key pattern and ordering rule as the hardware revision list.
      this.cbTestCheckCycles.Items.AddRange(new object[] {
            resources.GetString("cbTestCheckCycles.Items"),
            resources.GetString("cbTestCheckCycles.Items1"),
            resources.GetString("cbTestCheckCycles.Items2"),
            resources.GetString("cbTestCheckCycles.Items3")});
      resources.ApplyResources(this.cbTestCheckCycles, "cbTestCheckCycles");
      this.cbTestCheckCycles.Name = "cbTestCheckCycles";
      // 
      // lblTestReadTotal
      // 
      resources.ApplyResources(this.lblTestReadTotal, "lblTestReadTotal");
      this.lblTestReadTotal.Name = "lblTestReadTotal";
      // 
      // lblTestWriteTotal
      // 
      resources.ApplyResources(this.lblTestWriteTotal, "lblTestWriteTotal");
      this.lblTestWriteTotal.Name = "lblTestWriteTotal";
      // 
      // lblTestWriteTotalText
      // 
      resources.ApplyResources(this.lblTestWriteTotalText, "lblTestWriteTotalText");
      this.lblTestWriteTotalText.Name = "lblTestWriteTotalText";
      // 
      // lblTestReadTotalText
      // 
      resources.ApplyResources(this.lblTestReadTotalText, "lblTestReadTotalText");
      this.lblTestReadTotalText.Name = "lblTestReadTotalText";
      // 
      // lblTestReadErrors
      // 
      resources.ApplyResources(this.lblTestReadErrors, "lblTestReadErrors");
      this.lblTestReadErrors.Name = "lblTestReadErrors";
      // 
      // lblTestWriteErrors
      // 
      resources.ApplyResources(this.lblTestWriteErrors, "lblTestWriteErrors");
      this.lblTestWriteErrors.Name = "lblTestWriteErrors";
      // 
      // lblTestWriteErrorText
      // 
      resources.ApplyResources(this.lblTestWriteErrorText, "lblTestWriteErrorText");
      this.lblTestWriteErrorText.Name = "lblTestWriteErrorText";
      // 
      // lblTestReadErrorText
      // 
      resources.ApplyResources(this.lblTestReadErrorText, "lblTestReadErrorText");
      this.lblTestReadErrorText.Name = "lblTestReadErrorText";
      // 
      // btnTestUpdateCounter
      // 
      resources.ApplyResources(this.btnTestUpdateCounter, "btnTestUpdateCounter");
      this.btnTestUpdateCounter.Name = "btnTestUpdateCounter";
      this.btnTestUpdateCounter.UseVisualStyleBackColor = true;
      this.btnTestUpdateCounter.Click += new System.EventHandler(this.btnTestUpdateCounter_Click);
      // 
      // btnTestResetCounter
      // 
      resources.ApplyResources(this.btnTestResetCounter, "btnTestResetCounter");
      this.btnTestResetCounter.Name = "btnTestResetCounter";
      this.btnTestResetCounter.UseVisualStyleBackColor = true;
      this.btnTestResetCounter.Click += new System.EventHandler(this.btnTestResetCounter_Click);
      // 
      // gbTestEvent
      // 
      this.gbTestEvent.Controls.Add(this.lblTestEventCode);
      this.gbTestEvent.Controls.Add(this.btnSetupEventDisappear);
      this.gbTestEvent.Controls.Add(this.btnSetupEventAppear);
      resources.ApplyResources(this.gbTestEvent, "gbTestEvent");
      this.gbTestEvent.Name = "gbTestEvent";
      this.gbTestEvent.TabStop = false;
      // 
      // lblTestEventCode
      // 
      resources.ApplyResources(this.lblTestEventCode, "lblTestEventCode");
      this.lblTestEventCode.Name = "lblTestEventCode";
      // 
      // btnSetupEventDisappear
      // 
      resources.ApplyResources(this.btnSetupEventDisappear, "btnSetupEventDisappear");
      this.btnSetupEventDisappear.Name = "btnSetupEventDisappear";
      this.btnSetupEventDisappear.UseVisualStyleBackColor = true;
      this.btnSetupEventDisappear.Click += new System.EventHandler(this.btnSetupEventDisappear_Click);
      // 
      // btnSetupEventAppear
      // 
      resources.ApplyResources(this.btnSetupEventAppear, "btnSetupEventAppear");
      this.btnSetupEventAppear.Name = "btnSetupEventAppear";
      this.btnSetupEventAppear.UseVisualStyleBackColor = true;
      this.btnSetupEventAppear.Click += new System.EventHandler(this.btnSetupEventAppear_Click);
      // 
      // gbDemo
      // 
      this.gbDemo.Controls.Add(this.btnDemoCycleTime);
      this.gbDemo.Controls.Add(this.lblDemoCycleTime);
      this.gbDemo.Controls.Add(this.lblDemoCycleTimeText);
      this.gbDemo.Controls.Add(this.lblDemoWaitTimeMs);
      this.gbDemo.Controls.Add(this.cbDemoWaitTime);
      this.gbDemo.Controls.Add(this.btnDemoWaitTime);
      this.gbDemo.Controls.Add(this.lblDemoWaitTime);
      this.gbDemo.Controls.Add(this.btnDemoStop);
      this.gbDemo.Controls.Add(this.btnDemoStart);
      resources.ApplyResources(this.gbDemo, "gbDemo");
      this.gbDemo.Name = "gbDemo";
      this.gbDemo.TabStop = false;
      // 
      // btnDemoCycleTime
      // 
      resources.ApplyResources(this.btnDemoCycleTime, "btnDemoCycleTime");
      this.btnDemoCycleTime.Name = "btnDemoCycleTime";
      this.btnDemoCycleTime.UseVisualStyleBackColor = true;
      this.btnDemoCycleTime.Click += new System.EventHandler(this.btnDemoCycleTime_Click);
      // 
      // lblDemoCycleTime
      // 
      resources.ApplyResources(this.lblDemoCycleTime, "lblDemoCycleTime");
      this.lblDemoCycleTime.Name = "lblDemoCycleTime";
      // 
      // lblDemoCycleTimeText
      // 
      resources.ApplyResources(this.lblDemoCycleTimeText, "lblDemoCycleTimeText");
      this.lblDemoCycleTimeText.Name = "lblDemoCycleTimeText";
      // 
      // lblDemoWaitTimeMs
      // 
      resources.ApplyResources(this.lblDemoWaitTimeMs, "lblDemoWaitTimeMs");
      this.lblDemoWaitTimeMs.Name = "lblDemoWaitTimeMs";
      // 
      // cbDemoWaitTime
      // 
      this.cbDemoWaitTime.FormattingEnabled = true;
      // Seven items, keyed "Items" through "Items6". Adding a choice means adding both a resource
      // entry and a GetString line here, or the list stays at seven.
      this.cbDemoWaitTime.Items.AddRange(new object[] {
            resources.GetString("cbDemoWaitTime.Items"),
            resources.GetString("cbDemoWaitTime.Items1"),
            resources.GetString("cbDemoWaitTime.Items2"),
            resources.GetString("cbDemoWaitTime.Items3"),
            resources.GetString("cbDemoWaitTime.Items4"),
            resources.GetString("cbDemoWaitTime.Items5"),
            resources.GetString("cbDemoWaitTime.Items6")});
      resources.ApplyResources(this.cbDemoWaitTime, "cbDemoWaitTime");
      this.cbDemoWaitTime.Name = "cbDemoWaitTime";
      // 
      // btnDemoWaitTime
      // 
      resources.ApplyResources(this.btnDemoWaitTime, "btnDemoWaitTime");
      this.btnDemoWaitTime.Name = "btnDemoWaitTime";
      this.btnDemoWaitTime.UseVisualStyleBackColor = true;
      this.btnDemoWaitTime.Click += new System.EventHandler(this.btnDemoWaitTime_Click);
      // 
      // lblDemoWaitTime
      // 
      resources.ApplyResources(this.lblDemoWaitTime, "lblDemoWaitTime");
      this.lblDemoWaitTime.Name = "lblDemoWaitTime";
      // 
      // btnDemoStop
      // 
      resources.ApplyResources(this.btnDemoStop, "btnDemoStop");
      this.btnDemoStop.Name = "btnDemoStop";
      this.btnDemoStop.UseVisualStyleBackColor = true;
      this.btnDemoStop.Click += new System.EventHandler(this.btnDemoStop_Click);
      // 
      // btnDemoStart
      // 
      resources.ApplyResources(this.btnDemoStart, "btnDemoStart");
      this.btnDemoStart.Name = "btnDemoStart";
      this.btnDemoStart.UseVisualStyleBackColor = true;
      this.btnDemoStart.Click += new System.EventHandler(this.btnDemoStart_Click);
      // 
      // MainForm
      // 
      resources.ApplyResources(this, "$this");
      // Font scaling compares the current font with the dimensions the form was designed at. The
      // whole control tree therefore grows with larger system fonts or higher DPI settings.
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      // Add order sets z-order: the first control added is frontmost, and docking is resolved from
      // the last added back to the first. For docked controls, mainMenu, added last, takes its
      // edge before mainStatusStrip, tabParams and the two panels. Reordering these lines can
      // change which control gets the edge space and which one fills what is left.
      this.Controls.Add(this.pConnection);
      this.Controls.Add(this.pStatus);
      this.Controls.Add(this.tabParams);
      this.Controls.Add(this.mainStatusStrip);
      this.Controls.Add(this.mainMenu);
      // Double buffering applies to painting of the form surface only. Child controls keep their
      // own buffering setting.
      this.DoubleBuffered = true;
      // This ties the strip to the form, so the Alt key activates it and MDI menu merging knows
      // which strip belongs to this form.
      this.MainMenuStrip = this.mainMenu;
      this.Name = "MainForm";
      // FormClosing fires before the form closes, and its handler can still cancel the close
      // through the event arguments.
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      // ResumeLayout(false) lifts a layout suspension without laying anything out, and the
      // PerformLayout after it lays that container out once. Every nested container is resumed
      // before the form itself. Containers resumed without their own PerformLayout are laid out
      // when their parent's pass reaches them.
      this.mainMenu.ResumeLayout(false);
      this.mainMenu.PerformLayout();
      this.mainStatusStrip.ResumeLayout(false);
      this.mainStatusStrip.PerformLayout();
      this.pStatus.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.gbPositionSwitches.ResumeLayout(false);
      this.gbGripperState.ResumeLayout(false);
      this.pConnection.ResumeLayout(false);
      this.pConnection.PerformLayout();
      this.tlpDeviceState.ResumeLayout(false);
      this.tlpDeviceState.PerformLayout();
      this.tlpPositionSwitches.ResumeLayout(false);
      this.tlpPositionSwitches.PerformLayout();
      this.tlpGripState.ResumeLayout(false);
      this.tlpGripState.PerformLayout();
      this.tabParams.ResumeLayout(false);
      this.tpControl.ResumeLayout(false);
      this.tpControl.PerformLayout();
      this.tlpControl.ResumeLayout(false);
      this.tlpControl.PerformLayout();
      this.pControlLED.ResumeLayout(false);
      this.pControlLED.PerformLayout();
      this.pControlGrip7.ResumeLayout(false);
      this.pControlGrip7.PerformLayout();
      this.pControlGrip6.ResumeLayout(false);
      this.pControlGrip6.PerformLayout();
      this.pControlGrip5.ResumeLayout(false);
      this.pControlGrip5.PerformLayout();
      this.pControlGrip4.ResumeLayout(false);
      this.pControlGrip4.PerformLayout();
      this.pControlGrip0.ResumeLayout(false);
      this.pControlGrip0.PerformLayout();
      this.pControlGrip1.ResumeLayout(false);
      this.pControlGrip1.PerformLayout();
      this.pControlGrip2.ResumeLayout(false);
      this.pControlGrip2.PerformLayout();
      this.pControlGrip3.ResumeLayout(false);
      this.pControlGrip3.PerformLayout();
      this.pControlControl.ResumeLayout(false);
      this.pControlControl.PerformLayout();
      this.pControlIOLink.ResumeLayout(false);
      this.pControlIOLink.PerformLayout();
      this.tpIdentification.ResumeLayout(false);
      this.tpIdentification.PerformLayout();
      this.tlpIdentification.ResumeLayout(false);
      this.tlpIdentification.PerformLayout();
      this.pTlpIdentification.ResumeLayout(false);
      this.tpGripParams.ResumeLayout(false);
      this.tpGripParams.PerformLayout();
      this.tlpGripParams.ResumeLayout(false);
      this.tlpGripParams.PerformLayout();
      this.pParamGrip7.ResumeLayout(false);
      this.pParamGrip7.PerformLayout();
      this.pParamGrip6.ResumeLayout(false);
      this.pParamGrip6.PerformLayout();
      this.pParamGrip5.ResumeLayout(false);
      this.pParamGrip5.PerformLayout();
      this.pParamGrip4.ResumeLayout(false);
      this.pParamGrip4.PerformLayout();
      this.pTableParam.ResumeLayout(false);
      this.pParamSwitch1.ResumeLayout(false);
      this.pParamSwitch1.PerformLayout();
      this.pParamSwitch2.ResumeLayout(false);
      this.pParamSwitch2.PerformLayout();
      this.pParamSwitch3.ResumeLayout(false);
      this.pParamSwitch3.PerformLayout();
      this.pParamSwitch0.ResumeLayout(false);
      this.pParamSwitch0.PerformLayout();
      this.pParamGrip3.ResumeLayout(false);
      this.pParamGrip3.PerformLayout();
      this.pParamGrip1.ResumeLayout(false);
      this.pParamGrip1.PerformLayout();
      this.pParamGrip0.ResumeLayout(false);
      this.pParamGrip0.PerformLayout();
      this.pParamGrip2.ResumeLayout(false);
      this.pParamGrip2.PerformLayout();
      this.tpLEDSettings.ResumeLayout(false);
      this.tpLEDSettings.PerformLayout();
      this.tlpLEDPresets.ResumeLayout(false);
      this.tlpLEDPresets.PerformLayout();
      this.pLEDParam.ResumeLayout(false);
      this.pLEDPreset7.ResumeLayout(false);
      this.pLEDPreset7.PerformLayout();
      this.pLEDPreset6.ResumeLayout(false);
      this.pLEDPreset6.PerformLayout();
      this.pLEDPreset5.ResumeLayout(false);
      this.pLEDPreset5.PerformLayout();
      this.pLEDPreset4.ResumeLayout(false);
      this.pLEDPreset4.PerformLayout();
      this.pLEDPreset3.ResumeLayout(false);
      this.pLEDPreset3.PerformLayout();
      this.pLEDPreset2.ResumeLayout(false);
      this.pLEDPreset2.PerformLayout();
      this.pLEDPreset1.ResumeLayout(false);
      this.pLEDPreset1.PerformLayout();
      this.pLEDPreset0.ResumeLayout(false);
      this.pLEDPreset0.PerformLayout();
      this.tpDiagnostics.ResumeLayout(false);
      this.tpDiagnostics.PerformLayout();
      this.tlpDiagnostics.ResumeLayout(false);
      this.tlpDiagnostics.PerformLayout();
      this.pTableDiag.ResumeLayout(false);
      this.pDiagMaintenanceInterval.ResumeLayout(false);
      this.pDiagMaintenanceInterval.PerformLayout();
      this.tpLog.ResumeLayout(false);
      this.tpLog.PerformLayout();
      this.tlpLog.ResumeLayout(false);
      this.tlpLog.PerformLayout();
      this.pTlpSysLog.ResumeLayout(false);
      this.tpEvents.ResumeLayout(false);
      this.tpEvents.PerformLayout();
      this.tpInternal.ResumeLayout(false);
      this.tpInternal.PerformLayout();
      this.tlpInternal.ResumeLayout(false);
      this.tlpInternal.PerformLayout();
      this.pTlpInternal.ResumeLayout(false);
      this.tpController.ResumeLayout(false);
      this.tpController.PerformLayout();
      this.tlpController.ResumeLayout(false);
      this.tlpController.PerformLayout();
      this.pTlpController.ResumeLayout(false);
      this.tpSetup.ResumeLayout(false);
      // gbSetupTest, gbCycleCounter and gbBurnIn are resumed here next to the two setup groups
      // configured above, so all of the setup page's groups are laid out in the same pass.
      this.gbSetupTest.ResumeLayout(false);
      this.gbCycleCounter.ResumeLayout(false);
      this.gbCycleCounter.PerformLayout();
      this.gbBurnIn.ResumeLayout(false);
      this.gbBurnIn.PerformLayout();
      this.gbFirmwareUpdate.ResumeLayout(false);
      this.gbFirmwareUpdate.PerformLayout();
      this.gbSettings.ResumeLayout(false);
      this.gbSettings.PerformLayout();
      this.tpTest.ResumeLayout(false);
      this.gbTestSIO.ResumeLayout(false);
      this.gbTestSIO.PerformLayout();
      this.gbTestEMC.ResumeLayout(false);
      this.gbTestEMC.PerformLayout();
      this.gbTestErrorCount.ResumeLayout(false);
      this.gbTestErrorCount.PerformLayout();
      this.gbTestEvent.ResumeLayout(false);
      this.gbTestEvent.PerformLayout();
      this.gbDemo.ResumeLayout(false);
      this.gbDemo.PerformLayout();
      // The form's own resume and layout run last, after every nested container, so one final pass
      // sizes the whole tree with all children in place.
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}
