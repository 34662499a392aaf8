using System;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace sellezo
{
    public partial class sellezoMenu:Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Timer clientstatemachineTimer;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sellezoMenu));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            clientstatemachineTimer = new System.Windows.Forms.Timer(this.components);
            clientstatemachineTimer.Enabled = true;
            clientstatemachineTimer.Interval = 50;
            clientstatemachineTimer.Tick += new System.EventHandler(this.clientstatemachineTimer_Tick);
        
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.runSelectedStepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loopOnSelectedStepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.breakAtFirstStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepOverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.breakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataCommunicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tCPSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableContConnOptMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableCommandTracingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuServerHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVIHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.whatsThisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutSELLEZOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstripMain = new System.Windows.Forms.ToolStrip();
            this.tstripExit = new System.Windows.Forms.ToolStripButton();
            this.tstripSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstripLoad = new System.Windows.Forms.ToolStripButton();
            this.tstripSave = new System.Windows.Forms.ToolStripButton();
            this.tstripSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tstripSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tstripSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.tstripHelp = new System.Windows.Forms.ToolStripButton();
            this.toolTipControls = new System.Windows.Forms.ToolTip(this.components);
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.lstLogFails = new System.Windows.Forms.ListBox();
            this.uutloopbackled = new NationalInstruments.UI.WindowsForms.Led();
            this.connectionstatuspic = new System.Windows.Forms.PictureBox();
            this.usbstatuspic = new System.Windows.Forms.PictureBox();
            this.cmdTerminate = new System.Windows.Forms.Button();
            this.cmdBreak = new System.Windows.Forms.Button();
            this.cmdStepOver = new System.Windows.Forms.Button();
            this.cmdResume = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPage429 = new System.Windows.Forms.TabPage();
            this.tabCtrl429 = new System.Windows.Forms.TabControl();
            this.tabPageTx = new System.Windows.Forms.TabPage();
            this.tabCtrlTxBufferBlock = new System.Windows.Forms.TabControl();
            this.tabPageTxSingle = new System.Windows.Forms.TabPage();
            this.mnuContextMenuTxSplit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewPane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClosePane = new System.Windows.Forms.ToolStripMenuItem();
            this.splitTxSingle1 = new System.Windows.Forms.SplitContainer();
            this.splitTxSingle2 = new System.Windows.Forms.SplitContainer();
            this.tabPageTxBlock = new System.Windows.Forms.TabPage();
            this.splitTxBlk1 = new System.Windows.Forms.SplitContainer();
            this.mnuContextMenuTxBlkSplit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalTxBlkPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalTxBlkPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewTxBlkPane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseTxBlkPane = new System.Windows.Forms.ToolStripMenuItem();
            this.splitTxBlk2 = new System.Windows.Forms.SplitContainer();
            this.tabPageRx = new System.Windows.Forms.TabPage();
            this.tabCtrlRxTrapSummary = new System.Windows.Forms.TabControl();
            this.tabPageMultiLabelTrap = new System.Windows.Forms.TabPage();
            this.splitRxTrap1 = new System.Windows.Forms.SplitContainer();
            this.mnuContextMenuTrapSplit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalTrapPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalTrapPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewTrapPane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseTrapPane = new System.Windows.Forms.ToolStripMenuItem();
            this.splitRxTrap2 = new System.Windows.Forms.SplitContainer();
            this.tabPageRxSummary = new System.Windows.Forms.TabPage();
            this.splitRxSummary1 = new System.Windows.Forms.SplitContainer();
            this.mnuContextMenuSumSplit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalSumPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalSumPanes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewSumPane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseSumPane = new System.Windows.Forms.ToolStripMenuItem();
            this.splitRxSummary2 = new System.Windows.Forms.SplitContainer();
            this.tabPageLbls = new System.Windows.Forms.TabPage();
            this.dgdLabelDefinition = new System.Windows.Forms.DataGridView();
            this.labelCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.eqptIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultEqptDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.parameterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minRangeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxRangeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sigBitsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resolutionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbldefbindsource = new System.Windows.Forms.BindingSource(this.components);
            this.lbldefset = new System.Data.DataSet();
            this.lbldeftable = new System.Data.DataTable();
            this.labelcode = new System.Data.DataColumn();
            this.labeltype = new System.Data.DataColumn();
            this.eqptid = new System.Data.DataColumn();
            this.defaulteqpt = new System.Data.DataColumn();
            this.parametername = new System.Data.DataColumn();
            this.parameterunits = new System.Data.DataColumn();
            this.minrange = new System.Data.DataColumn();
            this.maxrange = new System.Data.DataColumn();
            this.sigbits = new System.Data.DataColumn();
            this.resolution = new System.Data.DataColumn();
            this.mnuContextMenuTxRS232 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalTxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalTxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewTxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseTxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextMenuTxRS422 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalTxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalTxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewTxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseTxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextMenuRxRS232 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalRxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalRxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewRxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseRxRS232Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextMenuRxRS422 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuVerticalRxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorizontalRxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewRxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseRxRS422Pane = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageTestExecutive = new System.Windows.Forms.TabPage();
            this.grpExecute = new System.Windows.Forms.GroupBox();
            this.cmdPrintResult = new System.Windows.Forms.Button();
            this.cmdStartTest = new System.Windows.Forms.Button();
            this.lblNumberTest = new System.Windows.Forms.Label();
            this.txtNumTests = new System.Windows.Forms.TextBox();
            this.lblNumPass = new System.Windows.Forms.Label();
            this.txtNumPass = new System.Windows.Forms.TextBox();
            this.lblNumFails = new System.Windows.Forms.Label();
            this.txtNumFails = new System.Windows.Forms.TextBox();
            this.grpReport = new System.Windows.Forms.GroupBox();
            this.dgdResults = new System.Windows.Forms.DataGridView();
            this.stepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.resultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.crvTestResults = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.datasetResults = new System.Data.DataSet();
            this.TableResults = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.grpDataLog = new System.Windows.Forms.GroupBox();
            this.chkPrintOnFail = new System.Windows.Forms.CheckBox();
            this.chkLoopOnTest = new System.Windows.Forms.CheckBox();
            this.chkDataLogEnable = new System.Windows.Forms.CheckBox();
            this.grpSteps = new System.Windows.Forms.GroupBox();
            this.dgdSequenceSteps = new System.Windows.Forms.DataGridView();
            this.step = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuContextMenuSteps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuInsertStep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertTests = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTest429 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInsertSequenceCall = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertMessagePopup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToggleBreakStep = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeleteStep = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSerialClockNumber = new System.Windows.Forms.GroupBox();
            this.txtClockNumber = new System.Windows.Forms.TextBox();
            this.lblClockNumber = new System.Windows.Forms.Label();
            this.txtUUTSerialNumber = new System.Windows.Forms.TextBox();
            this.lblUUTSerialNumber = new System.Windows.Forms.Label();
            this.cboLSequences = new System.Windows.Forms.ComboBox();
            this.lblSequences = new System.Windows.Forms.Label();
            this.lblSequenceFile = new System.Windows.Forms.Label();
            this.txtSequenceFile = new System.Windows.Forms.TextBox();
            this.lblCompositePN = new System.Windows.Forms.Label();
            this.cboPartNumberList = new System.Windows.Forms.ComboBox();
            this.grpTypeTest = new System.Windows.Forms.GroupBox();
            this.cboTypeTests = new System.Windows.Forms.ComboBox();
            this.cmdBrowseSeqFile = new System.Windows.Forms.Button();
            this.tabPageLogFails = new System.Windows.Forms.TabPage();
            this.cmdClearLogFails = new System.Windows.Forms.Button();
            this.numericEdit3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.splitStatusBar = new System.Windows.Forms.SplitContainer();
            this.cfgPrg = new System.Windows.Forms.ProgressBar();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.errorIndicator = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabPageHealthStatus = new System.Windows.Forms.TabPage();
            this.tabPageDiscreteIn = new System.Windows.Forms.TabPage();
            this.ReConnectBackPrc = new System.ComponentModel.BackgroundWorker();
            this.sellezoTimer = new System.Timers.Timer();
            this.timerRunStateMachine = new System.Windows.Forms.Timer(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelDataSet1 = new ATG429RX.LabelDataSet();
            this.sellezoTestResults1 = new sellezoTestResults();
            this.mnuMain.SuspendLayout();
            this.tstripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uutloopbackled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionstatuspic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usbstatuspic)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPage429.SuspendLayout();
            this.tabCtrl429.SuspendLayout();
            this.tabPageTx.SuspendLayout();
            this.tabCtrlTxBufferBlock.SuspendLayout();
            this.tabPageTxSingle.SuspendLayout();
            this.mnuContextMenuTxSplit.SuspendLayout();
            this.splitTxSingle1.Panel2.SuspendLayout();
            this.splitTxSingle1.SuspendLayout();
            this.splitTxSingle2.SuspendLayout();
            this.tabPageTxBlock.SuspendLayout();
            this.splitTxBlk1.Panel2.SuspendLayout();
            this.splitTxBlk1.SuspendLayout();
            this.mnuContextMenuTxBlkSplit.SuspendLayout();
            this.splitTxBlk2.SuspendLayout();
            this.tabPageRx.SuspendLayout();
            this.tabCtrlRxTrapSummary.SuspendLayout();
            this.tabPageMultiLabelTrap.SuspendLayout();
            this.splitRxTrap1.Panel2.SuspendLayout();
            this.splitRxTrap1.SuspendLayout();
            this.mnuContextMenuTrapSplit.SuspendLayout();
            this.splitRxTrap2.SuspendLayout();
            this.tabPageRxSummary.SuspendLayout();
            this.splitRxSummary1.Panel2.SuspendLayout();
            this.splitRxSummary1.SuspendLayout();
            this.mnuContextMenuSumSplit.SuspendLayout();
            this.splitRxSummary2.SuspendLayout();
            this.tabPageLbls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdLabelDefinition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldefbindsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldefset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldeftable)).BeginInit();
            this.mnuContextMenuTxRS232.SuspendLayout();
            this.mnuContextMenuTxRS422.SuspendLayout();
            this.mnuContextMenuRxRS232.SuspendLayout();
            this.mnuContextMenuRxRS422.SuspendLayout();
            this.tabPageTestExecutive.SuspendLayout();
            this.grpExecute.SuspendLayout();
            this.grpReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableResults)).BeginInit();
            this.grpDataLog.SuspendLayout();
            this.grpSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdSequenceSteps)).BeginInit();
            this.mnuContextMenuSteps.SuspendLayout();
            this.grpSerialClockNumber.SuspendLayout();
            this.grpTypeTest.SuspendLayout();
            this.tabPageLogFails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit3)).BeginInit();
            this.splitStatusBar.Panel1.SuspendLayout();
            this.splitStatusBar.Panel2.SuspendLayout();
            this.splitStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellezoTimer)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.mnuMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.executeToolStripMenuItem,
            this.debugToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.ShowItemToolTips = true;
            this.mnuMain.Size = new System.Drawing.Size(1018, 24);
            this.mnuMain.TabIndex = 3;
            this.mnuMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Enabled = false;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // executeToolStripMenuItem
            // 
            this.executeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runSequenceToolStripMenuItem,
            this.toolStripSeparator8,
            this.runSelectedStepsToolStripMenuItem,
            this.loopOnSelectedStepsToolStripMenuItem,
            this.toolStripSeparator9,
            this.breakAtFirstStepToolStripMenuItem});
            this.executeToolStripMenuItem.Enabled = false;
            this.executeToolStripMenuItem.Name = "executeToolStripMenuItem";
            this.executeToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.executeToolStripMenuItem.Text = "Execute";
            // 
            // runSequenceToolStripMenuItem
            // 
            this.runSequenceToolStripMenuItem.CheckOnClick = true;
            this.runSequenceToolStripMenuItem.Enabled = false;
            this.runSequenceToolStripMenuItem.Name = "runSequenceToolStripMenuItem";
            this.runSequenceToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.runSequenceToolStripMenuItem.Text = "Run Sequence";
            this.runSequenceToolStripMenuItem.CheckedChanged += new System.EventHandler(this.runSequenceToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(191, 6);
            // 
            // runSelectedStepsToolStripMenuItem
            // 
            this.runSelectedStepsToolStripMenuItem.CheckOnClick = true;
            this.runSelectedStepsToolStripMenuItem.Name = "runSelectedStepsToolStripMenuItem";
            this.runSelectedStepsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.runSelectedStepsToolStripMenuItem.Text = "Run Selected Steps";
            this.runSelectedStepsToolStripMenuItem.Click += new System.EventHandler(this.runSelectedStepsToolStripMenuItem_Click);
            // 
            // loopOnSelectedStepsToolStripMenuItem
            // 
            this.loopOnSelectedStepsToolStripMenuItem.CheckOnClick = true;
            this.loopOnSelectedStepsToolStripMenuItem.Name = "loopOnSelectedStepsToolStripMenuItem";
            this.loopOnSelectedStepsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.loopOnSelectedStepsToolStripMenuItem.Text = "Loop";
            this.loopOnSelectedStepsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.loopOnSelectedStepsToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(191, 6);
            // 
            // breakAtFirstStepToolStripMenuItem
            // 
            this.breakAtFirstStepToolStripMenuItem.CheckOnClick = true;
            this.breakAtFirstStepToolStripMenuItem.Name = "breakAtFirstStepToolStripMenuItem";
            this.breakAtFirstStepToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.breakAtFirstStepToolStripMenuItem.Text = "Break At First Step";
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resumeToolStripMenuItem,
            this.stepOverToolStripMenuItem,
            this.toolStripSeparator10,
            this.breakToolStripMenuItem,
            this.terminateToolStripMenuItem});
            this.debugToolStripMenuItem.Enabled = false;
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // resumeToolStripMenuItem
            // 
            this.resumeToolStripMenuItem.Enabled = false;
            this.resumeToolStripMenuItem.Name = "resumeToolStripMenuItem";
            this.resumeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.resumeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.resumeToolStripMenuItem.Text = "Resume";
            this.resumeToolStripMenuItem.EnabledChanged += new System.EventHandler(this.resumeToolStripMenuItem_EnabledChanged);
            this.resumeToolStripMenuItem.Click += new System.EventHandler(this.resumeToolStripMenuItem_Click);
            // 
            // stepOverToolStripMenuItem
            // 
            this.stepOverToolStripMenuItem.Enabled = false;
            this.stepOverToolStripMenuItem.Name = "stepOverToolStripMenuItem";
            this.stepOverToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.stepOverToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.stepOverToolStripMenuItem.Text = "Step Over";
            this.stepOverToolStripMenuItem.EnabledChanged += new System.EventHandler(this.stepOverToolStripMenuItem_EnabledChanged);
            this.stepOverToolStripMenuItem.Click += new System.EventHandler(this.stepOverToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(218, 6);
            // 
            // breakToolStripMenuItem
            // 
            this.breakToolStripMenuItem.Enabled = false;
            this.breakToolStripMenuItem.Name = "breakToolStripMenuItem";
            this.breakToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Control)));
            this.breakToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.breakToolStripMenuItem.Text = "Break";
            this.breakToolStripMenuItem.EnabledChanged += new System.EventHandler(this.breakToolStripMenuItem_EnabledChanged);
            this.breakToolStripMenuItem.Click += new System.EventHandler(this.breakToolStripMenuItem_Click);
            // 
            // terminateToolStripMenuItem
            // 
            this.terminateToolStripMenuItem.Enabled = false;
            this.terminateToolStripMenuItem.Name = "terminateToolStripMenuItem";
            this.terminateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.terminateToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.terminateToolStripMenuItem.Text = "Terminate";
            this.terminateToolStripMenuItem.EnabledChanged += new System.EventHandler(this.terminateToolStripMenuItem_EnabledChanged);
            this.terminateToolStripMenuItem.Click += new System.EventHandler(this.terminateToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataCommunicationToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // dataCommunicationToolStripMenuItem
            // 
            this.dataCommunicationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tCPSettingsToolStripMenuItem,
            this.enableContConnOptMnu});
            this.dataCommunicationToolStripMenuItem.Name = "dataCommunicationToolStripMenuItem";
            this.dataCommunicationToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.dataCommunicationToolStripMenuItem.Text = "Data Communication";
            // 
            // tCPSettingsToolStripMenuItem
            // 
            this.tCPSettingsToolStripMenuItem.Name = "tCPSettingsToolStripMenuItem";
            this.tCPSettingsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.tCPSettingsToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.tCPSettingsToolStripMenuItem.Text = "TCP Settings";
            this.tCPSettingsToolStripMenuItem.Click += new System.EventHandler(this.tCPSettingsToolStripMenuItem_Click);
            // 
            // enableContConnOptMnu
            // 
            this.enableContConnOptMnu.CheckOnClick = true;
            this.enableContConnOptMnu.Name = "enableContConnOptMnu";
            this.enableContConnOptMnu.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.enableContConnOptMnu.Size = new System.Drawing.Size(336, 22);
            this.enableContConnOptMnu.Text = "Enable Contionuous Connection Request";
            this.enableContConnOptMnu.CheckedChanged += new System.EventHandler(this.enableContConnOptMnu_CheckedChanged);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableCommandTracingToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // enableCommandTracingToolStripMenuItem
            // 
            this.enableCommandTracingToolStripMenuItem.CheckOnClick = true;
            this.enableCommandTracingToolStripMenuItem.Name = "enableCommandTracingToolStripMenuItem";
            this.enableCommandTracingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.enableCommandTracingToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.enableCommandTracingToolStripMenuItem.Text = "Enable Command Tracing";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(262, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.refreshToolStripMenuItem.Text = "Refresh Channels List";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuServerHelp,
            this.mnuVIHelp,
            this.toolStripSeparator2,
            this.whatsThisToolStripMenuItem,
            this.aboutSELLEZOToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // mnuServerHelp
            // 
            this.mnuServerHelp.Name = "mnuServerHelp";
            this.mnuServerHelp.Size = new System.Drawing.Size(232, 22);
            this.mnuServerHelp.Text = "MIO Server User Manual";
            this.mnuServerHelp.Click += new System.EventHandler(this.mnuServerHelp_Click);
            // 
            // mnuVIHelp
            // 
            this.mnuVIHelp.Name = "mnuVIHelp";
            this.mnuVIHelp.Size = new System.Drawing.Size(232, 22);
            this.mnuVIHelp.Text = "MADAC VI";
            this.mnuVIHelp.Click += new System.EventHandler(this.mnuVIHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(229, 6);
            // 
            // whatsThisToolStripMenuItem
            // 
            this.whatsThisToolStripMenuItem.Name = "whatsThisToolStripMenuItem";
            this.whatsThisToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.whatsThisToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.whatsThisToolStripMenuItem.Text = "What\'s this?";
            this.whatsThisToolStripMenuItem.Click += new System.EventHandler(this.whatsThisToolStripMenuItem_Click);
            // 
            // aboutSELLEZOToolStripMenuItem
            // 
            this.aboutSELLEZOToolStripMenuItem.Name = "aboutSELLEZOToolStripMenuItem";
            this.aboutSELLEZOToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.aboutSELLEZOToolStripMenuItem.Text = "About MADAC VI";
            this.aboutSELLEZOToolStripMenuItem.Click += new System.EventHandler(this.aboutSELLEZOToolStripMenuItem_Click);
            // 
            // tstripMain
            // 
            this.tstripMain.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.tstripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstripExit,
            this.tstripSep1,
            this.tstripLoad,
            this.tstripSave,
            this.tstripSep2,
            this.tstripSep3,
            this.tstripSep4,
            this.tstripHelp});
            this.tstripMain.Location = new System.Drawing.Point(0, 24);
            this.tstripMain.Name = "tstripMain";
            this.tstripMain.Size = new System.Drawing.Size(1018, 25);
            this.tstripMain.TabIndex = 1;
            this.tstripMain.Text = "toolStrip1";
            // 
            // tstripExit
            // 
            this.tstripExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstripExit.Image = global::sellezo.Properties.Resources.exit;
            this.tstripExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstripExit.Name = "tstripExit";
            this.tstripExit.Size = new System.Drawing.Size(23, 22);
            this.tstripExit.Text = "Exit ";
            this.tstripExit.Click += new System.EventHandler(this.tstripExit_Click);
            // 
            // tstripSep1
            // 
            this.tstripSep1.Name = "tstripSep1";
            this.tstripSep1.Size = new System.Drawing.Size(6, 25);
            // 
            // tstripLoad
            // 
            this.tstripLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstripLoad.Image = ((System.Drawing.Image)(resources.GetObject("tstripLoad.Image")));
            this.tstripLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstripLoad.Name = "tstripLoad";
            this.tstripLoad.Size = new System.Drawing.Size(23, 22);
            this.tstripLoad.Text = "Load";
            this.tstripLoad.Click += new System.EventHandler(this.tstripLoad_Click);
            // 
            // tstripSave
            // 
            this.tstripSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstripSave.Image = ((System.Drawing.Image)(resources.GetObject("tstripSave.Image")));
            this.tstripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstripSave.Name = "tstripSave";
            this.tstripSave.Size = new System.Drawing.Size(23, 22);
            this.tstripSave.Text = "Save";
            this.tstripSave.Click += new System.EventHandler(this.tstripSave_Click);
            // 
            // tstripSep2
            // 
            this.tstripSep2.Name = "tstripSep2";
            this.tstripSep2.Size = new System.Drawing.Size(6, 25);
            this.tstripSep2.Visible = false;
            // 
            // tstripSep3
            // 
            this.tstripSep3.Name = "tstripSep3";
            this.tstripSep3.Size = new System.Drawing.Size(6, 25);
            this.tstripSep3.Visible = false;
            // 
            // tstripSep4
            // 
            this.tstripSep4.Name = "tstripSep4";
            this.tstripSep4.Size = new System.Drawing.Size(6, 25);
            this.tstripSep4.Visible = false;
            // 
            // tstripHelp
            // 
            this.tstripHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstripHelp.Image = ((System.Drawing.Image)(resources.GetObject("tstripHelp.Image")));
            this.tstripHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstripHelp.Name = "tstripHelp";
            this.tstripHelp.Size = new System.Drawing.Size(23, 22);
            this.tstripHelp.Text = "Help";
            this.tstripHelp.Click += new System.EventHandler(this.tstripHelp_Click);
            // 
            // toolTipControls
            // 
            this.toolTipControls.Active = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(98, 31);
            this.textBox3.MaxLength = 8;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(126, 20);
            this.textBox3.TabIndex = 2;
            this.toolTipControls.SetToolTip(this.textBox3, "IDENT");
            // 
            // lstLogFails
            // 
            this.lstLogFails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLogFails.FormattingEnabled = true;
            this.lstLogFails.ItemHeight = 14;
            this.lstLogFails.Location = new System.Drawing.Point(0, 61);
            this.lstLogFails.Name = "lstLogFails";
            this.lstLogFails.Size = new System.Drawing.Size(1010, 522);
            this.lstLogFails.TabIndex = 0;
            this.toolTipControls.SetToolTip(this.lstLogFails, "Log Fails");
            // 
            // uutloopbackled
            // 
            this.uutloopbackled.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.uutloopbackled.Location = new System.Drawing.Point(5, 0);
            this.uutloopbackled.Name = "uutloopbackled";
            this.uutloopbackled.OffColor = System.Drawing.Color.Red;
            this.uutloopbackled.Size = new System.Drawing.Size(31, 30);
            this.uutloopbackled.TabIndex = 6;
            this.toolTipControls.SetToolTip(this.uutloopbackled, "UUT Present");
            this.uutloopbackled.Visible = false;
            // 
            // connectionstatuspic
            // 
            this.connectionstatuspic.Image = global::sellezo.Properties.Resources.lan_disconnect;
            this.connectionstatuspic.Location = new System.Drawing.Point(33, 1);
            this.connectionstatuspic.Name = "connectionstatuspic";
            this.connectionstatuspic.Size = new System.Drawing.Size(26, 27);
            this.connectionstatuspic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.connectionstatuspic.TabIndex = 4;
            this.connectionstatuspic.TabStop = false;
            this.toolTipControls.SetToolTip(this.connectionstatuspic, "Server Connection Status");
            // 
            // usbstatuspic
            // 
            this.usbstatuspic.Image = global::sellezo.Properties.Resources.usb_fail;
            this.usbstatuspic.Location = new System.Drawing.Point(6, 1);
            this.usbstatuspic.Name = "usbstatuspic";
            this.usbstatuspic.Size = new System.Drawing.Size(26, 27);
            this.usbstatuspic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.usbstatuspic.TabIndex = 3;
            this.usbstatuspic.TabStop = false;
            this.toolTipControls.SetToolTip(this.usbstatuspic, "USB Connection Status");
            // 
            // cmdTerminate
            // 
            this.cmdTerminate.Enabled = false;
            this.cmdTerminate.Image = global::sellezo.Properties.Resources.terminate;
            this.cmdTerminate.Location = new System.Drawing.Point(686, 323);
            this.cmdTerminate.Name = "cmdTerminate";
            this.cmdTerminate.Size = new System.Drawing.Size(26, 26);
            this.cmdTerminate.TabIndex = 25;
            this.cmdTerminate.Tag = "";
            this.toolTipControls.SetToolTip(this.cmdTerminate, "Terminate");
            this.cmdTerminate.UseVisualStyleBackColor = true;
            this.cmdTerminate.Click += new System.EventHandler(this.cmdTerminate_Click);
            // 
            // cmdBreak
            // 
            this.cmdBreak.Enabled = false;
            this.cmdBreak.Image = global::sellezo.Properties.Resources._break;
            this.cmdBreak.Location = new System.Drawing.Point(654, 323);
            this.cmdBreak.Name = "cmdBreak";
            this.cmdBreak.Size = new System.Drawing.Size(26, 26);
            this.cmdBreak.TabIndex = 24;
            this.cmdBreak.Tag = "";
            this.toolTipControls.SetToolTip(this.cmdBreak, "Break");
            this.cmdBreak.UseVisualStyleBackColor = true;
            this.cmdBreak.Click += new System.EventHandler(this.cmdBreak_Click);
            // 
            // cmdStepOver
            // 
            this.cmdStepOver.Enabled = false;
            this.cmdStepOver.Image = global::sellezo.Properties.Resources.stepover;
            this.cmdStepOver.Location = new System.Drawing.Point(622, 323);
            this.cmdStepOver.Name = "cmdStepOver";
            this.cmdStepOver.Size = new System.Drawing.Size(26, 26);
            this.cmdStepOver.TabIndex = 23;
            this.cmdStepOver.Tag = "";
            this.toolTipControls.SetToolTip(this.cmdStepOver, "Step Over");
            this.cmdStepOver.UseVisualStyleBackColor = true;
            this.cmdStepOver.Click += new System.EventHandler(this.cmdStepOver_Click);
            // 
            // cmdResume
            // 
            this.cmdResume.Enabled = false;
            this.cmdResume.Image = global::sellezo.Properties.Resources.resume;
            this.cmdResume.Location = new System.Drawing.Point(590, 323);
            this.cmdResume.Name = "cmdResume";
            this.cmdResume.Size = new System.Drawing.Size(26, 26);
            this.cmdResume.TabIndex = 22;
            this.cmdResume.Tag = "";
            this.toolTipControls.SetToolTip(this.cmdResume, "Resume");
            this.cmdResume.UseVisualStyleBackColor = true;
            this.cmdResume.Click += new System.EventHandler(this.cmdResume_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPage429);
            this.tabControlMain.Controls.Add(this.tabPageTestExecutive);
            this.tabControlMain.Controls.Add(this.tabPageLogFails);
            this.tabControlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1018, 624);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMain_Selected);
            // 
            // tabPage429
            // 
            this.tabPage429.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPage429.Controls.Add(this.tabCtrl429);
            this.tabPage429.Location = new System.Drawing.Point(4, 23);
            this.tabPage429.Name = "tabPage429";
            this.tabPage429.Size = new System.Drawing.Size(1010, 597);
            this.tabPage429.TabIndex = 2;
            this.tabPage429.Text = "429";
            // 
            // tabCtrl429
            // 
            this.tabCtrl429.Controls.Add(this.tabPageTx);
            this.tabCtrl429.Controls.Add(this.tabPageRx);
            this.tabCtrl429.Controls.Add(this.tabPageLbls);
            this.tabCtrl429.Dock = DockStyle.Fill;
            this.tabCtrl429.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl429.Name = "tabCtrl429";
            this.tabCtrl429.SelectedIndex = 0;
            this.tabCtrl429.Size = new System.Drawing.Size(1010, 597);
            this.tabCtrl429.TabIndex = 0;
            this.tabCtrl429.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrl429_Selected);
            // 
            // tabPageTx
            // 
            this.tabPageTx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageTx.Controls.Add(this.tabCtrlTxBufferBlock);
            this.tabPageTx.Location = new System.Drawing.Point(4, 23);
            this.tabPageTx.Name = "tabPageTx";
            this.tabPageTx.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTx.Size = new System.Drawing.Size(1002, 570);
            this.tabPageTx.TabIndex = 0;
            this.tabPageTx.Text = "Transmitter";
            // 
            // tabCtrlTxBufferBlock
            // 
            this.tabCtrlTxBufferBlock.Controls.Add(this.tabPageTxSingle);
            this.tabCtrlTxBufferBlock.Controls.Add(this.tabPageTxBlock);
            this.tabCtrlTxBufferBlock.Dock = DockStyle.Fill;
            this.tabCtrlTxBufferBlock.Location = new System.Drawing.Point(3, 3);
            this.tabCtrlTxBufferBlock.Name = "tabCtrlTxBufferBlock";
            this.tabCtrlTxBufferBlock.SelectedIndex = 0;
            this.tabCtrlTxBufferBlock.Size = new System.Drawing.Size(996, 564);
            this.tabCtrlTxBufferBlock.TabIndex = 1;
            this.tabCtrlTxBufferBlock.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrlTxBufferBlock_Selected);
            // 
            // tabPageTxSingle
            // 
            this.tabPageTxSingle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageTxSingle.ContextMenuStrip = this.mnuContextMenuTxSplit;
            this.tabPageTxSingle.Controls.Add(this.splitTxSingle1);
            this.tabPageTxSingle.Location = new System.Drawing.Point(4, 23);
            this.tabPageTxSingle.Name = "tabPageTxSingle";
            this.tabPageTxSingle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTxSingle.Size = new System.Drawing.Size(988, 537);
            this.tabPageTxSingle.TabIndex = 0;
            this.tabPageTxSingle.Text = "Transmitter Queue";
            this.tabPageTxSingle.UseVisualStyleBackColor = true;
            // 
            // mnuContextMenuTxSplit
            // 
            this.mnuContextMenuTxSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalPanes,
            this.mnuHorizontalPanes,
            this.mnuSeparator1,
            this.mnuNewPane,
            this.mnuClosePane});
            this.mnuContextMenuTxSplit.Name = "contextMenuStrip1";
            this.mnuContextMenuTxSplit.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalPanes
            // 
            this.mnuVerticalPanes.Name = "mnuVerticalPanes";
            this.mnuVerticalPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalPanes.Text = "Vertical Panes";
            this.mnuVerticalPanes.Click += new System.EventHandler(this.mnuVerticalPanes_Click);
            // 
            // mnuHorizontalPanes
            // 
            this.mnuHorizontalPanes.Name = "mnuHorizontalPanes";
            this.mnuHorizontalPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalPanes.Text = "Horizontal Panes";
            this.mnuHorizontalPanes.Click += new System.EventHandler(this.mnuHorizontalPanes_Click);
            // 
            // mnuSeparator1
            // 
            this.mnuSeparator1.Name = "mnuSeparator1";
            this.mnuSeparator1.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewPane
            // 
            this.mnuNewPane.Name = "mnuNewPane";
            this.mnuNewPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewPane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewPane.Text = "New Pane";
            this.mnuNewPane.Click += new System.EventHandler(this.mnuNewPane_Click);
            // 
            // mnuClosePane
            // 
            this.mnuClosePane.Name = "mnuClosePane";
            this.mnuClosePane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuClosePane.Size = new System.Drawing.Size(234, 22);
            this.mnuClosePane.Text = "Close Pane";
            this.mnuClosePane.Click += new System.EventHandler(this.mnuClosePane_Click);
            // 
            // splitTxSingle1
            // 
            this.splitTxSingle1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitTxSingle1.ContextMenuStrip = this.mnuContextMenuTxSplit;
            this.splitTxSingle1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitTxSingle1.Dock = DockStyle.Fill;
            this.splitTxSingle1.Location = new System.Drawing.Point(3, 3);
            this.splitTxSingle1.Name = "splitTxSingle1";
            this.splitTxSingle1.Panel2.Controls.Add(this.splitTxSingle2);
            this.splitTxSingle1.Size = new System.Drawing.Size(982, 531);
            this.splitTxSingle1.SplitterDistance = 486;
            this.splitTxSingle1.TabIndex = 0;
            // 
            // splitTxSingle2
            // 
            this.splitTxSingle2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitTxSingle2.Dock = DockStyle.Fill;
            this.splitTxSingle2.Location = new System.Drawing.Point(0, 0);
            this.splitTxSingle2.Name = "splitTxSingle2";
            this.splitTxSingle2.Panel2Collapsed = true;
            this.splitTxSingle2.Size = new System.Drawing.Size(492, 531);
            this.splitTxSingle2.SplitterDistance = 205;
            this.splitTxSingle2.TabIndex = 0;
            // 
            // tabPageTxBlock
            // 
            this.tabPageTxBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageTxBlock.Controls.Add(this.splitTxBlk1);
            this.tabPageTxBlock.Location = new System.Drawing.Point(4, 23);
            this.tabPageTxBlock.Name = "tabPageTxBlock";
            this.tabPageTxBlock.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTxBlock.Size = new System.Drawing.Size(988, 537);
            this.tabPageTxBlock.TabIndex = 1;
            this.tabPageTxBlock.Text = "Block Transmissions";
            this.tabPageTxBlock.UseVisualStyleBackColor = true;
            // 
            // splitTxBlk1
            // 
            this.splitTxBlk1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitTxBlk1.ContextMenuStrip = this.mnuContextMenuTxBlkSplit;
            this.splitTxBlk1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitTxBlk1.Dock = DockStyle.Fill;
            this.splitTxBlk1.Location = new System.Drawing.Point(3, 3);
            this.splitTxBlk1.Name = "splitTxBlk1";
            this.splitTxBlk1.Panel2.Controls.Add(this.splitTxBlk2);
            this.splitTxBlk1.Size = new System.Drawing.Size(982, 531);
            this.splitTxBlk1.SplitterDistance = 491;
            this.splitTxBlk1.TabIndex = 0;
            // 
            // mnuContextMenuTxBlkSplit
            // 
            this.mnuContextMenuTxBlkSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalTxBlkPanes,
            this.mnuHorizontalTxBlkPanes,
            this.toolStripSeparator7,
            this.mnuNewTxBlkPane,
            this.mnuCloseTxBlkPane});
            this.mnuContextMenuTxBlkSplit.Name = "mnuContextMenuTxBlkSplit";
            this.mnuContextMenuTxBlkSplit.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalTxBlkPanes
            // 
            this.mnuVerticalTxBlkPanes.Name = "mnuVerticalTxBlkPanes";
            this.mnuVerticalTxBlkPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalTxBlkPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalTxBlkPanes.Text = "Vertical Panes";
            this.mnuVerticalTxBlkPanes.Click += new System.EventHandler(this.mnuVerticalTxBlkPanes_Click);
            // 
            // mnuHorizontalTxBlkPanes
            // 
            this.mnuHorizontalTxBlkPanes.Name = "mnuHorizontalTxBlkPanes";
            this.mnuHorizontalTxBlkPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalTxBlkPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalTxBlkPanes.Text = "Horizontal Panes";
            this.mnuHorizontalTxBlkPanes.Click += new System.EventHandler(this.mnuHorizontalTxBlkPanes_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewTxBlkPane
            // 
            this.mnuNewTxBlkPane.Name = "mnuNewTxBlkPane";
            this.mnuNewTxBlkPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewTxBlkPane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewTxBlkPane.Text = "New Pane";
            this.mnuNewTxBlkPane.Click += new System.EventHandler(this.mnuNewTxBlkPane_Click);
            // 
            // mnuCloseTxBlkPane
            // 
            this.mnuCloseTxBlkPane.Name = "mnuCloseTxBlkPane";
            this.mnuCloseTxBlkPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseTxBlkPane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseTxBlkPane.Text = "Close Pane";
            this.mnuCloseTxBlkPane.Click += new System.EventHandler(this.mnuCloseTxBlkPane_Click);
            // 
            // splitTxBlk2
            // 
            this.splitTxBlk2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitTxBlk2.Dock = DockStyle.Fill;
            this.splitTxBlk2.Location = new System.Drawing.Point(0, 0);
            this.splitTxBlk2.Name = "splitTxBlk2";
            this.splitTxBlk2.Panel2Collapsed = true;
            this.splitTxBlk2.Size = new System.Drawing.Size(487, 531);
            this.splitTxBlk2.SplitterDistance = 203;
            this.splitTxBlk2.TabIndex = 0;
            // 
            // tabPageRx
            // 
            this.tabPageRx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageRx.Controls.Add(this.tabCtrlRxTrapSummary);
            this.tabPageRx.Location = new System.Drawing.Point(4, 23);
            this.tabPageRx.Name = "tabPageRx";
            this.tabPageRx.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRx.Size = new System.Drawing.Size(1002, 570);
            this.tabPageRx.TabIndex = 1;
            this.tabPageRx.Text = "Receiver";
            // 
            // tabCtrlRxTrapSummary
            // 
            this.tabCtrlRxTrapSummary.Controls.Add(this.tabPageMultiLabelTrap);
            this.tabCtrlRxTrapSummary.Controls.Add(this.tabPageRxSummary);
            this.tabCtrlRxTrapSummary.Dock = DockStyle.Fill;
            this.tabCtrlRxTrapSummary.Location = new System.Drawing.Point(3, 3);
            this.tabCtrlRxTrapSummary.Name = "tabCtrlRxTrapSummary";
            this.tabCtrlRxTrapSummary.SelectedIndex = 0;
            this.tabCtrlRxTrapSummary.Size = new System.Drawing.Size(996, 564);
            this.tabCtrlRxTrapSummary.TabIndex = 2;
            this.tabCtrlRxTrapSummary.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrlRxTrapSummary_Selected);
            // 
            // tabPageMultiLabelTrap
            // 
            this.tabPageMultiLabelTrap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageMultiLabelTrap.ContextMenuStrip = this.mnuContextMenuTrapSplit;
            this.tabPageMultiLabelTrap.Controls.Add(this.splitRxTrap1);
            this.tabPageMultiLabelTrap.Location = new System.Drawing.Point(4, 23);
            this.tabPageMultiLabelTrap.Name = "tabPageMultiLabelTrap";
            this.tabPageMultiLabelTrap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMultiLabelTrap.Size = new System.Drawing.Size(988, 537);
            this.tabPageMultiLabelTrap.TabIndex = 0;
            this.tabPageMultiLabelTrap.Text = "Multi Label Trap";
            // 
            // splitRxTrap1
            // 
            this.splitRxTrap1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitRxTrap1.ContextMenuStrip = this.mnuContextMenuTrapSplit;
            this.splitRxTrap1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitRxTrap1.Dock = DockStyle.Fill;
            this.splitRxTrap1.Location = new System.Drawing.Point(3, 3);
            this.splitRxTrap1.Name = "splitRxTrap1";
            this.splitRxTrap1.Panel2.Controls.Add(this.splitRxTrap2);
            this.splitRxTrap1.Size = new System.Drawing.Size(982, 531);
            this.splitRxTrap1.SplitterDistance = 486;
            this.splitRxTrap1.TabIndex = 1;
            // 
            // mnuContextMenuTrapSplit
            // 
            this.mnuContextMenuTrapSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalTrapPanes,
            this.mnuHorizontalTrapPanes,
            this.toolStripSeparator4,
            this.mnuNewTrapPane,
            this.mnuCloseTrapPane});
            this.mnuContextMenuTrapSplit.Name = "contextMenuStrip1";
            this.mnuContextMenuTrapSplit.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalTrapPanes
            // 
            this.mnuVerticalTrapPanes.Name = "mnuVerticalTrapPanes";
            this.mnuVerticalTrapPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalTrapPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalTrapPanes.Text = "Vertical Panes";
            this.mnuVerticalTrapPanes.Click += new System.EventHandler(this.mnuVerticalTrapPanes_Click);
            // 
            // mnuHorizontalTrapPanes
            // 
            this.mnuHorizontalTrapPanes.Name = "mnuHorizontalTrapPanes";
            this.mnuHorizontalTrapPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalTrapPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalTrapPanes.Text = "Horizontal Panes";
            this.mnuHorizontalTrapPanes.Click += new System.EventHandler(this.mnuHorizontalTrapPanes_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewTrapPane
            // 
            this.mnuNewTrapPane.Name = "mnuNewTrapPane";
            this.mnuNewTrapPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewTrapPane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewTrapPane.Text = "New Pane";
            this.mnuNewTrapPane.Click += new System.EventHandler(this.mnuNewTrapPane_Click);
            // 
            // mnuCloseTrapPane
            // 
            this.mnuCloseTrapPane.Name = "mnuCloseTrapPane";
            this.mnuCloseTrapPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseTrapPane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseTrapPane.Text = "Close Pane";
            this.mnuCloseTrapPane.Click += new System.EventHandler(this.mnuCloseTrapPane_Click);
            // 
            // splitRxTrap2
            // 
            this.splitRxTrap2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitRxTrap2.Dock = DockStyle.Fill;
            this.splitRxTrap2.Location = new System.Drawing.Point(0, 0);
            this.splitRxTrap2.Name = "splitRxTrap2";
            this.splitRxTrap2.Panel2Collapsed = true;
            this.splitRxTrap2.Size = new System.Drawing.Size(492, 531);
            this.splitRxTrap2.SplitterDistance = 205;
            this.splitRxTrap2.TabIndex = 0;
            // 
            // tabPageRxSummary
            // 
            this.tabPageRxSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageRxSummary.Controls.Add(this.splitRxSummary1);
            this.tabPageRxSummary.Location = new System.Drawing.Point(4, 23);
            this.tabPageRxSummary.Name = "tabPageRxSummary";
            this.tabPageRxSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRxSummary.Size = new System.Drawing.Size(988, 538);
            this.tabPageRxSummary.TabIndex = 1;
            this.tabPageRxSummary.Text = "Receiver Summary";
            // 
            // splitRxSummary1
            // 
            this.splitRxSummary1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitRxSummary1.ContextMenuStrip = this.mnuContextMenuSumSplit;
            this.splitRxSummary1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitRxSummary1.Dock = DockStyle.Fill;
            this.splitRxSummary1.Location = new System.Drawing.Point(3, 3);
            this.splitRxSummary1.Name = "splitRxSummary1";
            this.splitRxSummary1.Panel2.Controls.Add(this.splitRxSummary2);
            this.splitRxSummary1.Size = new System.Drawing.Size(982, 532);
            this.splitRxSummary1.SplitterDistance = 491;
            this.splitRxSummary1.TabIndex = 0;
            // 
            // mnuContextMenuSumSplit
            // 
            this.mnuContextMenuSumSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalSumPanes,
            this.mnuHorizontalSumPanes,
            this.toolStripSeparator5,
            this.mnuNewSumPane,
            this.mnuCloseSumPane});
            this.mnuContextMenuSumSplit.Name = "contextMenuStrip1";
            this.mnuContextMenuSumSplit.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalSumPanes
            // 
            this.mnuVerticalSumPanes.Name = "mnuVerticalSumPanes";
            this.mnuVerticalSumPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalSumPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalSumPanes.Text = "Vertical Panes";
            this.mnuVerticalSumPanes.Click += new System.EventHandler(this.mnuVerticalSumPanes_Click);
            // 
            // mnuHorizontalSumPanes
            // 
            this.mnuHorizontalSumPanes.Name = "mnuHorizontalSumPanes";
            this.mnuHorizontalSumPanes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalSumPanes.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalSumPanes.Text = "Horizontal Panes";
            this.mnuHorizontalSumPanes.Click += new System.EventHandler(this.mnuHorizontalSumPanes_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewSumPane
            // 
            this.mnuNewSumPane.Name = "mnuNewSumPane";
            this.mnuNewSumPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewSumPane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewSumPane.Text = "New Pane";
            this.mnuNewSumPane.Click += new System.EventHandler(this.mnuNewSumPane_Click);
            // 
            // mnuCloseSumPane
            // 
            this.mnuCloseSumPane.Name = "mnuCloseSumPane";
            this.mnuCloseSumPane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseSumPane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseSumPane.Text = "Close Pane";
            this.mnuCloseSumPane.Click += new System.EventHandler(this.mnuCloseSumPane_Click);
            // 
            // splitRxSummary2
            // 
            this.splitRxSummary2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitRxSummary2.Dock = DockStyle.Fill;
            this.splitRxSummary2.Location = new System.Drawing.Point(0, 0);
            this.splitRxSummary2.Name = "splitRxSummary2";
            this.splitRxSummary2.Panel2Collapsed = true;
            this.splitRxSummary2.Size = new System.Drawing.Size(487, 532);
            this.splitRxSummary2.SplitterDistance = 203;
            this.splitRxSummary2.TabIndex = 0;
            // 
            // tabPageLbls
            // 
            this.tabPageLbls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageLbls.Controls.Add(this.dgdLabelDefinition);
            this.tabPageLbls.Location = new System.Drawing.Point(4, 23);
            this.tabPageLbls.Name = "tabPageLbls";
            this.tabPageLbls.Size = new System.Drawing.Size(1002, 570);
            this.tabPageLbls.TabIndex = 2;
            this.tabPageLbls.Text = "Labels Definition";
            // 
            // dgdLabelDefinition
            // 
            this.dgdLabelDefinition.AllowUserToAddRows = false;
            this.dgdLabelDefinition.AllowUserToDeleteRows = false;
            this.dgdLabelDefinition.AutoGenerateColumns = false;
            this.dgdLabelDefinition.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdLabelDefinition.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdLabelDefinition.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgdLabelDefinition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdLabelDefinition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.labelCodeDataGridViewTextBoxColumn,
            this.typeDataGridViewTextBoxColumn,
            this.eqptIDDataGridViewTextBoxColumn,
            this.defaultEqptDataGridViewCheckBoxColumn,
            this.parameterNameDataGridViewTextBoxColumn,
            this.unitsDataGridViewTextBoxColumn,
            this.minRangeDataGridViewTextBoxColumn,
            this.maxRangeDataGridViewTextBoxColumn,
            this.sigBitsDataGridViewTextBoxColumn,
            this.resolutionDataGridViewTextBoxColumn});
            this.dgdLabelDefinition.DataSource = this.lbldefbindsource;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdLabelDefinition.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgdLabelDefinition.Dock = DockStyle.Fill;
            this.dgdLabelDefinition.Location = new System.Drawing.Point(0, 0);
            this.dgdLabelDefinition.Name = "dgdLabelDefinition";
            this.dgdLabelDefinition.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdLabelDefinition.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdLabelDefinition.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgdLabelDefinition.RowTemplate.Height = 24;
            this.dgdLabelDefinition.Size = new System.Drawing.Size(1002, 570);
            this.dgdLabelDefinition.TabIndex = 0;
            // 
            // labelCodeDataGridViewTextBoxColumn
            // 
            this.labelCodeDataGridViewTextBoxColumn.DataPropertyName = "LabelCode";
            this.labelCodeDataGridViewTextBoxColumn.FillWeight = 60F;
            this.labelCodeDataGridViewTextBoxColumn.HeaderText = "Label Code";
            this.labelCodeDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.labelCodeDataGridViewTextBoxColumn.Name = "labelCodeDataGridViewTextBoxColumn";
            this.labelCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.labelCodeDataGridViewTextBoxColumn.ToolTipText = "Label Code (Octal)";
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            this.typeDataGridViewTextBoxColumn.FillWeight = 70F;
            this.typeDataGridViewTextBoxColumn.HeaderText = "Data";
            this.typeDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "BNR",
            "BCD"});
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.ReadOnly = true;
            this.typeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.typeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // eqptIDDataGridViewTextBoxColumn
            // 
            this.eqptIDDataGridViewTextBoxColumn.DataPropertyName = "Eqpt ID";
            this.eqptIDDataGridViewTextBoxColumn.FillWeight = 80F;
            this.eqptIDDataGridViewTextBoxColumn.HeaderText = "Eqpt ID(Hex)";
            this.eqptIDDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.eqptIDDataGridViewTextBoxColumn.Name = "eqptIDDataGridViewTextBoxColumn";
            this.eqptIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // defaultEqptDataGridViewCheckBoxColumn
            // 
            this.defaultEqptDataGridViewCheckBoxColumn.DataPropertyName = "Default Eqpt";
            this.defaultEqptDataGridViewCheckBoxColumn.FillWeight = 80F;
            this.defaultEqptDataGridViewCheckBoxColumn.HeaderText = "Default Eqpt";
            this.defaultEqptDataGridViewCheckBoxColumn.Name = "defaultEqptDataGridViewCheckBoxColumn";
            this.defaultEqptDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // parameterNameDataGridViewTextBoxColumn
            // 
            this.parameterNameDataGridViewTextBoxColumn.DataPropertyName = "Parameter Name";
            this.parameterNameDataGridViewTextBoxColumn.FillWeight = 280F;
            this.parameterNameDataGridViewTextBoxColumn.HeaderText = "Parameter Name";
            this.parameterNameDataGridViewTextBoxColumn.MinimumWidth = 280;
            this.parameterNameDataGridViewTextBoxColumn.Name = "parameterNameDataGridViewTextBoxColumn";
            this.parameterNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitsDataGridViewTextBoxColumn
            // 
            this.unitsDataGridViewTextBoxColumn.DataPropertyName = "Units";
            this.unitsDataGridViewTextBoxColumn.FillWeight = 60F;
            this.unitsDataGridViewTextBoxColumn.HeaderText = "Units";
            this.unitsDataGridViewTextBoxColumn.MaxInputLength = 15;
            this.unitsDataGridViewTextBoxColumn.Name = "unitsDataGridViewTextBoxColumn";
            this.unitsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // minRangeDataGridViewTextBoxColumn
            // 
            this.minRangeDataGridViewTextBoxColumn.DataPropertyName = "Min Range";
            this.minRangeDataGridViewTextBoxColumn.FillWeight = 80F;
            this.minRangeDataGridViewTextBoxColumn.HeaderText = "Min Range";
            this.minRangeDataGridViewTextBoxColumn.Name = "minRangeDataGridViewTextBoxColumn";
            this.minRangeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // maxRangeDataGridViewTextBoxColumn
            // 
            this.maxRangeDataGridViewTextBoxColumn.DataPropertyName = "Max Range";
            this.maxRangeDataGridViewTextBoxColumn.FillWeight = 80F;
            this.maxRangeDataGridViewTextBoxColumn.HeaderText = "Max Range";
            this.maxRangeDataGridViewTextBoxColumn.Name = "maxRangeDataGridViewTextBoxColumn";
            this.maxRangeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sigBitsDataGridViewTextBoxColumn
            // 
            this.sigBitsDataGridViewTextBoxColumn.DataPropertyName = "Sig Bits";
            this.sigBitsDataGridViewTextBoxColumn.FillWeight = 70F;
            this.sigBitsDataGridViewTextBoxColumn.HeaderText = "Sig Bits";
            this.sigBitsDataGridViewTextBoxColumn.Name = "sigBitsDataGridViewTextBoxColumn";
            this.sigBitsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resolutionDataGridViewTextBoxColumn
            // 
            this.resolutionDataGridViewTextBoxColumn.DataPropertyName = "Resolution";
            this.resolutionDataGridViewTextBoxColumn.FillWeight = 80F;
            this.resolutionDataGridViewTextBoxColumn.HeaderText = "Resolution";
            this.resolutionDataGridViewTextBoxColumn.Name = "resolutionDataGridViewTextBoxColumn";
            this.resolutionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lbldefbindsource
            // 
            this.lbldefbindsource.DataSource = this.lbldefset;
            this.lbldefbindsource.DataMember = "Label Definition";
            // 
            // lbldefset
            // 
            this.lbldefset.DataSetName = "LabelDefinitionSet";
            this.lbldefset.Tables.AddRange(new System.Data.DataTable[] {
            this.lbldeftable});
            // 
            // lbldeftable
            // 
            this.lbldeftable.Columns.AddRange(new System.Data.DataColumn[] {
            this.labelcode,
            this.labeltype,
            this.eqptid,
            this.defaulteqpt,
            this.parametername,
            this.parameterunits,
            this.minrange,
            this.maxrange,
            this.sigbits,
            this.resolution});
            this.lbldeftable.TableName = "Label Definition";
            // 
            // labelcode
            // 
            this.labelcode.ColumnName = "LabelCode";
            // 
            // labeltype
            // 
            this.labeltype.ColumnName = "Type";
            // 
            // eqptid
            // 
            this.eqptid.ColumnName = "Eqpt ID";
            // 
            // defaulteqpt
            // 
            this.defaulteqpt.ColumnName = "Default Eqpt";
            this.defaulteqpt.DataType = typeof(bool);
            // 
            // parametername
            // 
            this.parametername.ColumnName = "Parameter Name";
            // 
            // parameterunits
            // 
            this.parameterunits.ColumnName = "Units";
            // 
            // minrange
            // 
            this.minrange.ColumnName = "Min Range";
            this.minrange.DataType = typeof(double);
            this.minrange.DefaultValue = 0;
            // 
            // maxrange
            // 
            this.maxrange.ColumnName = "Max Range";
            this.maxrange.DataType = typeof(double);
            this.maxrange.DefaultValue = 0;
            // 
            // sigbits
            // 
            this.sigbits.ColumnName = "Sig Bits";
            this.sigbits.DataType = typeof(byte);
            this.sigbits.DefaultValue = ((byte)(0));
            // 
            // resolution
            // 
            this.resolution.ColumnName = "Resolution";
            this.resolution.DataType = typeof(double);
            this.resolution.DefaultValue = 0;
            // 
            // mnuContextMenuTxRS232
            // 
            this.mnuContextMenuTxRS232.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalTxRS232Pane,
            this.mnuHorizontalTxRS232Pane,
            this.toolStripSeparator6,
            this.mnuNewTxRS232Pane,
            this.mnuCloseTxRS232Pane});
            this.mnuContextMenuTxRS232.Name = "contextMenuStrip1";
            this.mnuContextMenuTxRS232.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalTxRS232Pane
            // 
            this.mnuVerticalTxRS232Pane.Name = "mnuVerticalTxRS232Pane";
            this.mnuVerticalTxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalTxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalTxRS232Pane.Text = "Vertical Panes";
            this.mnuVerticalTxRS232Pane.Click += new System.EventHandler(this.mnuVerticalTxRS232Pane_Click);
            // 
            // mnuHorizontalTxRS232Pane
            // 
            this.mnuHorizontalTxRS232Pane.Name = "mnuHorizontalTxRS232Pane";
            this.mnuHorizontalTxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalTxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalTxRS232Pane.Text = "Horizontal Panes";
            this.mnuHorizontalTxRS232Pane.Click += new System.EventHandler(this.mnuHorizontalTxRS232Pane_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewTxRS232Pane
            // 
            this.mnuNewTxRS232Pane.Name = "mnuNewTxRS232Pane";
            this.mnuNewTxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewTxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewTxRS232Pane.Text = "New Pane";
            this.mnuNewTxRS232Pane.Click += new System.EventHandler(this.mnuNewTxRS232Pane_Click);
            // 
            // mnuCloseTxRS232Pane
            // 
            this.mnuCloseTxRS232Pane.Name = "mnuCloseTxRS232Pane";
            this.mnuCloseTxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseTxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseTxRS232Pane.Text = "Close Pane";
            this.mnuCloseTxRS232Pane.Click += new System.EventHandler(this.mnuCloseTxRS232Pane_Click);
            // 
            // mnuContextMenuTxRS422
            // 
            this.mnuContextMenuTxRS422.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalTxRS422Pane,
            this.mnuHorizontalTxRS422Pane,
            this.toolStripSeparator16,
            this.mnuNewTxRS422Pane,
            this.mnuCloseTxRS422Pane});
            this.mnuContextMenuTxRS422.Name = "contextMenuStrip1";
            this.mnuContextMenuTxRS422.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalTxRS422Pane
            // 
            this.mnuVerticalTxRS422Pane.Name = "mnuVerticalTxRS422Pane";
            this.mnuVerticalTxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalTxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalTxRS422Pane.Text = "Vertical Panes";
            this.mnuVerticalTxRS422Pane.Click += new System.EventHandler(this.mnuVerticalTxRS422Pane_Click);
            // 
            // mnuHorizontalTxRS422Pane
            // 
            this.mnuHorizontalTxRS422Pane.Name = "mnuHorizontalTxRS422Pane";
            this.mnuHorizontalTxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalTxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalTxRS422Pane.Text = "Horizontal Panes";
            this.mnuHorizontalTxRS422Pane.Click += new System.EventHandler(this.mnuHorizontalTxRS422Pane_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewTxRS422Pane
            // 
            this.mnuNewTxRS422Pane.Name = "mnuNewTxRS422Pane";
            this.mnuNewTxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewTxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewTxRS422Pane.Text = "New Pane";
            this.mnuNewTxRS422Pane.Click += new System.EventHandler(this.mnuNewTxRS422Pane_Click);
            // 
            // mnuCloseTxRS422Pane
            // 
            this.mnuCloseTxRS422Pane.Name = "mnuCloseTxRS422Pane";
            this.mnuCloseTxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseTxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseTxRS422Pane.Text = "Close Pane";
            this.mnuCloseTxRS422Pane.Click += new System.EventHandler(this.mnuCloseTxRS422Pane_Click);
            // 
            // mnuContextMenuRxRS232
            // 
            this.mnuContextMenuRxRS232.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalRxRS232Pane,
            this.mnuHorizontalRxRS232Pane,
            this.toolStripSeparator11,
            this.mnuNewRxRS232Pane,
            this.mnuCloseRxRS232Pane});
            this.mnuContextMenuRxRS232.Name = "contextMenuStrip1";
            this.mnuContextMenuRxRS232.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalRxRS232Pane
            // 
            this.mnuVerticalRxRS232Pane.Name = "mnuVerticalRxRS232Pane";
            this.mnuVerticalRxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalRxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalRxRS232Pane.Text = "Vertical Panes";
            this.mnuVerticalRxRS232Pane.Click += new System.EventHandler(this.mnuVerticalRxRS232Pane_Click);
            // 
            // mnuHorizontalRxRS232Pane
            // 
            this.mnuHorizontalRxRS232Pane.Name = "mnuHorizontalRxRS232Pane";
            this.mnuHorizontalRxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalRxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalRxRS232Pane.Text = "Horizontal Panes";
            this.mnuHorizontalRxRS232Pane.Click += new System.EventHandler(this.mnuHorizontalRxRS232Pane_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewRxRS232Pane
            // 
            this.mnuNewRxRS232Pane.Name = "mnuNewRxRS232Pane";
            this.mnuNewRxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewRxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewRxRS232Pane.Text = "New Pane";
            this.mnuNewRxRS232Pane.Click += new System.EventHandler(this.mnuNewRxRS232Pane_Click);
            // 
            // mnuCloseRxRS232Pane
            // 
            this.mnuCloseRxRS232Pane.Name = "mnuCloseRxRS232Pane";
            this.mnuCloseRxRS232Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseRxRS232Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseRxRS232Pane.Text = "Close Pane";
            this.mnuCloseRxRS232Pane.Click += new System.EventHandler(this.mnuCloseRxRS232Pane_Click);
            // 
            // mnuContextMenuRxRS422
            // 
            this.mnuContextMenuRxRS422.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVerticalRxRS422Pane,
            this.mnuHorizontalRxRS422Pane,
            this.toolStripSeparator17,
            this.mnuNewRxRS422Pane,
            this.mnuCloseRxRS422Pane});
            this.mnuContextMenuRxRS422.Name = "contextMenuStrip1";
            this.mnuContextMenuRxRS422.Size = new System.Drawing.Size(235, 98);
            // 
            // mnuVerticalRxRS422Pane
            // 
            this.mnuVerticalRxRS422Pane.Name = "mnuVerticalRxRS422Pane";
            this.mnuVerticalRxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuVerticalRxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuVerticalRxRS422Pane.Text = "Vertical Panes";
            this.mnuVerticalRxRS422Pane.Click += new System.EventHandler(this.mnuVerticalRxRS422Pane_Click);
            // 
            // mnuHorizontalRxRS422Pane
            // 
            this.mnuHorizontalRxRS422Pane.Name = "mnuHorizontalRxRS422Pane";
            this.mnuHorizontalRxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuHorizontalRxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuHorizontalRxRS422Pane.Text = "Horizontal Panes";
            this.mnuHorizontalRxRS422Pane.Click += new System.EventHandler(this.mnuHorizontalRxRS422Pane_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNewRxRS422Pane
            // 
            this.mnuNewRxRS422Pane.Name = "mnuNewRxRS422Pane";
            this.mnuNewRxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuNewRxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuNewRxRS422Pane.Text = "New Pane";
            this.mnuNewRxRS422Pane.Click += new System.EventHandler(this.mnuNewRxRS422Pane_Click);
            // 
            // mnuCloseRxRS422Pane
            // 
            this.mnuCloseRxRS422Pane.Name = "mnuCloseRxRS422Pane";
            this.mnuCloseRxRS422Pane.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnuCloseRxRS422Pane.Size = new System.Drawing.Size(234, 22);
            this.mnuCloseRxRS422Pane.Text = "Close Pane";
            this.mnuCloseRxRS422Pane.Click += new System.EventHandler(this.mnuCloseRxRS422Pane_Click);
            // 
            // tabPageTestExecutive
            // 
            this.tabPageTestExecutive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageTestExecutive.Controls.Add(this.cmdTerminate);
            this.tabPageTestExecutive.Controls.Add(this.cmdBreak);
            this.tabPageTestExecutive.Controls.Add(this.cmdStepOver);
            this.tabPageTestExecutive.Controls.Add(this.cmdResume);
            this.tabPageTestExecutive.Controls.Add(this.grpExecute);
            this.tabPageTestExecutive.Controls.Add(this.lblNumberTest);
            this.tabPageTestExecutive.Controls.Add(this.txtNumTests);
            this.tabPageTestExecutive.Controls.Add(this.lblNumPass);
            this.tabPageTestExecutive.Controls.Add(this.txtNumPass);
            this.tabPageTestExecutive.Controls.Add(this.lblNumFails);
            this.tabPageTestExecutive.Controls.Add(this.txtNumFails);
            this.tabPageTestExecutive.Controls.Add(this.grpReport);
            this.tabPageTestExecutive.Controls.Add(this.grpDataLog);
            this.tabPageTestExecutive.Controls.Add(this.grpSteps);
            this.tabPageTestExecutive.Controls.Add(this.grpSerialClockNumber);
            this.tabPageTestExecutive.Controls.Add(this.cboLSequences);
            this.tabPageTestExecutive.Controls.Add(this.lblSequences);
            this.tabPageTestExecutive.Controls.Add(this.lblSequenceFile);
            this.tabPageTestExecutive.Controls.Add(this.txtSequenceFile);
            this.tabPageTestExecutive.Controls.Add(this.lblCompositePN);
            this.tabPageTestExecutive.Controls.Add(this.cboPartNumberList);
            this.tabPageTestExecutive.Controls.Add(this.grpTypeTest);
            this.tabPageTestExecutive.Controls.Add(this.cmdBrowseSeqFile);
            this.tabPageTestExecutive.Location = new System.Drawing.Point(4, 23);
            this.tabPageTestExecutive.Name = "tabPageTestExecutive";
            this.tabPageTestExecutive.Size = new System.Drawing.Size(1010, 597);
            this.tabPageTestExecutive.TabIndex = 4;
            this.tabPageTestExecutive.Text = "Test Executive";
            // 
            // grpExecute
            // 
            this.grpExecute.Controls.Add(this.cmdPrintResult);
            this.grpExecute.Controls.Add(this.cmdStartTest);
            this.grpExecute.Location = new System.Drawing.Point(11, 390);
            this.grpExecute.Name = "grpExecute";
            this.grpExecute.Size = new System.Drawing.Size(267, 155);
            this.grpExecute.TabIndex = 21;
            this.grpExecute.TabStop = false;
            // 
            // cmdPrintResult
            // 
            this.cmdPrintResult.Enabled = false;
            this.cmdPrintResult.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrintResult.Location = new System.Drawing.Point(64, 92);
            this.cmdPrintResult.Name = "cmdPrintResult";
            this.cmdPrintResult.Size = new System.Drawing.Size(130, 27);
            this.cmdPrintResult.TabIndex = 1;
            this.cmdPrintResult.Text = "Print Results";
            this.cmdPrintResult.UseVisualStyleBackColor = true;
            this.cmdPrintResult.Click += new System.EventHandler(this.cmdPrintResult_Click);
            // 
            // cmdStartTest
            // 
            this.cmdStartTest.Enabled = false;
            this.cmdStartTest.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStartTest.Location = new System.Drawing.Point(64, 37);
            this.cmdStartTest.Name = "cmdStartTest";
            this.cmdStartTest.Size = new System.Drawing.Size(130, 27);
            this.cmdStartTest.TabIndex = 0;
            this.cmdStartTest.Text = "Run Sequence";
            this.cmdStartTest.UseVisualStyleBackColor = true;
            this.cmdStartTest.Click += new System.EventHandler(this.cmdStartTest_Click);
            // 
            // lblNumberTest
            // 
            this.lblNumberTest.AutoSize = true;
            this.lblNumberTest.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberTest.Location = new System.Drawing.Point(730, 572);
            this.lblNumberTest.Name = "lblNumberTest";
            this.lblNumberTest.Size = new System.Drawing.Size(118, 17);
            this.lblNumberTest.TabIndex = 20;
            this.lblNumberTest.Text = "Number of Tests";
            // 
            // txtNumTests
            // 
            this.txtNumTests.Location = new System.Drawing.Point(853, 569);
            this.txtNumTests.Name = "txtNumTests";
            this.txtNumTests.ReadOnly = true;
            this.txtNumTests.Size = new System.Drawing.Size(58, 22);
            this.txtNumTests.TabIndex = 19;
            this.txtNumTests.Text = "0";
            this.txtNumTests.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumPass
            // 
            this.lblNumPass.AutoSize = true;
            this.lblNumPass.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumPass.Location = new System.Drawing.Point(505, 572);
            this.lblNumPass.Name = "lblNumPass";
            this.lblNumPass.Size = new System.Drawing.Size(111, 17);
            this.lblNumPass.TabIndex = 18;
            this.lblNumPass.Text = "Number of Pass";
            // 
            // txtNumPass
            // 
            this.txtNumPass.Location = new System.Drawing.Point(619, 569);
            this.txtNumPass.Name = "txtNumPass";
            this.txtNumPass.ReadOnly = true;
            this.txtNumPass.Size = new System.Drawing.Size(58, 22);
            this.txtNumPass.TabIndex = 17;
            this.txtNumPass.Text = "0";
            this.txtNumPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumFails
            // 
            this.lblNumFails.AutoSize = true;
            this.lblNumFails.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumFails.Location = new System.Drawing.Point(290, 572);
            this.lblNumFails.Name = "lblNumFails";
            this.lblNumFails.Size = new System.Drawing.Size(112, 17);
            this.lblNumFails.TabIndex = 16;
            this.lblNumFails.Text = "Number of Fails";
            // 
            // txtNumFails
            // 
            this.txtNumFails.Location = new System.Drawing.Point(404, 569);
            this.txtNumFails.Name = "txtNumFails";
            this.txtNumFails.ReadOnly = true;
            this.txtNumFails.Size = new System.Drawing.Size(58, 22);
            this.txtNumFails.TabIndex = 15;
            this.txtNumFails.Text = "0";
            this.txtNumFails.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpReport
            // 
            this.grpReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpReport.Controls.Add(this.dgdResults);
            this.grpReport.Controls.Add(this.crvTestResults);
            this.grpReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpReport.Location = new System.Drawing.Point(295, 343);
            this.grpReport.Name = "grpReport";
            this.grpReport.Size = new System.Drawing.Size(701, 221);
            this.grpReport.TabIndex = 13;
            this.grpReport.TabStop = false;
            this.grpReport.Text = "Report";
            // 
            // dgdResults
            // 
            this.dgdResults.AllowUserToAddRows = false;
            this.dgdResults.AllowUserToDeleteRows = false;
            this.dgdResults.AutoGenerateColumns = false;
            this.dgdResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdResults.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdResults.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgdResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdResults.ColumnHeadersVisible = false;
            this.dgdResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stepDataGridViewTextBoxColumn,
            this.resultDataGridViewTextBoxColumn});
            this.dgdResults.DataSource = this.resultsBindingSource1;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdResults.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgdResults.Dock = DockStyle.Fill;
            this.dgdResults.GridColor = System.Drawing.SystemColors.Window;
            this.dgdResults.Location = new System.Drawing.Point(3, 18);
            this.dgdResults.MultiSelect = false;
            this.dgdResults.Name = "dgdResults";
            this.dgdResults.ReadOnly = true;
            this.dgdResults.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgdResults.RowHeadersVisible = false;
            this.dgdResults.RowHeadersWidth = 5;
            this.dgdResults.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgdResults.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdResults.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdResults.RowTemplate.Height = 24;
            this.dgdResults.Size = new System.Drawing.Size(695, 200);
            this.dgdResults.TabIndex = 0;
            // 
            // stepDataGridViewTextBoxColumn
            // 
            this.stepDataGridViewTextBoxColumn.DataPropertyName = "Step";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.stepDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.stepDataGridViewTextBoxColumn.FillWeight = 600F;
            this.stepDataGridViewTextBoxColumn.HeaderText = "Step";
            this.stepDataGridViewTextBoxColumn.MinimumWidth = 600;
            this.stepDataGridViewTextBoxColumn.Name = "stepDataGridViewTextBoxColumn";
            this.stepDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultDataGridViewTextBoxColumn
            // 
            this.resultDataGridViewTextBoxColumn.DataPropertyName = "Result";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resultDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.resultDataGridViewTextBoxColumn.FillWeight = 70F;
            this.resultDataGridViewTextBoxColumn.HeaderText = "Result";
            this.resultDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.resultDataGridViewTextBoxColumn.Name = "resultDataGridViewTextBoxColumn";
            this.resultDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultsBindingSource1
            // 
            this.resultsBindingSource1.DataSource = this.resultsBindingSource;
            this.resultsBindingSource1.DataMember = "Results";
            // 
            // resultsBindingSource
            // 
            this.resultsBindingSource.DataSource = this.datasetResults;
            this.resultsBindingSource.Position = 0;
            // 
            // crvTestResults
            // 
            this.crvTestResults.ActiveViewIndex = -1;
            this.crvTestResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crvTestResults.DisplayGroupTree = false;
            this.crvTestResults.DisplayStatusBar = false;
            this.crvTestResults.DisplayToolbar = false;
            this.crvTestResults.Dock = DockStyle.Fill;
            this.crvTestResults.Location = new System.Drawing.Point(3, 18);
            this.crvTestResults.Name = "crvTestResults";
            this.crvTestResults.SelectionFormula = "";
            this.crvTestResults.ShowGroupTreeButton = false;
            this.crvTestResults.Size = new System.Drawing.Size(695, 200);
            this.crvTestResults.TabIndex = 1;
            this.crvTestResults.ViewTimeSelectionFormula = "";
            // 
            // datasetResults
            // 
            this.datasetResults.DataSetName = "DataSetResults";
            this.datasetResults.Tables.AddRange(new System.Data.DataTable[] {
            this.TableResults});
            // 
            // TableResults
            // 
            this.TableResults.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.TableResults.TableName = "Results";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Step";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Result";
            // 
            // grpDataLog
            // 
            this.grpDataLog.Controls.Add(this.chkPrintOnFail);
            this.grpDataLog.Controls.Add(this.chkLoopOnTest);
            this.grpDataLog.Controls.Add(this.chkDataLogEnable);
            this.grpDataLog.Location = new System.Drawing.Point(10, 225);
            this.grpDataLog.Name = "grpDataLog";
            this.grpDataLog.Size = new System.Drawing.Size(269, 151);
            this.grpDataLog.TabIndex = 12;
            this.grpDataLog.TabStop = false;
            // 
            // chkPrintOnFail
            // 
            this.chkPrintOnFail.AutoSize = true;
            this.chkPrintOnFail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintOnFail.Location = new System.Drawing.Point(12, 110);
            this.chkPrintOnFail.Name = "chkPrintOnFail";
            this.chkPrintOnFail.Size = new System.Drawing.Size(144, 18);
            this.chkPrintOnFail.TabIndex = 2;
            this.chkPrintOnFail.Text = "Report On Fail Only";
            this.chkPrintOnFail.UseVisualStyleBackColor = true;
            // 
            // chkLoopOnTest
            // 
            this.chkLoopOnTest.AutoSize = true;
            this.chkLoopOnTest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLoopOnTest.Location = new System.Drawing.Point(12, 67);
            this.chkLoopOnTest.Name = "chkLoopOnTest";
            this.chkLoopOnTest.Size = new System.Drawing.Size(57, 18);
            this.chkLoopOnTest.TabIndex = 1;
            this.chkLoopOnTest.Text = "Loop";
            this.chkLoopOnTest.UseVisualStyleBackColor = true;
            this.chkLoopOnTest.CheckedChanged += new System.EventHandler(this.chkLoopOnTest_CheckedChanged);
            // 
            // chkDataLogEnable
            // 
            this.chkDataLogEnable.AutoSize = true;
            this.chkDataLogEnable.Checked = true;
            this.chkDataLogEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDataLogEnable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDataLogEnable.Location = new System.Drawing.Point(12, 24);
            this.chkDataLogEnable.Name = "chkDataLogEnable";
            this.chkDataLogEnable.Size = new System.Drawing.Size(153, 18);
            this.chkDataLogEnable.TabIndex = 0;
            this.chkDataLogEnable.Text = "Data Logging Enable";
            this.chkDataLogEnable.UseVisualStyleBackColor = true;
            // 
            // grpSteps
            // 
            this.grpSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSteps.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSteps.Controls.Add(this.dgdSequenceSteps);
            this.grpSteps.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSteps.Location = new System.Drawing.Point(291, 88);
            this.grpSteps.Name = "grpSteps";
            this.grpSteps.Size = new System.Drawing.Size(708, 229);
            this.grpSteps.TabIndex = 11;
            this.grpSteps.TabStop = false;
            this.grpSteps.Text = "Steps";
            // 
            // dgdSequenceSteps
            // 
            this.dgdSequenceSteps.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdSequenceSteps.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdSequenceSteps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdSequenceSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdSequenceSteps.ColumnHeadersVisible = false;
            this.dgdSequenceSteps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.step});
            this.dgdSequenceSteps.ContextMenuStrip = this.mnuContextMenuSteps;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSequenceSteps.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgdSequenceSteps.Dock = DockStyle.Fill;
            this.dgdSequenceSteps.Location = new System.Drawing.Point(3, 18);
            this.dgdSequenceSteps.Name = "dgdSequenceSteps";
            this.dgdSequenceSteps.RowHeadersWidth = 25;
            this.dgdSequenceSteps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSequenceSteps.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgdSequenceSteps.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgdSequenceSteps.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdSequenceSteps.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSequenceSteps.RowTemplate.Height = 24;
            this.dgdSequenceSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdSequenceSteps.Size = new System.Drawing.Size(702, 208);
            this.dgdSequenceSteps.TabIndex = 0;
            // 
            // step
            // 
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.step.DefaultCellStyle = dataGridViewCellStyle15;
            this.step.FillWeight = 650F;
            this.step.HeaderText = "Step";
            this.step.MinimumWidth = 650;
            this.step.Name = "step";
            // 
            // mnuContextMenuSteps
            // 
            this.mnuContextMenuSteps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInsertStep,
            this.toolStripSeparator12,
            this.mnuEditMessage,
            this.toolStripSeparator15,
            this.mnuToggleBreakStep,
            this.toolStripSeparator13,
            this.mnuDeleteStep});
            this.mnuContextMenuSteps.Name = "mnuContextMenuSteps";
            this.mnuContextMenuSteps.Size = new System.Drawing.Size(191, 110);
            this.mnuContextMenuSteps.Opening += new System.ComponentModel.CancelEventHandler(this.mnuContextMenuSteps_Opening);
            // 
            // mnuInsertStep
            // 
            this.mnuInsertStep.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInsertTests,
            this.toolStripSeparator14,
            this.mnuInsertSequenceCall,
            this.mnuInsertStatement,
            this.mnuInsertLabel,
            this.mnuInsertMessagePopup,
            this.mnuInsertDelay});
            this.mnuInsertStep.Name = "mnuInsertStep";
            this.mnuInsertStep.Size = new System.Drawing.Size(190, 22);
            this.mnuInsertStep.Text = "Insert Step";
            // 
            // mnuInsertTests
            // 
            this.mnuInsertTests.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTest429});
            this.mnuInsertTests.Name = "mnuInsertTests";
            this.mnuInsertTests.Size = new System.Drawing.Size(165, 22);
            this.mnuInsertTests.Text = "Tests";
            // 
            // mnuTest429
            // 
            this.mnuTest429.Name = "mnuTest429";
            this.mnuTest429.Size = new System.Drawing.Size(162, 22);
            this.mnuTest429.Text = "ARINC 429 Test";
            this.mnuTest429.Click += new System.EventHandler(this.mnuTest429_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(162, 6);
            // 
            // mnuInsertSequenceCall
            // 
            this.mnuInsertSequenceCall.Name = "mnuInsertSequenceCall";
            this.mnuInsertSequenceCall.Size = new System.Drawing.Size(165, 22);
            this.mnuInsertSequenceCall.Text = "Sequence Call";
            this.mnuInsertSequenceCall.Visible = false;
            this.mnuInsertSequenceCall.Click += new System.EventHandler(this.mnuInsertSequenceCall_Click);
            // 
            // mnuInsertStatement
            // 
            this.mnuInsertStatement.Name = "mnuInsertStatement";
            this.mnuInsertStatement.Size = new System.Drawing.Size(165, 22);
            this.mnuInsertStatement.Text = "Statement";
            this.mnuInsertStatement.Click += new System.EventHandler(this.mnuInsertStatement_Click);
            // 
            // mnuInsertLabel
            // 
            this.mnuInsertLabel.Name = "mnuInsertLabel";
            this.mnuInsertLabel.Size = new System.Drawing.Size(165, 22);
            this.mnuInsertLabel.Text = "Comment";
            this.mnuInsertLabel.Click += new System.EventHandler(this.mnuInsertLabel_Click);
            // 
            // mnuInsertMessagePopup
            // 
            this.mnuInsertMessagePopup.Name = "mnuInsertMessagePopup";
            this.mnuInsertMessagePopup.Size = new System.Drawing.Size(165, 22);
            this.mnuInsertMessagePopup.Text = "Message Popup";
            this.mnuInsertMessagePopup.Click += new System.EventHandler(this.mnuInsertMessagePopup_Click);
            // 
            // mnuInsertDelay
            // 
            this.mnuInsertDelay.Name = "mnuInsertDelay";
            this.mnuInsertDelay.Size = new System.Drawing.Size(165, 22);
            this.mnuInsertDelay.Text = "Delay Statement";
            this.mnuInsertDelay.Click += new System.EventHandler(this.mnuInsertDelay_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(187, 6);
            // 
            // mnuEditMessage
            // 
            this.mnuEditMessage.Enabled = false;
            this.mnuEditMessage.Name = "mnuEditMessage";
            this.mnuEditMessage.Size = new System.Drawing.Size(190, 22);
            this.mnuEditMessage.Text = "Edit Message";
            this.mnuEditMessage.Click += new System.EventHandler(this.mnuEditMessage_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(187, 6);
            // 
            // mnuToggleBreakStep
            // 
            this.mnuToggleBreakStep.Name = "mnuToggleBreakStep";
            this.mnuToggleBreakStep.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mnuToggleBreakStep.Size = new System.Drawing.Size(190, 22);
            this.mnuToggleBreakStep.Text = "Toggle Breakpoint";
            this.mnuToggleBreakStep.Click += new System.EventHandler(this.mnuToggleBreakStep_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(187, 6);
            // 
            // mnuDeleteStep
            // 
            this.mnuDeleteStep.Name = "mnuDeleteStep";
            this.mnuDeleteStep.Size = new System.Drawing.Size(190, 22);
            this.mnuDeleteStep.Text = "Delete Step(s)";
            this.mnuDeleteStep.Click += new System.EventHandler(this.mnuDeleteStep_Click);
            // 
            // grpSerialClockNumber
            // 
            this.grpSerialClockNumber.Controls.Add(this.txtClockNumber);
            this.grpSerialClockNumber.Controls.Add(this.lblClockNumber);
            this.grpSerialClockNumber.Controls.Add(this.txtUUTSerialNumber);
            this.grpSerialClockNumber.Controls.Add(this.lblUUTSerialNumber);
            this.grpSerialClockNumber.Location = new System.Drawing.Point(8, 84);
            this.grpSerialClockNumber.Name = "grpSerialClockNumber";
            this.grpSerialClockNumber.Size = new System.Drawing.Size(272, 130);
            this.grpSerialClockNumber.TabIndex = 10;
            this.grpSerialClockNumber.TabStop = false;
            // 
            // txtClockNumber
            // 
            this.txtClockNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClockNumber.Location = new System.Drawing.Point(11, 90);
            this.txtClockNumber.Name = "txtClockNumber";
            this.txtClockNumber.Size = new System.Drawing.Size(245, 22);
            this.txtClockNumber.TabIndex = 11;
            // 
            // lblClockNumber
            // 
            this.lblClockNumber.AutoSize = true;
            this.lblClockNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClockNumber.Location = new System.Drawing.Point(11, 70);
            this.lblClockNumber.Name = "lblClockNumber";
            this.lblClockNumber.Size = new System.Drawing.Size(90, 14);
            this.lblClockNumber.TabIndex = 10;
            this.lblClockNumber.Text = "Clock Number";
            // 
            // txtUUTSerialNumber
            // 
            this.txtUUTSerialNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUUTSerialNumber.Location = new System.Drawing.Point(11, 36);
            this.txtUUTSerialNumber.Name = "txtUUTSerialNumber";
            this.txtUUTSerialNumber.Size = new System.Drawing.Size(245, 22);
            this.txtUUTSerialNumber.TabIndex = 9;
            // 
            // lblUUTSerialNumber
            // 
            this.lblUUTSerialNumber.AutoSize = true;
            this.lblUUTSerialNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUUTSerialNumber.Location = new System.Drawing.Point(11, 16);
            this.lblUUTSerialNumber.Name = "lblUUTSerialNumber";
            this.lblUUTSerialNumber.Size = new System.Drawing.Size(91, 14);
            this.lblUUTSerialNumber.TabIndex = 8;
            this.lblUUTSerialNumber.Text = "Serial Number";
            // 
            // cboLSequences
            // 
            this.cboLSequences.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLSequences.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLSequences.FormattingEnabled = true;
            this.cboLSequences.Location = new System.Drawing.Point(392, 59);
            this.cboLSequences.Name = "cboLSequences";
            this.cboLSequences.Size = new System.Drawing.Size(563, 22);
            this.cboLSequences.TabIndex = 7;
            this.cboLSequences.SelectionChangeCommitted += new System.EventHandler(this.cboLSequences_SelectionChangeCommitted);
            // 
            // lblSequences
            // 
            this.lblSequences.AutoSize = true;
            this.lblSequences.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSequences.Location = new System.Drawing.Point(290, 63);
            this.lblSequences.Name = "lblSequences";
            this.lblSequences.Size = new System.Drawing.Size(79, 14);
            this.lblSequences.TabIndex = 6;
            this.lblSequences.Text = "Test Scripts";
            // 
            // lblSequenceFile
            // 
            this.lblSequenceFile.AutoSize = true;
            this.lblSequenceFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSequenceFile.Location = new System.Drawing.Point(290, 38);
            this.lblSequenceFile.Name = "lblSequenceFile";
            this.lblSequenceFile.Size = new System.Drawing.Size(89, 14);
            this.lblSequenceFile.TabIndex = 4;
            this.lblSequenceFile.Text = "Sequence File";
            // 
            // txtSequenceFile
            // 
            this.txtSequenceFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtSequenceFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSequenceFile.Location = new System.Drawing.Point(392, 35);
            this.txtSequenceFile.Name = "txtSequenceFile";
            this.txtSequenceFile.ReadOnly = true;
            this.txtSequenceFile.Size = new System.Drawing.Size(563, 22);
            this.txtSequenceFile.TabIndex = 3;
            // 
            // lblCompositePN
            // 
            this.lblCompositePN.AutoSize = true;
            this.lblCompositePN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompositePN.Location = new System.Drawing.Point(290, 13);
            this.lblCompositePN.Name = "lblCompositePN";
            this.lblCompositePN.Size = new System.Drawing.Size(84, 14);
            this.lblCompositePN.TabIndex = 2;
            this.lblCompositePN.Text = "Part Number";
            // 
            // cboPartNumberList
            // 
            this.cboPartNumberList.Enabled = false;
            this.cboPartNumberList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPartNumberList.FormattingEnabled = true;
            this.cboPartNumberList.Location = new System.Drawing.Point(392, 10);
            this.cboPartNumberList.Name = "cboPartNumberList";
            this.cboPartNumberList.Size = new System.Drawing.Size(563, 22);
            this.cboPartNumberList.TabIndex = 1;
            this.cboPartNumberList.SelectionChangeCommitted += new System.EventHandler(this.cboPartNumberList_SelectionChangeCommitted);
            // 
            // grpTypeTest
            // 
            this.grpTypeTest.Controls.Add(this.cboTypeTests);
            this.grpTypeTest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTypeTest.Location = new System.Drawing.Point(8, 18);
            this.grpTypeTest.Name = "grpTypeTest";
            this.grpTypeTest.Size = new System.Drawing.Size(272, 57);
            this.grpTypeTest.TabIndex = 0;
            this.grpTypeTest.TabStop = false;
            this.grpTypeTest.Text = "Type of Tests";
            // 
            // cboTypeTests
            // 
            this.cboTypeTests.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypeTests.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTypeTests.FormattingEnabled = true;
            this.cboTypeTests.Items.AddRange(new object[] {
            "Single Test",
            "Composite"});
            this.cboTypeTests.Location = new System.Drawing.Point(11, 23);
            this.cboTypeTests.Name = "cboTypeTests";
            this.cboTypeTests.Size = new System.Drawing.Size(238, 22);
            this.cboTypeTests.TabIndex = 0;
            this.cboTypeTests.SelectionChangeCommitted += new System.EventHandler(this.cboTypeTests_SelectionChangeCommitted);
            // 
            // cmdBrowseSeqFile
            // 
            this.cmdBrowseSeqFile.Image = global::sellezo.Properties.Resources.open;
            this.cmdBrowseSeqFile.Location = new System.Drawing.Point(959, 34);
            this.cmdBrowseSeqFile.Name = "cmdBrowseSeqFile";
            this.cmdBrowseSeqFile.Size = new System.Drawing.Size(40, 23);
            this.cmdBrowseSeqFile.TabIndex = 5;
            this.cmdBrowseSeqFile.UseVisualStyleBackColor = true;
            this.cmdBrowseSeqFile.Click += new System.EventHandler(this.cmdBrowseSeqFile_Click);
            // 
            // tabPageLogFails
            // 
            this.tabPageLogFails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.tabPageLogFails.Controls.Add(this.cmdClearLogFails);
            this.tabPageLogFails.Controls.Add(this.lstLogFails);
            this.tabPageLogFails.Location = new System.Drawing.Point(4, 23);
            this.tabPageLogFails.Name = "tabPageLogFails";
            this.tabPageLogFails.Size = new System.Drawing.Size(1010, 597);
            this.tabPageLogFails.TabIndex = 3;
            this.tabPageLogFails.Text = "Fail Logs";
            // 
            // cmdClearLogFails
            // 
            this.cmdClearLogFails.Location = new System.Drawing.Point(5, 15);
            this.cmdClearLogFails.Name = "cmdClearLogFails";
            this.cmdClearLogFails.Size = new System.Drawing.Size(76, 26);
            this.cmdClearLogFails.TabIndex = 1;
            this.cmdClearLogFails.Text = "Clear";
            this.cmdClearLogFails.UseVisualStyleBackColor = true;
            this.cmdClearLogFails.Click += new System.EventHandler(this.cmdClearLogFails_Click);
            // 
            // numericEdit3
            // 
            this.numericEdit3.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numericEdit3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateBinaryMode(0);
            this.numericEdit3.Location = new System.Drawing.Point(139, 90);
            this.numericEdit3.Name = "numericEdit3";
            this.numericEdit3.Range = new NationalInstruments.UI.Range(0, 1);
            this.numericEdit3.Size = new System.Drawing.Size(33, 20);
            this.numericEdit3.TabIndex = 5;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(36, 91);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(57, 13);
            this.label36.TabIndex = 4;
            this.label36.Text = "BIT Status";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(30, 34);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 13);
            this.label37.TabIndex = 3;
            this.label37.Text = "IDENT :";
            // 
            // splitStatusBar
            // 
            this.splitStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitStatusBar.Dock = DockStyle.Bottom;
            this.splitStatusBar.Location = new System.Drawing.Point(0, 678);
            this.splitStatusBar.Name = "splitStatusBar";
            this.splitStatusBar.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitStatusBar.Panel1.Controls.Add(this.connectionstatuspic);
            this.splitStatusBar.Panel1.Controls.Add(this.usbstatuspic);
            this.splitStatusBar.Panel1.Controls.Add(this.uutloopbackled);
            this.splitStatusBar.Panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitStatusBar.Panel2.Controls.Add(this.cfgPrg);
            this.splitStatusBar.Panel2.Controls.Add(this.txtMessage);
            this.splitStatusBar.Size = new System.Drawing.Size(1018, 30);
            this.splitStatusBar.SplitterDistance = 335;
            this.splitStatusBar.TabIndex = 6;
            // 
            // cfgPrg
            // 
            this.cfgPrg.Location = new System.Drawing.Point(392, 5);
            this.cfgPrg.Name = "cfgPrg";
            this.cfgPrg.Size = new System.Drawing.Size(203, 18);
            this.cfgPrg.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.cfgPrg.TabIndex = 5;
            this.cfgPrg.Visible = false;
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.ForeColor = System.Drawing.Color.Blue;
            this.txtMessage.Location = new System.Drawing.Point(12, 5);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(370, 19);
            this.txtMessage.TabIndex = 4;
            // 
            // errorIndicator
            // 
            this.errorIndicator.ContainerControl = this;
            // 
            // tabPageHealthStatus
            // 
            this.tabPageHealthStatus.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageHealthStatus.Location = new System.Drawing.Point(4, 24);
            this.tabPageHealthStatus.Name = "tabPageHealthStatus";
            this.tabPageHealthStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHealthStatus.Size = new System.Drawing.Size(989, 288);
            this.tabPageHealthStatus.TabIndex = 1;
            this.tabPageHealthStatus.Text = "Health Status";
            // 
            // tabPageDiscreteIn
            // 
            this.tabPageDiscreteIn.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDiscreteIn.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiscreteIn.Name = "tabPageDiscreteIn";
            this.tabPageDiscreteIn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiscreteIn.Size = new System.Drawing.Size(727, 290);
            this.tabPageDiscreteIn.TabIndex = 0;
            this.tabPageDiscreteIn.Text = "Discrete Input";
            // 
            // ReConnectBackPrc
            // 
            this.ReConnectBackPrc.WorkerSupportsCancellation = true;
            this.ReConnectBackPrc.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ReConnectBackPrc_DoWork);
            this.ReConnectBackPrc.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ReConnectBackPrc_RunWorkerCompleted);
            // 
            // sellezoTimer
            // 
            this.sellezoTimer.Interval = 50;
            this.sellezoTimer.SynchronizingObject = this;
            this.sellezoTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.sellezoTimer_Elapsed);
            // 
            // timerRunStateMachine
            // 
            this.timerRunStateMachine.Interval = 50;
            this.timerRunStateMachine.Tick += new System.EventHandler(this.timerRunStateMachine_Tick);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.Controls.Add(this.tabControlMain);
            this.panelMain.Location = new System.Drawing.Point(0, 53);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1018, 624);
            this.panelMain.TabIndex = 7;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "LabelCode";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.FillWeight = 147F;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.ToolTipText = "Label Code (Octal)";
            this.dataGridViewTextBoxColumn1.Width = 147;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DataPropertyName = "Type";
            this.dataGridViewComboBoxColumn1.FillWeight = 70F;
            this.dataGridViewComboBoxColumn1.HeaderText = "Data";
            this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "BNR",
            "BCD"});
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.ReadOnly = true;
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Eqpt ID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.FillWeight = 147F;
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 147;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Default Eqpt";
            this.dataGridViewCheckBoxColumn1.FillWeight = 80F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "Default Eqpt";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Parameter Name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.FillWeight = 147F;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 280;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 280;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "LabelCode";
            this.dataGridViewTextBoxColumn4.FillWeight = 60F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Label Code";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.ToolTipText = "Label Code (Octal)";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Eqpt ID";
            this.dataGridViewTextBoxColumn5.FillWeight = 80F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Eqpt ID(Hex)";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Parameter Name";
            this.dataGridViewTextBoxColumn6.FillWeight = 295F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Parameter Name";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 295;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 295;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Units";
            this.dataGridViewTextBoxColumn7.FillWeight = 60F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Units";
            this.dataGridViewTextBoxColumn7.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 60;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Min Range";
            this.dataGridViewTextBoxColumn8.FillWeight = 80F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Min Range";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 80;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Max Range";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn9.FillWeight = 80F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Max Range";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 600;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 600;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Sig Bits";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn10.FillWeight = 70F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Sig Bits";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 70;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 70;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "Resolution";
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn11.FillWeight = 80F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Resolution";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 650;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 650;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Step";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn12.FillWeight = 600F;
            this.dataGridViewTextBoxColumn12.HeaderText = "Result";
            this.dataGridViewTextBoxColumn12.MinimumWidth = 600;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 622;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "Result";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewTextBoxColumn13.FillWeight = 650F;
            this.dataGridViewTextBoxColumn13.HeaderText = "Step";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 650;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Width = 650;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn14.FillWeight = 650F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Step";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 650;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 674;
            // 
            // labelDataSet1
            // 
            this.labelDataSet1.DataSetName = "LabelDataSet";
            this.labelDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sellezoMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1018, 708);
            this.Controls.Add(this.splitStatusBar);
            this.Controls.Add(this.tstripMain);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "sellezoMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MADAC VI";
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tstripMain.ResumeLayout(false);
            this.tstripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uutloopbackled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionstatuspic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usbstatuspic)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPage429.ResumeLayout(false);
            this.tabCtrl429.ResumeLayout(false);
            this.tabPageTx.ResumeLayout(false);
            this.tabCtrlTxBufferBlock.ResumeLayout(false);
            this.tabPageTxSingle.ResumeLayout(false);
            this.mnuContextMenuTxSplit.ResumeLayout(false);
            this.splitTxSingle1.Panel2.ResumeLayout(false);
            this.splitTxSingle1.ResumeLayout(false);
            this.splitTxSingle2.ResumeLayout(false);
            this.tabPageTxBlock.ResumeLayout(false);
            this.splitTxBlk1.Panel2.ResumeLayout(false);
            this.splitTxBlk1.ResumeLayout(false);
            this.mnuContextMenuTxBlkSplit.ResumeLayout(false);
            this.splitTxBlk2.ResumeLayout(false);
            this.tabPageRx.ResumeLayout(false);
            this.tabCtrlRxTrapSummary.ResumeLayout(false);
            this.tabPageMultiLabelTrap.ResumeLayout(false);
            this.splitRxTrap1.Panel2.ResumeLayout(false);
            this.splitRxTrap1.ResumeLayout(false);
            this.mnuContextMenuTrapSplit.ResumeLayout(false);
            this.splitRxTrap2.ResumeLayout(false);
            this.tabPageRxSummary.ResumeLayout(false);
            this.splitRxSummary1.Panel2.ResumeLayout(false);
            this.splitRxSummary1.ResumeLayout(false);
            this.mnuContextMenuSumSplit.ResumeLayout(false);
            this.splitRxSummary2.ResumeLayout(false);
            this.tabPageLbls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdLabelDefinition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldefbindsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldefset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldeftable)).EndInit();
            this.mnuContextMenuTxRS232.ResumeLayout(false);
            this.mnuContextMenuTxRS422.ResumeLayout(false);
            this.mnuContextMenuRxRS232.ResumeLayout(false);
            this.mnuContextMenuRxRS422.ResumeLayout(false);
            this.tabPageTestExecutive.ResumeLayout(false);
            this.tabPageTestExecutive.PerformLayout();
            this.grpExecute.ResumeLayout(false);
            this.grpReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableResults)).EndInit();
            this.grpDataLog.ResumeLayout(false);
            this.grpDataLog.PerformLayout();
            this.grpSteps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdSequenceSteps)).EndInit();
            this.mnuContextMenuSteps.ResumeLayout(false);
            this.grpSerialClockNumber.ResumeLayout(false);
            this.grpSerialClockNumber.PerformLayout();
            this.grpTypeTest.ResumeLayout(false);
            this.tabPageLogFails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit3)).EndInit();
            this.splitStatusBar.Panel1.ResumeLayout(false);
            this.splitStatusBar.Panel2.ResumeLayout(false);
            this.splitStatusBar.Panel2.PerformLayout();
            this.splitStatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sellezoTimer)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
