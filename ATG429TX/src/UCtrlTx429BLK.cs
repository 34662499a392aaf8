/*
 * Hosts the controls for a block of rows on one channel: an enable box, a reset button, speed,
 * parity and refresh switches, a rate field and four format buttons above a TxGrid. The grid is
 * bound through txBindingSource to txTable, the one table in txDataSet. The constructor runs
 * InitializeComponent, adds txTable's columns from txblkformatcols, switches refresh on and writes
 * command strings into the controls. A format button rebuilds the grid's columns over the same
 * rows; AutoGenerateColumns is off, so no other columns appear. Every handler ends by raising a
 * public event that adds this control, letting the listener drive the channel through the
 * properties.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ATGUI;

namespace ATG429TX
{
    public partial class UCtrlTx429BLK : UserControl
    {
        /// <summary>
        /// Each event is raised only when subscribed. It passes the inner control's sender and args
        /// through unchanged and adds this control.
        /// </summary>
        public event swhBitRate_TxBlkOnStateChamged TxBlkStateChangedOnBitRate;
        public event swhParity_TxBlkOnStateChanged TxBlkStateChangedOnParity;
        public event swhRefresh_TxBlkOnStateChamged TxBlkStateChangedOnRefreshData;
        public event chkEnable_TxBlkOnCheckedChanged TxBlkStateChangedOnEnableChannel;
        public event cboLChannel_TxBlkOnSelectedIndexChannel TxBlkSelecteIndexChangedOnListChannel;
        public event cmdReset_TxBlkOnClick TxBlkClickOnResetChannel;
        public event optFields_TxBlkOnCheckedChanged TxBlkCheckedChangedOnFieldsFormat;
        public event optHex_TxBlkOnCheckedChanged TxBlkCheckedChangedOnHexFormat;
        public event optEngUnits_TxBlkOnCheckedChanged TxBlkCheckedChangedOnEngUnitsFormat;
        public event optBinary_TxBlkOnCheckedChanged TxBlkCheckedChangedOnBinaryFormat;
        public event dgdTX429_TxBlkOnUserDeletingRow TxBlkNotifyUserDeletRow;
        public event dgdTx429_TxBlkOnCellEndEdit TxBlkNotifyCellEndEdit;
        public event dgdTx429_TxBlkOnUserDeletedRow TxBlkNotifyUserDeletedRow;
        public event dgdTx429_TxBlkOnCellBeginEdit TxBlkNotifyCellBeginEdit;
        public event dgdTx429_TxBlkOnCellValidating TxBlkNotifyCellValidating;
        /// <summary>
        /// The rate field has three events: its value change, a mouse press on it and focus leaving
        /// it.
        /// </summary>
        public event numRate_TxBlkOnAfterChangeValue TxBlkAfterChangeValueRate;
        public event dgdTxData_TxBlkOnCellValueChanged TxBlkNotifyCellValueChanged;
        public event numRate_TxBlkMouseDown TxBlkNotifyFocusRateNumericCtrl;
        public event numRate_TxBlkOnLeaveNumericRate TxBlkNotifyLostFocusRateNumericCtrl;

        public ComboBox TxBlkListChannelCtrl { get { return cbo_LChannel; } }
        public CheckBox TxBlkEnableChannelCheckBox { get { return chk_Enable; } }
        public UCtrlHSwitch TxBlkBitRateSwitch { get { return swh_BitRate; } }
        public UCtrlHSwitch TxBlkParitySwitch { get { return swh_Parity; } }
        public UCtrlHSwitch TxBlkRefreshDataSwitch { get { return swh_Refresh; } }
        /// <summary>
        /// Exposes the rate field, so a listener can read or set its value directly.
        /// </summary>
        public NumericEdit TxBlkRateNumericCtrl { get { return num_Rate; } }
        public RadioButton TxBlkFieldsFormatButton { get { return opt_Fields; } }
        public DataGridView TxBlkDataGridView { get { return dgd_TxData; } }
        /// <summary>
        /// The data set holds only the TxBlkLabels table, so callers reach the rows through its
        /// Tables collection.
        /// </summary>
        public DataSet Tx429Table { get { return txDataSet; } }

        /// <summary>
        /// Plain get/set storage for the caller's row bookkeeping. Nothing is checked, so any int,
        /// negative included, is kept.
        /// </summary>
        private int _TxBlkDgdViewCountRows;
        public int TxBlkDgdViewCountRows
        {
            get { return _TxBlkDgdViewCountRows; }
            set { _TxBlkDgdViewCountRows = value; }
        }

        private int _TxBlkDgdViewIndexCRow;
        public int TxBlkDgdViewIndexCRow
        {
            get { return _TxBlkDgdViewIndexCRow; }
            set { _TxBlkDgdViewIndexCRow = value; }
        }

        // Starts true to match the refresh switch, which the constructor turns on.
        private bool _TxBlkDgdViewRefreshData = true;
        /// <summary>
        /// Only a flag: setting it does not move swh_Refresh, so the caller keeps the two in step.
        /// </summary>
        public bool TxBlkDgdViewRefreshData
        {
            get { return _TxBlkDgdViewRefreshData; }
            set { _TxBlkDgdViewRefreshData = value; }
        }

        private blkdataformat _TxBlkDataFormat;
        /// <summary>
        /// Read-only outside and set only in SetDataFormat. Before any format button is checked, it
        /// holds the enum's default value.
        /// </summary>
        public blkdataformat TxBlkDataFormat
        {
            get { return _TxBlkDataFormat; }
        }

        /// <summary>
        /// The table has one string column per txblkformatcols member. New rows start with label
        /// 000 and zero fields and bits; position has no default, so a new row has no slot yet.
        /// </summary>
        public UCtrlTx429BLK()
        {
            InitializeComponent();
            // Columns.Add(name) with no type makes a string column, so every cell, position
            // included, holds text. Columns follow the enum's value order.
            foreach (string name in Enum.GetNames(typeof(txblkformatcols)))
            {
                DataColumn column = txTable.Columns.Add(name);
                // A name starting with label defaults to "000", and other names default to "0".
                // units and position are DBNull on a new row until a value is written.
                if (name != "units" && name != "position")
                    column.DefaultValue = name.StartsWith("label") ? "000" : "0";
            }
            swh_Refresh.SwitchCtrl.Value = true;
            // Runs last, so the enable tag reflects the box's Checked state as InitializeComponent
            // left it.
            SetCommandControlsTxBlk();
        }

        public void PopulateListChannelTxBlk(ArrayList channels)
        {
            // Items are appended, so a second call lists the channels twice. Selecting index 0
            // raises SelectedIndexChanged and so the list event. An empty list leaves nothing
            // selected, and IsMyTx429BlkControl then rejects every name.
            cbo_LChannel.Items.AddRange(channels.ToArray());
            if (cbo_LChannel.Items.Count > 0)
                cbo_LChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// True for the selected channel's own name and for that name followed by '_' and a
        /// suffix (TX1_BLK, TX1_ENABLE), so TX10 is not taken for TX1.
        /// </summary>
        public bool IsMyTx429BlkControl(string cmdname)
        {
            if (cbo_LChannel.SelectedItem == null)
                return false;
            string channel = cbo_LChannel.SelectedItem.ToString();
            return cmdname == channel || cmdname.StartsWith(channel + "_");
        }

        /// <summary>
        /// Commands are "NAME = value": the polling queries send the text before " =". The reset
        /// button needs no command here: the program clears the block itself.
        /// </summary>
        public void SetCommandControlsTxBlk()
        {
            // A snapshot of Checked at call time; later toggles leave the tag unchanged until this
            // runs again.
            chk_Enable.Tag = chk_Enable.Checked ? "TX_429_ENABLE = TRUE" : "TX_429_ENABLE = FALSE";
            // CommandOn and CommandOff hold the strings for the switch's two positions.
            swh_BitRate.CommandOn = "TX_429_SPEED = HIGH";
            swh_BitRate.CommandOff = "TX_429_SPEED = LOW";
            swh_Parity.CommandOn = "TX_429_PARITY = ODD";
            swh_Parity.CommandOff = "TX_429_PARITY = EVEN";
        }

        /// <summary>
        /// Rebuilds the grid columns in the order of the layout enum, leaving out activecol, which
        /// the block table has not. Hex and engineering views show the hex data column, which the
        /// program parses as hex.
        /// </summary>
        private void SetDataFormat(blkdataformat format, Type layout)
        {
            // Set first, so the format event raised right after this call reads the new value.
            _TxBlkDataFormat = format;
            // Only the view is rebuilt; txTable and its rows are untouched.
            dgd_TxData.Columns.Clear();
            foreach (string name in Enum.GetNames(layout))
            {
                string col = name;
                if (name == "activecol") continue;
                // positioncol binds to position, and unitscol to units. datacol binds to datahex
                // except in fields view, and labelcol binds to labelname only in engunits view.
                // For example, hex view over blkhexcols shows datacol's column filled from
                // datahex.
                if (name == "positioncol") col = "position";
                if (name == "datacol" && format != blkdataformat.fields) col = "datahex";
                if (name == "labelcol" && format == blkdataformat.engunits) col = "labelname";
                if (name == "unitscol") col = "units";
                // DataPropertyName is set before Add: Mono binds a column's cells only when it is added.
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = col;
                // Replace strips every "col", so positioncol is headed POSITION and labelcol
                // LABEL.
                column.HeaderText = name.Replace("col", "").ToUpper();
                dgd_TxData.Columns.Add(column);
            }
        }

        /// <summary>
        /// Mono moves the grid's current cell onto its new-entry row when an empty table gets its
        /// first row, and that row then swallows the added one; the new-entry row is hidden meanwhile.
        /// </summary>
        private void txTable_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            // RowChanging fires before the row joins, so Count reads 0 only while the first row is
            // being added.
            if (e.Action == DataRowAction.Add && txBindingSource.Count == 0)
                dgd_TxData.AllowUserToAddRows = false;
        }

        private void txTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Restored after every row change, not only adds. There is no active column here, so
            // nothing is repainted.
            dgd_TxData.AllowUserToAddRows = true;
        }

        private void swh_BitRate_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (TxBlkStateChangedOnBitRate != null)
                TxBlkStateChangedOnBitRate(sender, e, this);
        }

        private void swh_Parity_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (TxBlkStateChangedOnParity != null)
                TxBlkStateChangedOnParity(sender, e, this);
        }

        private void swh_Refresh_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (TxBlkStateChangedOnRefreshData != null)
                TxBlkStateChangedOnRefreshData(sender, e, this);
        }

        private void chk_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (TxBlkStateChangedOnEnableChannel != null)
                TxBlkStateChangedOnEnableChannel(sender, e, this);
        }

        private void cbo_LChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TxBlkSelecteIndexChangedOnListChannel != null)
                TxBlkSelecteIndexChangedOnListChannel(sender, e, this);
        }

        private void cmd_Reset_Click(object sender, EventArgs e)
        {
            // Only forwards; with no command tag on this button, the listener does all the reset
            // work.
            if (TxBlkClickOnResetChannel != null)
                TxBlkClickOnResetChannel(sender, e, this);
        }

        private void opt_Fields_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well as the one gaining it.
            // Only the checked one rebuilds, but both forward, so listeners get two calls per
            // switch.
            if (opt_Fields.Checked)
                SetDataFormat(blkdataformat.fields, typeof(blkfieldscols));
            if (TxBlkCheckedChangedOnFieldsFormat != null)
                TxBlkCheckedChangedOnFieldsFormat(sender, e, this);
        }

        private void opt_Hex_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Hex.Checked)
                SetDataFormat(blkdataformat.hex, typeof(blkhexcols));
            if (TxBlkCheckedChangedOnHexFormat != null)
                TxBlkCheckedChangedOnHexFormat(sender, e, this);
        }

        private void opt_EngUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_EngUnits.Checked)
                SetDataFormat(blkdataformat.engunits, typeof(blkengcols));
            if (TxBlkCheckedChangedOnEngUnitsFormat != null)
                TxBlkCheckedChangedOnEngUnitsFormat(sender, e, this);
        }

        private void opt_Binary_CheckedChanged(object sender, EventArgs e)
        {
            if (opt_Binary.Checked)
                SetDataFormat(blkdataformat.binary, typeof(blkbincols));
            if (TxBlkCheckedChangedOnBinaryFormat != null)
                TxBlkCheckedChangedOnBinaryFormat(sender, e, this);
        }

        private void dgd_TxData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The cancel args pass through, so a listener setting Cancel keeps the row.
            if (TxBlkNotifyUserDeletRow != null)
                TxBlkNotifyUserDeletRow(sender, e, this);
        }

        private void dgd_TxData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (TxBlkNotifyCellEndEdit != null)
                TxBlkNotifyCellEndEdit(sender, e, this);
        }

        private void dgd_TxData_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (TxBlkNotifyUserDeletedRow != null)
                TxBlkNotifyUserDeletedRow(sender, e, this);
        }

        private void dgd_TxData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (TxBlkNotifyCellBeginEdit != null)
                TxBlkNotifyCellBeginEdit(sender, e, this);
        }

        private void dgd_TxData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A listener setting Cancel on these args keeps the cell in edit mode.
            if (TxBlkNotifyCellValidating != null)
                TxBlkNotifyCellValidating(sender, e, this);
        }

        private void dgd_TxData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only forwarded; this grid has no cell colours to refresh when a value changes.
            if (TxBlkNotifyCellValueChanged != null)
                TxBlkNotifyCellValueChanged(sender, e, this);
        }

        private void num_Rate_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Raised by the rate field after its value has changed, with the field's own args
            // passed on.
            if (TxBlkAfterChangeValueRate != null)
                TxBlkAfterChangeValueRate(sender, e, this);
        }

        private void num_Rate_MouseDown(object sender, MouseEventArgs e)
        {
            // The designer wires MouseDown, not Enter, so tabbing into the field without a mouse
            // press does not raise this focus event.
            if (TxBlkNotifyFocusRateNumericCtrl != null)
                TxBlkNotifyFocusRateNumericCtrl(sender, e, this);
        }

        private void num_Rate_Leave(object sender, EventArgs e)
        {
            // Leave fires when focus moves to another control, pairing with the mouse-press event
            // above.
            if (TxBlkNotifyLostFocusRateNumericCtrl != null)
                TxBlkNotifyLostFocusRateNumericCtrl(sender, e, this);
        }
    }
}
