/*
 * Builds and runs the ARINC 429 panes of the menu form: summary receive panes, trap receive panes
 * and transmit panes. Each kind is created two at a time, one in Panel1 of each of two splitters,
 * and kept in a list. Each pane's events go to handlers here. The handlers read the pane's
 * switches and selected channel and send a command through SendCommand to that channel's name with
 * "_DO" appended. Summary handlers then set srxtick to 5, trap handlers copy receivertick into
 * rxtick, and transmit handlers copy transmittertick into txtick. For summary panes,
 * RefreshAllSummaryRecords decodes every stored row through the shared hash429Labels table and
 * rewrites the row's display columns.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ATGUI;
using EVRORO;
using ATGRS232;
using ATG429RX;
using ATG429TX;

namespace sellezo
{
    /// <summary>
    /// Menu Central de Controle.
    /// </summary>
    public partial class sellezoMenu : Form
    {
        #region Init Summary-Rx-429-UCtrl

        /// <summary>
        /// Sets up the two summary panes. It records both splitters in mySummarySplitters, saves
        /// the first splitter's width and height in constGlobal, checks the vertical layout menu
        /// item and unchecks the horizontal one, then places a new pane in Panel1 of each splitter.
        /// The size is read before any pane is added to the splitters.
        /// </summary>
        private void InitMyRx429SummaryCtrlList()
        {
            mySummarySplitters.Add(splitRxSummary1);
            mySummarySplitters.Add(splitRxSummary2);
            constGlobal.SummarySplitterWidth = splitRxSummary1.Width;
            constGlobal.SummarySplitterHeight = splitRxSummary1.Height;
            mnuHorizontalSumPanes.Checked = false;
            mnuVerticalSumPanes.Checked = true;
            AddUCtrlSum429(splitRxSummary1.Panel1);
            AddUCtrlSum429(splitRxSummary2.Panel1);
        }

        /// <summary>
        /// Creates one summary pane docked to fill p and loads it with the receive channel names in
        /// myRxChannels. It wires ten of its events to the summary handlers below, and each handler
        /// gets the pane back as its container argument. The pane starts in fields format and is
        /// added to myUCtrlRx429Sum before it is placed on the panel.
        /// </summary>
        private void AddUCtrlSum429(SplitterPanel p)
        {
            UCtrlRx429 newUCtrl = new UCtrlRx429();
            newUCtrl.Dock = DockStyle.Fill;
            newUCtrl.PopulateListChannel(myRxChannels);
            newUCtrl.RxDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            newUCtrl.StateChangedOnRxBitRate += HandleRxSumBitRateStateChangedEvent;
            newUCtrl.StateChangedOnRxParity += HandleRxSumParityStateChangedEvent;
            newUCtrl.StateChangedOnRefreshRxData += HandleRxSumRefreshDataStateChangedEvent;
            newUCtrl.StateChangedOnEnableRxChannel += HandleRxSumEnableCheckedChangedEvent;
            newUCtrl.SelecteIndexChangedOnRxListChannel += HandleRxSumChannelSelectedIndexEvent;
            newUCtrl.ClickOnResetRxChannel += HandleRxSumResetChannelClickEvent;
            newUCtrl.CheckedChangedOnRxFieldsFormat += HandleRxSumFieldFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnRxHexFormat += HandleRxSumHexFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnRxEngUnitsFormat += HandleRxSumEngUFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnRxBinaryFormat += HandleRxSumBinaryFormatCheckedChangedEvent;

            newUCtrl.RxFieldsFormatButton.Checked = true;
            myUCtrlRx429Sum.Add(newUCtrl);
            p.Controls.Add(newUCtrl);
        }

        /// <summary>
        /// Picks the bit rate command from the switch: CommandOff when it reads false, CommandOn
        /// when it reads true. The two branches cover every bool value. With no channel selected
        /// nothing is sent, yet srxtick is still set to 5.
        /// </summary>
        private void HandleRxSumBitRateStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            const bool crtOn = true;
            // container is the pane that raised the event; any other type makes this cast throw
            // InvalidCastException.
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            
            bool curValue = newUCtrl.RxBitRateSwitch.SwitchCtrl.Value;
            if (curValue == false)
            {
                if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                {
                    // A selected channel named, for example, RX1 receives its command under
                    // "RX1_DO".
                    string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.RxBitRateSwitch.CommandOff, false, true);
                }
            }
            else if (curValue == crtOn)
            {
                if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.RxBitRateSwitch.CommandOn, false, true);
                }
            }
            srxtick = 5;
        }

        /// <summary>
        /// Same pattern as the bit rate handler, using the parity switch's CommandOff or CommandOn
        /// for the selected channel. srxtick is set to 5 whether or not a command was sent.
        /// </summary>
        private void HandleRxSumParityStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
            {
                const bool crtOn = true;
                UCtrlRx429 newUCtrl = (UCtrlRx429)container;

                bool curValue = newUCtrl.RxParitySwitch.SwitchCtrl.Value;
                if (curValue == false)
                {
                    if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                    {
                        string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                        SendCommand(curChannel, newUCtrl.RxParitySwitch.CommandOff, false, true);
                    }
                }
                else if (curValue == crtOn)
                {
                    if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                    {
                        string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                        SendCommand(curChannel, newUCtrl.RxParitySwitch.CommandOn, false, true);
                    }
                }
                srxtick = 5;
            }

        /// <summary>
        /// Rebuilds every row of the pane's FormatColsAll table from the raw data it already holds.
        /// Column 4 holds the label as octal text and column 34 holds the raw word. Each row is
        /// decoded through the atg429 object stored in hash429Labels under that label. Its parity,
        /// SSM, data and SDI fields are then written back as binary strings, single-bit columns, a
        /// name, units, an engineering value and a hex string. Only row values change here; the
        /// caller resets the binding to show them.
        /// </summary>
        public void RefreshAllSummaryRecords(UCtrlRx429 newUCtrl)
        {
            uint rxWord;
            uint hexdata;
            double dValue = 0.00;
            bool b429LabelToDecode;
            foreach (DataRow pRow in newUCtrl.RxDataTables.FormatColsAll.Rows)
            {
                // The label text is read in base 8, so "310" gives 3*64 + 1*8 + 0 = 200. Text
                // above "377" does not fit a byte, and Convert.ToByte throws OverflowException.
                byte lbl429 = Convert.ToByte(pRow[4].ToString(), 8);
                rxWord = Convert.ToUInt32(pRow[34]);

                // A copy is taken because Mirror429Label rewrites its ref argument, while lbl429
                // must stay unchanged as the key into hash429Labels.
                byte lbl429Replica = lbl429;
                // An unknown label gets a placeholder entry that keeps the row's label text and
                // has no unit. The placeholder stays in hash429Labels, so later rows and later
                // calls with that label reuse it.
                if (hash429Labels[lbl429] == null)
                {
                    hash429Labels[lbl429] = new atg429();
                    hash429Labels[lbl429].LabelWord = pRow[4].ToString();
                    hash429Labels[lbl429].LabelName = "Label not defined";
                    hash429Labels[lbl429].LabelUnit = "";
                }

                hash429Labels[lbl429].Mirror429Label(ref lbl429Replica);
                // The reworked label byte fills the low 8 bits and the raw word is shifted above
                // it. A replica of 0x05 and an rxWord of 0x000123 give 0x12305. Bits of rxWord
                // above bit 23 fall off the 32-bit result. Adding acts as OR here because the
                // shift leaves the low byte zero.
                hash429Labels[lbl429].RxArincWord = lbl429Replica + (rxWord << 8);
                hash429Labels[lbl429].DecodingArincDWord();
                // Parity is bit 31 of the word CalculateArincWord returns for the current parity
                // switch, which is passed as 1 when on and 0 when off. Shifting right by 31 and
                // masking with 1 leaves only that bit.
                hash429Labels[lbl429].Parity = (byte)((hash429Labels[lbl429].CalculateArincWord(hash429Labels[lbl429].RxArincWord, Convert.ToByte(newUCtrl.RxParitySwitch.SwitchCtrl.Value)) >> 31) & 0x0001);

                // decLabel is filled by GetDefaultGroup through ref. dValue is reset inside the
                // loop so a row never carries the previous row's value.
                bgroup decLabel = new bgroup();
                dValue = 0.00;
                // GetDefaultGroup reports whether a decoding group exists; when it returns false,
                // the row falls back to the label's own name and unit below, and its value is 0.
                b429LabelToDecode = hash429Labels[lbl429].GetDefaultGroup(ref decLabel);
                if (b429LabelToDecode)
                {
                    dValue = hash429Labels[lbl429].GetEngUnitValue(decLabel);
                }

                // Columns 0 to 4 hold the fields as grouped strings: parity, SSM padded to 2
                // digits, data padded to 19, SDI padded to 2, and the label text padded to 3, so
                // "12" becomes "012". Column 5 is not written.
                pRow[0] = Convert.ToString(hash429Labels[lbl429].Parity, 2);
                pRow[1] = Convert.ToString(hash429Labels[lbl429].SSM, 2).PadLeft(2, '0');
                pRow[2] = Convert.ToString(hash429Labels[lbl429].DataWord, 2).PadLeft(19, '0');
                pRow[3] = Convert.ToString(hash429Labels[lbl429].SDI, 2).PadLeft(2, '0');
                pRow[4] = hash429Labels[lbl429].LabelWord.PadLeft(3, '0');

                // Columns 6 to 29 repeat the same fields one bit per column. The order is parity,
                // SSM high then low, the 19 data bits from bit 18 down to bit 0 in columns 9 to
                // 27, then SDI high then low.
                pRow[6] = Convert.ToString(hash429Labels[lbl429].Parity, 2);
                // An SSM of 2 shows as 1 in column 7 and 0 in column 8; an SSM of 3 shows 1 in
                // both.
                pRow[7] = Convert.ToString(hash429Labels[lbl429].SSM >> 1, 2);
                pRow[8] = Convert.ToString(hash429Labels[lbl429].SSM & 0x0001, 2);

                pRow[9] = Convert.ToString(hash429Labels[lbl429].DataWord >> 18, 2);
                pRow[10] = Convert.ToString((hash429Labels[lbl429].DataWord >> 17) & 0x0001, 2);
                pRow[11] = Convert.ToString((hash429Labels[lbl429].DataWord >> 16) & 0x0001, 2);
                pRow[12] = Convert.ToString((hash429Labels[lbl429].DataWord >> 15) & 0x0001, 2);
                pRow[13] = Convert.ToString((hash429Labels[lbl429].DataWord >> 14) & 0x0001, 2);
                pRow[14] = Convert.ToString((hash429Labels[lbl429].DataWord >> 13) & 0x0001, 2);
                pRow[15] = Convert.ToString((hash429Labels[lbl429].DataWord >> 12) & 0x0001, 2);
                pRow[16] = Convert.ToString((hash429Labels[lbl429].DataWord >> 11) & 0x0001, 2);
                pRow[17] = Convert.ToString((hash429Labels[lbl429].DataWord >> 10) & 0x0001, 2);
                pRow[18] = Convert.ToString((hash429Labels[lbl429].DataWord >> 9) & 0x0001, 2);
                pRow[19] = Convert.ToString((hash429Labels[lbl429].DataWord >> 8) & 0x0001, 2);
                pRow[20] = Convert.ToString((hash429Labels[lbl429].DataWord >> 7) & 0x0001, 2);
                pRow[21] = Convert.ToString((hash429Labels[lbl429].DataWord >> 6) & 0x0001, 2);
                pRow[22] = Convert.ToString((hash429Labels[lbl429].DataWord >> 5) & 0x0001, 2);
                pRow[23] = Convert.ToString((hash429Labels[lbl429].DataWord >> 4) & 0x0001, 2);
                pRow[24] = Convert.ToString((hash429Labels[lbl429].DataWord >> 3) & 0x0001, 2);
                pRow[25] = Convert.ToString((hash429Labels[lbl429].DataWord >> 2) & 0x0001, 2);
                pRow[26] = Convert.ToString((hash429Labels[lbl429].DataWord >> 1) & 0x0001, 2);
                pRow[27] = Convert.ToString((hash429Labels[lbl429].DataWord) & 0x0001, 2);

                pRow[28] = Convert.ToString(hash429Labels[lbl429].SDI >> 1, 2);
                pRow[29] = Convert.ToString(hash429Labels[lbl429].SDI & 0x0001, 2);

                // Column 30 joins the padded label and a name with a dash, as in "012-" plus the
                // name. The name is the decoding group's ParameterName when a group was found,
                // otherwise the label's own LabelName; column 31 takes units from the same source.
                if (b429LabelToDecode)
                {
                    pRow[30] = hash429Labels[lbl429].LabelWord.PadLeft(3, '0') + "-" + decLabel.ParameterName;
                    pRow[31] = decLabel.Units;
                }
                else
                {
                    pRow[30] = hash429Labels[lbl429].LabelWord.PadLeft(3, '0') + "-" + hash429Labels[lbl429].LabelName;
                    pRow[31] = hash429Labels[lbl429].LabelUnit;
                }

                // Convert.ToString(double) formats with the current culture, so the decimal
                // separator follows the system setting.
                pRow[32] = Convert.ToString(dValue);

                // The hex column packs SDI into bits 0-1, the 19 data bits into bits 2-20 and SSM
                // into bits 21-22, leaving out label and parity. With SDI 1, DataWord 1 and SSM 3
                // the result is 1 | 4 | 0x600000 = 0x600005, shown as "600005". Padding keeps
                // smaller values at six digits, so 5 becomes "000005".
                hexdata = hash429Labels[lbl429].SDI | (hash429Labels[lbl429].DataWord << 2) | ((uint)hash429Labels[lbl429].SSM << 21);
                pRow[33] = Convert.ToString(hexdata, 16).PadLeft(6, '0').ToUpper();
            } // End ForEach DataRow                             
        }

        /// <summary>
        /// Switches the pane's grid between two tables. With refresh on, it binds to FormatCols and
        /// sets srxtick to 5. With refresh off, it rebuilds FormatColsAll through
        /// RefreshAllSummaryRecords and then binds to it, so the frozen view shows freshly decoded
        /// rows. The rows are rebuilt before the binding moves to FormatColsAll.
        /// </summary>
        private void HandleRxSumRefreshDataStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;

            newUCtrl.RxDgdViewRefreshData = newUCtrl.RefreshRxDataSwitch.SwitchCtrl.Value;
            if (newUCtrl.RefreshRxDataSwitch.SwitchCtrl.Value)
            {
                newUCtrl.RxBindingSource.DataMember = newUCtrl.RxDataTables.FormatCols.TableName;
                srxtick = 5;
            }
            else
            {
                RefreshAllSummaryRecords(newUCtrl);
                newUCtrl.RxBindingSource.DataMember = newUCtrl.RxDataTables.FormatColsAll.TableName;
            }

            // ResetBindings(false) makes the grid reread its list after the DataMember change;
            // false tells it the column layout is unchanged.
            newUCtrl.RxBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// The four summary format handlers only set srxtick to 5. They send no command and leave
        /// the tables untouched.
        /// </summary>
        private void HandleRxSumFieldFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            srxtick = 5;
        }

        private void HandleRxSumHexFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            srxtick = 5;
        }

        private void HandleRxSumEngUFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            srxtick = 5;
        }

        private void HandleRxSumBinaryFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            srxtick = 5;
        }

        /// <summary>
        /// Changing channel clears both tables and the filter, resets the grid binding, and zeroes
        /// the row count and current row index. This keeps rows from the previous channel from
        /// showing under the new one. SetCommandControls runs before the tables are emptied.
        /// </summary>
        private void HandleRxSumChannelSelectedIndexEvent(object sender, EventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;

            newUCtrl.SetCommandControls();
            newUCtrl.RxDataTables.FormatCols.Rows.Clear();
            newUCtrl.RxDataTables.FormatColsAll.Rows.Clear();
            newUCtrl.RxBindingSource.Filter = "";
            newUCtrl.RxBindingSource.ResetBindings(false);
            newUCtrl.RxDgdViewCountRows = 0;
            newUCtrl.RxDgdViewIndexCRow = 0;
            srxtick = 5;
        }

        /// <summary>
        /// Builds the enable command from the check box: "RX_429_ENABLE = TRUE" when checked and
        /// "RX_429_ENABLE = FALSE" otherwise. It stores the command in the box's Tag and sends that
        /// Tag text to the selected channel. With no channel selected, neither the Tag nor srxtick
        /// changes.
        /// </summary>
        private void HandleRxSumEnableCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
            {
                string enableCommand = newUCtrl.EnableRxChannelCheckBox.Checked ? "RX_429_ENABLE = TRUE" : "RX_429_ENABLE = FALSE";
                newUCtrl.EnableRxChannelCheckBox.Tag = enableCommand;
                string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                SendCommand(curChannel, newUCtrl.EnableRxChannelCheckBox.Tag.ToString(), false, true);
                srxtick = 5;
            }
        }

        /// <summary>
        /// Sends the text held in ResetRxChannelCtrl.Tag as the reset command, so that Tag must
        /// hold the command before the button is clicked. Nothing happens when no channel is
        /// selected.
        /// </summary>
        private void HandleRxSumResetChannelClickEvent(object sender, EventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
            {
                string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                SendCommand(curChannel, newUCtrl.ResetRxChannelCtrl.Tag.ToString(), false, true);
                srxtick = 5;
            }
        }
        #endregion

        # region Init Trap-Rx-429-UCtrl
        
        /// <summary>
        /// Fills each trap pane's channel list from myRxChannels only if the list is still empty.
        /// Panes that already list channels are left alone, so calling this again adds no second
        /// copy.
        /// </summary>
        private void DoPopulateRxTrapListChannel()
        {
            foreach (UCtrlRx429 u in myUCtrlRx429Trap)
            {
                if (u.RxListChannelCtrl.Items.Count <= 0)
                {
                    u.PopulateListChannel(myRxChannels);
                }
            }
        }

        /// <summary>
        /// Takes the seventh space-separated token as the channel name. A line with fewer than
        /// seven tokens throws IndexOutOfRangeException.
        /// </summary>
        public void AddNewRxChannel(string s)
        {
            // Split(' ') yields an empty token for each extra space, so two spaces in a row move
            // the channel name to a different index.
            string[] arrChannel = s.Split(' ');
            myRxChannels.Add(arrChannel[6]);
        }

        /// <summary>
        /// Same setup as the summary panes, but for the trap splitters. It records both splitters,
        /// saves the first one's size in constGlobal's trap fields, checks the vertical trap menu
        /// item, and places a trap pane in Panel1 of each.
        /// </summary>
        private void InitMyRx429TrapCtrlList()
        {
            myTrapSplitters.Add(splitRxTrap1);
            myTrapSplitters.Add(splitRxTrap2);
            constGlobal.TrapSplitterWidth = splitRxTrap1.Width;
            constGlobal.TrapSplitterHeight = splitRxTrap1.Height;
            mnuHorizontalTrapPanes.Checked = false;
            mnuVerticalTrapPanes.Checked = true;
            AddUCtrlTrap429(splitRxTrap1.Panel1);
            AddUCtrlTrap429(splitRxTrap2.Panel1);
        }

        /// <summary>
        /// Builds a trap pane like a summary pane but wires it to the trap handlers. It hides the
        /// pane's record control, stop control and parity switch. The pane is kept in
        /// myUCtrlRx429Trap.
        /// </summary>
        private void AddUCtrlTrap429(SplitterPanel p)
        {
            UCtrlRx429 newUCtrl = new UCtrlRx429();
            newUCtrl.Dock = DockStyle.Fill;
            newUCtrl.PopulateListChannel(myRxChannels);
            newUCtrl.RxDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            newUCtrl.StateChangedOnRxBitRate += HandleRxBitRateStateChangedEvent;
            newUCtrl.StateChangedOnRxParity += HandleRxParityStateChangedEvent;
            newUCtrl.StateChangedOnRefreshRxData += HandleRxRefreshDataStateChangedEvent;
            newUCtrl.StateChangedOnEnableRxChannel += HandleRxEnableCheckedChangedEvent;
            newUCtrl.SelecteIndexChangedOnRxListChannel += HandleRxChannelSelectedIndexEvent;
            newUCtrl.ClickOnResetRxChannel += HandleRxResetChannelClickEvent;
            newUCtrl.CheckedChangedOnRxFieldsFormat += HandleRxFieldFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnRxHexFormat += HandleRxHexFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnRxEngUnitsFormat += HandleRxEngUFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnRxBinaryFormat += HandleRxBinaryFormatCheckedChangedEvent;

            newUCtrl.RxRecordCtrl.Visible = false;
            newUCtrl.RxStopCtrl.Visible = false;
            newUCtrl.RxParitySwitch.Visible = false;

            newUCtrl.RxFieldsFormatButton.Checked = true;
            myUCtrlRx429Trap.Add(newUCtrl);
            p.Controls.Add(newUCtrl);
        }

        /// <summary>
        /// Same command logic as the summary bit rate handler. Trap handlers differ in that they
        /// copy receivertick into rxtick instead of setting srxtick to 5, and they do so even when
        /// no channel is selected.
        /// </summary>
        private void HandleRxBitRateStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            const bool crtOn = true;
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            
            bool curValue = newUCtrl.RxBitRateSwitch.SwitchCtrl.Value;
            if (curValue == false)
            {
                if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.RxBitRateSwitch.CommandOff, false, true);
                }
            }
            else if (curValue == crtOn)
            {
                if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.RxBitRateSwitch.CommandOn, false, true);
                }
            }
            rxtick = receivertick;
        }

        /// <summary>
        /// Parity counterpart for trap panes: CommandOff when the switch reads false, CommandOn
        /// when it reads true. rxtick then takes receivertick whether or not a command went out.
        /// </summary>
        private void HandleRxParityStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            const bool crtOn = true;
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;

            bool curValue = newUCtrl.RxParitySwitch.SwitchCtrl.Value;
            if (curValue == false)
            {
                if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.RxParitySwitch.CommandOff, false, true);
                }
            }
            else if (curValue == crtOn)
            {
                if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.RxParitySwitch.CommandOn, false, true);
                }
            }
            rxtick = receivertick;
        }

        /// <summary>
        /// Unlike the summary version, this only records the switch state in RxDgdViewRefreshData.
        /// It does not switch tables, rebuild rows or reset the binding.
        /// </summary>
        private void HandleRxRefreshDataStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;

            newUCtrl.RxDgdViewRefreshData = newUCtrl.RefreshRxDataSwitch.SwitchCtrl.Value;
            rxtick = receivertick;
        }

        /// <summary>
        /// Each of the four trap format handlers only copies receivertick into rxtick.
        /// </summary>
        private void HandleRxFieldFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            rxtick = receivertick;
        }

        private void HandleRxHexFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            rxtick = receivertick;
        }

        private void HandleRxEngUFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            rxtick = receivertick;
        }

        private void HandleRxBinaryFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            rxtick = receivertick;
        }

        /// <summary>
        /// Clears only the FormatCols table and the filter and zeroes the row counters.
        /// FormatColsAll is not cleared and the bindings are not reset here, unlike the summary
        /// version.
        /// </summary>
        private void HandleRxChannelSelectedIndexEvent(object sender, EventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            
            newUCtrl.SetCommandControls();
            newUCtrl.RxDataTables.FormatCols.Rows.Clear();
            newUCtrl.RxBindingSource.Filter = "";
            newUCtrl.RxDgdViewCountRows = 0;
            newUCtrl.RxDgdViewIndexCRow = 0;
            rxtick = receivertick;
        }

        /// <summary>
        /// Same enable logic as on summary panes: it stores "RX_429_ENABLE = TRUE" or
        /// "RX_429_ENABLE = FALSE" in the check box's Tag before sending it. rxtick changes only
        /// when a channel is selected.
        /// </summary>
        private void HandleRxEnableCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
            {
                string enableCommand = newUCtrl.EnableRxChannelCheckBox.Checked ? "RX_429_ENABLE = TRUE" : "RX_429_ENABLE = FALSE";
                newUCtrl.EnableRxChannelCheckBox.Tag = enableCommand;
                string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                SendCommand(curChannel, newUCtrl.EnableRxChannelCheckBox.Tag.ToString(), false, true);
                rxtick = receivertick;
            }
        }

        /// <summary>
        /// Sends ResetRxChannelCtrl.Tag's text to the selected channel. Without a selection nothing
        /// is sent and rxtick keeps its value.
        /// </summary>
        private void HandleRxResetChannelClickEvent(object sender, EventArgs e, object container)
        {
            UCtrlRx429 newUCtrl = (UCtrlRx429)container;
            if (newUCtrl.RxListChannelCtrl.SelectedItem != null)
            {
                string curChannel = newUCtrl.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                SendCommand(curChannel, newUCtrl.ResetRxChannelCtrl.Tag.ToString(), false, true);
                rxtick = receivertick;
            }
        }
        #endregion

        #region Init Tx-429-UserControl
        /// <summary>
        /// Transmit counterpart of the trap population: each transmit pane with an empty channel
        /// list gets the names in myTxChannels.
        /// </summary>
        public void DoPopulateTxListChannel()
        {
            foreach (UCtrlTx429 u in myUCtrlTx429)
            {
                if (u.ListChannelCtrl.Items.Count <= 0)
                {
                    u.PopulateListChannel(myTxChannels);
                }
            }
        }

        /// <summary>
        /// Takes the fifth space-separated token as the transmit channel name, and a line with
        /// fewer than five tokens throws IndexOutOfRangeException. As with receive lines, repeated
        /// spaces count as empty tokens.
        /// </summary>
        public void AddNewTxChannel(string s)
        {
            string[] arrChannel = s.Split(' ');
            myTxChannels.Add(arrChannel[4]);
        }

        /// <summary>
        /// Sets up the two transmit panes. It records splitTxSingle1 and splitTxSingle2, saves the
        /// first one's size in constGlobal's transmit fields, checks the vertical menu item, and
        /// places a transmit pane in Panel1 of each.
        /// </summary>
        private void InitMy429CtrlList()
        {
            myTxSplitters.Add(splitTxSingle1);
            myTxSplitters.Add(splitTxSingle2);
            constGlobal.TxSplitterWidth = splitTxSingle1.Width;
            constGlobal.TxSplitterHeight = splitTxSingle1.Height;
            mnuHorizontalPanes.Checked = false;
            mnuVerticalPanes.Checked = true;
            AddUCtrlTx429(splitTxSingle1.Panel1);
            AddUCtrlTx429(splitTxSingle2.Panel1);
        }

        /// <summary>
        /// Creates a transmit pane filled with myTxChannels and wires seventeen events. Ten cover
        /// the switches, channel list, reset button and formats; seven cover grid row deletion,
        /// cell editing and validation, value changes and binding completion. The pane starts in
        /// fields format and is kept in myUCtrlTx429.
        /// </summary>
        private void AddUCtrlTx429(SplitterPanel p)
        {
            UCtrlTx429 newUCtrl = new UCtrlTx429();   
            newUCtrl.Dock = DockStyle.Fill;
            newUCtrl.PopulateListChannel(myTxChannels);
            newUCtrl.TxDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                
            newUCtrl.StateChangedOnBitRate += HandleBitRateStateChangedEvent;
            newUCtrl.StateChangedOnParity += HandleParityStateChangedEvent;
            newUCtrl.StateChangedOnRefreshData += HandleRefreshDataStateChangedEvent;
            newUCtrl.StateChangedOnEnableChannel += HandleEnableCheckedChangedEvent;
            newUCtrl.SelecteIndexChangedOnListChannel += HandleChannelSelectedIndexEvent;
            newUCtrl.ClickOnResetChannel += HandleResetChannelClickEvent;
            newUCtrl.CheckedChangedOnFieldsFormat += HandleFieldFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnHexFormat += HandleHexFormatCheckedChangedEvent;            
            newUCtrl.CheckedChangedOnEngUnitsFormat += HandleEngUFormatCheckedChangedEvent;
            newUCtrl.CheckedChangedOnBinaryFormat += HandleBinaryFormatCheckedChangedEvent;
            newUCtrl.NotifyUserDeletRow += HandleUserDeletingRow;
            newUCtrl.NotifyCellEndEdit += HandleCellEndEditEvent;
            newUCtrl.NotifyUserDeletedRow += HandleUserDeletedRow;
            newUCtrl.NotifyCellBeginEdit += HandleCellBeginEditEvent;
            newUCtrl.NotifyCellValidating += HandleCellValidatingEvent;
            newUCtrl.NotifyCellValueChanged += HandleCellValueChangedEvent;
            newUCtrl.NotifyDataBindingSourceCompleted += HandleDataBindingSourceCompleted;
            
            newUCtrl.FieldsFormatButton.Checked = true;
            myUCtrlTx429.Add(newUCtrl);
            p.Controls.Add(newUCtrl);
        }

        /// <summary>
        /// Transmit version of the bit rate handler: it picks CommandOff or CommandOn from the
        /// switch and sends it to the selected transmit channel with "_DO" appended. It then copies
        /// transmittertick into txtick whether or not a command went out.
        /// </summary>
        private void HandleBitRateStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            const bool crtOn = true;
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;

            bool curValue = newUCtrl.BitRateSwitch.SwitchCtrl.Value;
            if (curValue == false)
            {
                if (newUCtrl.ListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.BitRateSwitch.CommandOff, false, true);
                }
            }
            else if (curValue == crtOn)
            {
                if (newUCtrl.ListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.BitRateSwitch.CommandOn, false, true);
                }
            }
            txtick = transmittertick;
        }

        /// <summary>
        /// Parity counterpart for transmit panes, with the same selection check and the same
        /// unconditional txtick update.
        /// </summary>
        private void HandleParityStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            const bool crtOn = true;            
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;
            
            bool curValue = newUCtrl.ParitySwitch.SwitchCtrl.Value;
            if (curValue == false)
            {
                if (newUCtrl.ListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.ParitySwitch.CommandOff, false, true);
                }
            }
            else if (curValue == crtOn)
            {
                if (newUCtrl.ListChannelCtrl.SelectedItem != null)
                {
                    string curChannel = newUCtrl.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                    SendCommand(curChannel, newUCtrl.ParitySwitch.CommandOn, false, true);
                }
            }
            txtick = transmittertick;
        }

        /// <summary>
        /// Stores the refresh switch state on the pane as TxDgdViewRefreshData; no table is rebuilt
        /// and no binding is reset here.
        /// </summary>
        private void HandleRefreshDataStateChangedEvent(object sender, NationalInstruments.UI.ActionEventArgs e, object container)
        {
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;
            
            newUCtrl.TxDgdViewRefreshData = newUCtrl.RefreshDataSwitch.SwitchCtrl.Value;
            txtick = transmittertick;
        }

        /// <summary>
        /// The four transmit format handlers only copy transmittertick into txtick.
        /// </summary>
        private void HandleFieldFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txtick = transmittertick;
        }

        private void HandleHexFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txtick = transmittertick;
        }

        private void HandleEngUFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txtick = transmittertick;
        }

        private void HandleBinaryFormatCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            txtick = transmittertick;
        }

        /// <summary>
        /// Marks the pane's grid as populated once its binding source reports completion. Nothing
        /// here sets TxDgdViewPopulated back to false.
        /// </summary>
        private void HandleDataBindingSourceCompleted(object sender, BindingCompleteEventArgs e, object container)
        {
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;
            newUCtrl.TxDgdViewPopulated = true;
        }

        /// <summary>
        /// On a channel change, SetCommandControls runs first, then the first table of Tx429Table
        /// is emptied and the row count and current row index go back to 0.
        /// </summary>
        private void HandleChannelSelectedIndexEvent(object sender, EventArgs e, object container)
        {
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;

            newUCtrl.SetCommandControls();
            newUCtrl.Tx429Table.Tables[0].Rows.Clear();            
            newUCtrl.TxDgdViewCountRows = 0;
            newUCtrl.TxDgdViewIndexCRow = 0;            
            txtick = transmittertick;
        }
                                                                                                            
        /// <summary>
        /// Sends "TX_429_ENABLE = TRUE" or "TX_429_ENABLE = FALSE" by way of the check box's Tag,
        /// as receive panes do with their RX commands. txtick changes only when a channel is
        /// selected.
        /// </summary>
        private void HandleEnableCheckedChangedEvent(object sender, EventArgs e, object container)
        {
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;
            if (newUCtrl.ListChannelCtrl.SelectedItem != null)
            {
                string enableCommand = newUCtrl.EnableChannelCheckBox.Checked ? "TX_429_ENABLE = TRUE" : "TX_429_ENABLE = FALSE";
                newUCtrl.EnableChannelCheckBox.Tag = enableCommand;
                string curChannel = newUCtrl.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                SendCommand(curChannel, newUCtrl.EnableChannelCheckBox.Tag.ToString(), false, true);
                txtick = transmittertick;
            }
        }

        /// <summary>
        /// Sends the text in ResetChannelCtrl.Tag to the selected transmit channel, so that Tag
        /// must hold the reset command before the click. Without a selection, nothing is sent and
        /// txtick is unchanged.
        /// </summary>
        private void HandleResetChannelClickEvent(object sender, EventArgs e, object container)
        {
            UCtrlTx429 newUCtrl = (UCtrlTx429)container;
            if (newUCtrl.ListChannelCtrl.SelectedItem != null)
            {
                string curChannel = newUCtrl.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                SendCommand(curChannel, newUCtrl.ResetChannelCtrl.Tag.ToString(), false, true);
                txtick = transmittertick;
            }
        }
        #endregion
    }
}
