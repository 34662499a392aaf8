/*
 * Event handlers and routines that turn rows of the ARINC 429 transmit grids into command strings
 * and send each one through SendCommand to the selected channel's "_DO" target. For single words,
 * grid edit and delete events call TransmitArincWord, which reads the row in the layout of the
 * current data format, packs sdi, data and ssm into one word and sends it with its label, rate and
 * mode. The edit handlers clear TxDgdViewRefreshData while a cell is edited or a delete is
 * confirmed, and set it back from the refresh switch afterwards. For blocks, AddUCtrlTx429Blk
 * creates each block control and attaches its events, and Tx429_ReSend_Block sends the whole grid
 * as numbered slots framed by the inactive, end and active block commands. Most handlers finish by
 * copying transmittertick into txtick, or txblocktick into txblktick.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ATGUI;

namespace sellezo
{
    public partial class sellezoMenu : Form
    {
          
        
#region ------------------------------------------------ ROUTINES Tx_429

        #region ------------------- TRANSMIT Arinc Word Record from Table data_grid_view

        /// <summary>
        /// Reads one row in the column layout of the given format, builds one word and sends one
        /// TX_429 command. With delete set, the mode is always "DELETE" and the active cell is not
        /// read. Any failing conversion, such as a bad digit, a null cell value or an out-of-range
        /// number, ends in the catch below, so the user sees "Invalid Data" and nothing is sent.
        /// Rows with no bound data item are skipped without a message.
        /// </summary>
        private void TransmitArincWord(DataGridViewRow row, string channel, ATG429TX.dataformat format, bool delete)
        {
            byte ssm = 0;
            byte sdi = 0;
            uint data = 0;

            string slabel = "";
            string mode = "";
            string rate = "";

            try
            {
                if (row.DataBoundItem != null)
                {
                    string strPar;

                    // Each case reads fixed column indexes, so these numbers must match the grid
                    // columns for that format. Only the binary case reads past cell 6.
                    switch (format)
                    {
                        case ATG429TX.dataformat.engunits:
                            // In Eng. Units the cell holds sdi in bits 0-1 and data above them. The
                            // mask drops bits 21-22, which come from ssm in cell 3.
                            data = System.Convert.ToUInt32(row.Cells[1].Value.ToString(), 16);
                            sdi = (byte)(data & 0x3);
                            data = (data >> 2) & 0x7ffff;

                            // The label is the text before the first '-', or the whole text when
                            // there is no dash or it comes first, with leading spaces removed.
                            // Example: " 203-Altitude" gives "203".
                            int pos = (row.Cells[0].Value.ToString().IndexOf('-') > 0) ? row.Cells[0].Value.ToString().IndexOf('-') : row.Cells[0].Value.ToString().Length;
                            slabel = row.Cells[0].Value.ToString().Substring(0, pos).TrimStart(new char[] { ' ' });

                            // Cell 3 holds ssm as base-2 text. Example: "10" gives 2.
                            ssm = System.Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                            // The rate text is copied into the command as it stands and followed
                            // by " mS".
                            rate = row.Cells[5].Value.ToString();
                            // Convert.ToBoolean cannot convert an empty (DBNull) cell, so such a
                            // row ends in the error message.
                            mode = (delete) ? "DELETE" : (System.Convert.ToBoolean(row.Cells[6].Value)) ? "ACTIVE" : "INACTIVE";
                            break;
                        // In Fields each part has its own base-2 cell: ssm in cell 1, data in cell
                        // 2, sdi in cell 3, and the label text in cell 4. Unlike the other cases,
                        // data gets no mask here.
                        case ATG429TX.dataformat.fields:
                            ssm = System.Convert.ToByte(row.Cells[1].Value.ToString(), 2);
                            data = System.Convert.ToUInt32(row.Cells[2].Value.ToString(), 2);
                            sdi = System.Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                            slabel = row.Cells[4].Value.ToString();
                            rate = row.Cells[5].Value.ToString();
                            mode = (delete) ? "DELETE" : (System.Convert.ToBoolean(row.Cells[6].Value)) ? "ACTIVE" : "INACTIVE";
                            break;
                        case ATG429TX.dataformat.hex:
                            data = System.Convert.ToUInt32(row.Cells[1].Value.ToString(), 16);
                            sdi = (byte)(data & 0x3);
                            // In Hex the cell holds the whole packed word in hex. Bits 21-22
                            // become ssm, bits 0-1 become sdi, and the 0x7ffff mask keeps the
                            // 19 bits in between. Example: 0x400041 gives ssm 2, sdi 1, data
                            // 0x10.
                            ssm = (byte)((data >> 21) & 0x3);
                            data = (data >> 2) & 0x7ffff;

                            // In Hex the label is in cell 2, the rate in cell 3 and the active
                            // flag in cell 4.
                            slabel = row.Cells[2].Value.ToString();
                            rate = row.Cells[3].Value.ToString();
                            mode = (delete) ? "DELETE" : (System.Convert.ToBoolean(row.Cells[4].Value)) ? "ACTIVE" : "INACTIVE";
                            break;
                       case ATG429TX.dataformat.binary:
                            // Cell 1 is the high ssm bit and cell 2 the low one. Each cell must
                            // parse as base-2 text, or the whole row fails.
                            ssm = (byte)(System.Convert.ToByte(row.Cells[2].Value.ToString(), 2) |
                                            System.Convert.ToByte(row.Cells[1].Value.ToString(), 2) << 1);
                            // Cells 21 down to 3 are data bits 0 to 18, one binary digit per
                            // cell, so cell 3 is the most significant bit of the 19-bit field.
                            data = System.Convert.ToUInt32(row.Cells[21].Value.ToString(), 2) |
                                           System.Convert.ToUInt32(row.Cells[20].Value.ToString(), 2) << 1 |
                                           System.Convert.ToUInt32(row.Cells[19].Value.ToString(), 2) << 2 |
                                           System.Convert.ToUInt32(row.Cells[18].Value.ToString(), 2) << 3 |
                                           System.Convert.ToUInt32(row.Cells[17].Value.ToString(), 2) << 4 |
                                           System.Convert.ToUInt32(row.Cells[16].Value.ToString(), 2) << 5 |
                                           System.Convert.ToUInt32(row.Cells[15].Value.ToString(), 2) << 6 |
                                           System.Convert.ToUInt32(row.Cells[14].Value.ToString(), 2) << 7 |
                                           System.Convert.ToUInt32(row.Cells[13].Value.ToString(), 2) << 8 |
                                           System.Convert.ToUInt32(row.Cells[12].Value.ToString(), 2) << 9 |
                                           System.Convert.ToUInt32(row.Cells[11].Value.ToString(), 2) << 10 |
                                           System.Convert.ToUInt32(row.Cells[10].Value.ToString(), 2) << 11 |
                                           System.Convert.ToUInt32(row.Cells[9].Value.ToString(), 2) << 12 |
                                           System.Convert.ToUInt32(row.Cells[8].Value.ToString(), 2) << 13 |
                                           System.Convert.ToUInt32(row.Cells[7].Value.ToString(), 2) << 14 |
                                           System.Convert.ToUInt32(row.Cells[6].Value.ToString(), 2) << 15 |
                                           System.Convert.ToUInt32(row.Cells[5].Value.ToString(), 2) << 16 |
                                           System.Convert.ToUInt32(row.Cells[4].Value.ToString(), 2) << 17 |
                                           System.Convert.ToUInt32(row.Cells[3].Value.ToString(), 2) << 18;
                            // Cell 22 is the high sdi bit and cell 23 the low one.
                            sdi = (byte)(System.Convert.ToByte(row.Cells[23].Value.ToString(), 2) |
                                           System.Convert.ToByte(row.Cells[22].Value.ToString(), 2) << 1);

                            // The binary layout ends with the label in cell 24, the rate in cell
                            // 25 and the active flag in cell 26.
                            slabel = row.Cells[24].Value.ToString();
                            rate = row.Cells[25].Value.ToString();
                            mode = (delete) ? "DELETE" : (System.Convert.ToBoolean(row.Cells[26].Value)) ? "ACTIVE" : "INACTIVE";
                            break;
                    }
                    
                    // The label is octal text. Example: "203" is 131. A label of octal zero, such
                    // as "000", sends nothing. A digit 8 or 9, or a value above octal 377, throws
                    // and reaches the error message.
                    if (System.Convert.ToByte(slabel, 8) != 0)
                    { 
                        // Word packing: bits 0-1 hold sdi, bits 2-20 the 19-bit data field, bits
                        // 21-22 ssm. Example: sdi=1, data=0x10, ssm=2 gives
                        // 0x1|0x40|0x400000 = 0x400041, sent as "0x400041".
                        UInt32 temppar = (sdi | data << 2) | ((UInt32)ssm << 21);

                        // Builds "<label>, 0x<hex>, <rate> mS, <mode>". The hex is lower case and
                        // padded to at least six digits. Example: label 203, word 0x400041, rate
                        // 100 and an active row give "203, 0x400041, 100 mS, ACTIVE".
                        strPar = slabel + ", 0x" + System.Convert.ToString(temppar, 16).PadLeft(6, '0') + ", "
                               + rate + " mS, " + mode;
                        // The TX_429 constant and " = " are put in front, and the target name is
                        // the channel followed by "_DO".
                        strPar = constGlobal.TX_429 + " = " + strPar;
                        SendCommand(channel + "_DO", strPar, false, true);         
                    }
                }
            }
            catch (Exception excpt)
            {
                MessageBox.Show("Invalid Data.\n" + excpt.Message, "MADAC VI",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion --------------------

#region ------------------------------------------------------- EVENTS do DATA GRID VIEW

        /// <summary>
        /// Runs for a change in any real cell; header events with index -1 are ignored. It sends
        /// the grid's CurrentRow, not the row at e.RowIndex, and only when a channel is selected.
        /// The container must be a UCtrlTx429, or the cast throws.
        /// </summary>
        private void HandleCellValueChangedEvent(object sender,
                                                 System.Windows.Forms.DataGridViewCellEventArgs e,
                                                 object container)
        {
            ATG429TX.UCtrlTx429 tx = (ATG429TX.UCtrlTx429)container;
            if ((tx.ListChannelCtrl.SelectedItem != null) && (e.ColumnIndex != -1) && (e.RowIndex != -1) && (tx.TxDataGridView.CurrentRow != null))
            {
                TransmitArincWord(tx.TxDataGridView.CurrentRow, tx.ListChannelCtrl.SelectedItem.ToString(), tx.TxDataFormat, false);
            }
         }

        /// <summary>
        /// Clears TxDgdViewRefreshData for the length of the edit. HandleCellEndEditEvent sets it
        /// back, and so does the refusal below. The label column cl depends on the format, so the
        /// test below can tell a label edit from any other edit.
        /// </summary>
        private void HandleCellBeginEditEvent(object sender,
                                              System.Windows.Forms.DataGridViewCellCancelEventArgs e,
                                              object container)
        {
            ATG429TX.UCtrlTx429 tx = (ATG429TX.UCtrlTx429)container;
            string label = "000";
            int cl = 0;
            
            tx.TxDgdViewRefreshData = false;

            switch (tx.TxDataFormat)
            {
                case ATG429TX.dataformat.engunits:
                    // The same dash rule as in TransmitArincWord: the text before a dash that is
                    // not first, else the whole cell, with leading spaces removed.
                    label = (tx.TxDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf('-') > 0) ? 
                    tx.TxDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0,
                       tx.TxDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf('-')).TrimStart(new char[] { ' ' }) :
                    tx.TxDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString().TrimStart(new char[] { ' ' });
                    cl = 0;
                    break;
                case ATG429TX.dataformat.fields:
                    label = tx.TxDataGridView.Rows[e.RowIndex].Cells[4].Value.ToString();
                    cl = 4;
                    break;
                case ATG429TX.dataformat.hex:
                    label = tx.TxDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    cl = 2;
                    break;
                case ATG429TX.dataformat.binary:
                    label = tx.TxDataGridView.Rows[e.RowIndex].Cells[24].Value.ToString();
                    cl = 24;
                    break;
            }

            // While a row's label is octal zero, only its label column may be edited. Example: in
            // binary format, with label "000", an edit of column 3 is refused, but an edit of
            // column 24 goes ahead.
            if ((e.ColumnIndex != cl) && (System.Convert.ToByte(label, 8) == 0))
            {
                // The cancelled edit never starts, so the refresh flag is set back here and not in
                // the end-edit handler.
                tx.TxDgdViewRefreshData = tx.RefreshDataSwitch.SwitchCtrl.Value;
                MessageBox.Show("Invalid Label", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Ends every accepted edit: the refresh flag again follows the refresh switch, and txtick
        /// gets transmittertick, the same step the confirmed delete takes.
        /// </summary>
        private void HandleCellEndEditEvent(object sender,
                                       System.Windows.Forms.DataGridViewCellEventArgs e,
                                       object container)
        {
            ATG429TX.UCtrlTx429 tx = (ATG429TX.UCtrlTx429)container;
            tx.TxDgdViewRefreshData = tx.RefreshDataSwitch.SwitchCtrl.Value;

            txtick = transmittertick;

        }

        /// <summary>
        /// Only the value column, cell 1, in Eng. Units and Hex is checked here. Binary and Fields
        /// cells are accepted as typed, and any bad text in them shows up later as the error in
        /// TransmitArincWord. The limit 0x7fffff is the 23-bit width of the packed word. Example:
        /// "7FFFFF" passes, while "800000" and "xyz" are refused.
        /// </summary>
        private void HandleCellValidatingEvent(object sender,
                                               System.Windows.Forms.DataGridViewCellValidatingEventArgs e,
                                               object container)
        {
            UInt32 vdata = 0;
            ATG429TX.UCtrlTx429 tx = (ATG429TX.UCtrlTx429)container;

            switch (tx.TxDataFormat)
            {
                case ATG429TX.dataformat.binary:
                    break;
                case ATG429TX.dataformat.engunits:
                case ATG429TX.dataformat.hex:
                    if (e.ColumnIndex == 1)
                    {
                        // Text that is not hex, or an empty cell, counts as invalid data.
                        try { vdata = System.Convert.ToUInt32(e.FormattedValue.ToString(), 16); }
                        catch { vdata = UInt32.MaxValue; }
                        // vdata is unsigned, so the < 0 test can never be true. Only values above
                        // 0x7fffff, which is 23 bits, are rejected.
                        if (vdata < 0 || vdata > 0x7fffff)
                        {
                            // The refresh flag is set back before the message, and cancelling
                            // keeps the cell in edit with its rejected text.
                            tx.TxDgdViewRefreshData = tx.RefreshDataSwitch.SwitchCtrl.Value;
                            MessageBox.Show("Invalid Data", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                    break;
                case ATG429TX.dataformat.fields:
                    break;
            }
        }

        #endregion -------------------------------- fim Events DGdView 

        #region -------------------------------------------- Events DGdViewCtrl Deleting Rows

        /// <summary>
        /// Stores the grid's row count minus one as the row count. The refresh flag follows the
        /// switch again only when exactly one row is selected. Otherwise it stays as
        /// HandleUserDeletingRow left it.
        /// </summary>
        private void HandleUserDeletedRow(object sender, DataGridViewRowEventArgs e, object container)
        {
            ATG429TX.UCtrlTx429 tx = (ATG429TX.UCtrlTx429)container;
            tx.TxDgdViewCountRows = tx.TxDataGridView.Rows.Count - 1;
            if (tx.TxDataGridView.SelectedRows.Count == 1)
            {
                tx.TxDgdViewRefreshData = tx.RefreshDataSwitch.SwitchCtrl.Value;
            }
        }

        /// <summary>
        /// Asks the user to confirm before a row leaves the grid. On Yes, a DELETE word for the
        /// row's label goes to the channel, so a later refresh does not bring the row back. On No,
        /// the delete is cancelled and the refresh flag follows the switch again.
        /// </summary>
        private void HandleUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e, object container)
        {
            DialogResult result;
            string label = "";
            string mens;

            ATG429TX.UCtrlTx429 tx = (ATG429TX.UCtrlTx429)container;
            // Refresh stays paused while the confirm dialog is open. If deletion goes ahead it is
            // restored in HandleUserDeletedRow, and a "No" answer restores it here.
            tx.TxDgdViewRefreshData = false;

            switch (tx.TxDataFormat)
            {
                case ATG429TX.dataformat.engunits:
                    // Cuts the label at a dash that is not the first character, else keeps the
                    // whole cell, and removes leading spaces.
                    int dash = e.Row.Cells[0].Value.ToString().IndexOf('-');
                    label = e.Row.Cells[0].Value.ToString().Substring(0,
                            (dash > 0) ? dash : e.Row.Cells[0].Value.ToString().Length).TrimStart(new char[] { ' ' });
                    break;
                case ATG429TX.dataformat.fields:
                    label = e.Row.Cells[4].Value.ToString();
                    break;
                case ATG429TX.dataformat.hex:
                    label = e.Row.Cells[2].Value.ToString();
                    break;
                case ATG429TX.dataformat.binary:
                    label = e.Row.Cells[24].Value.ToString();
                    break;
            }

            // The label in the question is read with the same column rules as in
            // HandleCellBeginEditEvent.
            mens = "Are you sure want to remove the selected label ( Channel = " + Convert.ToString(tx.ListChannelCtrl.SelectedItem)
                             + "  Label = " + label + " ) ?";
            result = MessageBox.Show(mens, "MADAC VI", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // Call to Transmit word with active deleted, in order to not be refresh the row deleted
                // after button resfresh or refresh in periodic mode
                // Call Routine to transmit Word
                // Only delete job, set inactive (delete) state, cell Active flag don`t care
                // With no channel selected the row only leaves the grid.
                if (tx.ListChannelCtrl.SelectedItem != null)
                    TransmitArincWord(e.Row, tx.ListChannelCtrl.SelectedItem.ToString(), tx.TxDataFormat, true);
                // txtick is set only when the delete goes ahead, and also when no channel is
                // selected.
                txtick = transmittertick;
            }
            else
            {
                tx.TxDgdViewRefreshData = tx.RefreshDataSwitch.SwitchCtrl.Value;
                e.Cancel = true;
            }
        }

        #endregion ------------------------------- END --- HandlingDeletingRows

#endregion -------------------------------------------------------------- END -- ROUTINES Tx_429 

#region --------------------------------------------- ROUTINES Tx_429_Blocks

#region ------------------------- EVENTS HANDLING UserControlTx429Blk
        /// <summary>
        /// Fills the channel list of each block control whose list is still empty, using
        /// myTxChannels. Controls that already have channels are left as they are. Each item in
        /// myUCtrlTx429Blk must be a UCtrlTx429BLK, or the cast throws.
        /// </summary>
        private void DoPopulateTxBlkListChannel()
        {
            ATG429TX.UCtrlTx429BLK myUCtrlBlk;

            foreach (Object item in this.myUCtrlTx429Blk)
            {
                myUCtrlBlk = (ATG429TX.UCtrlTx429BLK)item;
                if (myUCtrlBlk.TxBlkListChannelCtrl.Items.Count <= 0)
                {
                    myUCtrlBlk.PopulateListChannelTxBlk(this.myTxChannels);
                }
            }
        }

        /// <summary>
        /// Registers both block splitters, stores the first splitter's size in constGlobal, ticks
        /// the vertical-pane menu item, and puts one block control into Panel1 of each splitter.
        /// The new controls take their channel lists from myTxChannels at this point. If it is
        /// still empty, DoPopulateTxBlkListChannel can fill the lists later.
        /// </summary>
        private void InitMyTx429BlkCtrlList()
        {
            this.myTxBlkSplitters.Add(splitTxBlk1);
            this.myTxBlkSplitters.Add(splitTxBlk2);

            constGlobal.TxBlkSplitterWidth = splitTxBlk1.Width;
            constGlobal.TxBlkSplitterHeight = splitTxBlk1.Height;

            mnuHorizontalTxBlkPanes.Checked = false;
            mnuVerticalTxBlkPanes.Checked = true;

            AddUCtrlTx429Blk(splitTxBlk1.Panel1);
            AddUCtrlTx429Blk(splitTxBlk2.Panel1);
        }

        /// <summary>
        /// Builds one block control filling its panel, fills its channel list, and attaches the 19
        /// control events to the handlers of this form. The Fields format is checked after the
        /// handlers are attached. The control is added to myUCtrlTx429Blk and to the panel last.
        /// </summary>
        private void AddUCtrlTx429Blk(SplitterPanel p)
        {
            ATG429TX.UCtrlTx429BLK newUCtrl = new ATG429TX.UCtrlTx429BLK();

            newUCtrl.Dock = DockStyle.Fill;
            newUCtrl.PopulateListChannelTxBlk(this.myTxChannels);

            newUCtrl.TxBlkDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            newUCtrl.TxBlkStateChangedOnBitRate += new ATG429TX.swhBitRate_TxBlkOnStateChamged(HandleTxBlkBitRateStateChangedEvent);
            newUCtrl.TxBlkStateChangedOnParity += new ATG429TX.swhParity_TxBlkOnStateChanged(HandleTxBlkParityStateChangedEvent);
            newUCtrl.TxBlkStateChangedOnRefreshData += new ATG429TX.swhRefresh_TxBlkOnStateChamged(HandleTxBlkRefreshDataStateChangedEvent);
            newUCtrl.TxBlkStateChangedOnEnableChannel += new ATG429TX.chkEnable_TxBlkOnCheckedChanged(HandleTxBlkEnableCheckedChangedEvent);
            newUCtrl.TxBlkSelecteIndexChangedOnListChannel += new ATG429TX.cboLChannel_TxBlkOnSelectedIndexChannel(HandleTxBlkChannelSelectedIndexEvent);
            newUCtrl.TxBlkClickOnResetChannel += new ATG429TX.cmdReset_TxBlkOnClick(HandleTxBlkResetChannelClickEvent);

            newUCtrl.TxBlkCheckedChangedOnFieldsFormat += new ATG429TX.optFields_TxBlkOnCheckedChanged(HandleTxBlkFieldFormatCheckedChangedEvent);
            newUCtrl.TxBlkCheckedChangedOnHexFormat += new ATG429TX.optHex_TxBlkOnCheckedChanged(HandleTxBlkHexFormatCheckedChangedEvent);
            newUCtrl.TxBlkCheckedChangedOnEngUnitsFormat += new ATG429TX.optEngUnits_TxBlkOnCheckedChanged(HandleTxBlkEngUFormatCheckedChangedEvent);
            newUCtrl.TxBlkCheckedChangedOnBinaryFormat += new ATG429TX.optBinary_TxBlkOnCheckedChanged(HandleTxBlkBinaryFormatCheckedChangedEvent);

            newUCtrl.TxBlkNotifyUserDeletRow += new ATG429TX.dgdTX429_TxBlkOnUserDeletingRow(HandleTxBlkUserDeletingRow);
            newUCtrl.TxBlkNotifyCellEndEdit += new ATG429TX.dgdTx429_TxBlkOnCellEndEdit(HandleTxBlkCellEndEditEvent);
            newUCtrl.TxBlkNotifyUserDeletedRow += new ATG429TX.dgdTx429_TxBlkOnUserDeletedRow(HandleTxBlkUserDeletedRow);
            newUCtrl.TxBlkNotifyCellBeginEdit += new ATG429TX.dgdTx429_TxBlkOnCellBeginEdit(HandleTxBlkCellBeginEditEvent);
            newUCtrl.TxBlkNotifyCellValidating += new ATG429TX.dgdTx429_TxBlkOnCellValidating(HandleTxBlkCellValidatingEvent);
            newUCtrl.TxBlkAfterChangeValueRate += new ATG429TX.numRate_TxBlkOnAfterChangeValue(HandleTxBlkAfterChangeValueRateEvent);
            newUCtrl.TxBlkNotifyCellValueChanged += new ATG429TX.dgdTxData_TxBlkOnCellValueChanged(HandleTxBlkCellValueChangedEvent);

            newUCtrl.TxBlkNotifyFocusRateNumericCtrl += new ATG429TX.numRate_TxBlkMouseDown(HandleTxBlkNotifyFocusRateNumericCtrlEvent);
            newUCtrl.TxBlkNotifyLostFocusRateNumericCtrl += new ATG429TX.numRate_TxBlkOnLeaveNumericRate(HandleTxBlkNotifyLostFocusRateNumericCtrlEvent);

            newUCtrl.TxBlkFieldsFormatButton.Checked = true;

            this.myUCtrlTx429Blk.Add(newUCtrl);
            p.Controls.Add(newUCtrl);
        }

        /// <summary>
        /// Sends the bit-rate switch's CommandOff or CommandOn text to the selected channel. With
        /// no channel selected nothing is sent, but txblktick is still set. In the else branch b is
        /// already true, so the inner test always passes.
        /// </summary>
        private void HandleTxBlkBitRateStateChangedEvent(object sender, ActionEventArgs e, object container)
        {
            const bool myb_true = true;
            
            ATG429TX.UCtrlTx429BLK tx = (ATG429TX.UCtrlTx429BLK)container;
            bool b = tx.TxBlkBitRateSwitch.SwitchCtrl.Value;
            
            if (!b) 
            {
                if (tx.TxBlkListChannelCtrl.SelectedItem != null)
                {
                    SendCommand(tx.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO", tx.TxBlkBitRateSwitch.CommandOff, false, true);
                }
            }
            else
            {
                if (b == myb_true)
                {
                    if (tx.TxBlkListChannelCtrl.SelectedItem != null)
                    {
                        SendCommand(tx.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO", tx.TxBlkBitRateSwitch.CommandOn, false, true);
                    }
                }
            }
            
            txblktick = txblocktick;
        }

        /// <summary>
        /// Works like the bit-rate handler, but with the parity switch's CommandOff and CommandOn
        /// texts.
        /// </summary>
        private void HandleTxBlkParityStateChangedEvent(object sender, ActionEventArgs e, object container)
        {
            const bool myb_true = true;

            ATG429TX.UCtrlTx429BLK tx = (ATG429TX.UCtrlTx429BLK)container;
            bool b = tx.TxBlkParitySwitch.SwitchCtrl.Value;

            if (!b)
            {
                if (tx.TxBlkListChannelCtrl.SelectedItem != null)
                {
                    SendCommand(tx.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO", tx.TxBlkParitySwitch.CommandOff, false, true);
                }
            }
            else
            {
                if (b == myb_true)
                {
                    if (tx.TxBlkListChannelCtrl.SelectedItem != null)
                    {
                        SendCommand(tx.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO", tx.TxBlkParitySwitch.CommandOn, false, true);
                    }
                }
            }

            txblktick = txblocktick;
        }

        /// <summary>
        /// Copies the block refresh switch into TxBlkDgdViewRefreshData and sends nothing.
        /// </summary>
        private void HandleTxBlkRefreshDataStateChangedEvent(object sender, ActionEventArgs e, object container)
        {
            ATG429TX.UCtrlTx429BLK tx = (ATG429TX.UCtrlTx429BLK)container;
            tx.TxBlkDgdViewRefreshData = tx.TxBlkRefreshDataSwitch.SwitchCtrl.Value;                    
            txblktick = txblocktick;
        }

        /// <summary>
        /// The four format handlers only set txblktick. They send nothing and do not change the
        /// grid.
        /// </summary>
        private void HandleTxBlkFieldFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txblktick = txblocktick;
        }
        private void HandleTxBlkHexFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txblktick = txblocktick;
        }
        private void HandleTxBlkEngUFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txblktick = txblocktick;
        }
        private void HandleTxBlkBinaryFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txblktick = txblocktick;
        }

        /// <summary>
        /// When the channel changes, the control resets its command controls, empties the first
        /// table of Tx429Table and sets the row count and current-row index to zero. Only the local
        /// grid is cleared; no command is sent to either channel.
        /// </summary>
        private void HandleTxBlkChannelSelectedIndexEvent(object sender, EventArgs e, object container)
        {
            ATG429TX.UCtrlTx429BLK tx = (ATG429TX.UCtrlTx429BLK)container;

            tx.SetCommandControlsTxBlk();
            tx.Tx429Table.Tables[0].Rows.Clear();
            tx.TxBlkDgdViewCountRows = 0;
            tx.TxBlkDgdViewIndexCRow = 0;

            txblktick = txblocktick;
        }

        /// <summary>
        /// Stores the enable command text in the checkbox Tag and sends that text. With no channel
        /// selected nothing is sent and, unlike the switch handlers, txblktick is not set.
        /// </summary>
        private void HandleTxBlkEnableCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            ATG429TX.UCtrlTx429BLK tx = (ATG429TX.UCtrlTx429BLK)container;

            if (tx.TxBlkListChannelCtrl.SelectedItem != null)
            {
                tx.TxBlkEnableChannelCheckBox.Tag = ((tx.TxBlkEnableChannelCheckBox.Checked) ? "TX_429_ENABLE = TRUE" : "TX_429_ENABLE = FALSE");
                SendCommand(tx.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO", tx.TxBlkEnableChannelCheckBox.Tag.ToString(), false, true);
                txblktick = txblocktick;
            }
        }

        /// <summary>
        /// Sends the block delete command to the selected channel. With no channel selected,
        /// nothing happens and txblktick is not set.
        /// </summary>
        private void HandleTxBlkResetChannelClickEvent(object sender, EventArgs e, object container)
        {
            ATG429TX.UCtrlTx429BLK tx = (ATG429TX.UCtrlTx429BLK)container;
                     
            if (tx.TxBlkListChannelCtrl.SelectedItem != null)
            {
                Tx429_Delete_Block(tx.TxBlkListChannelCtrl.SelectedItem.ToString());
                              
                txblktick = txblocktick;
            }
        }

        /// <summary>
        /// Sends "0, 0x1, &lt;rate&gt; mS" after TX_429_BLK. Example: rate 50 gives
        /// "&lt;TX_429_BLK&gt; = 0, 0x1, 50 mS". Like the other three block commands, it carries
        /// label 0, a label the row paths in this file never send.
        /// </summary>
        public void Tx429_Active_Block(int rate, string channel)
        {
            string strPar;

            strPar = "0, 0x1, " + rate.ToString() + " mS";
            strPar = constGlobal.TX_429_BLK + " = " + strPar;
            SendCommand(channel + "_DO", strPar, false, true);
            
        }

        /// <summary>
        /// Sends "0, 0xFFFFFFFF, &lt;cpos&gt;". Tx429_ReSend_Block calls it with cpos 0 before any
        /// row.
        /// </summary>
        public void Tx429_Inactive_Block(byte cpos, string channel)
        {
            string strPar;

            strPar = "0, 0xFFFFFFFF, " + cpos.ToString();
            strPar = constGlobal.TX_429_BLK + " = " + strPar;
            SendCommand(channel + "_DO", strPar, false, true);
        }

        /// <summary>
        /// Sends "0, 0x000000, 0", with no position taken from the caller.
        /// </summary>
        public void Tx429_Delete_Block(string channel)
        {
            string strPar;

            strPar = "0, 0x000000, 0";
            strPar = constGlobal.TX_429_BLK + " = " + strPar;
            SendCommand(channel + "_DO", strPar, false, true);
           
        }

        /// <summary>
        /// Sends "0, 0x0, &lt;cpos&gt;". Tx429_ReSend_Block passes the number of slots used, so
        /// this lands in the slot after the last word.
        /// </summary>
        public void Tx429_End_Block(byte cpos, string channel)
        {
            string strPar;

            strPar = "0, 0x0, " + cpos.ToString();
            strPar = constGlobal.TX_429_BLK + " = " + strPar;
            SendCommand(channel + "_DO", strPar, false, true);
        }

        /// <summary>
        /// Sends the whole block grid again in grid order. First the inactive command with position
        /// 0, then one command per non-new row with its slot number, then the end and active
        /// commands if at least one slot was used. With delete set, the row whose position cell
        /// equals posdelete is left out and takes no slot, so later rows move down by one. Example:
        /// positions 0, 1, 2 with posdelete 1 fill slot 0 from row 0 and slot 1 from row 2, and the
        /// end marker goes in slot 2. A channel must be selected, because SelectedItem.ToString is
        /// called without a null test.
        /// </summary>
        private void Tx429_ReSend_Block(ATG429TX.UCtrlTx429BLK tx, byte posdelete, bool delete)
        {
            byte ssm = 0;
            byte sdi = 0;
            byte num = 0;
            short pos = 0;
            UInt32 data = 0;
            string label = "";
            string strPar;

            Tx429_Inactive_Block(num, tx.TxBlkListChannelCtrl.SelectedItem.ToString());

            foreach (DataGridViewRow row in tx.TxBlkDataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    switch (tx.TxBlkDataFormat)
                    {
                        case ATG429TX.blkdataformat.engunits:
                            // An empty position cell gives -1, which never equals a byte
                            // posdelete, so such rows are always kept.
                            pos = (row.Cells[0].Value == DBNull.Value) ? (short)-1 : System.Convert.ToInt16(row.Cells[0].Value);
                            // Block columns sit one to the right of the single-word grid because
                            // of the position column: the value is in cell 2, the label in cell 1
                            // and ssm in cell 4. Rows have no rate or mode; the block rate comes
                            // from TxBlkRateNumericCtrl.
                            data = System.Convert.ToUInt32(row.Cells[2].Value.ToString(), 16);
                            sdi = (byte)(data & 0x3);
                            data = (data >> 2) & 0x7ffff;

                            int pos2 = (row.Cells[1].Value.ToString().IndexOf('-') > 0) ? row.Cells[1].Value.ToString().IndexOf('-') : row.Cells[1].Value.ToString().Length;
                            label = row.Cells[1].Value.ToString().Substring(0, pos2).TrimStart(new char[] { ' ' });

                            ssm = System.Convert.ToByte(row.Cells[4].Value.ToString(), 2);
                            break;
                        case ATG429TX.blkdataformat.fields:
                            pos = (row.Cells[0].Value == DBNull.Value) ? (short)-1 : System.Convert.ToInt16(row.Cells[0].Value);
                            // In Fields, ssm, data and sdi are base-2 text in cells 2 to 4 and the
                            // label is in cell 5. As in the single-word path, data gets no mask.
                            ssm = System.Convert.ToByte(row.Cells[2].Value.ToString(), 2);
                            data = System.Convert.ToUInt32(row.Cells[3].Value.ToString(), 2);
                            sdi = System.Convert.ToByte(row.Cells[4].Value.ToString(), 2);

                            label = row.Cells[5].Value.ToString();
                            break;
                        case ATG429TX.blkdataformat.hex:
                            pos = (row.Cells[0].Value == DBNull.Value) ? (short)-1 : System.Convert.ToInt16(row.Cells[0].Value);
                            // This is the same unpacking as in the single-word hex case, but the
                            // word is in cell 2 and the label in cell 3.
                            data = System.Convert.ToUInt32(row.Cells[2].Value.ToString(), 16);
                            sdi = (byte)(data & 0x3);
                            ssm = (byte)((data >> 21) & 0x3);
                            data = (data >> 2) & 0x7ffff;

                            label = row.Cells[3].Value.ToString();
                            break;
                        case ATG429TX.blkdataformat.binary:
                            pos = (row.Cells[0].Value == DBNull.Value) ? (short)-1 : System.Convert.ToInt16(row.Cells[0].Value);
                            // In binary, ssm is in cells 2 and 3, the data bits are in cells 22
                            // down to 4 with cell 4 the most significant, sdi is in cells 23 and
                            // 24, and the label is in cell 25.
                            ssm = (byte)(System.Convert.ToByte(row.Cells[3].Value.ToString(), 2) |
                                           System.Convert.ToByte(row.Cells[2].Value.ToString(), 2) << 1);
                            data = System.Convert.ToUInt32(row.Cells[22].Value.ToString(), 2) |
                                           System.Convert.ToUInt32(row.Cells[21].Value.ToString(), 2) << 1 |
                                           System.Convert.ToUInt32(row.Cells[20].Value.ToString(), 2) << 2 |
                                           System.Convert.ToUInt32(row.Cells[19].Value.ToString(), 2) << 3 |
                                           System.Convert.ToUInt32(row.Cells[18].Value.ToString(), 2) << 4 |
                                           System.Convert.ToUInt32(row.Cells[17].Value.ToString(), 2) << 5 |
                                           System.Convert.ToUInt32(row.Cells[16].Value.ToString(), 2) << 6 |
                                           System.Convert.ToUInt32(row.Cells[15].Value.ToString(), 2) << 7 |
                                           System.Convert.ToUInt32(row.Cells[14].Value.ToString(), 2) << 8 |
                                           System.Convert.ToUInt32(row.Cells[13].Value.ToString(), 2) << 9 |
                                           System.Convert.ToUInt32(row.Cells[12].Value.ToString(), 2) << 10 |
                                           System.Convert.ToUInt32(row.Cells[11].Value.ToString(), 2) << 11 |
                                           System.Convert.ToUInt32(row.Cells[10].Value.ToString(), 2) << 12 |
                                           System.Convert.ToUInt32(row.Cells[9].Value.ToString(), 2) << 13 |
                                           System.Convert.ToUInt32(row.Cells[8].Value.ToString(), 2) << 14 |
                                           System.Convert.ToUInt32(row.Cells[7].Value.ToString(), 2) << 15 |
                                           System.Convert.ToUInt32(row.Cells[6].Value.ToString(), 2) << 16 |
                                           System.Convert.ToUInt32(row.Cells[5].Value.ToString(), 2) << 17 |
                                           System.Convert.ToUInt32(row.Cells[4].Value.ToString(), 2) << 18;
                            sdi = (byte)(System.Convert.ToByte(row.Cells[24].Value.ToString(), 2) |
                                           System.Convert.ToByte(row.Cells[23].Value.ToString(), 2) << 1);
                            label = row.Cells[25].Value.ToString();
                            break;
                    }

                    // Every row is sent unless delete is set and its position matches posdelete.
                    // Only the sent rows move num forward.
                    if ((!(delete)) || (pos != posdelete))
                    {
                        // Rows whose label is octal zero take no slot in the block but still
                        // advance num, so block positions follow grid order and not the count of
                        // sent words. num is a byte and the end marker takes the slot after the
                        // last word, so words fill slots 0 to 254 and later rows are not sent.
                        if (System.Convert.ToByte(label, 8) != 0x00 && num < 255)
                        {
                            UInt32 temppar = (sdi | data << 2) | ((UInt32)ssm << 21);
                            // Builds "<label>, 0x<hex>,<num>" with no space before the slot
                            // number. Example: label 203, word 0x400041, slot 3 gives "203,
                            // 0x400041,3".
                            strPar = label + ", 0x" + System.Convert.ToString(temppar, 16).PadLeft(6, '0') + "," + num;
                            strPar = constGlobal.TX_429_BLK + " = " + strPar;
                            SendCommand(tx.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO", strPar, false, true);
                        }

                        // Stops at 255 so the byte counter cannot wrap back to 0.
                        if (num < 255) num++;
                    }
                }
            }

            // With no rows used, only the inactive command has been sent, and the block gets no
            // end marker and no active command.
            if (num > 0)
            {
                Tx429_End_Block(num, tx.TxBlkListChannelCtrl.SelectedItem.ToString());
                Tx429_Active_Block((int)tx.TxBlkRateNumericCtrl.Value, tx.TxBlkListChannelCtrl.SelectedItem.ToString());
            }
            
        }
        #endregion --------------------

        #endregion ---------------------------- END --- ROUTINES Tx_429_BLOCK
    }
}
