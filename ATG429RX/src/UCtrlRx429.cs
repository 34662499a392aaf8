/*
 * A receiver pane that shows received words in a grid bound to the FormatCols table of its
 * RxDataSet and hands every user action to the host. Each control handler raises a matching public
 * event that carries the sender, the event arguments and this pane, so the host does the channel
 * work. The host reaches the inner controls and the pane's state through the public properties.
 * Checking a format radio button rebuilds the grid columns from a layout enum before its event
 * goes out. Record opens a CSV log whose writer the host reads through RxLogFileHandle, and Stop
 * closes it.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.UI;
using ATGUI;


namespace ATG429RX
{
    public partial class UCtrlRx429 : UserControl
    {
        /// <summary>
        /// Each event is raised only by its matching private handler below, with this pane as the
        /// third argument, so a host handler shared by several panes can tell which one fired.
        /// </summary>
        public event swhBitRate_OnStateChamged StateChangedOnRxBitRate;
        public event swhParity_OnStateChanged StateChangedOnRxParity;
        public event swhRefresh_OnStateChamged StateChangedOnRefreshRxData;
        public event chkEnable_OnCheckedChanged StateChangedOnEnableRxChannel;
        public event cboLChannel_OnSelectedIndexChannel SelecteIndexChangedOnRxListChannel;
        public event cmdReset_OnClick ClickOnResetRxChannel;
        public event optFields_OnCheckedChanged CheckedChangedOnRxFieldsFormat;
        public event optHex_OnCheckedChanged CheckedChangedOnRxHexFormat;
        public event optEngUnits_OnCheckedChanged CheckedChangedOnRxEngUnitsFormat;
        public event optBinary_OnCheckedChanged CheckedChangedOnRxBinaryFormat;

        /// <summary>
        /// The inner controls are exposed as they are, so the host can read, change or hide them
        /// directly.
        /// </summary>
        public ComboBox RxListChannelCtrl { get { return cbo_LChannel; } }
        public CheckBox EnableRxChannelCheckBox { get { return chk_Enable; } }
        public Button ResetRxChannelCtrl { get { return cmd_Reset; } }
        // Each switch holds its caption label, so hiding a switch (trap panes hide parity) hides
        // the caption too.
        public UCtrlHSwitch RxBitRateSwitch { get { return swh_BitRate; } }
        public UCtrlHSwitch RxParitySwitch { get { return swh_Parity; } }
        public UCtrlHSwitch RefreshRxDataSwitch { get { return swh_Refresh; } }
        public RadioButton RxFieldsFormatButton { get { return opt_Fields; } }
        public Button RxRecordCtrl { get { return cmd_Record; } }
        public Button RxStopCtrl { get { return cmd_Stop; } }
        public DataGridView RxDataGridView { get { return dgd_RxData; } }
        public BindingSource RxBindingSource { get { return rxBindingSource; } }
        public RxDataSet RxDataTables { get { return rxDataTables; } }

        /// <summary>
        /// Plain storage for the host: nothing in this class reads or writes these grid counters.
        /// </summary>
        private int _RxDgdViewCountRows;
        public int RxDgdViewCountRows
        {
            get { return _RxDgdViewCountRows; }
            set { _RxDgdViewCountRows = value; }
        }

        private int _RxDgdViewIndexCRow;
        public int RxDgdViewIndexCRow
        {
            get { return _RxDgdViewIndexCRow; }
            set { _RxDgdViewIndexCRow = value; }
        }

        // Starts true to match the refresh switch, which the constructor turns on.
        private bool _RxDgdViewRefreshData = true;
        public bool RxDgdViewRefreshData
        {
            get { return _RxDgdViewRefreshData; }
            set { _RxDgdViewRefreshData = value; }
        }

        private bool _RxDgdViewPopulated;
        public bool RxDgdViewPopulated
        {
            get { return _RxDgdViewPopulated; }
            set { _RxDgdViewPopulated = value; }
        }

        /// <summary>
        /// Set only by OpenRxLogFile. It is null until a Record dialog is accepted, and Stop closes
        /// the writer without clearing it, so a non-null value does not mean the file is still
        /// open.
        /// </summary>
        private StreamWriter _RxLogFileHandle;
        public StreamWriter RxLogFileHandle
        {
            get { return _RxLogFileHandle; }
        }

        /// <summary>
        /// Set only by SetDataFormat. It holds the enum's default value until a format radio button
        /// is first checked.
        /// </summary>
        private rxdataformat _RxDataFormat;
        public rxdataformat RxDataFormat
        {
            get { return _RxDataFormat; }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. With the
        /// enable box still unchecked at this point, SetCommandControls stores "RX_429_ENABLE =
        /// FALSE" in its Tag.
        /// </summary>
        public UCtrlRx429()
        {
            InitializeComponent();
            swh_Refresh.SwitchCtrl.Value = true;
            SetCommandControls();
        }

        /// <summary>
        /// Appends to any items already listed, so a second call duplicates them. Selecting index 0
        /// raises SelectedIndexChanged and so the forwarded event, while an empty list leaves no
        /// selection.
        /// </summary>
        public void PopulateListChannel(ArrayList channels)
        {
            cbo_LChannel.Items.AddRange(channels.ToArray());
            if (cbo_LChannel.Items.Count > 0)
                cbo_LChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// True for the selected channel's own name and for that name followed by '_' and a
        /// suffix (RX1_ENABLE, RX1_BUFFER), so RX10 is not taken for RX1.
        /// </summary>
        public bool IsMyRx429Control(string cmdname)
        {
            // With no selection nothing matches. A null cmdname with a channel selected throws in
            // StartsWith.
            if (cbo_LChannel.SelectedItem == null)
                return false;
            string channel = cbo_LChannel.SelectedItem.ToString();
            return cmdname == channel || cmdname.StartsWith(channel + "_");
        }

        /// <summary>
        /// Commands are "NAME = value": the polling queries send the text before " =".
        /// </summary>
        public void SetCommandControls()
        {
            // The enable Tag is fixed at call time. chk_Enable_CheckedChanged does not rewrite it,
            // so this method must be called again for the Tag to follow the box.
            chk_Enable.Tag = chk_Enable.Checked ? "RX_429_ENABLE = TRUE" : "RX_429_ENABLE = FALSE";
            cmd_Reset.Tag = "RX_429_RESET = TRUE";
            // Only bit rate and parity get command pairs. The refresh switch has none.
            swh_BitRate.CommandOn = "RX_429_SPEED = HIGH";
            swh_BitRate.CommandOff = "RX_429_SPEED = LOW";
            swh_Parity.CommandOn = "RX_429_PARITY = ODD";
            swh_Parity.CommandOff = "RX_429_PARITY = EVEN";
        }

        /// <summary>
        /// Rebuilds the grid columns in the order of the layout enum. Hex and engineering views
        /// show the hex data column, which the save code reads back as hex.
        /// </summary>
        private void SetDataFormat(rxdataformat format, Type layout)
        {
            // The format is stored before the columns are rebuilt, so a host reading RxDataFormat
            // from the forwarded event sees the new value.
            _RxDataFormat = format;
            dgd_RxData.Columns.Clear();
            foreach (string name in Enum.GetNames(layout))
            {
                string col = name;
                // Example: in a fields layout "datacol" binds to the datacol column, while in a
                // hex layout it binds to datahex. Each mapped name must be a FormatCols column,
                // built from formatcols, for its cells to show data.
                if (name == "datacol" && format != rxdataformat.fields) col = "datahex";
                if (name == "labelcol" && format == rxdataformat.engunits) col = "labelname";
                if (name == "unitscol") col = "units";
                // DataPropertyName is set before Add: Mono binds a column's cells only when it is added.
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = col;
                // Every "col" in the name is removed, so "labelcol" gets the header "LABEL" and
                // "unitscol" gets "UNITS".
                column.HeaderText = name.Replace("col", "").ToUpper();
                dgd_RxData.Columns.Add(column);
            }
        }

        /// <summary>
        /// Opens the data log with the two header lines the summary log loader expects; the
        /// program then writes one "CHANNEL_BUFFER,label, 0xdata, n MS" line per word.
        /// </summary>
        private void OpenRxLogFile(string fileName)
        {
            // The path is opened for writing from the start, replacing an existing file's
            // contents.
            _RxLogFileHandle = new StreamWriter(fileName);
            _RxLogFileHandle.WriteLine("429 Receiver Summary");
            _RxLogFileHandle.WriteLine("Channel,Label(Octal),Data,Time(Ms)");
        }

        private void cmd_Record_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Record a Data Logging File";
            sfd.Filter = "csv files (*.csv)|*.csv";
            // A cancelled dialog leaves any earlier writer untouched.
            if (sfd.ShowDialog() == DialogResult.OK)
                OpenRxLogFile(sfd.FileName);
        }

        private void cmd_Stop_Click(object sender, EventArgs e)
        {
            // Stop before any Record does nothing. Close flushes the buffered lines to the file.
            if (_RxLogFileHandle != null)
                _RxLogFileHandle.Close();
        }

        /// <summary>
        /// Each forwarding handler checks for subscribers first, because raising an event with none
        /// attached would throw.
        /// </summary>
        private void swh_BitRate_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnRxBitRate != null)
                StateChangedOnRxBitRate(sender, e, this);
        }

        private void swh_Parity_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnRxParity != null)
                StateChangedOnRxParity(sender, e, this);
        }

        private void swh_Refresh_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnRefreshRxData != null)
                StateChangedOnRefreshRxData(sender, e, this);
        }

        private void chk_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (StateChangedOnEnableRxChannel != null)
                StateChangedOnEnableRxChannel(sender, e, this);
        }

        private void cbo_LChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelecteIndexChangedOnRxListChannel != null)
                SelecteIndexChangedOnRxListChannel(sender, e, this);
        }

        private void cmd_Reset_Click(object sender, EventArgs e)
        {
            if (ClickOnResetRxChannel != null)
                ClickOnResetRxChannel(sender, e, this);
        }

        /// <summary>
        /// CheckedChanged fires on the button being unchecked as well as the one being checked. The
        /// Checked test lets only the newly checked button rebuild the columns, while the forwarded
        /// event goes out for both.
        /// </summary>
        private void opt_Fields_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Fields.Checked)
                SetDataFormat(rxdataformat.fields, typeof(rxfieldscols));
            if (CheckedChangedOnRxFieldsFormat != null)
                CheckedChangedOnRxFieldsFormat(sender, e, this);
        }

        private void opt_Hex_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Hex.Checked)
                SetDataFormat(rxdataformat.hex, typeof(rxhexcols));
            if (CheckedChangedOnRxHexFormat != null)
                CheckedChangedOnRxHexFormat(sender, e, this);
        }

        private void opt_EngUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_EngUnits.Checked)
                SetDataFormat(rxdataformat.engunits, typeof(rxengcols));
            if (CheckedChangedOnRxEngUnitsFormat != null)
                CheckedChangedOnRxEngUnitsFormat(sender, e, this);
        }

        private void opt_Binary_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Binary.Checked)
                SetDataFormat(rxdataformat.binary, typeof(rxbincols));
            if (CheckedChangedOnRxBinaryFormat != null)
                CheckedChangedOnRxBinaryFormat(sender, e, this);
        }
    }

    /// <summary>
    /// The two tables behind the grid: FormatCols (the live view) and FormatColsAll (every word
    /// kept), each with one string column per formatcols member, in that order.
    /// </summary>
    public class RxDataSet : DataSet
    {
        /// <summary>
        /// The designer's binding source selects a table by the name "FormatCols", so these table
        /// names must stay as they are.
        /// </summary>
        public DataTable FormatCols = new DataTable("FormatCols");
        public DataTable FormatColsAll = new DataTable("FormatColsAll");

        public RxDataSet()
        {
            foreach (string name in Enum.GetNames(typeof(formatcols)))
            {
                // Columns added by name alone hold strings. Both tables get the same columns in
                // enum order, so a row's values line up between them.
                FormatCols.Columns.Add(name);
                FormatColsAll.Columns.Add(name);
            }
            // Tables join the set only after their columns exist, so a binding to them finds the
            // full schema.
            Tables.Add(FormatCols);
            Tables.Add(FormatColsAll);
        }
    }
}
