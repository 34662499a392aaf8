/*
 * Turns the user's actions on the 429 transmit block grid and on the RS-232 and RS-422 transmit
 * and receive panes into text commands, each passed to SendCommand for the address "<channel>_DO".
 * Block-grid handlers work out the row's label, sdi, data and SSM from columns that depend on the
 * grid's data format. They then pack these into one 23-bit field and send that single item, or
 * they resend the whole block through Tx429_ReSend_Block. These handlers share
 * TxBlkDgdViewRefreshData: an edit, a delete or focus on the rate control clears it, and the end
 * or cancel of that action restores it from the refresh switch, while most sends also reload
 * txblktick. The AddUCtrl methods create each serial pane, wire its events to the handlers here
 * and keep it in a per-kind list. The DoPopulate methods fill only channel lists that are still
 * empty, and speed, buffer size, reset and typed or file text go out as commands built from
 * control Tags.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ATGUI;
using EVRORO;
using ATGRS232;
using ATG422;
using ATG429RX;
using ATG429TX;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace sellezo
{
    public partial class sellezoMenu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds and sends one block item from a grid row. The label, sdi, data and SSM are read
        /// from the columns that the given format uses, and the result goes out as "TX_429_BLK =
        /// label, 0xHHHHHH,position" to the channel's _DO address. A row with no bound item sends
        /// nothing. Any conversion error lands in the catch and shows Invalid Data instead of
        /// sending, and that includes a label that is not octal or is above octal 377.
        /// </summary>
        private void Tx429_Send_Item(DataGridViewRow row, byte position, string channel, ATG429TX.blkdataformat format)
        {
          // These start at zero so that a format missing from the switch still reaches the label
          // check with known values.
          byte ssm = 0, sdi = 0;
          uint data = 0;
          int labelLength;
          string label = "";
          try
          {
               // Collect the item
               if (row.DataBoundItem != null)
               {
                    // Get the event, switch on the data format
                    switch (format)
                    {
                         // The numeric cell carries the sdi in its low two bits, so they are split
                         // off and data shifted down to match the reassembly below. The SSM
                         // comes separately from column 4 in binary.
                         case ATG429TX.blkdataformat.engunits:
                         			data = Convert.ToUInt32(row.Cells[2].Value.ToString(), 16);
                         			// For example, the hex text "15" (21) gives sdi 1 and, after
                         			// the shift on the next line, data 5.
                         			sdi = (byte)(data & 3);
                         			// 524287 is 0x7FFFF, a 19-bit mask, so data fills bits 2 to 20
                         			// when it is reassembled and does not reach the SSM bits.
                         			data = (data >> 2) & 524287;
                         			// A '-' only ends the label when it is past index 0. For
                         			// example, " 310-ALT" has '-' at index 4, giving " 310", which
                         			// is then trimmed to "310". A leading '-' keeps the whole
                         			// text.
                         			labelLength = row.Cells[1].Value.ToString().IndexOf('-') > 0 ? row.Cells[1].Value.ToString().IndexOf('-') : row.Cells[1].Value.ToString().Length;
                         			label = row.Cells[1].Value.ToString().Substring(0, labelLength).TrimStart(' ');
                         			// For example, "11" gives SSM 3.
                         			ssm = Convert.ToByte(row.Cells[4].Value.ToString(), 2); 
                              break;
                         // Each part has its own binary column and the label is plain text. The
                         // values are used as parsed, with no masking, unlike the other formats.
                         case ATG429TX.blkdataformat.fields:
                              ssm = Convert.ToByte(row.Cells[2].Value.ToString(), 2); 
                              data = Convert.ToUInt32(row.Cells[3].Value.ToString(), 2);
                              sdi = Convert.ToByte(row.Cells[4].Value.ToString(), 2);
                              label = row.Cells[5].Value.ToString();
                              break;
                         // The hex cell holds the whole 23-bit field, which is split here so the
                         // command below can rebuild it. For example, 0x600005 gives sdi 1, SSM 3 and data
                         // (0x600005 >> 2) & 0x7FFFF = 1, and it reassembles to 0x600005.
                         case ATG429TX.blkdataformat.hex:
							data = Convert.ToUInt32(row.Cells[2].Value.ToString(), 16);
							sdi = (byte)((data & 3));
							ssm = (byte)((data >> 21) & 3);
							data = (data >> 2) & 524287;
                         	 	label = row.Cells[3].Value.ToString();
                              break;
                         case ATG429TX.blkdataformat.binary:
					// Cell 2 is the high SSM bit and cell 3 the low one, so "1" and "0" give SSM
					// 2.
					ssm = (byte)(Convert.ToByte(row.Cells[3].Value.ToString(),2) | Convert.ToByte(row.Cells[2].Value.ToString(),2) <<1);
                         	// There is one cell per data bit: cell 22 is bit 0 and cell 4 is bit
                         	// 18, giving 19 bits. For example, only cell 4 set to "1" gives
                         	// 0x40000.
                         	data = Convert.ToUInt32(row.Cells[22].Value.ToString(), 2) |
						Convert.ToUInt32(row.Cells[21].Value.ToString(), 2) << 1 |
						Convert.ToUInt32(row.Cells[20].Value.ToString(), 2) << 2 |
						Convert.ToUInt32(row.Cells[19].Value.ToString(), 2) << 3 |
						Convert.ToUInt32(row.Cells[18].Value.ToString(), 2) << 4 |
						Convert.ToUInt32(row.Cells[17].Value.ToString(), 2) << 5 |
						Convert.ToUInt32(row.Cells[16].Value.ToString(), 2) << 6 |
						Convert.ToUInt32(row.Cells[15].Value.ToString(), 2) << 7 |
						Convert.ToUInt32(row.Cells[14].Value.ToString(), 2) << 8 |
						Convert.ToUInt32(row.Cells[13].Value.ToString(), 2) << 9 |
						Convert.ToUInt32(row.Cells[12].Value.ToString(), 2) << 10 |
						Convert.ToUInt32(row.Cells[11].Value.ToString(), 2) << 11 |
						Convert.ToUInt32(row.Cells[10].Value.ToString(), 2) << 12 |
						Convert.ToUInt32(row.Cells[9].Value.ToString(), 2) << 13 |
						Convert.ToUInt32(row.Cells[8].Value.ToString(), 2) << 14 |
						Convert.ToUInt32(row.Cells[7].Value.ToString(), 2) << 15 |
						Convert.ToUInt32(row.Cells[6].Value.ToString(), 2) << 16 |
						Convert.ToUInt32(row.Cells[5].Value.ToString(), 2) << 17 |
						Convert.ToUInt32(row.Cells[4].Value.ToString(), 2) << 18;
                              // Column 23 is the high sdi bit and column 24 the low one. The label
                              // is in column 25.
                              sdi = (byte)(Convert.ToByte(row.Cells[24].Value.ToString(), 2) | Convert.ToByte(row.Cells[23].Value.ToString(), 2) <<1);
                              // The label is read as text, to be checked as octal below.
                              label = row.Cells[25].Value.ToString();
                              break;
                    }
                    // check if the label is valid
                    if (Convert.ToByte(label, 8)!=0)
                    {
                         // Assemble the tx command
                         label = label + ", 0x" + Convert.ToString(sdi | (data << 2) | (ssm<<21), 16).PadLeft(6, '0') + "," + position;
                         // The command name from constGlobal goes first, as "<name> = <label>,
                         // 0x<field>,<position>".
                         label = constGlobal.TX_429_BLK + " = " + label;
                         // Send the command
						SendCommand(channel + "_DO", label, false, true);
                    }// if valid label
               }// non empty record
          }// try
          catch (Exception)
          {
					// Any failure while reading the cells or converting them ends here. Nothing is
					// sent and the grid is left as it is.
					MessageBox.Show("Invalid Data", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
     }
     /// <summary>
     /// Sends the edited row after a cell value changes. Header or unset indices (-1) and a missing
     /// current row are ignored. The row used is CurrentRow, not e.RowIndex. A position taken from
     /// column 0 selects between a single-item send and a full block resend. Afterwards the refresh
     /// flag is restored from the switch and txblktick is reloaded, which ends the hold that began
     /// in HandleTxBlkCellBeginEditEvent.
     /// </summary>
     private void HandleTxBlkCellValueChangedEvent(object sender,DataGridViewCellEventArgs e,object container)
     {
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   // This stays 0 for a format outside the switch, so such a row is sent as
                   // position 0.
                   Int16 position=0;
			    if (e.ColumnIndex!=-1 && e.RowIndex!=-1)
			    {
                        if (myControl.TxBlkDataGridView.CurrentRow != null)
                        {
                             // Get the event, switch on the data format
                             switch (myControl.TxBlkDataFormat)
                             {
                                  case ATG429TX.blkdataformat.engunits:
                                       // Every format keeps the position in column 0. DBNull maps
                                       // to -1. A null that is not DBNull converts to 0 through
                                       // Convert.ToInt16.
                                       position = myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value == System.DBNull.Value ? (Int16)(-1) : Convert.ToInt16(myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value);                                       
                                       break;
                                  case ATG429TX.blkdataformat.fields:
                                       position = myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value == System.DBNull.Value ? (Int16)(-1) : Convert.ToInt16(myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value);                                       
                                       break;
                                  case ATG429TX.blkdataformat.hex:
                                       position = myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value == System.DBNull.Value ? (Int16)(-1) : Convert.ToInt16(myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value); 
                                       break;
                                  case ATG429TX.blkdataformat.binary:
                                       position = myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value == System.DBNull.Value ? (Int16)(-1) : Convert.ToInt16(myControl.TxBlkDataGridView.CurrentRow.Cells[0].Value);                                          
                                       break;
                                  default: break;
                             }
                             // check position validity
                             if (position == -1)
							{
								// A row with no position is not sent on its own. Instead
								// Tx429_ReSend_Block is called with 0 and false.
								Tx429_ReSend_Block(myControl, 0, false);
							}
                             else
                                  Tx429_Send_Item(myControl.TxBlkDataGridView.CurrentRow, (byte) position, myControl.TxBlkListChannelCtrl.SelectedItem.ToString(), myControl.TxBlkDataFormat);
                             // Restores refresh from the switch now that the value is committed.
                             myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
		    		    	// Reloads the block tick after every send or resend from this handler.
		    		    	txblktick = txblocktick;
                        }// if valid row
		    	    }// if valid editor
	}
	/// <summary>
	/// Decides whether an edit may start on a block-grid cell. Refresh is cleared first. The row's
	/// label is then read from the format's label column and checked as octal. A cell other than
	/// the label cell is refused while the label is zero. This makes the user set the label before
	/// anything else in a row.
	/// </summary>
	private void HandleTxBlkCellBeginEditEvent(object sender,DataGridViewCellCancelEventArgs e,object container)
	{
                        UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                        // The "000" and column 0 defaults mean a format outside the switch refuses
                        // edits on every column except column 0.
                        string blabel="000";
                        int labelcolumn=0;
                        myControl.TxBlkDgdViewRefreshData=false;
		    		  switch (myControl.TxBlkDataFormat)
                              {
                                   case ATG429TX.blkdataformat.engunits:
                                        // This is the same before-'-' rule as Tx429_Send_Item, so
                                        // both read the same label from an engineering-units row.
                                        if (myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString().IndexOf('-') > 0)
                                             blabel = myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString().Substring(0, myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString().IndexOf('-')).TrimStart(' ');
                                        else
                                             blabel = myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString().TrimStart(' ');
                                        labelcolumn = 1;
                                        break;
                                   case ATG429TX.blkdataformat.fields:
                                        blabel = myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[5].Value.ToString();
                                        labelcolumn = 5;
                                        break;
                                   case ATG429TX.blkdataformat.hex:
                                        blabel = myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[3].Value.ToString();
                                        labelcolumn = 3;
                                        break;
                                   case ATG429TX.blkdataformat.binary:
                                        blabel = myControl.TxBlkDataGridView.Rows[e.RowIndex].Cells[25].Value.ToString();
                                        labelcolumn = 25;
                                        break;
                                   default: break;
                              }// switch blkdataformat
                              // not the label's cell index
						    if ((e.ColumnIndex != labelcolumn) && (Convert.ToByte(blabel,8)==0))
						    {
							    // A cancelled begin-edit starts no edit, so no end-edit follows,
							    // and the refresh flag is put back here. For example, label "000"
							    // and a click on column 2 land here, while column 1 in engunits is
							    // allowed.
							    myControl.TxBlkDgdViewRefreshData=myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
							    MessageBox.Show("Invalid Label", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
						    	    e.Cancel=true;
						    }
     }
     /// <summary>
     /// Ends the hold that began at HandleTxBlkCellBeginEditEvent by restoring the refresh flag
     /// from the switch.
     /// </summary>
     private void HandleTxBlkCellEndEditEvent(object sender,DataGridViewCellEventArgs e,object container)
     {
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   myControl.TxBlkDgdViewRefreshData=myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
               
     }
     /// <summary>
     /// Checks the hex data cell (column 2) before commit, for the engunits and hex formats only.
     /// Text is parsed as hex and anything that fails becomes UInt32.MaxValue, so one range test
     /// rejects both bad text and large values. For example, "7FFFFF" passes, while "800000" and
     /// "xyz" are refused. Cells in the fields and binary formats are not checked here, and their
     /// bad values show up as Invalid Data from Tx429_Send_Item.
     /// </summary>
     private void HandleTxBlkCellValidatingEvent(object sender,DataGridViewCellValidatingEventArgs e,object container)
     {
                   UInt32 temp=0;
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   switch (myControl.TxBlkDataFormat)
                   {
                        case ATG429TX.blkdataformat.engunits:
                        // validate the data to be only hex
                        if (e.ColumnIndex==2)
                             {
                                   // Do the check; text that is not hex, or an empty cell, is invalid
                                   try { temp = Convert.ToUInt32(e.FormattedValue.ToString(), 16); }
                                   catch { temp = UInt32.MaxValue; }
                                   // 0x7FFFFF is the largest 23-bit value, the full sdi/data/SSM
                                   // field built in Tx429_Send_Item.
                                   if (temp < 0 || temp > 0x7fffff)
                                   {
                                       // Refresh is restored before the message, and e.Cancel
                                       // keeps the user in the cell.
                                       myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
							MessageBox.Show("Invalid Data", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        e.Cancel = true;
                                   }// invalid data
                              }// if valid column
                              break;
                        // The hex format holds the whole field in column 2 as well, so it uses the
                        // same 23-bit bound.
                        case ATG429TX.blkdataformat.hex:
                              // Validate the data
                              if (e.ColumnIndex==2)
                             {
                                   // Do the check 
                                   try { temp = Convert.ToUInt32(e.FormattedValue.ToString(), 16); }
                                   catch { temp = UInt32.MaxValue; }
                                   if (temp < 0 || temp > 0x7fffff)
                                   {
                                        myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
							MessageBox.Show("Invalid Data", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        e.Cancel = true;
                                   }// invalid data
                              }// if valid column
                              break;
                        default:  break;
                   }
     }
     /// <summary>
     /// Runs after a confirmed delete. The stored row count is one less than the grid's Rows.Count,
     /// so 5 rows store 4. Refresh is restored only when exactly one row is selected. In any other
     /// case it stays cleared, as HandleTxBlkUserDeletingRow left it.
     /// </summary>
     private void HandleTxBlkUserDeletedRow(object sender,DataGridViewRowEventArgs e,object container)
     {
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   myControl.TxBlkDgdViewCountRows = myControl.TxBlkDataGridView.Rows.Count - 1;
                   if (myControl.TxBlkDataGridView.SelectedRows.Count == 1) myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;       
     }
     /// <summary>
     /// Asks the user to confirm a row delete, showing the channel, label and position. Refresh is
     /// cleared first. Yes leaves it cleared for HandleTxBlkUserDeletedRow to restore, and No
     /// restores it here. The label and position come from the format's columns.
     /// </summary>
     private void HandleTxBlkUserDeletingRow(object sender,DataGridViewRowCancelEventArgs e,object container)
     {
					string buff;
					string label = "";
					byte position = 0;
					UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                              myControl.TxBlkDgdViewRefreshData=false;
                         switch (myControl.TxBlkDataFormat)
                         {
                              case ATG429TX.blkdataformat.engunits:
                                   // The text before '-', or the whole text when it has none.
                                   label = e.Row.Cells[1].Value.ToString().Substring(0, (e.Row.Cells[1].Value.ToString().IndexOf('-') > 0) ? e.Row.Cells[1].Value.ToString().IndexOf('-') : e.Row.Cells[1].Value.ToString().Length).TrimStart(' ');
                                   // Positions are taken as a byte here, so a DBNull position
                                   // throws.
                                   position = Convert.ToByte(e.Row.Cells[0].Value);
                              // Every format takes the position from column 0 as a byte, so a
                              // value above 255 throws here as well.
                              break;
                              case ATG429TX.blkdataformat.fields:
                                   label = e.Row.Cells[5].Value.ToString();
                                   position = Convert.ToByte(e.Row.Cells[0].Value);
                              break;
                              case ATG429TX.blkdataformat.hex:
                                   label = e.Row.Cells[3].Value.ToString();
                                   position = Convert.ToByte(e.Row.Cells[0].Value);
                              break;
                              case ATG429TX.blkdataformat.binary:
                                   label = e.Row.Cells[25].Value.ToString();
                                   position = Convert.ToByte(e.Row.Cells[0].Value);
                              break;
                         }           
                         // Convert.ToString gives empty text for a null channel selection, so the
                         // prompt can be built before any channel is chosen.
                         buff = "Are you sure want to remove the selected label ( Channel = " + Convert.ToString(myControl.TxBlkListChannelCtrl.SelectedItem) + "  Label = " +  label + " Position = " + position.ToString() + " ) ?" ;
                         DialogResult boutonClique=MessageBox.Show(buff, "MADAC VI", MessageBoxButtons.YesNo);
                         // On Yes the row is removed from the grid, and the block is resent with
                         // this position and true only when a channel is selected.
                         if (boutonClique == DialogResult.Yes)
                         {
                                   // Remove the label; with no channel selected it only leaves the grid
                                   if (myControl.TxBlkListChannelCtrl.SelectedItem != null)
                                        Tx429_ReSend_Block(myControl, position, true);
				       		// The tick is reloaded even when no command was sent.
				       		txblktick = txblocktick;
						}
						else
						{
							// No keeps the row and turns refresh back on.
							myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
							// Cancel keeps the row in the grid.
							e.Cancel=true;
						}
					}
     /// <summary>
     /// Resends the whole block when the user changes the rate. Programmatic changes are skipped,
     /// so setting the value from code sends nothing. The call uses position 0 and false, then
     /// restores refresh and reloads the tick.
     /// </summary>
     private void HandleTxBlkAfterChangeValueRateEvent(object sender, AfterChangeNumericValueEventArgs e, object container)
     {
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   if (e.Action != NationalInstruments.UI.Action.Programmatic)
                   {
                        Tx429_ReSend_Block(myControl, 0, false);
                        myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
		    			txblktick = txblocktick;
                   }
     }
     /// <summary>
     /// A mouse action on the rate control clears refresh until focus leaves it.
     /// </summary>
     private void HandleTxBlkNotifyFocusRateNumericCtrlEvent(object sender, MouseEventArgs e, object container)
     {
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   myControl.TxBlkDgdViewRefreshData = false;
     }
     /// <summary>
     /// Pairs with the mouse handler above by restoring refresh from the switch.
     /// </summary>
     private void HandleTxBlkNotifyLostFocusRateNumericCtrlEvent(object sender, EventArgs e, object container)
     {
                   UCtrlTx429BLK myControl = (UCtrlTx429BLK) container;
                   myControl.TxBlkDgdViewRefreshData = myControl.TxBlkRefreshDataSwitch.SwitchCtrl.Value;
     }
          /// <summary>
          /// Fills only the channel lists that are still empty, so calling this again adds no
          /// duplicates. The RS-422 transmit panes use the same myTxChannels.
          /// </summary>
          private void DoPopulateTxRs232Channel()
          {
               foreach (UCtrlTxRs232 myControl in myUCtrlTxRS232)
               {
                    if (myControl.ListChannelCtrl.Items.Count <= 0)  myControl.PopulateListChannel(myTxChannels);
               }
          }
          /// <summary>
          /// Has no body, so calling it changes nothing.
          /// </summary>
          private void InitMyTxRS232CtrlList()
          {
          }
          /// <summary>
          /// Creates one RS-232 transmit pane filling the panel, fills its channel list and wires
          /// its events to the handlers in this class. It also attaches the shared context menu,
          /// keeps the pane in myUCtrlTxRS232 and adds it to the panel.
          /// </summary>
          private void AddUCtrlTxRS232(SplitterPanel p)
          {
               UCtrlTxRs232 myControl = new UCtrlTxRs232();
               myControl.Dock = DockStyle.Fill;
               myControl.PopulateListChannel(myTxChannels);
               myControl.StateChangedOnRefreshData += new ATGRS232.swhRefresh_OnStateChamged(HandleRefreshTxRS232DataStateChangedEvent);
               myControl.SelecteIndexChangedOnListChannel += new ATGRS232.cboLChannel_OnSelectedIndexChannel(HandleTxRS232ChannelSelectedIndexEvent);
               myControl.SelecteIndexChangedOnListSpeed += new ATGRS232.cboSpeed_OnSelectedIndexChanged(HandleTxRS232SpeedSelectedIndexEvent);
               myControl.ClickOnClearEditor += new ATGRS232.cmdClear_OnClick(HandleTxRS232ClearEditorClickEvent);
               myControl.CharacterPressedEditor += new ATGRS232.txtCharacters_OnKeyPress(this.HandleTxRS232CharacterPressedEditor);
               myControl.OpenTextFileSending += new ATGRS232.cboOpenFile_OnClick(HandleTxRs232OpenTextFileSending);
               myControl.TextBoxCharacters.ContextMenuStrip = mnuContextMenuTxRS232;
               // Transmit panes start at speed index 0, while receive and RS-422 panes start at 1.
               // The index is set after the speed handler is wired, and that handler sends nothing
               // while no channel is selected.
               myControl.ListSpeedCtrl.SelectedIndex = 0;
               // Add to the list
               myUCtrlTxRS232.Add(myControl);
               // Add to the panel
               p.Controls.Add(myControl);             
          }
          /// <summary>
          /// Sends a chosen text file line by line. Each line goes out as
          /// "&lt;TextBoxCharacters.Tag&gt; = line". The dialog opens in the application's startup
          /// folder and Cancel does nothing. An empty file sends nothing. Errors from the dialog,
          /// the reader or a send are shown in one message box.
          /// </summary>
          private void HandleTxRs232OpenTextFileSending(object sender,System.EventArgs e,object container)
     	 {
                   string sFileName="";
		    try
         	 {
                   OpenFileDialog myOpenFileDialog = new OpenFileDialog();
                   myOpenFileDialog.Title = "Load File";
                   myOpenFileDialog.InitialDirectory = Application.StartupPath;
                   if (myOpenFileDialog.ShowDialog() == DialogResult.OK)
                   {
                        sFileName = myOpenFileDialog.FileName;
                        using (StreamReader sr = new StreamReader(sFileName))
                        {
                             string line;
			 	    	    line = sr.ReadLine();
                             while (line != null)
                             {
                                  // The channel selection is checked again for each line, so lines
                                  // read while no channel is selected are dropped, not queued.
                                  UCtrlTxRs232 myControl = (UCtrlTxRs232) container;					 
							if (myControl.ListChannelCtrl.SelectedItem != null)
							{
                                       SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.TextBoxCharacters.Tag.ToString() + " = " + line, false, true);
							       // The tick is set to the fixed 30 after every line sent, as
							       // every other RS-232 transmit command here does.
							       rs232txtick = 30;
							}
                                  line = sr.ReadLine();
                             }// while
                        }// using
                   }// if OK
         	 }
         	 catch (Exception errormessage)
         	 {
				MessageBox.Show("The file could not be read.\n" + errormessage.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
         	 }         
          }
          /// <summary>
          /// Sends each typed character as soon as it is pressed, as its own command. For example,
          /// 'A' sends "&lt;TextBoxCharacters.Tag&gt; = A". Nothing is sent while no channel is
          /// selected.
          /// </summary>
          private void HandleTxRS232CharacterPressedEditor(object sender, KeyPressEventArgs e,object container)
          {
               UCtrlTxRs232 myControl = (UCtrlTxRs232) container;
			if (myControl.ListChannelCtrl.SelectedItem != null)
			{
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.TextBoxCharacters.Tag.ToString() + " = " + e.KeyChar, false, true);
				rs232txtick = 30;
			}
          }
          /// <summary>
          /// Only casts the container and takes no action.
          /// </summary>
          private void HandleRefreshTxRS232DataStateChangedEvent(object sender, ActionEventArgs e, object container)
          {
               UCtrlTxRs232 myControl = (UCtrlTxRs232) container;
          }
          /// <summary>
          /// On a new channel the tick is reloaded, SetCommandControls runs on the pane, and the
          /// typed text is cleared.
          /// </summary>
          private void HandleTxRS232ChannelSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlTxRs232 myControl = (UCtrlTxRs232) container;
			rs232txtick = 30;
                    myControl.SetCommandControls();
                    // Clear the edit buffer
                    myControl.TextBoxCharacters.Clear();
          }
          /// <summary>
          /// Sends "&lt;ListSpeedCtrl.Tag&gt; = &lt;selected speed text&gt;" only when both a speed
          /// and a channel are selected.
          /// </summary>
          private void HandleTxRS232SpeedSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlTxRs232 myControl = (UCtrlTxRs232) container;
               if (myControl.ListSpeedCtrl.SelectedItem != null && myControl.ListChannelCtrl.SelectedItem != null)
               {
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.ListSpeedCtrl.Tag.ToString() + " = " + myControl.ListSpeedCtrl.SelectedItem.ToString(), false, true);
				rs232txtick=30;
               }
          }
          /// <summary>
          /// Clears only the pane's text box. No command is sent.
          /// </summary>
          private void HandleTxRS232ClearEditorClickEvent(object sender, EventArgs e, object container)
          {
               UCtrlTxRs232 myControl = (UCtrlTxRs232) container;
               myControl.TextBoxCharacters.Clear();
          }
          /// <summary>
          /// Works the same as the transmit version, but fills receive panes from myRxChannels.
          /// </summary>
          private void DoPopulateRxRs232Channel()
          {
               foreach (UCtrlRxRs232 myControl in myUCtrlRxRS232)
               {
                    if (myControl.ListChannelCtrl.Items.Count <= 0)  myControl.PopulateListChannel(myRxChannels);
               }
          }
          /// <summary>
          /// Has no body, so calling it changes nothing.
          /// </summary>
          private void InitMyRxRS232CtrlList()
          {
          }
          /// <summary>
          /// Creates one RS-232 receive pane, wires its channel, speed, reset and buffer-size
          /// events, then keeps it in myUCtrlRxRS232 and adds it to the panel.
          /// </summary>
          private void AddUCtrlRxRS232(SplitterPanel p)
          {
               UCtrlRxRs232 myControl = new UCtrlRxRs232();
               myControl.Dock = DockStyle.Fill;
               myControl.PopulateListChannel(myRxChannels);
               myControl.StateChangedOnRefreshData += new ATGRS232.swhRefresh_OnStateChangedRx(HandleRefreshRxRS232DataStateChangedEvent);
               myControl.SelecteIndexChangedOnListChannel += new ATGRS232.cboLChannel_OnSelectedIndexRxChannel(HandleRxRS232ChannelSelectedIndexEvent);
               myControl.SelecteIndexChangedOnListSpeed += new ATGRS232.cboSpeed_OnSelectedIndexChangedRx(HandleRxRS232SpeedSelectedIndexEvent);
               myControl.ClickOnResetChannel += new ATGRS232.cmdReset_OnClickRx(HandleRxRS232ResetChannelClickEvent);
               myControl.ValueChangedOnBufferSize += new ATGRS232.numBufferSize_OnValueChanged(HandleRxRS232ValueChangedOnBufferSize);
               myControl.TextBoxCharacters.ContextMenuStrip = mnuContextMenuRxRS232;
               // Receive panes start at speed index 1.
               myControl.ListSpeedCtrl.SelectedIndex = 1;
               // Add to the list
               myUCtrlRxRS232.Add(myControl);
               // Add to the panel
               p.Controls.Add(myControl);
          }
          /// <summary>
          /// Sends the buffer size as "&lt;NumericSizeBuffer.Tag&gt; = value" when a channel is
          /// selected.
          /// </summary>
          private void HandleRxRS232ValueChangedOnBufferSize(object sender,System.EventArgs e,object container)
          {
               UCtrlRxRs232 myControl = (UCtrlRxRs232) container;
               if (myControl.ListChannelCtrl.SelectedItem != null)
               {
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.NumericSizeBuffer.Tag.ToString() + " = " + myControl.NumericSizeBuffer.Value.ToString(), false, true);
				// Receive commands reload rs232rxtick from rx232tick instead of the fixed 30 used
				// on the transmit side.
				rs232rxtick = rx232tick;
               }
          }
          private void HandleRefreshRxRS232DataStateChangedEvent(object sender, ActionEventArgs e, object container)
          {
               // Only casts the container and takes no action.
               UCtrlRxRs232 myControl = (UCtrlRxRs232) container;
          }
          /// <summary>
          /// The tick is reloaded even when no channel is selected, before the controls are reset
          /// and the text is cleared.
          /// </summary>
          private void HandleRxRS232ChannelSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlRxRs232 myControl = (UCtrlRxRs232) container;
			rs232rxtick = rx232tick;
               myControl.SetCommandControls();
               // Clear the edit buffer
               myControl.TextBoxCharacters.Clear();
          }
          /// <summary>
          /// The same rule as the transmit speed handler applies: both selections are needed before
          /// a command goes out.
          /// </summary>
          private void HandleRxRS232SpeedSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlRxRs232 myControl = (UCtrlRxRs232) container;
               if (myControl.ListSpeedCtrl.SelectedItem != null && myControl.ListChannelCtrl.SelectedItem != null)
               {
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.ListSpeedCtrl.Tag.ToString() + " = " + myControl.ListSpeedCtrl.SelectedItem.ToString(), false, true);
				rs232rxtick = rx232tick;
               }
          }
          /// <summary>
          /// A reset sends the bare ResetChannelCtrl Tag, with no " = value" part.
          /// </summary>
          private void HandleRxRS232ResetChannelClickEvent(object sender, EventArgs e, object container)
          {
               UCtrlRxRs232 myControl = (UCtrlRxRs232) container;
               if (myControl.ListChannelCtrl.SelectedItem != null)
               {
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.ResetChannelCtrl.Tag.ToString(),false,true);
				rs232rxtick = rx232tick;
               }
          }
          /// <summary>
          /// Fills RS-422 transmit channel lists from myTxChannels, and only those that are still
          /// empty.
          /// </summary>
          private void DoPopulateTxRs422Channel()
          {
               foreach (UCtrlTx422 myControl in myUCtrlTxRS422)
               {
                    if (myControl.ListChannelCtrl.Items.Count <= 0)  myControl.PopulateListChannel(myTxChannels);
               }
          }
          /// <summary>
          /// Has no body, so calling it changes nothing.
          /// </summary>
          private void InitMyTxRS422CtrlList()
          {
          }
          /// <summary>
          /// Creates one RS-422 transmit pane and wires five events. The refresh, enable and speed
          /// handlers take no action, so on these panes only a channel change and a reset do
          /// anything.
          /// </summary>
          private void AddUCtrlTxRS422(SplitterPanel p)
          {
               UCtrlTx422 myControl = new UCtrlTx422();
               myControl.Dock = DockStyle.Fill;
               myControl.PopulateListChannel(myTxChannels);
               myControl.StateChangedOnRefreshData += new ATG422.swhRefresh_OnStateChamged(HandleRefreshTxRS422DataStateChangedEvent);
               myControl.StateChangedOnEnableChannel += new ATG422.chkEnable_OnCheckedChanged(HandleTxRS422EnableCheckedChangedEvent);
               myControl.SelecteIndexChangedOnListChannel += new ATG422.cboLChannel_OnSelectedIndexChannel(HandleTxRS422ChannelSelectedIndexEvent);
               myControl.SelecteIndexChangedOnListSpeed += new ATG422.cboSpeed_OnSelectedIndexChanged(HandleTxRS422SpeedSelectedIndexEvent);
               myControl.ClickOnResetChannel += new ATG422.cmdReset_OnClick(HandleTxRS422ResetChannelClickEvent);
               myControl.TextBoxCharacters.ContextMenuStrip = mnuContextMenuTxRS422;
               myControl.ListSpeedCtrl.SelectedIndex = 1;
               // Add to the list
               myUCtrlTxRS422.Add(myControl);
               // Add to the panel
               p.Controls.Add(myControl);
          }
          /// <summary>
          /// Only casts the container and takes no action.
          /// </summary>
          private void HandleRefreshTxRS422DataStateChangedEvent(object sender, ActionEventArgs e, object container)
          {
               UCtrlTx422 myControl = (UCtrlTx422) container;
          }
          /// <summary>
          /// Only casts the container, so enabling a channel sends no command.
          /// </summary>
          private void HandleTxRS422EnableCheckedChangedEvent(object sender, EventArgs e, object container)
          {
               UCtrlTx422 myControl = (UCtrlTx422) container;
          }
          /// <summary>
          /// A channel change only calls SetCommandControls. No tick is reloaded and no text is
          /// cleared, unlike on the RS-232 panes.
          /// </summary>
          private void HandleTxRS422ChannelSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlTx422 myControl = (UCtrlTx422) container;
                    myControl.SetCommandControls();
          }
          /// <summary>
          /// Only casts the container, so a speed change sends no command here, unlike on the
          /// RS-232 panes.
          /// </summary>
          private void HandleTxRS422SpeedSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlTx422 myControl = (UCtrlTx422) container;
          }
          /// <summary>
          /// Sends the bare reset Tag when a channel is selected. No tick is reloaded, unlike the
          /// RS-232 receive reset.
          /// </summary>
          private void HandleTxRS422ResetChannelClickEvent(object sender, EventArgs e, object container)
          {
               UCtrlTx422 myControl = (UCtrlTx422) container;
               if (myControl.ListChannelCtrl.SelectedItem != null)
               {
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.ResetChannelCtrl.Tag.ToString(),false,true);
               }
          }
          /// <summary>
          /// Fills RS-422 receive channel lists from myRxChannels, and only those that are still
          /// empty.
          /// </summary>
          private void DoPopulateRxRs422Channel()
          {
               foreach (UCtrlRx422 myControl in myUCtrlRxRS422)
               {
                    if (myControl.ListChannelCtrl.Items.Count <= 0)  myControl.PopulateListChannel(myRxChannels);
               }
          }
          /// <summary>
          /// Has no body, so calling it changes nothing.
          /// </summary>
          private void InitMyRxRS422CtrlList()
          {
          }
          /// <summary>
          /// Creates one RS-422 receive pane wired like the transmit one, at speed index 1, and
          /// keeps it in myUCtrlRxRS422.
          /// </summary>
          private void AddUCtrlRxRS422(SplitterPanel p)
          {
               UCtrlRx422 myControl = new UCtrlRx422();
               myControl.Dock = DockStyle.Fill;
               myControl.PopulateListChannel(myRxChannels);
               myControl.StateChangedOnRefreshData += new ATG422.swhRefresh_OnStateChangedRx(HandleRefreshRxRS422DataStateChangedEvent);
               myControl.StateChangedOnEnableChannel += new ATG422.chkEnable_OnCheckedChangedRx(HandleRxRS422EnableCheckedChangedEvent);
               myControl.SelecteIndexChangedOnListChannel += new ATG422.cboLChannel_OnSelectedIndexRxChannel(HandleRxRS422ChannelSelectedIndexEvent);
               myControl.SelecteIndexChangedOnListSpeed += new ATG422.cboSpeed_OnSelectedIndexChangedRx(HandleRxRS422SpeedSelectedIndexEvent);
               myControl.ClickOnResetChannel += new ATG422.cmdReset_OnClickRx(HandleRxRS422ResetChannelClickEvent);
               myControl.TextBoxCharacters.ContextMenuStrip = mnuContextMenuRxRS422;
               myControl.ListSpeedCtrl.SelectedIndex = 1;
               // Add to the list
               myUCtrlRxRS422.Add(myControl);
               // Add to the panel
               p.Controls.Add(myControl);
          }
          /// <summary>
          /// Only casts the container and takes no action.
          /// </summary>
          private void HandleRefreshRxRS422DataStateChangedEvent(object sender, ActionEventArgs e, object container)
          {
               UCtrlRx422 myControl = (UCtrlRx422) container;
          }
          /// <summary>
          /// Only casts the container, so enabling a channel sends no command.
          /// </summary>
          private void HandleRxRS422EnableCheckedChangedEvent(object sender, EventArgs e, object container)
          {
               UCtrlRx422 myControl = (UCtrlRx422) container;
          }
          /// <summary>
          /// A channel change only calls SetCommandControls on the pane.
          /// </summary>
          private void HandleRxRS422ChannelSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlRx422 myControl = (UCtrlRx422) container;
                    myControl.SetCommandControls();
          }
          /// <summary>
          /// Only casts the container, so a speed change sends no command.
          /// </summary>
          private void HandleRxRS422SpeedSelectedIndexEvent(object sender, EventArgs e, object container)
          {
               UCtrlRx422 myControl = (UCtrlRx422) container;
          }
          /// <summary>
          /// Sends the bare reset Tag when a channel is selected, without reloading any tick.
          /// </summary>
          private void HandleRxRS422ResetChannelClickEvent(object sender, EventArgs e, object container)
          {
               UCtrlRx422 myControl = (UCtrlRx422) container;
               if (myControl.ListChannelCtrl.SelectedItem != null)
               {
                    SendCommand(myControl.ListChannelCtrl.SelectedItem.ToString()+"_DO", myControl.ResetChannelCtrl.Tag.ToString(),false,true);
               }
          }
     }
}
