/*
 * Main window of a configurator that talks to an IO-Link gripper through a LinkControl, which the
 * constructor creates with the form itself once InitializeComponent has built every control.
 * Button handlers send requests through the gripper field, casting it to IEG or CRG so commands
 * for one class are skipped for the others, and turn exceptions from the link into message boxes
 * or log lines. Public Set methods may be called from any thread and re-post themselves to the UI
 * thread with BeginInvoke before touching controls. __SetUI adapts the window to the connected
 * class, so gripper must be set before it runs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using IOLMaster;
using SelveVia;

namespace DeviceConfigurator2
{
    public partial class MainForm : Form, IViewLinkControl, IViewDevice, IViewGripper, IViewIEG, IViewRPG, IViewZPG, IViewCRG, IViewCRG200
    {
        /// <summary>
        /// Shared by every handler of this partial class, so all of them talk to one link-control
        /// instance.
        /// </summary>
        LinkControl control;

        /// <summary>
        /// Device object the handlers send requests to. Most handlers reach it through ?. or an
        /// as-cast, so a null or wrong-class value makes them send nothing. __SetUI dereferences it
        /// directly, so it must be set before that method is called.
        /// </summary>
        Gripper gripper;

        /// <summary>
        /// Created once in the constructor and kept for the life of the form.
        /// </summary>
        XmlForm xmlForm;

        /// <summary>
        /// Used with serialNo to build the default file name in btnLogStore_Click; a null value
        /// there leaves the product part of the name empty rather than throwing.
        /// </summary>
        string productID;
        string serialNo;
        /// <summary>
        /// Unsigned 32-bit, so a device ID is never negative and can use the full range up to
        /// 4294967295.
        /// </summary>
        UInt32 deviceID;

        byte[] fileData;
        /// <summary>
        /// Unsigned 32-bit counter. In C#'s default unchecked context, incrementing it at
        /// 4294967295 wraps to 0 instead of throwing, so code that compares it against zero must
        /// allow for that wrap.
        /// </summary>
        UInt32 paramDirtyCounter;

        /// <summary>
        /// Windows Forms designer container. Components placed in it are disposed together with it,
        /// so non-control components such as the dialogs and background workers should be added
        /// here rather than disposed by hand.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The control names below are more than designer identifiers. __SetUI matches them against
        /// regular expressions, and the LED handlers build names such as cbLEDColor3 at run time.
        /// Renaming a control in the designer can therefore change which device classes see it, or
        /// make a lookup by name fail.
        /// </summary>
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem quitToolStripMenuItem;
        private ToolStripMenuItem systemCommandsToolStripMenuItem;
        private ToolStripMenuItem deviceResetToolStripMenuItem;
        private ToolStripMenuItem factoryResetToolStripMenuItem;
        private ToolStripMenuItem storeConfigurationToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private OpenFileDialog openBinaryFileDialog;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. Controls of this form must not
        /// be touched from there; report through ProgressChanged or RunWorkerCompleted, which are
        /// raised on the UI thread when the worker was started from it.
        /// </summary>
        private BackgroundWorker fileChecker;
        /// <summary>
        /// Same threading rule as the file checker: only ProgressChanged and RunWorkerCompleted may
        /// update controls such as the progress bar. A second RunWorkerAsync while the worker is
        /// busy throws InvalidOperationException, so check IsBusy before starting another run.
        /// </summary>
        private BackgroundWorker fileUploader;
        private StatusStrip mainStatusStrip;
        private ToolStripProgressBar tsProgressBar;
        private ToolStripMenuItem loadSettingsToolStripMenuItem;
        private ToolStripMenuItem storeSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorFile2;
        private ToolStripMenuItem diagnoseToolStripMenuItem;
        private ToolStripMenuItem logExportToolStripMenuItem;
        /// <summary>
        /// __SetUI walks every control below this tab control and inserts or removes tpLEDSettings
        /// in its page list.
        /// </summary>
        private TabControl tabParams;
        private DBTabPage tpControl;
        private DBTabPage tpIdentification;
        private DBTabPage tpDiagnostics;
        private DBTabPage tpLog;
        private DBTabPage tpEvents;
        private TextBox tbEvents;
        private DBTabPage tpInternal;
        private DBTabPage tpController;
        private DBTabPage tpSetup;
        private Panel pStatus;
        private GroupBox groupBox3;
        private DBTableLayoutPanel tlpDeviceState;
        private Label lblTempWarn;
        private Label lblTempFault;
        private Label lblMaintenance;
        private Label lblDeviceFault;
        private FlatLED flDeviceFault;
        private FlatLED flMaintenance;
        private FlatLED flTempFault;
        private FlatLED flTempWarn;
        private GroupBox gbPositionSwitches;
        private DBTableLayoutPanel tlpPositionSwitches;
        private Label lblSwitch2;
        private Label lblSwitch0;
        private Label lblSwitch3;
        private Label lblSwitch1;
        private FlatLED flSwitch0;
        private FlatLED flSwitch1;
        private FlatLED flSwitch3;
        private FlatLED flSwitch2;
        private GroupBox gbGripperState;
        private DBTableLayoutPanel tlpGripState;
        private Label lblPos;
        private Label lblPosText;
        private Label lblGripState;
        private Label lblGripStateText;
        private Panel pConnection;
        private Label lblIOLState;
        private Label lblPort;
        private Label lblConnectionText;
        private Button btnDisconnect;
        private Button btnConnect;
        /// <summary>
        /// Filled by __LoadPorts. btnConnect_Click passes its Text to the link, so whatever the box
        /// shows is the port that gets opened.
        /// </summary>
        private ComboBox cbPort;
        private DBTabPage tpGripParams;
        /// <summary>
        /// Parent of the grip and switch parameter editors. btnParamsReloadAll_Click disables every
        /// button anywhere below it, including buttons nested inside panels.
        /// </summary>
        private DBTableLayoutPanel tlpGripParams;
        private Label lblParamRTOClose;
        private Label lblParamGrip0ClosePos;
        private Label lblParamGrip0OpenPos;
        private Label lblParamGrip0Force;
        private Label lblParamGrip1ClosePos;
        private Label lblParamGrip2ClosePos;
        private Label lblParamGrip2OpenPos;
        private Label lblParamGrip2Force;
        private Label lblParamGrip3ClosePos;
        private Label lblParamGrip3OpenPos;
        private Label lblParamGrip3Force;
        private Label lblParamSwitch0Pos;
        private Label lblParamSwitch0Width;
        private Label lblParamSwitch1Pos;
        private Label lblParamSwitch1Width;
        private Label lblParamSwitch2Pos;
        private Label lblParamSwitch2Width;
        private Label lblParamSwitch3Pos;
        private Label lblParamSwitch3Width;
        private TextBox tbRTOGrip;
        private TextBox tbRTORelease;
        private TextBox tbGrip0ClosePos;
        private TextBox tbGrip0OpenPos;
        private TextBox tbGrip1ClosePos;
        private TextBox tbGrip1OpenPos;
        private TextBox tbGrip1Force;
        private TextBox tbGrip2ClosePos;
        private TextBox tbGrip2Force;
        private TextBox tbGrip3ClosePos;
        private TextBox tbGrip3OpenPos;
        private TextBox tbGrip3Force;
        private TextBox tbSwitch0Pos;
        private TextBox tbSwitch0Width;
        private TextBox tbSwitch1Pos;
        private TextBox tbSwitch2Pos;
        private TextBox tbSwitch2Width;
        private TextBox tbSwitch1Width;
        private TextBox tbSwitch3Pos;
        private TextBox tbSwitch3Width;
        private TextBox tbGrip2OpenPos;
        private CheckBox cbInvHome;
        private TextBox tbGrip0Force;
        private Button btnRTOReleaseApply;
        private Button btnInvHomeApply;
        private Button btnGrip0ClosePosApply;
        private Button btnGrip0OpenPosApply;
        private Button btnGrip0ForceApply;
        private Button btnGrip1ClosePosApply;
        private Button btnGrip1OpenPosApply;
        private Button btnGrip1ForceApply;
        private Button btnGrip2ClosePosApply;
        private Button btnGrip2OpenPosApply;
        private Button btnGrip2ForceApply;
        private Button btnGrip3ClosePosApply;
        private Button btnGrip3OpenPosApply;
        private Button btnGrip3ForceApply;
        private Button btnSwitch0PosApply;
        private Button btnSwitch0WidthApply;
        private Button btnSwitch1PosApply;
        private Button btnSwitch1WidthApply;
        private Button btnSwitch2PosApply;
        private Button btnSwitch2WidthApply;
        private Button btnSwitch3PosApply;
        private Button btnSwitch3WidthApply;
        private Label lblRTOCloseUnit;
        private Label lblRTOOpenUnit;
        private Label lblGrip0ForceUnit;
        private Label lblGrip1ForceUnit;
        private Label lblGrip3CloseUnit;
        private Label lblGrip0CloseUnit;
        private Label lblGrip0OpenUnit;
        private Label lblGrip1CloseUnit;
        private Label lblGrip1OpenUnit;
        private Label lblGrip2CloseUnit;
        private Label lblGrip2OpenUnit;
        private Label lblGrip2ForceUnit;
        private Label lblGrip3OpenUnit;
        private Label lblGrip3ForceUnit;
        private Label lblSwitch0PosUnit;
        private Label lblSwitch0WidthUnit;
        private Label lblSwitch1PosUnit;
        private Label lblSwitch1WidthUnit;
        private Label lblSwitch2PosUnit;
        private Label lblSwitch2WidthUnit;
        private Label lblSwitch3PosUnit;
        private Label lblSwitch3WidthUnit;
        private Button btnRTOGripApply;
        private Label lblParamsUnit;
        private Label lblParamsValue;
        private Label lblParamsParam;
        private Label lblParamGrip1OpenPos;
        private Panel pTableParam;
        private Button btnParamReloadAll;
        private Button btnParamsApplyAll;
        private DBTableLayoutPanel tlpIdentification;
        private Label lblVendorName;
        private Label lblVendorNameText;
        private Label lblIdentificationValue;
        private Label lblIdentificationParam;
        private Label lblProductID;
        private Label lblProductIdText;
        private Label lblProductNameText;
        private Label lblProductName;
        private Label lblVendorText;
        private Label lblVendorTextText;
        private Label lblFWRevText;
        private Label lblHWRevText;
        private Label lblSerialNoText;
        private Label lblFWRev;
        private Label lblHWRev;
        private Label lblSerialNo;
        private Label lblProductText;
        private Label lblProductTextText;
        private Panel pTlpIdentification;
        private Button btnIdentificationReload;
        private DBTableLayoutPanel tlpDiagnostics;
        private Label lblDiagCyclesLeftText;
        private Label lblDiagCyclesLeft;
        private Label lblDiagCycles;
        private Label lblDiagTemp;
        private Label lblDiagCyclesText;
        private Label lblDiagTempText;
        private Label lblDiagReleaseTime;
        private Label lblDiagGripTime;
        private Label lblDiagReleaseTimeText;
        private Label lblGripTimeText;
        private Label lblDiagDeviceStatusText;
        private Label lblDiagDeviceStatus;
        private Label lblDiagErrorCount;
        private Label lblDiagErrorCountText;
        private Label lblDiagValue;
        private Label lblDiagParam;
        private Panel pTableDiag;
        private Button btnDiagReload;
        private DBTableLayoutPanel tlpLog;
        private Label lblLogIDHeader;
        private Label lblLogMessageHeader;
        private Label lblLogTimestampHeader;
        private Label lblLogID0;
        private Label lblLogTimestamp0;
        private Label lblLogMessage0;
        private Label lblLogID1;
        private Label lblLogTimestamp1;
        private Label lblLogMessage1;
        private Label lblLogID2;
        private Label lblLogTimestamp2;
        private Label lblLogMessage2;
        private Label lblLogID3;
        private Label lblLogTimestamp3;
        private Label lblLogMessage3;
        private Label lblLogID4;
        private Label lblLogTimestamp4;
        private Label lblLogMessage4;
        private Label lblLogID5;
        private Label lblLogTimestamp5;
        private Label lblLogMessage5;
        private Label lblLogID6;
        private Label lblLogTimestamp6;
        private Label lblLogMessage6;
        private Label lblLogID7;
        private Label lblLogTimestamp7;
        private Label lblLogMessage7;
        private Label lblLogID8;
        private Label lblLogTimestamp8;
        private Label lblLogMessage8;
        private Label lblLogID9;
        private Label lblLogTimestamp9;
        private Label lblLogMessage9;
        private Panel pTlpSysLog;
        private Button btnLogStore;
        private Button btnLogReload;
        private DBTableLayoutPanel tlpInternal;
        private Label lblIntMemUnusedText;
        private Label lblIntMotionThreshold;
        private TextBox tbIntMotionThreshold;
        private Label lblIntStopThreshold;
        private TextBox tbIntStopThreshold;
        private Label lblIntMotionCounterThreshold;
        private TextBox tbIntMotionCounterThreshold;
        private Label lblIntRawPosText;
        private Label lblIntRawPos;
        private Label lblIntMaintenanceCounterText;
        private Label lblIntMaintenanceCounter;
        private Label lblIntCompilerText;
        private Label lblIntBuildDateText;
        private Label lblIntBuildTimeText;
        private Label lblIntAppRevText;
        private Label lblIntSysRevText;
        private Label lblIntMemAllocatedText;
        private Label lblIntMemUsedText;
        private Label lblIntMotionThresholdUnit;
        private Label lblIntStopThresholdUnit;
        private Button btnIntMaintenanceCounterLoad;
        private Button btnIntRawPosLoad;
        private Label lblIntCompiler;
        private Label lblIntBuildDate;
        private Label lblIntBuildTime;
        private Label lblIntSysRev;
        private Label lblIntMemUsed;
        private Label lblIntMemAllocated;
        private Label lblIntAppRev;
        private Label lblIntMemUnused;
        private Label lblIntMemAllocatedUnit;
        private Label lblIntMemUsedUnit;
        private Label lblIntMemUnusedUnit;
        private Button btnIntMotionThresholdSet;
        private Button btnIntStopThresholdSet;
        private Button btnIntMotionCounterThresholdSet;
        private Button btnIntMemUnusedLoad;
        private Button btnIntMemUsedLoad;
        private Button btnIntMemAllocatedLoad;
        private Label lblVendorIDText;
        private Label lblDeviceIDText;
        private Label lblVendorID;
        private Label lblDeviceID;
        private Panel pTlpInternal;
        private Button btnInternalReloadAll;
        private DBTableLayoutPanel tlpController;
        private Label lblCtrlPhaseOffset;
        private Label lblCtrlSpeedOffset;
        private Label lblCtrlSpeedFactor;
        private Label lblCtrlHoldPosCurrentFactor;
        private Label lblCtrlHomingForce;
        private Label lblCtrlHomingSpeed;
        private Label lblCtrlMaxForce;
        private Label lblCtrlMinForce;
        private Label lblCtrlSwitchHyst;
        private Label lblCtrlHomingTimeout;
        private Label lblCtrlStartMotionTimeout;
        private Label lblCtrlObserverPole2;
        private Label lblCtrlObserverPole1;
        private Label lblCtrlObserverPole0;
        private Label lblCtrlObserverItoF;
        private Label lblCtrlWeightFMax;
        private Label lblCtrlMotionThreshold;
        private Label lblCtrlStopThreshold;
        private Label lblCtrlMotionCounterThreshold;
        private Label lblCtrlSpeedKp;
        private Label lblCtrlGripPosHyst;
        private Label lblCtrlMaxSpeed;
        private Label lblCtrlPosKp;
        private Label lblCtrlPosKi;
        private Label lblCtrlPosKd;
        private Label lblCtrlForceKp;
        private Label lblCtrlForceKi;
        private Label lblCtrlForceKd;
        private Label lblCtrlSpeedKi;
        private Label lblCtrlSpeedKd;
        private Label lblCtrlWeightFMin;
        private Label lblCtrlPmsmShunt;
        private Label lblCtrlPmsmPolePairs;
        private Label lblCtrlPmsmKp;
        private Label lblCtrlPmsmKi;
        private Label lblCtrlPmsmKd;
        private Label lblCtrlPmsmMaxCurrent;
        private Label lblCtrlObserverKv;
        private Button btnCtrlMotionThresholdSet;
        private Button btnCtrlStopThresholdSet;
        private Button btnCtrlMotionCounterThresholdSet;
        private Button btnCtrlGripPosHystSet;
        private Button btnCtrlSpeedKpSet;
        private Button btnCtrlSpeedKiSet;
        private Button btnCtrlSpeedKdSet;
        private Button btnCtrlMaxSpeedSet;
        private Button btnCtrlPosKpSet;
        private Button btnCtrlPosKiSet;
        private Button btnCtrlPosKdSet;
        private Label lblCtrlMotionThresholdUnit;
        private Label lblCtrlStopThresholdUnit;
        private Label lblCtrlMotionThresholdCounterUnit;
        private Label lblCtrlGripPosHystUnit;
        private Label lblCtrlSpeedKpUnit;
        private Label lblCtrlSpeedKiUnit;
        private Label lblCtrlSpeedKdUnit;
        private Label lblCtrlMaxSpeedUnit;
        private Label lblCtrlPosKpUnit;
        private Label lblCtrlPosKiUnit;
        private Label lblCtrlPosKdUnit;
        private TextBox tbCtrlMotionThreshold;
        private TextBox tbCtrlStopThreshold;
        private TextBox tbCtrlMotionCounterThreshold;
        private TextBox tbCtrlGripPosHyst;
        private TextBox tbCtrlSpeedKp;
        private TextBox tbCtrlSpeedKi;
        private TextBox tbCtrlSpeedKd;
        private TextBox tbCtrlMaxSpeed;
        private TextBox tbCtrlPosKp;
        private TextBox tbCtrlPosKi;
        private TextBox tbCtrlPosKd;
        private Button btnCtrlForceKpSet;
        private Button btnCtrlForceKiSet;
        private Button btnCtrlForceKdSet;
        private Button btnCtrlWeightFmaxSet;
        private Button btnCtrlWeightFminSet;
        private Button btnCtrlPmsmShuntSet;
        private Button btnCtrlPmsmPolePairsSet;
        private Button btnCtrlPmsmKpSet;
        private Button btnCtrlPmsmKiSet;
        private Button btnCtrlPmsmKdSet;
        private Button btnCtrlPmsmMaxCurrentSet;
        private Label lblCtrlPmsmMaxCurrentUnit;
        private Label lblCtrlPmsmKdUnit;
        private Label lblCtrlPmsmKiUnit;
        private Label lblCtrlPmsmKpUnit;
        private Label lblCtrlPmsmPolePairsUnit;
        private Label lblCtrlPmsmShuntUnit;
        private Label lblCtrlWeightFminUnit;
        private Label lblCtrlWeightFmaxUnit;
        private Label lblCtrlForceKdUnit;
        private Label lblCtrlForceKiUnit;
        private Label lblCtrlForceKpUnit;
        private TextBox tbCtrlForceKp;
        private TextBox tbCtrlForceKi;
        private TextBox tbCtrlForceKd;
        private TextBox tbCtrlWeightFmax;
        private TextBox tbCtrlWeightFmin;
        private TextBox tbCtrlPmsmShunt;
        private TextBox tbCtrlPmsmPolePairs;
        private TextBox tbCtrlPmsmKp;
        private TextBox tbCtrlPmsmKi;
        private TextBox tbCtrlPmsmKd;
        private TextBox tbCtrlPmsmMaxCurrent;
        private Button btnCtrlObserverKvSet;
        private Button btnCtrlObserverItoFSet;
        private Button btnCtrlObserverPole0Set;
        private Button btnCtrlObserverPole1Set;
        private Button btnCtrlObserverPole2Set;
        private Button btnCtrlStartMotionTimeoutSet;
        private Button btnCtrlHomingTimeoutSet;
        private Button btnCtrlSwitchHystSet;
        private Button btnCtrlMinForceSet;
        private Button btnCtrlMaxForceSet;
        private Label lblCtrlObserverKvUnit;
        private Label lblCtrlObserverItoFUnit;
        private Label lblCtrlObserverPole0Unit;
        private Label lblCtrlObserverPole1Unit;
        private Label lblCtrlObserverPole2Unit;
        private Label lblCtrlStartMotionTimeoutUnit;
        private Label lblCtrlHomingTimeoutUnit;
        private Label lblCtrlSwitchHystUnit;
        private Label tbCtrlMinForceUnit;
        private Label tbCtrlMaxForceUnit;
        private TextBox tbCtrlObserverKv;
        private TextBox tbCtrlObserverItoF;
        private TextBox tbCtrlObserverPole0;
        private TextBox tbCtrlObserverPole1;
        private TextBox tbCtrlObserverPole2;
        private TextBox tbCtrlStartMotionTimeout;
        private TextBox tbCtrlHomingTimeout;
        private TextBox tbCtrlSwitchHyst;
        private TextBox tbCtrlMinForce;
        private TextBox tbCtrlMaxForce;
        private Button btnCtrlPhaseOffsetSet;
        private Button btnCtrlSpeedOffsetSet;
        private Button btnCtrlSpeedFactorSet;
        private Button btnCtrlHoldPosCurrentFactorSet;
        private Button btnCtrlHomingForceSet;
        private Button btnCtrlHomingSpeedSet;
        private Label lblCtrlHomingSpeedUnit;
        private Label lblCtrlHomingForceUnit;
        private Label lblCtrlHoldPosCurrentFactorUnit;
        private Label lblCtrlSpeedFactorUnit;
        private Label lblCtrlSpeedOffsetUnit;
        private Label lblCtrlPhaseOffsetUnit;
        private TextBox tbCtrlHomingSpeed;
        private TextBox tbCtrlHomingForce;
        private TextBox tbCtrlHoldPosCurrentFactor;
        private TextBox tbCtrlSpeedFactor;
        private TextBox tbCtrlSpeedOffset;
        private TextBox tbCtrlPhaseOffset;
        private Label lblCtrlMotionThresholdFmt;
        private Label lblCtrlStopThresholdFmt;
        private Label lblCtrlMotionCounterThresholdFmt;
        private Label lblCtrlGripPosHystFmt;
        private Label lblCtrlSpeedKpFmt;
        private Label lblCtrlSpeedKiFmt;
        private Label lblCtrlMaxSpeedFmt;
        private Label lblCtrlPosKpFmt;
        private Label lblCtrlPosKiFmt;
        private Label lblCtrlPosKdFmt;
        private Label lblCtrlSpeedKdFmt;
        private Label lblCtrlForceKpFmt;
        private Label lblCtrlForceKiFmt;
        private Label lblCtrlForceKdFmt;
        private Label lblCtrlWeightFMaxFmt;
        private Label lblCtrlWeightFminFmt;
        private Label lblCtrlPmsmShuntFmt;
        private Label lblCtrlPmsmPolePairsFmt;
        private Label lblCtrlPmsmKiFmt;
        private Label lblCtrlPmsmKpFmt;
        private Label lblCtrlPmsmKdFmt;
        private Label lblCtrlPmsmMaxCurrentFmt;
        private Label lblCtrlObserverMaxKvFmt;
        private Label lblCtrlObserverItoFFmt;
        private Label lblCtrlObserverPole0Fmt;
        private Label lblCtrlObserverPole1Fmt;
        private Label lblCtrlStartMotionTimeoutFmt;
        private Label lblCtrlHomingTimeoutFmt;
        private Label lblCtrlObserverPole2Fmt;
        private Label lblCtrlSwitchHystFmt;
        private Label lblCtrlPhaseOffsetFmt;
        private Label lblCtrlSpeedFactorFmt;
        private Label lblCtrlHoldPosCurrentFactorFmt;
        private Label lblCtrlHomingSpeedFmt;
        private Label lblCtrlMaxForceFmt;
        private Label lblCtrlMinForceFmt;
        private Label lblCtrlHomingForceFmt;
        private Label lblCtrlSpeedOffsetFmt;
        private Panel pTlpController;
        private Button btnCtrlStoreDeviceConfig;
        private Button btnCtrlReset;
        private Button btnCtrlApplyAll;
        private Button btnCtrlReloadValues;
        private Label lblCtrlMinSpeed;
        private Label lblCtrlMinSpeedFmt;
        private Label lblCtrlMinSpeedUnit;
        private Button btnCtrlMinSpeedSet;
        private TextBox tbCtrlMinSpeed;
        private GroupBox gbFirmwareUpdate;
        private Label lblSetupFirmwareVersion;
        private Label lblSetupFirmwareUpdate;
        private Button btnFirmwareUpdate;
        private GroupBox gbSettings;
        private Button btnSetupReset;
        private Button btnSetupSave;
        private Label lblSetupHWRev;
        private TextBox tbSetupSerialNo;
        private Label lblSetupSerialNo;
        private CheckBox cbTestKeepIOLState;
        private Label lblDiagCyclesIntervalText;
        private ToolStripMenuItem maintenanceToolStripMenuItem;
        private ToolStripMenuItem ResetCounterToolStripMenuItem;
        private ToolStripMenuItem setIntervalToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private TabPage tpTest;
        private GroupBox gbTestEMC;
        private Label lblTestEMCEnabled;
        private Label lblTestEMCEnabledText;
        private Button btnTestEMCEnter;
        private Button btnTestEMCLeave;
        private GroupBox gbTestErrorCount;
        private Label lblTestCheckCycles;
        private ComboBox cbTestCheckCycles;
        private Label lblTestReadTotal;
        private Label lblTestWriteTotal;
        private Label lblTestWriteTotalText;
        private Label lblTestReadTotalText;
        private Label lblTestReadErrors;
        private Label lblTestWriteErrors;
        private Label lblTestWriteErrorText;
        private Label lblTestReadErrorText;
        private Button btnTestUpdateCounter;
        private Button btnTestResetCounter;
        private GroupBox gbTestEvent;
        private Label lblTestEventCode;
        private Button btnSetupEventDisappear;
        private Button btnSetupEventAppear;
        private GroupBox gbDemo;
        private Button btnDemoCycleTime;
        private Label lblDemoCycleTime;
        private Label lblDemoCycleTimeText;
        private Label lblDemoWaitTimeMs;
        private ComboBox cbDemoWaitTime;
        private Button btnDemoWaitTime;
        private Label lblDemoWaitTime;
        private Button btnDemoStop;
        private Button btnDemoStart;
        private ToolStripSeparator toolStripSeparatorFile1;
        private ToolStripMenuItem showStatusReportToolStripMenuItem;
        private Label lblIntDeviceID;
        private Label lblIntDeviceIDText;
        private ToolStripMenuItem saveStatusReportToolStripMenuItem;
        /// <summary>
        /// Shown modally: the form takes no input until it closes, though its status updates go on
        /// being drawn.
        /// </summary>
        private SaveFileDialog saveStatusReportFileDialog;
        private GroupBox gbBurnIn;
        private Label lblBurnInMaxPosOutside;
        private Label lblBurnInMinPosOutside;
        private Label lblBurnInCyclesOutside;
        private Label lblBurnInAvgPosOutsideText;
        private Label lblBurnInMaxPosOutsideText;
        private Label lblBurnInMinPosOutsideText;
        private Label lblBurnInCyclesOutsideText;
        private Label lblBurnInOutside;
        private Label lblBurnInAvgPosInside;
        private Label lblBurnInAvgPosInsideText;
        private Label lblBurnInMaxPosInside;
        private Label lblBurnInMaxPosInsideText;
        private Label lblBurnInMinPosInside;
        private Label lblBurnInMinPosInsideText;
        private Label lblBurnInCyclesInside;
        private Label lblBurnInCyclesInsideText;
        private Label lblBurnInInside;
        private Label lblBurnInAvgPosOutside;
        private Label lblBurnInStddevPosOutside;
        private Label lblBurnInStddevPosOutsideText;
        private Label lblBurnInStddevPosInside;
        private Label lblBurnInStddevPosInsideText;
        private ComboBox cbSetupHwRev;
        private Panel pParamSwitch1;
        private Label lblParamSwitch1;
        private Panel pParamSwitch2;
        private Label lblParamSwitch2;
        private Panel pParamSwitch3;
        private Label lblParamSwitch3;
        private Panel pParamSwitch0;
        private Panel pParamGrip3;
        private Panel pParamGrip1;
        private Label lblParamSwitch0;
        private Label lblParamGrip3;
        private Label lblParamGrip1;
        private Label lblParamRTOOpen;
        private Label lblParamInvHome;
        private Panel pParamGrip0;
        private Panel pParamGrip2;
        private Label lblParamGrip0;
        private Label lblParamGrip2;
        private Label lblParamGrip1Force;
        private TableLayoutPanel tlpControl;
        private Panel pControlGrip0;
        private Panel pControlGrip1;
        private Panel pControlGrip2;
        private Panel pControlGrip3;
        private Label lblControlGrip0;
        private LinkLabel llblGrip0Force;
        private Label lblGrip0Force;
        private LinkLabel llblGrip0ClosePos;
        private LinkLabel llblGrip0OpenPos;
        private Button btnCtrlGrip0Open;
        private Button btnCtrlGrip0Close;
        private Label lblGrip0ClosePos;
        private Label lblGrip0OpenPos;
        private Label lblControlGrip1;
        private LinkLabel llblGrip1Force;
        private Label lblGrip1Force;
        private LinkLabel llblGrip1ClosePos;
        private LinkLabel llblGrip1OpenPos;
        private Button btnCtrlGrip1Open;
        private Button btnCtrlGrip1Close;
        private Label lblGrip1ClosePos;
        private Label lblGrip1OpenPos;
        private Label lblControlGrip2;
        private LinkLabel llblGrip2Force;
        private Label lblGrip2Force;
        private LinkLabel llblGrip2ClosePos;
        private LinkLabel llblGrip2OpenPos;
        private Button btnCtrlGrip2Open;
        private Button btnCtrlGrip2Close;
        private Label lblGrip2ClosePos;
        private Label lblGrip2OpenPos;
        private Label lblControlGrip3;
        private LinkLabel llblGrip3Force;
        private Label lblGrip3Force;
        private LinkLabel llblGrip3ClosePos;
        private LinkLabel llblGrip3OpenPos;
        private Button btnCtrlGrip3Open;
        private Button btnCtrlGrip3Close;
        private Label lblGrip3ClosePos;
        private Label lblGrip3OpenPos;
        private Panel pControlControl;
        private Button btnCtrlHoming;
        private Button btnCtrlEnable;
        private Button btnCtrlDisable;
        private Label lblControlControl;
        private GroupBox gbCycleCounter;
        private Button btnTestResetCycleCounter;
        private Label lblSetupCycleCounterText;
        private Label lblSetupCycleCounter;
        private TextBox tbDiagCyclesInterval;
        private Panel pDiagMaintenanceInterval;
        private Button btnDiagMaintenanceIntervalApply;
        private GroupBox gbTestSIO;
        private CheckBox cbTestDQ;
        private CheckBox cbTestCQ;
        private Label lblTestDQ;
        private Label lblTestCQ;
        private Button btnTestSIOLeave;
        private Button btnTestSIOEnter;
        /// <summary>
        /// Kept as a field even while it is removed from tabParams, so __SetUI can put the same
        /// page back when a CRG device connects.
        /// </summary>
        private TabPage tpLEDSettings;
        private Panel pControlGrip7;
        private Label lblControlGrip7;
        private LinkLabel llblGrip7Force;
        private Label lblGrip7Force;
        private LinkLabel llblGrip7ClosePos;
        private LinkLabel llblGrip7OpenPos;
        private Button btnCtrlGrip7Open;
        private Button btnCtrlGrip7Close;
        private Label lblGrip7ClosePos;
        private Label lblGrip7OpenPos;
        private Panel pControlGrip6;
        private Label lblControlGrip6;
        private LinkLabel llblGrip6Force;
        private Label lblGrip6Force;
        private LinkLabel llblGrip6ClosePos;
        private LinkLabel llblGrip6OpenPos;
        private Button btnCtrlGrip6Open;
        private Button btnCtrlGrip6Close;
        private Label lblGrip6ClosePos;
        private Label lblGrip6OpenPos;
        private Panel pControlGrip5;
        private Label lblControlGrip5;
        private LinkLabel llblGrip5Force;
        private Label lblGrip5Force;
        private LinkLabel llblGrip5ClosePos;
        private LinkLabel llblGrip5OpenPos;
        private Button btnCtrlGrip5Open;
        private Button btnCtrlGrip5Close;
        private Label lblGrip5ClosePos;
        private Label lblGrip5OpenPos;
        private Panel pControlGrip4;
        private Label lblControlGrip4;
        private LinkLabel llblGrip4Force;
        private Label lblGrip4Force;
        private LinkLabel llblGrip4ClosePos;
        private LinkLabel llblGrip4OpenPos;
        private Button btnCtrlGrip4Open;
        private Button btnCtrlGrip4Close;
        private Label lblGrip4ClosePos;
        private Label lblGrip4OpenPos;
        private Panel pControlLED;
        private Label lblControlLED;
        private Label lblLEDControl;
        private ComboBox cbCtrlLEDPreset;
        private Panel pParamGrip7;
        private Label lblParamGrip7;
        private Panel pParamGrip6;
        private Label lblParamGrip6;
        private Panel pParamGrip5;
        private Label lblParamGrip5;
        private Panel pParamGrip4;
        private Label lblParamGrip4;
        private Label lblParamGrip7ClosePos;
        private TextBox tbGrip5ClosePos;
        private Label lblGrip4CloseUnit;
        private Button btnGrip4ClosePosApply;
        private TextBox tbGrip4ClosePos;
        private Label lblParamGrip4ClosePos;
        private Label lblGrip5CloseUnit;
        private Label lblParamGrip5ClosePos;
        private Button btnGrip5ClosePosApply;
        private Button btnGrip7ClosePosApply;
        private Label lblGrip7CloseUnit;
        private TextBox tbGrip7ClosePos;
        private Button btnGrip6ClosePosApply;
        private TextBox tbGrip6ClosePos;
        private Label lblGrip6CloseUnit;
        private Label lblParamGrip6ClosePos;
        private Button btnGrip7ForceApply;
        private Label lblGrip7ForceUnit;
        private TextBox tbGrip7Force;
        private Label lblParamGrip7Force;
        private Button btnGrip6ForceApply;
        private Label lblGrip6ForceUnit;
        private TextBox tbGrip6Force;
        private Label lblParamGrip6Force;
        private Button btnGrip5ForceApply;
        private Label lblGrip5ForceUnit;
        private TextBox tbGrip5Force;
        private Label lblParamGrip5Force;
        private Button btnGrip4ForceApply;
        private Label lblGrip4ForceUnit;
        private TextBox tbGrip4Force;
        private Label lblParamGrip4Force;
        private Button btnGrip7OpenPosApply;
        private Label lblGrip7OpenUnit;
        private TextBox tbGrip7OpenPos;
        private Label lblParamGrip7OpenPos;
        private Button btnGrip6OpenPosApply;
        private Label lblGrip6OpenUnit;
        private TextBox tbGrip6OpenPos;
        private Label lblParamGrip6OpenPos;
        private Button btnGrip5OpenPosApply;
        private Label lblGrip5OpenUnit;
        private TextBox tbGrip5OpenPos;
        private Label lblParamGrip5OpenPos;
        private Button btnGrip4OpenPosApply;
        private Label lblGrip4OpenUnit;
        private TextBox tbGrip4OpenPos;
        private Label lblParamGrip4OpenPos;
        /// <summary>
        /// The LED handlers find the preset combo boxes with Controls[name] on this panel. That
        /// lookup covers only its direct children, so each cbLED combo box must sit directly in it.
        /// </summary>
        private DBTableLayoutPanel tlpLEDPresets;
        private Label lblLEDParameter;
        private Label lblLEDValue;
        private Panel pLEDPreset3;
        private Label lblLEDPreset3;
        private Panel pLEDPreset2;
        private Label lblLEDPreset2;
        private Panel pLEDPreset1;
        private Label lblLEDPreset1;
        private Panel pLEDPreset0;
        private Label lblLEDPreset0;
        private Panel pLEDPreset7;
        private Label lblLEDPreset7;
        private Panel pLEDPreset6;
        private Label lblLEDPreset6;
        private Panel pLEDPreset5;
        private Label lblLEDPreset5;
        private Panel pLEDPreset4;
        private Label lblLEDPreset4;
        private Panel pLEDParam;
        private Button btnLEDReloadAll;
        private Button btnLEDApplyAll;
        private Button btnLEDPresetAnimation0Apply;
        private Label lblLEDColor7;
        private Label lblLEDColor6;
        private Label lblLEDColor5;
        private Label lblLEDColor4;
        private Label lblLEDColor3;
        private Label lblLEDColor2;
        private Label lblLEDColor1;
        private Label lblLEDColor0;
        private Label lblLEDAnimation7;
        private Label lblLEDAnimation6;
        private Label lblLEDAnimation5;
        private Label lblLEDAnimation4;
        private Label lblLEDAnimation3;
        private Label lblLEDAnimation2;
        private Label lblLEDAnimation1;
        private Label lblLEDAnimation0;
        private Label lblLEDCycleTime7;
        private Label lblLEDCycleTime6;
        private Label lblLEDCycleTime5;
        private Label lblLEDCycleTime4;
        private Label lblLEDCycleTime3;
        private Label lblLEDCycleTime2;
        private Label lblLEDCycleTime1;
        private Label lblLEDCycleTime0;
        /// <summary>
        /// Item order in each LED combo box must follow the numeric order of its enum, because the
        /// handlers cast SelectedIndex straight to LEDAnimation, LEDColor or LEDCycleTime: item n
        /// is sent as value n.
        /// </summary>
        private ComboBox cbLEDAnimation0;
        private Button btnLEDPresetColor0Apply;
        private ComboBox cbLEDColor0;
        private ComboBox cbLEDCycleTime0;
        private Button btnLEDPresetCycleTime0Apply;
        private ComboBox cbLEDColor7;
        private ComboBox cbLEDColor6;
        private ComboBox cbLEDColor5;
        private ComboBox cbLEDColor4;
        private ComboBox cbLEDColor3;
        private ComboBox cbLEDColor2;
        private ComboBox cbLEDColor1;
        private ComboBox cbLEDAnimation7;
        private ComboBox cbLEDAnimation6;
        private ComboBox cbLEDAnimation5;
        private ComboBox cbLEDAnimation4;
        private ComboBox cbLEDAnimation3;
        private ComboBox cbLEDAnimation2;
        private ComboBox cbLEDAnimation1;
        private ComboBox cbLEDCycleTime7;
        private ComboBox cbLEDCycleTime6;
        private ComboBox cbLEDCycleTime5;
        private ComboBox cbLEDCycleTime4;
        private ComboBox cbLEDCycleTime3;
        private ComboBox cbLEDCycleTime2;
        private ComboBox cbLEDCycleTime1;
        private Button btnLEDPresetCycleTime1Apply;
        private Button btnLEDPresetColor1Apply;
        private Button btnLEDPresetAnimation1Apply;
        private Button btnLEDPresetCycleTime2Apply;
        private Button btnLEDPresetColor2Apply;
        private Button btnLEDPresetAnimation2Apply;
        private Button btnLEDPresetCycleTime3Apply;
        private Button btnLEDPresetColor3Apply;
        private Button btnLEDPresetAnimation3Apply;
        private Button btnLEDPresetCycleTime7Apply;
        private Button btnLEDPresetColor7Apply;
        private Button btnLEDPresetAnimation7Apply;
        private Button btnLEDPresetCycleTime6Apply;
        private Button btnLEDPresetColor6Apply;
        private Button btnLEDPresetAnimation6Apply;
        private Button btnLEDPresetCycleTime5Apply;
        private Button btnLEDPresetColor5Apply;
        private Button btnLEDPresetAnimation5Apply;
        private Button btnLEDPresetCycleTime4Apply;
        private Button btnLEDPresetColor4Apply;
        private Button btnLEDPresetAnimation4Apply;
        private GroupBox gbSetupTest;
        /// <summary>
        /// This button, btnMeasureDamping, btnMinForceTest and btnFullSetup match the exact-name
        /// alternatives of the IEG pattern in __SetUI, so they are visible for IEG and CRG devices
        /// only.
        /// </summary>
        private Button btnFieldCalibration;
        private Button btnMeasureDamping;
        /// <summary>
        /// Matched by its exact name in the CRG-only pattern of __SetUI, so it is visible only for
        /// a CRG.
        /// </summary>
        private Button btnPositionCalibration;
        private Button btnMinForceTest;
        private Button btnFullSetup;
        private Button btnClearLog;
        private Label lblCtrlTrajectoryEnable;
        private Label lblCtrlTrajectoryJerk;
        private Label lblCtrlTrajectoryAccel;
        private Label lblCtrlTrajectoryEnableFmt;
        private Label lblCtrlTrajectoryJerkFmt;
        private Label lblCtrlTrajectoryAccelFmt;
        private Label lblCtrlTrajectoryEnableUnit;
        private Label lblCtrlTrajectoryJerkUnit;
        private Label lblCtrlTrajectoryAccelUnit;
        private TextBox tbCtrlMaxJerk;
        private TextBox tbCtrlMaxAccel;
        private Button btnCtrlTrajectoryEnableSet;
        private Button btnCtrlMaxJerkSet;
        private Button btnCtrlMaxAccelSet;
        private CheckBox cbCtrlTrajectoryEnable;
        private Button btnTestSIOGetDQ;
        private Button btnTestSIOSetCQ;
        /// <summary>
        /// Matched by its exact name in the CRG-only pattern. The ^ and $ anchors there stop longer
        /// names that merely contain this one from matching.
        /// </summary>
        private ComboBox cbCtrlGripIndex;
        /// <summary>
        /// Both permagrip buttons contain Permagrip in their names, so __SetUI shows them only for
        /// CRG devices.
        /// </summary>
        private Button btnCtrlPermagripOff;
        private Panel pControlIOLink;
        private Label lblControlIOLink;
        private CheckBox cbIOLinkBrakeOpen;
        private RadioButton rbIOLinkRelease;
        private RadioButton rbIOLinkGrip;
        private CheckBox chbIOLinkHoming;
        private CheckBox chbIOLinkEnabled;
        private Label lblIOLinkLEDIndexValue;
        private Label lblIOLinkLEDIndex;
        private Label lblIOLinkGripIndexValue;
        private Label lblIOLinkGripIndex;
        private LinkLabel llblControlLEDSettings;
        private CheckBox cbIOLinkRepeat;
        private Button btnCtrlPermagripOn;
        /** US culture settings for parsing and formatting, as Device's */
        private readonly CultureInfo us = new CultureInfo("en-US");

        /** A field holds an edit the device has not been sent yet */
        private bool rtoGripDirty;
        private bool rtoReleaseDirty;
        private bool invHomingDirty;
        private bool maintenanceIntervalDirty;
        /// <summary>
        /// Indexed by grip slot 0 to 7, one entry per Grip0 to Grip7 control set. Slots 4 to 7
        /// belong to controls that __SetUI shows only for CRG devices.
        /// </summary>
        private readonly bool[] gripNoPartDirty = new bool[8];
        private readonly bool[] gripReleaseDirty = new bool[8];
        private readonly bool[] gripForceDirty = new bool[8];
        /// <summary>
        /// Indexed by switch 0 to 3, matching the Switch0 to Switch3 controls.
        /// </summary>
        private readonly bool[] switchPosDirty = new bool[4];
        private readonly bool[] switchWidthDirty = new bool[4];

        /** Set by SignalUploader when the device has answered a firmware update request */
        private readonly AutoResetEvent fwUpdateResultSignal = new AutoResetEvent(false);

        /// <summary>
        /// Ten rows. Index i here and index i in logMessageLabels are the same table row, and
        /// btnLogStore_Click relies on that when it writes the two side by side.
        /// </summary>
        private readonly Label[] logTimestampLabels;
        private readonly Label[] logMessageLabels;

        /// <summary>
        /// Each delegate matches the parameter list of the view method with the same name. That
        /// lets the method wrap itself in one and hand it to BeginInvoke when called off the UI
        /// thread, as SetErrorCount does below.
        /// </summary>
        private delegate void SetDeviceDelegate(Device device, uint vendorID, uint deviceID);
        private delegate void SetConnectedDelegate(bool connected);
        private delegate void SetIOLStartupDelegate();
        private delegate void SetIOLOperateDelegate(bool operate);
        private delegate void SetIOLStateDelegate(uint state);
        private delegate void SetEventDelegate(uint type, uint mode, uint code, uint instance);
        private delegate void SetIdentificationDelegate(string vendorName, string vendorText, string productName, string productID, string productText,
                                                        string serialNo, string hardwareRev, string firmwareRev);
        private delegate void SetSysDiagnosticsDelegate(uint errorCount, uint deviceStatus);
        private delegate void SetCyclicDelegate(GripState gripState, bool deviceFault, bool tempFault, bool tempWarning, bool maintenance, bool[] switchFlags, float position);
        private delegate void SetGripNoPartLimitDelegate(uint index, float noPartLimit);
        private delegate void SetGripReleaseLimitDelegate(uint index, float releaseLimit);
        private delegate void SetSwitchPositionDelegate(uint index, float position);
        private delegate void SetSwitchWidthDelegate(uint index, float width);
        private delegate void SetExtendedConfigDelegate(uint maintenanceInterval);
        private delegate void SetGripDiagnosticsDelegate(uint gripTime, uint releaseTime, float temp, uint cycleCount, int cyclesLeft);
        private delegate void SetLogEntryDelegate(uint index, uint timestamp, string message);
        private delegate void SetDemoCycleTimeDelegate(float cycleTime);
        private delegate void SetMotionSettingsDelegate(uint rtoGrip, uint rtoRelease, bool invertHoming);
        private delegate void SetGripForceFactorDelegate(uint index, uint forceFactor);
        private delegate void SetLEDAnimationDelegate(uint index, LEDAnimation animation);
        private delegate void SetLEDColorDelegate(uint index, LEDColor color);
        private delegate void SetLEDCycleTimeDelegate(uint index, LEDCycleTime cycleTime);
        private delegate void SetErrorCountDelegate(uint readTotal, uint writeTotal, uint readErrors, uint writeErrors);
        private delegate void SetEMCTestActiveDelegate(bool active);
        private delegate void SetDQDelegate(bool dq);

        /// <summary>
        /// InitializeComponent runs first so that every control field is set before the form is
        /// handed to LinkControl or its labels are copied into the log arrays.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            control = new LinkControl(this);
            xmlForm = new XmlForm();

            // Array initializers copy the references the label fields hold at this moment, which
            // is why this comes after InitializeComponent; built any earlier, every element would
            // be null.
            logTimestampLabels = new Label[] { lblLogTimestamp0, lblLogTimestamp1, lblLogTimestamp2, lblLogTimestamp3, lblLogTimestamp4,
                                               lblLogTimestamp5, lblLogTimestamp6, lblLogTimestamp7, lblLogTimestamp8, lblLogTimestamp9 };
            logMessageLabels = new Label[] { lblLogMessage0, lblLogMessage1, lblLogMessage2, lblLogMessage3, lblLogMessage4,
                                             lblLogMessage5, lblLogMessage6, lblLogMessage7, lblLogMessage8, lblLogMessage9 };

            // start disconnected, with the port list loaded
            SetConnected(false);
        }

        /** @brief Fill the port list with the DC-IOLINK ports found and select the first */
        private void __LoadPorts()
        {
            // Clearing first means a repeated call replaces the list rather than appending
            // duplicates.
            cbPort.Items.Clear();
            // Each port string from GetPorts becomes one item, in the order returned.
            foreach (string port in control.GetPorts())
            {
                cbPort.Items.Add(port);
            }
            // When no port is found the list stays empty and nothing is selected, so
            // btnConnect_Click then gets no port name from the list.
            if (cbPort.Items.Count > 0)
            {
                // Selecting index 0 puts the first port's name into the box's Text, which is what
                // btnConnect_Click passes on.
                cbPort.SelectedIndex = 0;
            }
        }

        /**
         * @brief Show only the controls the connected device class can serve
         *
         * @param deviceID IO-Link device ID of the connected device
         */
        private void __SetUI(uint deviceID)
        {
            // The ID is only stored here. Which controls are shown is decided by the gripper
            // object's class checks below, not by this value.
            this.deviceID = deviceID;
            bool isCRG = gripper.IsCRG();
            // A CRG counts as IEG here, so IEG controls are shown for both classes. For a CRG both
            // flags are true, for an IEG only isIEG is true, and for any other gripper both are
            // false.
            bool isIEG = isCRG || gripper.IsIEG();

            // CRG only: grip slots 4-7, LED presets, permagrip, grip index and position calibration
            Regex crgOnly = new Regex("Grip[4-7]|LED|Permagrip|^cbCtrlGripIndex$|^btnPositionCalibration$");
            // IEG and CRG: motion settings, force factors and the setup routines
            Regex iegOnly = new Regex("RTO|InvHome|Grip[0-3]Force|^(btnFieldCalibration|btnMeasureDamping|btnMinForceTest|btnFullSetup)$");
            // the pages themselves are shown by adding or removing them below
            foreach (Control c in __AllControls(tabParams).Where(c => !(c is TabPage)))
            {
                // The Where filter drops only the TabPage items themselves; their children still
                // pass, because __AllControls yields them as separate items. The CRG pattern is
                // tried first, so a name matching both patterns follows the CRG rule. Names
                // matching neither, such as lblGrip0ClosePos, keep whatever Visible value they
                // already had.
                if (crgOnly.IsMatch(c.Name))
                {
                    // Example: tbGrip5Force matches Grip[4-7] and is shown only for a CRG. Hiding
                    // a container such as pControlGrip4 also hides everything inside it on screen,
                    // whatever its children's own settings are.
                    c.Visible = isCRG;
                }
                else if (iegOnly.IsMatch(c.Name))
                {
                    // Example: btnGrip2ForceApply fails the CRG pattern but matches
                    // Grip[0-3]Force, so it shows for IEG and CRG. lblParamRTOClose matches RTO
                    // and follows the same rule.
                    c.Visible = isIEG;
                }
            }

            // The Contains check stops a second CRG connection from inserting the page twice. The
            // page list changes only after the loop above has finished walking the controls.
            if (isCRG && !tabParams.TabPages.Contains(tpLEDSettings))
            {
                // Example: with tpGripParams at index 1, the LED page goes in at index 2, right
                // after it. If tpGripParams were not in the list, IndexOf would return -1 and the
                // page would go in at index 0.
                tabParams.TabPages.Insert(tabParams.TabPages.IndexOf(tpGripParams) + 1, tpLEDSettings);
            }
            else if (!isCRG)
            {
                // Any non-CRG device, IEG included, loses the LED page.
                tabParams.TabPages.Remove(tpLEDSettings);
            }
        }

        /// <summary>
        /// Yields every descendant of parent, depth first with each control before its own
        /// children, but never parent itself. For a panel holding a group box that holds two
        /// labels, the order is the group box, then the two labels. The walk is lazy, so nothing is
        /// read until the caller enumerates, and each level of nesting adds one more live iterator.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> __AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in __AllControls(c))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Only opens the port; this handler changes no control itself. Each listed failure is
        /// reported in a message box, and any other exception type propagates to the caller.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The port name is whatever text the combo box shows, which can be empty.
                control.Connect(cbPort.Text);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Failed to open port " + cbPort.Text + ": I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(this, "Failed to open port " + cbPort.Text + ": Access denied.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException)
            {
                // ArgumentNullException derives from ArgumentException, so a null port name is
                // also reported here.
                MessageBox.Show(this, "Failed to open port: No port selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException)
            {
                // ObjectDisposedException derives from InvalidOperationException, so it would also
                // be caught and reported with this message.
                MessageBox.Show(this, "Port already open.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            control.Disconnect();
        }

        /// <summary>
        /// Reloads grip and switch parameters, and motion parameters when gripper is an IEG. The
        /// first failing request stops the rest. The early returns leave the apply buttons as they
        /// were, so edits the user has not applied can still be sent.
        /// </summary>
        private void btnParamsReloadAll_Click(object sender, EventArgs e)
        {
            try
            {
                // With no gripper, the ?. calls do nothing, yet the buttons below are still
                // disabled.
                gripper?.GetGripParameters();
                gripper?.GetSwitchParameters();
                (gripper as IEG)?.GetMotionParameters();
            }
            catch (InvalidOperationException)
            {
                // Reports through Log rather than a message box, unlike the LED apply handlers.
                Log("Error loading parameters - not connected");
                return;
            }
            catch (TimeoutException)
            {
                Log("Error loading parameters - timed out");
                return;
            }

            // the values read back mark their fields clean, so no edit is left to apply
            foreach (Button btn in __AllControls(tlpGripParams).OfType<Button>())
            {
                // __AllControls also reaches buttons nested in panels, so every apply button in
                // the table is turned off, whichever parameter it belongs to.
                btn.Enabled = false;
            }
        }

        /// <summary>
        /// Shared Click handler for the per-preset LED apply buttons. It works out which setting
        /// and which preset to send from the sender's name.
        /// </summary>
        private void btnLEDPresetApply_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            // btnLEDPreset<Animation|Color|CycleTime><index>Apply
            Match match = Regex.Match(btn.Name, "^btnLEDPreset(Animation|Color|CycleTime)([0-7])Apply$");
            // A button whose name does not fit the pattern is logged and ignored, so only buttons
            // named by this scheme do anything with this handler.
            if (!match.Success)
            {
                Log("Button not handled");
                return;
            }
            // The pattern allows one digit from 0 to 7, so Parse cannot fail here. Example:
            // btnLEDPresetColor3Apply gives Groups[1] = Color and Groups[2] = 3, and the lookup
            // below asks for cbLEDColor3.
            uint index = uint.Parse(match.Groups[2].Value);
            // Controls[name] searches only the direct children of tlpLEDPresets, so the combo box
            // must be placed directly in that panel.
            ComboBox cb = (ComboBox)tlpLEDPresets.Controls["cbLED" + match.Groups[1].Value + index];
            try
            {
                // A gripper that is not a CRG makes each cast null, so nothing is sent, yet the
                // button is still disabled after the try.
                switch (match.Groups[1].Value)
                {
                    case "Animation":
                        (gripper as CRG)?.SetLEDPresetAnimation(index, (LEDAnimation)cb.SelectedIndex);
                        break;
                    case "Color":
                        (gripper as CRG)?.SetLEDPresetColor(index, (LEDColor)cb.SelectedIndex);
                        break;
                    case "CycleTime":
                        (gripper as CRG)?.SetLEDPresetCycleTime(index, (LEDCycleTime)cb.SelectedIndex);
                        break;
                }
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an I/O error the link is closed. With no return here, control falls
                // through, so the button is disabled just as on success.
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, "Request not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning keeps the button enabled, so the same value can be sent again.
                return;
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Request not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached on success, after an I/O error, and when nothing was sent because the device
            // is not a CRG.
            btnLEDSetEnabled(btn, false);
        }

        /// <summary>
        /// Writes the ten log rows currently shown in the labels; it does not read the log from the
        /// device again.
        /// </summary>
        private void btnLogStore_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // Example: productID "ABC 12" and serialNo "0042" give ABC12-0042-log.txt, because
            // spaces are removed from the product ID only. With productID null, the ?. yields
            // null, which string.Format prints as empty, giving -0042-log.txt.
            dialog.FileName = string.Format("{0}-{1}-log.txt", productID?.Replace(" ", string.Empty), serialNo);
            // Any result other than OK, such as closing the dialog, writes nothing.
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The using block flushes and closes the file even when a write throws. A
                // StreamWriter opened with a path replaces an existing file rather than appending
                // to it.
                using (StreamWriter writer = new StreamWriter(dialog.FileName))
                {
                    // Bounded by logTimestampLabels.Length, which is 10, so logMessageLabels must
                    // hold at least as many entries.
                    for (int i = 0; i < logTimestampLabels.Length; i++)
                    {
                        // Each line is the timestamp, a tab, then the message, taken from the same
                        // row index of the two label arrays.
                        writer.WriteLine("{0}\t{1}", logTimestampLabels[i].Text, logMessageLabels[i].Text);
                    }
                }
            }
            catch (IOException ex)
            {
                // Both kinds of file error are reported with the exception's own text; other
                // exception types propagate.
                MessageBox.Show(this, "Log not stored: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(this, "Log not stored: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCtrlApplyAll_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Function not implemented");
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once, without waiting for the labels to change. The queued call then finds
        /// InvokeRequired false and takes the update path below.
        /// </summary>
        public void SetErrorCount(uint readTotal, uint writeTotal, uint readErrors, uint writeErrors)
        {
            if (this.InvokeRequired)
            {
                // The four arguments are boxed into the object array and unpacked into the
                // delegate's parameters when the queued call runs, so their order must match
                // SetErrorCountDelegate.
                BeginInvoke(new SetErrorCountDelegate(SetErrorCount), new object[] { readTotal, writeTotal, readErrors, writeErrors });
                return;
            }

            // Values are shown in plain decimal by ToString(), for example 4294967295 for the
            // largest uint.
            lblTestReadTotal.Text = readTotal.ToString();
            lblTestWriteTotal.Text = writeTotal.ToString();
            lblTestReadErrors.Text = readErrors.ToString();
            lblTestWriteErrors.Text = writeErrors.ToString();
        }

        /// <summary>
        /// Uses the same re-post to the UI thread as SetErrorCount before touching the label.
        /// </summary>
        public void SetEMCTestActive(bool active)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetEMCTestActiveDelegate(SetEMCTestActive), new object[] { active });
                return;
            }

            // Shown as Yes or No rather than the bool's own text.
            lblTestEMCEnabled.Text = active ? "Yes" : "No";
        }

        /// <summary>
        /// Uses the same re-post to the UI thread as SetErrorCount.
        /// </summary>
        public void SetDQ(bool dq)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SetDQDelegate(SetDQ), new object[] { dq });
                return;
            }

            // Setting Checked raises CheckedChanged when the value actually changes, so any
            // handler on that event also runs for updates coming from the device.
            cbTestDQ.Checked = dq;
        }

        /// <summary>
        /// Requests identification data. This handler uses no return value and changes no label
        /// itself.
        /// </summary>
        private void btnIdentificationReload_Click(object sender, EventArgs e)
        {
            try
            {
                // With no gripper, nothing is sent and nothing is logged.
                gripper?.GetIdentification();
            }
            catch (InvalidOperationException)
            {
                Log("Error loading identification - not connected");
            }
            catch (TimeoutException)
            {
                Log("Error loading identification - timed out");
            }
        }

        /// <summary>
        /// Only a CRG gets the request; for any other device, or no device, the handler does
        /// nothing.
        /// </summary>
        private void btnLEDReloadAll_Click(object sender, EventArgs e)
        {
            try
            {
                (gripper as CRG)?.GetLEDParameters();
            }
            catch (InvalidOperationException)
            {
                Log("Error loading LED presets - not connected");
            }
            catch (TimeoutException)
            {
                Log("Error loading LED presets - timed out");
            }
        }

        /// <summary>
        /// Sends all eight presets in order from 0 to 7, each with its animation, color and cycle
        /// time in one call. A failure stops the loop, so presets before the failing one have been
        /// sent and those after it have not. This handler leaves the per-preset apply buttons as
        /// they are.
        /// </summary>
        private void btnLEDApplyAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The bound of 8 must match the number of preset combo box sets in tlpLEDPresets.
                for (uint index = 0; index < 8; index++)
                {
                    // Example: index 5 reads cbLEDAnimation5, cbLEDColor5 and cbLEDCycleTime5, all
                    // direct children of tlpLEDPresets.
                    var animation = (ComboBox)tlpLEDPresets.Controls["cbLEDAnimation" + index];
                    var color = (ComboBox)tlpLEDPresets.Controls["cbLEDColor" + index];
                    var cycleTime = (ComboBox)tlpLEDPresets.Controls["cbLEDCycleTime" + index];
                    (gripper as CRG)?.SetLEDPresetAnimation(index, (LEDAnimation)animation.SelectedIndex, (LEDColor)color.SelectedIndex,
                                                            (LEDCycleTime)cycleTime.SelectedIndex);
                }
            }
            catch (IOException)
            {
                MessageBox.Show(this, "Command not sent: I/O Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an I/O error the link is closed; the remaining presets are not sent.
                control.Disconnect();
            }
            catch (InvalidOperationException)
            {
                // Stops before any further preset is sent and leaves the link as it is.
                MessageBox.Show(this, "Request not sent: Not connected to DC-IOLINK.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException)
            {
                MessageBox.Show(this, "Request not sent: Timeout Error. Too many requests.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
