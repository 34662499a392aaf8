/*
 * Builds and runs the main window of a test console. The constructor loads label definitions from
 * a CSV file into a 256-slot array and a bound DataTable, opens a failure log, and reads the
 * server address and port from an ini file. It then creates a TCP handler and a parser that share
 * one sync events object and each get a reference to this form. The tab selection handlers keep
 * the file and execute/debug menu items in step with the visible page. They also build a page's
 * panel controls on its first visit, refill its channel list on every visit and reset the matching
 * static tick field. Many run, loop, trigger and result fields are public, so code holding the
 * form reference can read and set them.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using EVRORO;
using ATG429RX;
using ATG429TX;
using ATGUI;
using ATGRS232;
using ATG422;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace sellezo
{
    public partial class sellezoMenu : Form
    {
        // static connection request section
        const int connectionrequesttick = 20;
        /// <summary>
        /// Reset values for the static tick fields below. For example, the tab handlers set txtick
        /// back to transmittertick (30) and txblktick back to txblocktick (30) when those pages are
        /// shown. Several fields start from the same constant: rxtick and dcrxtick both start from
        /// receivertick, and txtick, dctxtick and rs422txtick all start from transmittertick.
        /// </summary>
        const int hardwarestatustick = 40;
        const int rxsimulatortick = 2;
        const int txsimulatortick = 5;
        const int transmittertick = 30;
        const int txblocktick = 30;
        const int receivertick = 30;
        const int rx232tick = 5;
        const int summarytick = 5;
        const int discretestick = 30;
        const int triggeringtick = 50;

        // related objects
        public sellezoTCP conversationHandle;

        // statemachine states attributes
        public statemachineStates consolesystemState;
        /// <summary>
        /// Set only from outside this file; the constructor sets consolesystemState but leaves this
        /// field at its enum default.
        /// </summary>
        public runstatemachinestatus runsystemsStates;

        // 429 hash tables
        public EVRORO.atg429[] hash429Labels = new EVRORO.atg429[256];

        // working threads
        sellezoParser workerInterpret;
        /// <summary>
        /// The parser object is created in the constructor with the same syncEvents instance as the
        /// TCP handler. This thread field is not assigned anywhere in this file.
        /// </summary>
        Thread threadInterpret;

        // sychronizing events object
        sellezoSyncEvents syncEvents;

        // help
        sellezoHelp appHelp;

        // for status bar & other indicators
        #region StatusIndicatorTicks
        static int statustick = hardwarestatustick;
        #endregion

        // collections for splitters and controlers update
        #region CollectionsUpdate

        #region Tx429
        ArrayList myTxSplitters = new ArrayList();
        /// <summary>
        /// The Count of this list is the first-visit test. InitMy429CtrlList runs only while Count
        /// is 0, so an emptied list makes the next visit rebuild the controls, while a filled one
        /// is reused and only its channels are refilled.
        /// </summary>
        public ArrayList myUCtrlTx429 = new ArrayList();
        /// <summary>
        /// Static, so every instance of the form shares one value. The receive trap and receive
        /// summary sub pages both reset this same field to receivertick.
        /// </summary>
        static int rxtick = receivertick;
        static int txtick = transmittertick;
        #endregion

        #region Tx429Block
        /// <summary>
        /// Splitter and control lists for the transmit block sub page. InitMyTx429BlkCtrlList runs
        /// only while myUCtrlTx429Blk is empty.
        /// </summary>
        ArrayList myTxBlkSplitters = new ArrayList();
        public ArrayList myUCtrlTx429Blk = new ArrayList();
        /// <summary>
        /// Starts at txblocktick (30) and is set back to it whenever the transmit block sub page is
        /// selected.
        /// </summary>
        static int txblktick = txblocktick;
        #endregion

        #region Rx429Trap
        ArrayList myTrapSplitters = new ArrayList();
        /// <summary>
        /// Filled by InitMyRx429TrapCtrlList on the first visit, that is, while Count is still 0.
        /// </summary>
        public ArrayList myUCtrlRx429Trap = new ArrayList();
        /// <summary>
        /// Starts from rxsimulatortick (2), not receivertick, although the trap sub page handler
        /// resets rxtick rather than this field.
        /// </summary>
        static int srxtick = rxsimulatortick;
        #endregion

        #region Rx429Summary
        ArrayList mySummarySplitters = new ArrayList();
        /// <summary>
        /// Filled by InitMyRx429SummaryCtrlList only while it is empty.
        /// </summary>
        public ArrayList myUCtrlRx429Sum = new ArrayList();
        /// <summary>
        /// Starts from discretestick (30) even though it sits in the summary region.
        /// </summary>
        static int disctick = discretestick;
        #endregion

        #region TxRS232
        ArrayList myTxRS232Splitters = new ArrayList();
        public ArrayList myUCtrlTxRS232 = new ArrayList();
        static int dcrxtick = receivertick;
        static int dctxtick = transmittertick;
        /// <summary>
        /// Unlike the static tick fields around it, this is a public instance field with no
        /// initializer, so it starts at 0.
        /// </summary>
        public int rs232txtick;
        #endregion

        #region RxRS232
        ArrayList myRxRS232Splitters = new ArrayList();
        public ArrayList myUCtrlRxRS232 = new ArrayList();
        /// <summary>
        /// Starts from rx232tick (5).
        /// </summary>
        static int rs232rxtick = rx232tick;
        #endregion

        #region TxRS422
        ArrayList myTxRS422Splitters = new ArrayList();
        public ArrayList myUCtrlTxRS422 = new ArrayList();
        /// <summary>
        /// Starts from transmittertick (30), the same value as txtick.
        /// </summary>
        static int rs422txtick = transmittertick;
        #endregion

        #region RxRS422
        ArrayList myRxRS422Splitters = new ArrayList();
        public ArrayList myUCtrlRxRS422 = new ArrayList();
        /// <summary>
        /// Starts from summarytick (5).
        /// </summary>
        static int rs422rxtick = summarytick;
        #endregion

        #region Channels
        /// <summary>
        /// Public channel lists shared through the form instance. This file neither adds to them
        /// nor reads them.
        /// </summary>
        public ArrayList myTxChannels = new ArrayList();
        public ArrayList myRxChannels = new ArrayList();
        #endregion
        #endregion // end region collection

        #region ExternalVarsForLogFails

        /// <summary>
        /// Opened by OpenMyAppiLogFails during construction and kept as a field for the life of the
        /// form.
        /// </summary>
        StreamWriter sw_mylogfails = null;

        #endregion // end region variables logfails

        #region Running loops

        /// <summary>
        /// Both start at -1, below every grid row index, which begin at 0.
        /// </summary>
        int firstrowtorun = -1;
        int lastrowtorun = -1;
        /// <summary>
        /// The rows picked for Run Selected Steps, in grid order.
        /// </summary>
        ArrayList rowstorun = new ArrayList();

        /// <summary>
        /// Loop settings. The count starts at 0 and indefinite looping starts off.
        /// </summary>
        public bool loopindefinitely = false;
        public int loopcount = 0;
        /// <summary>
        /// Private counterpart to the public loopcount, starting at 0.
        /// </summary>
        private int loopcountused = 0;

        #endregion // End region loops

        #region Triggering step declarations
        /// <summary>
        /// State for a triggering step: rates, label, mask, pattern, command and value as strings,
        /// plus the test kind and its outcome.
        /// </summary>
        public int triggerrateleft = 0;
        public int triggerrateright = 0;
        public string triggerlabel = string.Empty;
        public string triggermask = string.Empty;
        public string triggerpattern = string.Empty;
        public string triggercmd = string.Empty;
        public string triggervalue = string.Empty;
        public typetest triggertest;
        /// <summary>
        /// The outcome starts as Failed and triggerok starts false, so both begin in the not-met
        /// state until other code changes them.
        /// </summary>
        public testresult triggertestresult = testresult.Failed;
        public bool triggerok = false;
        /// <summary>
        /// Created once with the form, so the same Stopwatch instance is reused for every trigger
        /// rather than a new one each time.
        /// </summary>
        private Stopwatch triggerwatch = new Stopwatch();
        public int triggeringticked = 0;
        /// <summary>
        /// Unsigned, so it cannot hold a negative duration.
        /// </summary>
        public uint numberOfMilliseconds = 0;
        /// <summary>
        /// Separate from runsystemsStates, so a run state can be held for the trigger without
        /// changing the current one.
        /// </summary>
        public runstatemachinestatus runsystemsStatesAtTrigger;
        #endregion

        /// <summary>
        /// Text of the current step and its result fields, all starting empty.
        /// </summary>
        public string steptest = string.Empty;
        public string messagesteptitle = string.Empty;
        public string messagestep = string.Empty;
        public string resultdiscrete = string.Empty;
        public string resultlabel = string.Empty;
        public string resultdata = string.Empty;
        public string resultrate = string.Empty;
        /// <summary>
        /// Test counters, all starting at 0 with the form.
        /// </summary>
        public int numbertests = 0;
        public int numberpassed = 0;
        public int numberfailed = 0;
        public int numbercasefails = 0;
        public int numberfailsincase = 0;

        /// <summary>
        /// Public option and status flags, all starting false; the constructor sets TxException to
        /// false again.
        /// </summary>
        public bool setlistenerDCOptMnu = false;
        public bool settxDCOptMnu = false;
        public bool TxException = false;
        public bool ignoreTracing = false;

        #region ConstructorsDeclarations

        /// <summary>
        /// The order of the steps matters. Controls come first, then the log file and label table,
        /// then the first tab page, and only then the shared objects and the connection settings
        /// that the TCP handler keeps.
        /// </summary>
        public sellezoMenu()
        {
            // The later steps use lbldeftable, connectionstatuspic, cboTypeTests and
            // tabControlMain, so this call must come first.
            InitializeComponent();

            // Opening the log before the labels load keeps the log writer ready even if the label
            // CSV is missing.
            OpenMyAppiLogFails();
            // Fills hash429Labels and the label definition table. A missing or unreadable file
            // only shows an error indicator, so construction goes on.
            SetHash429Labels();

            // Runs before syncEvents and conversationHandle exist. It only builds controls and
            // sets menu items, with no server command.
            PopulateTxQueueTab();
            // Selects the first entry, so the combo box needs at least one item by now or the
            // setter throws.
            cboTypeTests.SelectedIndex = 0;

            // One sync events instance is passed to both the TCP handler and the parser, so the
            // two coordinate through the same object.
            syncEvents = new sellezoSyncEvents();
            conversationHandle = new sellezoTCP(this, syncEvents);
            workerInterpret = new sellezoParser(this, syncEvents);
            appHelp = new sellezoHelp();

            // The console starts in the connect-to-server state; the status text set at the end of
            // the constructor matches it.
            consolesystemState = statemachineStates.connecttoserver;
            TxException = false;

            // Records the first main page as the selected one, since the Selected event does not
            // fire for the page that opens in view.
            constGlobal.TabPageNameSelected = tabControlMain.TabPages[0].Name.ToString();

            // default values
            string iniPath = Directory.GetCurrentDirectory() + @"\madac.ini";
            // The ini file is looked up in the current working directory, while the fail log uses
            // the application's startup folder, so the two can differ.
            if (!File.Exists(iniPath))
            {
                // Fallback when there is no ini file: localhost on port 2050. CompanyName is left
                // unchanged in this case.
                conversationHandle.ipAddress = "localhost";
                conversationHandle.portNumber = 2050;
            }
            else
            {
                // With the file present, the address, port and company name all come from it.
                IniFile myINI = new IniFile();
                conversationHandle.ipAddress = myINI.IniReadValue("Server", "IP Address", iniPath);
                // Text that is not a number throws here in the constructor.
                conversationHandle.portNumber = Convert.ToInt32(myINI.IniReadValue("Server", "Port Number", iniPath));
                constGlobal.CompanyName = myINI.IniReadValue("Company", "Name", iniPath);
            }

            // Copies the menu check state once, at construction. Later changes to the menu item
            // are not picked up by this line.
            conversationHandle.optimisticConnection = this.enableContConnOptMnu.Checked;
            // With the defaults the text reads "Connecting to Server <localhost, 2050> ... ".
            txtMessage.Text = "Connecting to Server <" + conversationHandle.ipAddress + ", " + conversationHandle.portNumber + "> ... ";
        }
        
        #endregion // End Region Constructors

        #region CustomizeForm

        /// <summary>
        /// Creates the "Log Fails" folder under the startup path if needed, makes sure
        /// MyAppiLogFails.txt exists, then opens a writer on it.
        /// </summary>
        private void OpenMyAppiLogFails()
        {
            string mydir = System.Windows.Forms.Application.StartupPath +
                           @"\Log Fails";
            // CreateDirectory also builds any missing parent folders.
            if (!Directory.Exists(mydir)) Directory.CreateDirectory(mydir);
            mydir = mydir + "\\MyAppiLogFails.txt";
            // A new empty file is created and closed at once, so no handle is left open before the
            // writer opens the same path.
            if (!File.Exists(mydir))
            {
                FileStream FS = File.Create(mydir);
                FS.Close();
            }

            // The StreamWriter(string) constructor overwrites, not appends, so each start empties
            // the log file.
            sw_mylogfails = new StreamWriter(mydir);
        }

        /// <summary>
        /// Reads Labels\Labels.csv from the current directory. Each data line is split on commas
        /// into ten fields. Field 0 selects the array slot, and fields 1 to 9 fill a bgroup and a
        /// new lbldeftable row in the same order.
        /// </summary>
        private void SetHash429Labels()
        {
            // Only a starting value; Split replaces this array on every line.
            string[] tmpLabelAttrbs = new string[] { "", "", "", "", "", "", "", "", "", "" };
            char[] paramLabelAttrs = new char[] {','};

            string path = string.Empty;

            try
            {
                // creates a list of labels
                path = Directory.GetCurrentDirectory() + @"\Labels\Labels.csv";

                // When the file is absent, the else branch shows an error and the table stays
                // empty.
                if (File.Exists(path))
                {
                    // The using block disposes the reader even when a parse error jumps to the
                    // catch below.
                    using (StreamReader sr = File.OpenText(path))
                    {
                        // The first two lines are read and dropped; the third read is the first
                        // data line. A file with two or fewer lines leaves s null, and the loop
                        // does not run.
                        string s = sr.ReadLine();
                        s = sr.ReadLine();
                        s = sr.ReadLine();

                        // Runs until ReadLine returns null at the end of the file.
                        while (s != null)
                        {
                            // A line with fewer than ten fields throws IndexOutOfRangeException
                            // further down. The catch then ends the load, and the rows added
                            // before it stay in the table.
                            tmpLabelAttrbs = s.Split(paramLabelAttrs);

                            // Field 0 is read as an octal number. For example, "310" becomes 200
                            // and selects hash429Labels[200]. Values above 377 octal overflow a
                            // byte and throw, and so do non-octal digits, which also ends the
                            // load.
                            byte hashindex = Convert.ToByte(tmpLabelAttrbs[0], 8);
                            // The first line for a label creates its slot. Later lines with the
                            // same label reuse that slot and add another group, so one label can
                            // have several groups and table rows.
                            if (hash429Labels[hashindex] == null)
                            {
                                hash429Labels[hashindex] = new atg429();
                                hash429Labels[hashindex].LabelWord = tmpLabelAttrbs[0];
                                hash429Labels[hashindex].LabelName = string.Empty;
                                hash429Labels[hashindex].LabelUnit = string.Empty;
                            }

                            // A new group and a new table row are built for every line, even when
                            // the label slot already exists.
                            bgroup myGroup = new bgroup();
                            DataRow dr = lbldeftable.NewRow();

                            // LabelWord comes from the first line that created the slot. It is
                            // padded to three characters, so "12" is shown as "012".
                            dr[(int)labeldefcols.label] = hash429Labels[hashindex].LabelWord.PadLeft(3, '0');
                            // Any type text containing "BCD" gives bcd; every other value,
                            // including an empty one, gives bnr. The row keeps the raw text.
                            myGroup.DataType = tmpLabelAttrbs[1].Contains("BCD") ? edatatype.bcd :  edatatype.bnr;
                            dr[(int)labeldefcols.datatype] = tmpLabelAttrbs[1];

                            myGroup.EqptID = tmpLabelAttrbs[2];
                            // The group keeps the raw text, while only the table row gets the
                            // padded form, for example "5" becomes "005".
                            dr[(int)labeldefcols.eqptid] = tmpLabelAttrbs[2].PadLeft(3, '0');

                            // The check is case-sensitive: "Yes" gives true, while "yes" or "Y"
                            // give false.
                            myGroup.DefaultEqptID = tmpLabelAttrbs[3].Contains("Yes") ? true : false;
                            dr[(int)labeldefcols.defaulteqptid] = myGroup.DefaultEqptID;

                            myGroup.ParameterName = tmpLabelAttrbs[4];
                            dr[(int)labeldefcols.parametername] = myGroup.ParameterName;

                            myGroup.Units = tmpLabelAttrbs[5];
                            dr[(int)labeldefcols.units] = myGroup.Units;

                            myGroup.MinRange = Convert.ToDouble(tmpLabelAttrbs[6]);
                            dr[(int)labeldefcols.minrange] = myGroup.MinRange;

                            myGroup.MaxRange = Convert.ToDouble(tmpLabelAttrbs[7]);
                            dr[(int)labeldefcols.maxrange] = myGroup.MaxRange;

                            // The number of significant bits must fit a byte (0 to 255), or the
                            // conversion throws.
                            myGroup.SigBits = Convert.ToByte(tmpLabelAttrbs[8]);
                            dr[(int)labeldefcols.sigbits] = myGroup.SigBits;

                            myGroup.Resolution = Convert.ToDouble(tmpLabelAttrbs[9]);
                            dr[(int)labeldefcols.resolution] = myGroup.Resolution;

                            // The group is added to the slot before the row goes into the table.
                            hash429Labels[hashindex].BCDBNRGroups.Add(myGroup);
                            // The table is bound to the label definition grid through the binding
                            // source, so adding rows here fills that grid.
                            lbldeftable.Rows.Add(dr);

                            s = sr.ReadLine();
                        }

                        // Redundant with the using block but harmless: the disposal that follows
                        // only closes the reader again.
                        sr.Close();
                    }
                }
                else
                {
                    // The missing-file message goes to the connection status picture's error
                    // indicator, with the title "Commands Failed".
                    ShowErrorIndicator(connectionstatuspic, ("The file " + path + " does not exist."), "Commands Failed", false);
                }
            }
            catch (Exception)
            {
                // The exception text is not shown. The user only sees the file path.
                ShowErrorIndicator(connectionstatuspic, ("The file < " + path + "> could not be read.\n"), "Commands Failed", false);            
            }
        }

        private void PopulateTxQueueTab()
        {
            // Controls are built only on the first visit, while the channel list is refilled on
            // every call.
            // The page opens in view, so its file menu items are on as when it is selected.
            EnabledLoadSaveMenuItems(true);
            // Builds the transmit controls only on the first call. A later call just refills the
            // channels.
            if (myUCtrlTx429.Count == 0) InitMy429CtrlList();
            DoPopulateTxListChannel();
            // SelectedTab is read without a null check, so the sub tab control needs a selected
            // page here.
            constGlobal.TabSubPageNameSelected = tabCtrlTxBufferBlock.SelectedTab.Name.ToString();
            txtick = transmittertick;
        }

        /// <summary>
        /// Turns the Load and Save entries on or off together, both in the menu and on the tool
        /// strip.
        /// </summary>
        private void EnabledLoadSaveMenuItems(bool status)
        {
            this.saveToolStripMenuItem.Enabled = status;
            this.loadToolStripMenuItem.Enabled = status;

            this.tstripLoad.Enabled = status;
            this.tstripSave.Enabled = status;
        }

        /// <summary>
        /// Turns the Execute and Debug menus on or off together.
        /// </summary>
        private void EnableExecuteDebugMenuItems(bool status)
        {
            this.executeToolStripMenuItem.Enabled = status;            
            this.debugToolStripMenuItem.Enabled = status;            
        }

        #endregion // end region form

        #region EventsHandlers

        /// <summary>
        /// Every branch first sends ACK_ENABLE with DISABLE, then sets the menu items for the
        /// chosen page. The page name is stored first, so it is current even if the command fails.
        /// </summary>
        private void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            constGlobal.TabPageNameSelected = e.TabPage.Name.ToString();

            // test 429 enable
            switch (e.TabPageIndex)
            {
                // First main page. Execute and Debug go off. The load/save state and lazy control
                // setup then follow the selected inner page, with the same logic as
                // tabCtrl429_Selected, so a change in one place needs the same change in the
                // other.
                case 0:
                    {
                        SendCommand("ACK_ENABLE", "DISABLE", false, false);
                        EnableExecuteDebugMenuItems(false);
                        // Index 2 of the inner tab turns load/save off. Any index outside 0 to 2
                        // leaves the menu items as they were, apart from Execute and Debug, which
                        // were just turned off.
                        switch (tabCtrl429.SelectedIndex)
                        {
                            case 0:
                                EnabledLoadSaveMenuItems(true);
                                // Only the visible sub page has its controls built and its tick
                                // reset. The other sub page is handled when it is selected.
                                switch (tabCtrlTxBufferBlock.SelectedIndex)
                                {
                                    case 0:
                                        if (myUCtrlTx429.Count == 0) InitMy429CtrlList();
                                        DoPopulateTxListChannel();
                                        txtick = transmittertick;
                                        break;
                                    case 1:
                                        if (myUCtrlTx429Blk.Count == 0) InitMyTx429BlkCtrlList();
                                        DoPopulateTxBlkListChannel();
                                        txblktick = txblocktick;
                                        break;
                                }
                                // Stored after the switch, so the name is recorded even for a sub
                                // page index that no case covers.
                                constGlobal.TabSubPageNameSelected = tabCtrlTxBufferBlock.SelectedTab.Name.ToString();
                                break;
                            case 1:
                                EnabledLoadSaveMenuItems(true);
                                switch (tabCtrlRxTrapSummary.SelectedIndex)
                                {
                                    case 0:
                                        if (myUCtrlRx429Trap.Count == 0) InitMyRx429TrapCtrlList();
                                        DoPopulateRxTrapListChannel();
                                        rxtick = receivertick;
                                        break;
                                    case 1:
                                        if (myUCtrlRx429Sum.Count == 0) InitMyRx429SummaryCtrlList();
                                        DoPopulateRxSumListChannel();
                                        rxtick = receivertick;
                                        break;
                                }
                                constGlobal.TabSubPageNameSelected = tabCtrlRxTrapSummary.SelectedTab.Name.ToString();
                                break;
                            // No controls are built and TabSubPageNameSelected is left unchanged
                            // on this inner page.
                            case 2:
                                EnabledLoadSaveMenuItems(false);
                                break;
                        }
                        break;
                    }
                // Second main page: load, save, execute and debug are all on.
                case 1:
                    {
                        SendCommand("ACK_ENABLE", "DISABLE", false, false);
                        EnabledLoadSaveMenuItems(true);
                        this.EnableExecuteDebugMenuItems(true);
                        break;
                    }
                // Third main page: only Save is on, in the menu and on the tool strip; Load and
                // Execute/Debug are off.
                case 2:
                    {
                        SendCommand("ACK_ENABLE", "DISABLE", false, false);
                        saveToolStripMenuItem.Enabled = true;
                        loadToolStripMenuItem.Enabled = false;
                        tstripLoad.Enabled = false;
                        tstripSave.Enabled = true;
                        this.EnableExecuteDebugMenuItems(false);
                        break;
                    }
                // Any other main page turns off load, save, execute and debug.
                default:
                    {
                        SendCommand("ACK_ENABLE", "DISABLE", false, false);
                        this.EnabledLoadSaveMenuItems(false);
                        this.EnableExecuteDebugMenuItems(false);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a change of the inner tab while the main page stays the same, so it repeats the
        /// inner switch from tabControlMain_Selected but sends no server command. Execute and Debug
        /// are left as they are.
        /// </summary>
        private void tabCtrl429_Selected(object sender, TabControlEventArgs e)
        {
            // An index outside 0 to 2 matches no case and changes nothing.
            switch (e.TabPageIndex)
            {
                case 0:
                    {
                        EnabledLoadSaveMenuItems(true);
                        switch (tabCtrlTxBufferBlock.SelectedIndex)
                        {
                            case 0:
                                if (myUCtrlTx429.Count == 0) InitMy429CtrlList();
                                DoPopulateTxListChannel();
                                txtick = transmittertick;
                                break;
                            case 1:
                                if (myUCtrlTx429Blk.Count == 0) InitMyTx429BlkCtrlList();
                                DoPopulateTxBlkListChannel();
                                txblktick = txblocktick;
                                break;
                        }
                        constGlobal.TabSubPageNameSelected = tabCtrlTxBufferBlock.SelectedTab.Name.ToString(); 
                        break;
                    }
                case 1:
                    {
                        EnabledLoadSaveMenuItems(true);
                        switch (tabCtrlRxTrapSummary.SelectedIndex)
                        {
                            case 0:
                                if (myUCtrlRx429Trap.Count == 0) InitMyRx429TrapCtrlList();
                                DoPopulateRxTrapListChannel();
                                rxtick = receivertick;
                                break;
                            case 1:
                                if (myUCtrlRx429Sum.Count == 0) InitMyRx429SummaryCtrlList();
                                DoPopulateRxSumListChannel();
                                rxtick = receivertick;
                                break;
                        }
                        constGlobal.TabSubPageNameSelected = tabCtrlRxTrapSummary.SelectedTab.Name.ToString(); 
                        break;
                    }
                case 2:
                    {
                        // The third inner page turns off load/save, as in the main page handler.
                        EnabledLoadSaveMenuItems(false);                        
                        break;
                    }
            }
        }
        #endregion // End Region Events

        #region FormControls
        /// <summary>
        /// Holds components that the form disposes along with itself.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataCommunicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuServerHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuVIHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem whatsThisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutSELLEZOToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tstripMain;
        private System.Windows.Forms.ToolStripButton tstripExit;
        private System.Windows.Forms.ToolStripSeparator tstripSep1;
        private System.Windows.Forms.ToolStripButton tstripLoad;
        private System.Windows.Forms.ToolStripButton tstripSave;
        private System.Windows.Forms.ToolStripSeparator tstripSep2;
        private System.Windows.Forms.ToolStripSeparator tstripSep3;
        private System.Windows.Forms.ToolStripSeparator tstripSep4;
        private System.Windows.Forms.ToolStripButton tstripHelp;
        private System.Windows.Forms.ToolTip toolTipControls;
        private NationalInstruments.UI.WindowsForms.NumericEdit numericEdit3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.SplitContainer splitStatusBar;
        public System.Windows.Forms.PictureBox usbstatuspic;
        public System.Windows.Forms.PictureBox connectionstatuspic;
        public System.Windows.Forms.ToolStripMenuItem enableContConnOptMnu;
        private System.Windows.Forms.ProgressBar cfgPrg;
        public System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageHealthStatus;
        private System.Windows.Forms.TabPage tabPageDiscreteIn;
        public System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.TabControl tabCtrl429;
        private System.Windows.Forms.TabPage tabPageTx;
        private System.Windows.Forms.TabPage tabPageRx;
        private System.Windows.Forms.TabControl tabCtrlTxBufferBlock;
        public System.Windows.Forms.SplitContainer splitTxSingle1;
        public System.Windows.Forms.SplitContainer splitTxSingle2;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuTxSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalPanes;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalPanes;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuNewPane;
        private System.Windows.Forms.ToolStripMenuItem mnuClosePane;
        public System.Windows.Forms.TabPage tabPage429;
        /// <summary>
        /// The error indicator that SetHash429Labels and other code use to show messages on a
        /// status picture.
        /// </summary>
        public System.Windows.Forms.ErrorProvider errorIndicator;
        private System.Windows.Forms.Button cmdClearLogFails;
        private System.Windows.Forms.TabControl tabCtrlRxTrapSummary;
        public System.Windows.Forms.SplitContainer splitRxTrap1;
        public System.Windows.Forms.SplitContainer splitRxTrap2;
        public System.Windows.Forms.TabPage tabPageTxSingle;
        public System.Windows.Forms.TabPage tabPageMultiLabelTrap;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuTrapSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalTrapPanes;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalTrapPanes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuNewTrapPane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseTrapPane;
        public System.Windows.Forms.SplitContainer splitRxSummary1;
        public System.Windows.Forms.SplitContainer splitRxSummary2;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuSumSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalSumPanes;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalSumPanes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuNewSumPane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseSumPane;
        public System.Windows.Forms.TabPage tabPageRxSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread pool thread, so its code must not
        /// touch controls directly.
        /// </summary>
        private System.ComponentModel.BackgroundWorker ReConnectBackPrc;
        public System.Windows.Forms.TabPage tabPageLogFails;
        private System.Windows.Forms.DataGridView dgdLabelDefinition;
        private System.Windows.Forms.BindingSource lbldefbindsource;
        /// <summary>
        /// The ten column fields line up with the ten CSV fields. SetHash429Labels fills rows by
        /// labeldefcols index, so the enum order must match the column order of lbldeftable.
        /// </summary>
        private System.Data.DataColumn labelcode;
        private System.Data.DataColumn labeltype;
        private System.Data.DataColumn eqptid;
        private System.Data.DataColumn defaulteqpt;
        private System.Data.DataColumn parametername;
        private System.Data.DataColumn parameterunits;
        private System.Data.DataColumn minrange;
        private System.Data.DataColumn maxrange;
        private System.Data.DataColumn sigbits;
        private System.Data.DataColumn resolution;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        /// <summary>
        /// Public, so code holding the form can reach the label definitions filled at construction.
        /// </summary>
        public System.Data.DataSet lbldefset;
        public System.Data.DataTable lbldeftable;
        private System.Windows.Forms.DataGridViewTextBoxColumn labelCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn typeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eqptIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn defaultEqptDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minRangeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxRangeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sigBitsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolutionDataGridViewTextBoxColumn;
        public System.Windows.Forms.SplitContainer splitTxBlk1;
        public System.Windows.Forms.SplitContainer splitTxBlk2;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuTxBlkSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalTxBlkPanes;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalTxBlkPanes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuNewTxBlkPane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseTxBlkPane;
        public System.Windows.Forms.TabPage tabPageTxBlock;
        public NationalInstruments.UI.WindowsForms.Led uutloopbackled;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread pool thread unless SynchronizingObject
        /// is set, unlike the Windows Forms timer below.
        /// </summary>
        private System.Timers.Timer sellezoTimer;
        private System.Windows.Forms.ToolStripMenuItem executeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem runSelectedStepsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loopOnSelectedStepsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem breakAtFirstStepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem breakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem terminateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableCommandTracingToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpTypeTest;
        private System.Windows.Forms.Label lblCompositePN;
        private System.Windows.Forms.ComboBox cboTypeTests;
        private System.Windows.Forms.Label lblSequenceFile;
        private System.Windows.Forms.Button cmdBrowseSeqFile;
        private System.Windows.Forms.Label lblSequences;
        private System.Windows.Forms.TextBox txtUUTSerialNumber;
        private System.Windows.Forms.Label lblUUTSerialNumber;
        private System.Windows.Forms.GroupBox grpSteps;
        private System.Windows.Forms.GroupBox grpSerialClockNumber;
        private System.Windows.Forms.TextBox txtClockNumber;
        private System.Windows.Forms.Label lblClockNumber;
        private System.Windows.Forms.GroupBox grpDataLog;
        private System.Windows.Forms.CheckBox chkPrintOnFail;
        private System.Windows.Forms.CheckBox chkLoopOnTest;
        private System.Windows.Forms.CheckBox chkDataLogEnable;
        private System.Windows.Forms.GroupBox grpReport;
        private System.Windows.Forms.Label lblNumPass;
        private System.Windows.Forms.TextBox txtNumPass;
        private System.Windows.Forms.Label lblNumFails;
        private System.Windows.Forms.TextBox txtNumFails;
        private System.Windows.Forms.GroupBox grpExecute;
        private System.Windows.Forms.Label lblNumberTest;
        private System.Windows.Forms.TextBox txtNumTests;
        private System.Windows.Forms.Button cmdPrintResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        public System.Windows.Forms.DataGridView dgdSequenceSteps;
        public System.Windows.Forms.DataGridView dgdResults;
        public System.Windows.Forms.TextBox txtSequenceFile;
        public System.Windows.Forms.ComboBox cboLSequences;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuSteps;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertStep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuToggleBreakStep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteStep;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertTests;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertSequenceCall;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertStatement;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertLabel;
        private System.Windows.Forms.ToolStripMenuItem mnuTest429;
        public System.Windows.Forms.ComboBox cboPartNumberList;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can update controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timerRunStateMachine;
        public System.Windows.Forms.TabPage tabPageTestExecutive;
        /// <summary>
        /// Results table held together with datasetResults and the two binding sources.
        /// </summary>
        private System.Data.DataTable TableResults;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Windows.Forms.BindingSource resultsBindingSource;
        private System.Windows.Forms.BindingSource resultsBindingSource1;
        public System.Data.DataSet datasetResults;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crvTestResults;
        private sellezoTestResults sellezoTestResults1;
        public System.Windows.Forms.ToolStripMenuItem runSequenceToolStripMenuItem;
        public System.Windows.Forms.Button cmdStartTest;
        private System.Windows.Forms.Button cmdResume;
        private System.Windows.Forms.Button cmdStepOver;
        private System.Windows.Forms.Button cmdBreak;
        private System.Windows.Forms.Button cmdTerminate;
        private System.Windows.Forms.ToolStripMenuItem stepOverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertMessagePopup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuEditMessage;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertDelay;
        public System.Windows.Forms.ListBox lstLogFails;
        public System.Windows.Forms.TabPage tabPageLbls;
        private ATG429RX.LabelDataSet labelDataSet1;
        private System.Windows.Forms.DataGridViewTextBoxColumn stepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn step;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuTxRS232;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalTxRS232Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalTxRS232Pane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuNewTxRS232Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseTxRS232Pane;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuRxRS232;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalRxRS232Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalRxRS232Pane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuNewRxRS232Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseRxRS232Pane;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuTxRS422;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalTxRS422Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalTxRS422Pane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnuNewTxRS422Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseTxRS422Pane;
        private System.Windows.Forms.ContextMenuStrip mnuContextMenuRxRS422;
        private System.Windows.Forms.ToolStripMenuItem mnuVerticalRxRS422Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuHorizontalRxRS422Pane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem mnuNewRxRS422Pane;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseRxRS422Pane;
        #endregion // End Region Controls
    }
}
