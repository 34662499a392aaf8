/*
 * Hosts the controls for one channel selector: an enable box, a reset button, speed, parity and
 * refresh switches, four display-format buttons and a grid over txTable's rows. The constructor
 * runs InitializeComponent, adds txTable's columns from txformatcols, switches refresh on and
 * writes the command strings into the controls. Checking a format button rebuilds the grid's
 * columns over the same rows and records the chosen format. Table and cell changes repaint the
 * active column. Each handler then raises a matching public event with this control as a third
 * argument, so the listener can reach the instance's properties and stored values.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using ATGUI;

namespace ATG429TX
{
    public partial class UCtrlTx429 : UserControl
    {
        /// <summary>
        /// Each event is raised only when it has a subscriber. It passes the inner control's sender
        /// and args through unchanged, with this control added.
        /// </summary>
        public event swhBitRate_OnStateChamged StateChangedOnBitRate;
        public event swhParity_OnStateChanged StateChangedOnParity;
        public event swhRefresh_OnStateChamged StateChangedOnRefreshData;
        public event chkEnable_OnCheckedChanged StateChangedOnEnableChannel;
        public event cboLChannel_OnSelectedIndexChannel SelecteIndexChangedOnListChannel;
        public event cmdReset_OnClick ClickOnResetChannel;
        public event optFields_OnCheckedChanged CheckedChangedOnFieldsFormat;
        public event optHex_OnCheckedChanged CheckedChangedOnHexFormat;
        public event optEngUnits_OnCheckedChanged CheckedChangedOnEngUnitsFormat;
        public event optBinary_OnCheckedChanged CheckedChangedOnBinaryFormat;
        public event dgdTX429_OnUserDeletingRow NotifyUserDeletRow;
        public event dgdTx429_OnCellEndEdit NotifyCellEndEdit;
        public event dgdTx429_OnUserDeletedRow NotifyUserDeletedRow;
        public event dgdTx429_OnCellBeginEdit NotifyCellBeginEdit;
        public event dgdTx429_OnCellValidating NotifyCellValidating;
        public event dgdTxData_OnCellValueChanged NotifyCellValueChanged;
        public event txlabelDataBindingSource_OnBindingComplete NotifyDataBindingSourceCompleted;

        /// <summary>
        /// These expose the inner controls so an event listener can read or drive them directly.
        /// </summary>
        public ComboBox ListChannelCtrl { get { return cbo_LChannel; } }
        public CheckBox EnableChannelCheckBox { get { return chk_Enable; } }
        public Button ResetChannelCtrl { get { return cmd_Reset; } }
        public UCtrlHSwitch BitRateSwitch { get { return swh_BitRate; } }
        public UCtrlHSwitch ParitySwitch { get { return swh_Parity; } }
        public UCtrlHSwitch RefreshDataSwitch { get { return swh_Refresh; } }
        public RadioButton FieldsFormatButton { get { return opt_Fields; } }
        public DataGridView TxDataGridView { get { return dgd_TxData; } }
        public DataSet Tx429Table { get { return txDataSet; } }

        /// <summary>
        /// Plain get/set storage for the caller's row bookkeeping. No check is made, so any int,
        /// negative included, is kept as given.
        /// </summary>
        private int _TxDgdViewCountRows;
        public int TxDgdViewCountRows
        {
            get { return _TxDgdViewCountRows; }
            set { _TxDgdViewCountRows = value; }
        }

        private int _TxDgdViewIndexCRow;
        public int TxDgdViewIndexCRow
        {
            get { return _TxDgdViewIndexCRow; }
            set { _TxDgdViewIndexCRow = value; }
        }

        // Starts true to match the refresh switch, which the constructor turns on.
        private bool _TxDgdViewRefreshData = true;
        /// <summary>
        /// Only a stored flag: setting it does not move swh_Refresh, so the caller has to keep the
        /// two in step.
        /// </summary>
        public bool TxDgdViewRefreshData
        {
            get { return _TxDgdViewRefreshData; }
            set { _TxDgdViewRefreshData = value; }
        }

        private bool _TxDgdViewPopulated;
        public bool TxDgdViewPopulated
        {
            get { return _TxDgdViewPopulated; }
            set { _TxDgdViewPopulated = value; }
        }

        /// <summary>
        /// Read-only from outside and set only in SetDataFormat. Until a format button is first
        /// checked, it holds the enum's default value.
        /// </summary>
        private dataformat _TxDataFormat;
        public dataformat TxDataFormat
        {
            get { return _TxDataFormat; }
        }

        /// <summary>
        /// The table has one string column per txformatcols member, active being a bool. New rows
        /// start with label 000, zero fields and bits, and active set.
        /// </summary>
        public UCtrlTx429()
        {
            InitializeComponent();
            // Enum.GetNames returns members in value order, so the table's columns follow the
            // enum. For example, activecol becomes a bool column defaulting to true, a name
            // starting with label defaults to "000", and every other name except units defaults to
            // "0".
            foreach (string name in Enum.GetNames(typeof(txformatcols)))
            {
                DataColumn column = txTable.Columns.Add(name, name == "activecol" ? typeof(bool) : typeof(string));
                // units gets no default, so its cell on a new row is DBNull until something fills
                // it.
                if (name != "units")
                    column.DefaultValue = name == "activecol" ? (object)true : name.StartsWith("label") ? "000" : "0";
            }
            swh_Refresh.SwitchCtrl.Value = true;
            // Runs after the switch is set, so the enable tag reflects the box's Checked state as
            // InitializeComponent left it.
            SetCommandControls();
        }

        public void PopulateListChannel(ArrayList channels)
        {
            // Items are appended, not replaced, so calling this twice lists the channels twice.
            // Setting index 0 raises SelectedIndexChanged and so SelecteIndexChangedOnListChannel.
            // An empty list selects nothing, and IsMyTx429Control then rejects every name.
            cbo_LChannel.Items.AddRange(channels.ToArray());
            if (cbo_LChannel.Items.Count > 0)
                cbo_LChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// True for the selected channel's own name and for that name followed by '_' and a
        /// suffix (TX1_ENABLE, TX1_SPEED), so TX10 is not taken for TX1.
        /// </summary>
        public bool IsMyTx429Control(string cmdname)
        {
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
            // The tag is a snapshot of Checked when this runs; toggling the box later leaves it
            // stale until this method is called again.
            chk_Enable.Tag = chk_Enable.Checked ? "TX_429_ENABLE = TRUE" : "TX_429_ENABLE = FALSE";
            cmd_Reset.Tag = "TX_429_RESET = TRUE";
            // CommandOn and CommandOff hold the strings for the switch's two positions.
            swh_BitRate.CommandOn = "TX_429_SPEED = HIGH";
            swh_BitRate.CommandOff = "TX_429_SPEED = LOW";
            swh_Parity.CommandOn = "TX_429_PARITY = ODD";
            swh_Parity.CommandOff = "TX_429_PARITY = EVEN";
        }

        /// <summary>
        /// Rebuilds the grid columns in the order of the layout enum. Hex and engineering views
        /// show the hex data column, which the program parses as hex.
        /// </summary>
        private void SetDataFormat(dataformat format, Type layout)
        {
            // Set first, so the format event raised right after this call already reads the new
            // value through TxDataFormat.
            _TxDataFormat = format;
            // Only the grid's view is rebuilt; the table, its rows and their values are untouched.
            dgd_TxData.Columns.Clear();
            foreach (string name in Enum.GetNames(layout))
            {
                string col = name;
                // In hex view, layout member datacol binds to datahex, while fields view binds it
                // to datacol. labelcol binds to labelname only in engunits view, and unitscol
                // always binds to units.
                if (name == "datacol" && format != dataformat.fields) col = "datahex";
                if (name == "labelcol" && format == dataformat.engunits) col = "labelname";
                if (name == "unitscol") col = "units";
                // DataPropertyName is set before Add: Mono binds a column's cells only when it is added.
                DataGridViewColumn column = name == "activecol" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.DataPropertyName = col;
                // Replace strips every "col", so labelcol is headed LABEL and unitscol UNITS.
                column.HeaderText = name.Replace("col", "").ToUpper();
                dgd_TxData.Columns.Add(column);
            }
            // New columns carry no back colour, so the red marks on inactive rows have to be
            // painted again.
            PaintActiveCells();
        }

        /// <summary>
        /// The active column is last in every layout; its cell is red on inactive rows, which is
        /// what the save code reads.
        /// </summary>
        private void PaintActiveCells()
        {
            int active = dgd_TxData.Columns.Count - 1;
            // The new-entry row is skipped, since it has no table row behind it yet.
            foreach (DataGridViewRow row in dgd_TxData.Rows)
                if (!row.IsNewRow)
                    row.Cells[active].Style.BackColor = Convert.ToBoolean(row.Cells[active].Value) ? Color.Empty : Color.Red;
        }

        /// <summary>
        /// Mono moves the grid's current cell onto its new-entry row when an empty table gets its
        /// first row, and that row then swallows the added one; the new-entry row is hidden meanwhile.
        /// </summary>
        private void txTable_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            // RowChanging fires before the row joins the table, so Count still reads 0 for the
            // first row only; RowChanged turns the new-entry row back on.
            if (e.Action == DataRowAction.Add && txlabelDataBindingSource.Count == 0)
                dgd_TxData.AllowUserToAddRows = false;
        }

        private void txTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Runs after every row change, not just adds. This restores the new-entry row and
            // repaints the row in case its active value changed.
            dgd_TxData.AllowUserToAddRows = true;
            PaintActiveCells();
        }

        private void swh_BitRate_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnBitRate != null)
                StateChangedOnBitRate(sender, e, this);
        }

        private void swh_Parity_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnParity != null)
                StateChangedOnParity(sender, e, this);
        }

        private void swh_Refresh_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnRefreshData != null)
                StateChangedOnRefreshData(sender, e, this);
        }

        private void chk_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (StateChangedOnEnableChannel != null)
                StateChangedOnEnableChannel(sender, e, this);
        }

        private void cbo_LChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelecteIndexChangedOnListChannel != null)
                SelecteIndexChangedOnListChannel(sender, e, this);
        }

        private void cmd_Reset_Click(object sender, EventArgs e)
        {
            if (ClickOnResetChannel != null)
                ClickOnResetChannel(sender, e, this);
        }

        private void opt_Fields_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked. Only the checked one rebuilds, but both forward their event, so listeners
            // get two calls per switch.
            if (opt_Fields.Checked)
                SetDataFormat(dataformat.fields, typeof(fieldscols));
            if (CheckedChangedOnFieldsFormat != null)
                CheckedChangedOnFieldsFormat(sender, e, this);
        }

        private void opt_Hex_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Hex.Checked)
                SetDataFormat(dataformat.hex, typeof(hexcols));
            if (CheckedChangedOnHexFormat != null)
                CheckedChangedOnHexFormat(sender, e, this);
        }

        private void opt_EngUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_EngUnits.Checked)
                SetDataFormat(dataformat.engunits, typeof(engcols));
            if (CheckedChangedOnEngUnitsFormat != null)
                CheckedChangedOnEngUnitsFormat(sender, e, this);
        }

        private void opt_Binary_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Binary.Checked)
                SetDataFormat(dataformat.binary, typeof(bincols));
            if (CheckedChangedOnBinaryFormat != null)
                CheckedChangedOnBinaryFormat(sender, e, this);
        }

        /// <summary>
        /// The cancel args are passed through, so a listener that sets Cancel keeps the row.
        /// </summary>
        private void dgd_TxData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (NotifyUserDeletRow != null)
                NotifyUserDeletRow(sender, e, this);
        }

        private void dgd_TxData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (NotifyCellEndEdit != null)
                NotifyCellEndEdit(sender, e, this);
        }

        private void dgd_TxData_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (NotifyUserDeletedRow != null)
                NotifyUserDeletedRow(sender, e, this);
        }

        private void dgd_TxData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (NotifyCellBeginEdit != null)
                NotifyCellBeginEdit(sender, e, this);
        }

        /// <summary>
        /// A listener setting Cancel on these args keeps the cell in edit mode.
        /// </summary>
        private void dgd_TxData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (NotifyCellValidating != null)
                NotifyCellValidating(sender, e, this);
        }

        private void dgd_TxData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The repaint comes before forwarding, so the listener already sees the active cell's
            // colour for the new value.
            PaintActiveCells();
            if (NotifyCellValueChanged != null)
                NotifyCellValueChanged(sender, e, this);
        }

        private void txlabelDataBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Forwards binding completion; the args carry the binding's state and any error to the
            // listener.
            if (NotifyDataBindingSourceCompleted != null)
                NotifyDataBindingSourceCompleted(sender, e, this);
        }
    }
}
