/*
 * Keeps the transmit and receive sub-tabs set up, sends text commands over the TCP conversation
 * link, and turns ARINC 429 receive replies into grid rows. The tab handlers create each control
 * list the first time its page is shown, then fill the channel lists and copy the tick settings.
 * SendCommand formats a name and value as an assignment or a query, may record it into the step
 * sequence, and writes it as ASCII ending in CRLF. Summary replies are stored raw in FormatColsAll
 * and are decoded into FormatCols when a label-0 record arrives. Trap replies overwrite FormatCols
 * rows in place, using RxDgdViewIndexCRow as a cursor and RxDgdViewCountRows as the number of old
 * rows still to reuse.
 */
#region

using System;

using System.Collections;

using System.Data;




using System.Text;


using System.Windows.Forms;



using ATG429RX;

using ATG429TX;

using EVRORO;


using ATGUI;




using CrystalDecisions.CrystalReports.Engine;

using CrystalDecisions.Shared;



using NationalInstruments.UI.WindowsForms;


using Application = System.Windows.Forms.Application;

using Boolean = NationalInstruments.UI.WindowsForms.Boolean;

using Button = System.Windows.Forms.Button;

using MessageBox = System.Windows.Forms.MessageBox;







using System.Xml.XPath;




using ATGRS232;



#endregion



namespace sellezo

{
    public partial class sellezoMenu : Form

    {



        #region myEvents

        /// <summary>
        /// Handles a change of transmit sub-tab: index 0 is the buffer page and index 1 is the
        /// block page. Any other index only records the tab name at the end.
        /// </summary>
        void tabCtrlTxBufferBlock_Selected(object sender, TabControlEventArgs e)

        {

            switch (e.TabPageIndex)

            {

                case 0:

                    // The control list is built only while it is empty, so switching back to this
                    // tab later does not create the controls a second time.
                    if (myUCtrlTx429.Count == 0)

                        InitMy429CtrlList();

                    DoPopulateTxListChannel();

                    // Copies the current transmitter tick setting into txtick each time the page
                    // is shown; case 1 does the same with the block tick.
                    txtick = transmittertick;

                    break;

                case 1:

                    if (myUCtrlTx429Blk.Count == 0)

                        InitMyTx429BlkCtrlList();

                    DoPopulateTxBlkListChannel();

                    txblktick = txblocktick;

                    break;

            }

            // Stores the selected sub-tab name globally for every index, including indices the
            // switch does not handle.
            constGlobal.TabSubPageNameSelected = tabCtrlTxBufferBlock.SelectedTab.Name.ToString();

        }



        /// <summary>
        /// Handles a change of receive sub-tab: index 0 is the trap page and index 1 is the summary
        /// page. Both pages build their control list only when it is empty, and both copy
        /// receivertick into the shared rxtick.
        /// </summary>
        void tabCtrlRxTrapSummary_Selected(object sender, TabControlEventArgs e)

        {

            switch (e.TabPageIndex)

            {

                case 0:

                    if (myUCtrlRx429Trap.Count == 0)

                        InitMyRx429TrapCtrlList();

                    DoPopulateRxTrapListChannel();

                    rxtick = receivertick;

                    break;

                case 1:

                    if (myUCtrlRx429Sum.Count == 0)

                        InitMyRx429SummaryCtrlList();

                    DoPopulateRxSumListChannel();

                    rxtick = receivertick;

                    break;

            }

            constGlobal.TabSubPageNameSelected = tabCtrlRxTrapSummary.SelectedTab.Name.ToString();

        }



        #endregion



        #region conversation



        /// <summary>
        /// Builds one text command and writes it to the TCP client. svalue must not be null,
        /// because its Length is read on both paths. Nothing is sent when the socket is not
        /// connected, and no error is raised in that case.
        /// </summary>
        public void SendCommand(string cmd, string svalue, bool query, bool is429)

        {

            var sendcmd = "";

            if (cmd.Length <= 0)

            {

                sendcmd = "";

            }

            if (!query)

            {

                if (svalue.Length > 0)

                {

                    // Example: cmd "CMD" with svalue "5" gives "CMD = [5]" when is429 is set, and
                    // "CMD = 5" when it is not.
                    sendcmd = is429 ? cmd + " = [" + svalue + "]" : cmd + " = " + svalue;

                }

                else

                {

                    sendcmd = cmd;

                }

            }

            else if (query == true)

            {

                if (svalue.Length > 0)

                {

                    // Example: a 429 query with svalue "5" gives "CMD = [5 ?]". A non-429 query
                    // drops svalue and gives "CMD ?", the same text the empty-value branch below
                    // builds.
                    sendcmd = is429 ? cmd + " = [" + svalue + " ?]" : cmd + " ?";

                }

                else

                {

                    sendcmd = cmd + " ?";

                }

            }

            // Only non-query commands are traced, and only when the menu item is checked,
            // ignoreTracing is false and the test executive page is not the selected main tab. The
            // command is recorded before CRLF is added, so the sequence holds it without the line
            // ending.
            if (!query && enableCommandTracingToolStripMenuItem.Checked && !ignoreTracing &&

                constGlobal.TabPageNameSelected != tabPageTestExecutive.Name.ToString())

                InsertStepCommandToSequence(sendcmd);

            if (sendcmd.Length > 0)

            {

                // CRLF ends each command. Encoding.ASCII replaces any non-ASCII character with
                // '?'.
                sendcmd = sendcmd + "\r\n";

                byte[] cmdbytes = Encoding.ASCII.GetBytes(sendcmd);



                // When the client is disconnected, the bytes are dropped without a message.
                if (conversationHandle.sClient.Connected)

                    conversationHandle.clientTCPWrite(cmdbytes);

            }

        }



        /// <summary>
        /// Trims the trap table after a burst ends. It removes every row from the cursor to the
        /// end, so that only the rows overwritten in this burst remain. It then makes those rows
        /// the number available for reuse and rewinds the cursor to 0.
        /// </summary>
        void RemoveLeftOverRxRows(UCtrlRx429 tctrl429)

        {

            if (tctrl429.RxDataTables.FormatCols.Rows.Count >= 1)

            {

                int totalrows = tctrl429.RxDataTables.FormatCols.Rows.Count;

                // index never advances; after each RemoveAt the loop reads the row count again, so
                // rows keep being removed at the same position until the count reaches index.
                // Example: with 5 rows and the cursor at 3, rows 3 and 4 are removed and 3 rows
                // remain.
                for (int index = tctrl429.RxDgdViewIndexCRow; index < totalrows;

                    totalrows = tctrl429.RxDataTables.FormatCols.Rows.Count)

                {

                    tctrl429.RxDataTables.FormatCols.Rows.RemoveAt(index);

                }



                // The next burst overwrites these remaining rows in place before it appends any
                // new row.
                tctrl429.RxDgdViewCountRows = tctrl429.RxDataTables.FormatCols.Rows.Count;

            }

            else

            {

                tctrl429.RxDgdViewCountRows = 0;

            }

            // The cursor is rewound even when the table was empty, so the next record writes at
            // row 0.
            tctrl429.RxDgdViewIndexCRow = 0;

        }



        /// <summary>
        /// Does the same trimming for a transmit buffer control's first table, using the Tx cursor
        /// and counter fields.
        /// </summary>
        void RemoveLeftOverTxRows(UCtrlTx429 tctrl429)

        {

            if (tctrl429.Tx429Table.Tables[0].Rows.Count >= 1)

            {

                int totalrows = tctrl429.Tx429Table.Tables[0].Rows.Count;

                for (int index = tctrl429.TxDgdViewIndexCRow; index < totalrows;

                    totalrows = tctrl429.Tx429Table.Tables[0].Rows.Count)

                {

                    tctrl429.Tx429Table.Tables[0].Rows.RemoveAt(index);

                }



                tctrl429.TxDgdViewCountRows = tctrl429.Tx429Table.Tables[0].Rows.Count;

                // Marks the view as populated only when the table had at least one row; the empty
                // branch leaves the flag as it was.
                tctrl429.TxDgdViewPopulated = true;

            }

            else

            {

                tctrl429.TxDgdViewCountRows = 0;

            }

            tctrl429.TxDgdViewIndexCRow = 0;

        }



        /// <summary>
        /// Does the same trimming for a transmit block control; unlike the buffer version, it does
        /// not touch a populated flag.
        /// </summary>
        void RemoveLeftOverTxBlkRows(UCtrlTx429BLK tctrl429)

        {

            if (tctrl429.Tx429Table.Tables[0].Rows.Count >= 1)

            {

                int totalrows = tctrl429.Tx429Table.Tables[0].Rows.Count;

                for (int index = tctrl429.TxBlkDgdViewIndexCRow; index < totalrows;

                    totalrows = tctrl429.Tx429Table.Tables[0].Rows.Count)

                {

                    tctrl429.Tx429Table.Tables[0].Rows.RemoveAt(index);

                }



                tctrl429.TxBlkDgdViewCountRows = tctrl429.Tx429Table.Tables[0].Rows.Count;

            }

            else

            {

                tctrl429.TxBlkDgdViewCountRows = 0;

            }

            tctrl429.TxBlkDgdViewIndexCRow = 0;

        }



        /// <summary>
        /// Rebuilds the visible summary table from the newest records in FormatColsAll. It decodes
        /// at most 14 records, walking backward from the last one. Each decoded row is inserted at
        /// position 0, so the visible order ends up oldest to newest. It does nothing when no
        /// record has been counted since the last rebuild.
        /// </summary>
        void MoveSummaryRecords(UCtrlRx429 tctrl429)

        {

            var rowindex = tctrl429.RxDataTables.FormatColsAll.Rows.Count - 1;

            var totalshown = 0;

            uint arincdword;

            uint hexdata;

            double odataval = 0;



            if (tctrl429.RxDgdViewCountRows <= 0) return;

            // The visible table is cleared only once the count check has passed, so a marker with
            // no new records leaves the previous rows on screen.
            tctrl429.RxDataTables.FormatCols.Rows.Clear();

            // Stops after 14 rows, or sooner if FormatColsAll holds fewer records.
            while (totalshown < 14 && rowindex >= 0)

            {

                var row = tctrl429.RxDataTables.FormatColsAll.Rows[rowindex];

                // Column 4 holds the label as octal text, so "203" parses to 131. Any text above
                // octal 377 overflows the byte and throws.
                byte decodelabel = Convert.ToByte(row[4].ToString(), 8);



                // Column 34 holds the raw data word as decimal text; IdentifyRxSummaryCommand
                // stores it there.
                arincdword = Convert.ToUInt32(row[34]);

                var mirrorlabel = decodelabel;

                // A label with no entry yet gets a placeholder entry, "Label not defined" with an
                // empty unit. The entry stays in hash429Labels for later records.
                if (hash429Labels[decodelabel] == null)

                {

                    hash429Labels[decodelabel] = new atg429();

                    hash429Labels[decodelabel].LabelWord = row[4].ToString();

                    hash429Labels[decodelabel].LabelName = "Label not defined";

                    hash429Labels[decodelabel].LabelUnit = "";

                }



                // mirrorlabel starts as a copy of the label and is rewritten through ref; the
                // original decodelabel still indexes the table.
                hash429Labels[decodelabel].Mirror429Label(ref mirrorlabel);

                // Packs the rewritten label into the low 8 bits and the received data word above
                // it. Example: label byte 0x83 with data word 0x1234 gives 0x123483.
                hash429Labels[decodelabel].RxArincWord = mirrorlabel | (arincdword << 8);

                hash429Labels[decodelabel].DecodingArincDWord();

                // Parity is bit 31 of the word that CalculateArincWord returns. The switch value
                // is passed as 1 when it is on, which the PARITY reply sets for "ODD", and as 0
                // otherwise.
                hash429Labels[decodelabel].Parity =

                    (byte)

                        ((hash429Labels[decodelabel].CalculateArincWord(hash429Labels[decodelabel].RxArincWord,

                            Convert.ToByte(tctrl429.RxParitySwitch.SwitchCtrl.Value)) >> 31) & 1);



                bgroup defaultgroup = new bgroup();

                odataval = 0;

                // When the label has a default group, the engineering value comes from it.
                // Otherwise odataval stays 0, because it is reset at the start of every pass.
                var hasdefaultgroup = hash429Labels[decodelabel].GetDefaultGroup(ref defaultgroup);

                if (hasdefaultgroup)

                {

                    odataval = hash429Labels[decodelabel].GetEngUnitValue(defaultgroup);

                }



                // Columns 0 to 3 hold the fields as padded binary text: SSM as 2 digits, the data
                // word as 19, SDI as 2. Column 4 holds the label padded to 3 characters, and
                // column 5 the count copied from the raw record.
                DataRow tmprow = tctrl429.RxDataTables.FormatCols.NewRow();

                tmprow[0] = Convert.ToString(hash429Labels[decodelabel].Parity, 2);

                tmprow[1] = Convert.ToString(hash429Labels[decodelabel].SSM, 2).PadLeft(2, '0');

                tmprow[2] = Convert.ToString(hash429Labels[decodelabel].DataWord, 2).PadLeft(19, '0');

                tmprow[3] = Convert.ToString(hash429Labels[decodelabel].SDI, 2).PadLeft(2, '0');

                tmprow[4] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0');

                tmprow[5] = row[5];



                // Columns 6 to 29 give one bit each: parity, then the two SSM bits, then data word
                // bits 18 down to 0, then the two SDI bits.
                tmprow[6] = Convert.ToString(hash429Labels[decodelabel].Parity, 2);

                tmprow[7] = Convert.ToString(hash429Labels[decodelabel].SSM >> 1, 2);

                tmprow[8] = Convert.ToString(hash429Labels[decodelabel].SSM & 1, 2);

                tmprow[9] = Convert.ToString(hash429Labels[decodelabel].DataWord >> 18, 2);

                tmprow[10] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 17) & 1, 2);

                tmprow[11] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 16) & 1, 2);

                tmprow[12] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 15) & 1, 2);

                tmprow[13] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 14) & 1, 2);

                tmprow[14] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 13) & 1, 2);

                tmprow[15] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 12) & 1, 2);

                tmprow[16] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 11) & 1, 2);

                tmprow[17] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 10) & 1, 2);

                tmprow[18] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 9) & 1, 2);

                tmprow[19] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 8) & 1, 2);

                tmprow[20] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 7) & 1, 2);

                tmprow[21] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 6) & 1, 2);

                tmprow[22] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 5) & 1, 2);

                tmprow[23] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 4) & 1, 2);

                tmprow[24] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 3) & 1, 2);

                tmprow[25] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 2) & 1, 2);

                tmprow[26] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 1) & 1, 2);

                tmprow[27] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 0) & 1, 2);

                tmprow[28] = Convert.ToString((hash429Labels[decodelabel].SDI >> 1), 2);

                tmprow[29] = Convert.ToString((hash429Labels[decodelabel].SDI >> 0) & 1, 2);



                // Column 30 joins the padded label with the group's parameter name, or with the
                // label name when there is no default group; column 31 takes the matching unit.
                if (hasdefaultgroup)

                {

                    tmprow[30] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0') + "-" + defaultgroup.ParameterName;

                    tmprow[31] = defaultgroup.Units;

                }

                else

                {

                    tmprow[30] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0') + "-" +

                                 hash429Labels[decodelabel].LabelName;

                    tmprow[31] = hash429Labels[decodelabel].LabelUnit;

                }

                tmprow[32] = Convert.ToString(odataval);

                // Rebuilds the word without label and parity: SDI in bits 0-1, the data word in
                // bits 2-20, SSM in bits 21-22. Example: SDI 1, data word 3 and SSM 2 give
                // 0x40000D, shown as "40000D".
                hexdata =

                    (uint)

                        (hash429Labels[decodelabel].SDI | (hash429Labels[decodelabel].DataWord << 2) |

                         (hash429Labels[decodelabel].SSM << 21));

                tmprow[33] = Convert.ToString(hexdata, 16).PadLeft(6, '0').ToUpper();

                // Records are read newest first, and each is inserted at the top, which pushes the
                // newer rows down.
                tctrl429.RxDataTables.FormatCols.Rows.InsertAt(tmprow, 0);

                // Moves the grid's current cell to the first row whenever the grid has rows.
                if (tctrl429.RxDataGridView.Rows.Count > 0) tctrl429.RxDataGridView.CurrentCell =

                    tctrl429.RxDataGridView.Rows[0].Cells[0];

                totalshown++;

                rowindex--;

            }

        }



        /// <summary>
        /// Applies one reply to every summary receive control that IsMyRx429Control matches.
        /// ENABLE, PARITY and SPEED set the control's check box or switches. BUFFER parses a
        /// record, logs it and, while refresh is on or a file is loading, stores it. Any exception
        /// shows the error indicator with the message and the raw value, and skips the remaining
        /// controls for that reply.
        /// </summary>
        public void IdentifyRxSummaryCommand(string cmdname, string rcvdvalue, bool loadingfile)

        {

            int arincn;

            var splitstring = new string[3];



            try

            {

                foreach (UCtrlRx429 trx in myUCtrlRx429Sum)

                {

                    if (!trx.IsMyRx429Control(cmdname)) continue;

                    int len = trx.RxListChannelCtrl.SelectedItem.ToString().Length;

                    // Removes the selected channel name plus one separator character to get the
                    // sub-command. Example: with a 3-character channel name, the first 4
                    // characters of cmdname are dropped.
                    var ctlcmd = cmdname.Remove(0, len + 1);



                    switch (ctlcmd)

                    {

                        case "ENABLE":

                            // Each setting is true only for an exact, case-sensitive match
                            // ("TRUE", "ODD", "HIGH"); any other text sets it to false.
                            trx.EnableRxChannelCheckBox.Checked = rcvdvalue == "TRUE" ? true : false;

                            break;

                        case "PARITY":

                            trx.RxParitySwitch.SwitchCtrl.Value = rcvdvalue == "ODD" ? true : false;

                            break;

                        case "SPEED":

                            trx.RxBitRateSwitch.SwitchCtrl.Value = rcvdvalue == "HIGH" ? true : false;

                            break;

                        case "BUFFER":

                            // BUFFER values need at least three comma-separated parts, or the
                            // indexing below throws into the catch.
                            splitstring = rcvdvalue.Split(',');

                            // The first part is the label in octal, so "203" gives 131.
                            byte thisarinc = Convert.ToByte(splitstring[0], 8);

                            // The text after the first 'X' is parsed as hex: " 0x1A2B" gives
                            // "1A2B", which is 6699. Without an 'X', IndexOf returns -1, so the
                            // whole part is parsed.
                            uint thisarincdword =

                                Convert.ToUInt32(splitstring[1].Substring(

                                    splitstring[1].ToUpper().IndexOf('X') + 1).TrimStart(' '), 16);

                            // Keeps the text up to the character before the first 'M', then trims
                            // leading spaces. Example: " 12 ms" finds 'M' at index 4 and keeps "
                            // 12", which becomes 12. A part with no 'M' gives a negative length
                            // and throws.
                            arincn = Convert.ToInt32(splitstring[2].Substring(0,

                                splitstring[2].ToUpper().IndexOf('M') - 1).TrimStart(' '));

                            // Records with label 0 are never logged, and neither is anything when
                            // the log writer or its stream is null.
                            if (trx.RxLogFileHandle != null && trx.RxLogFileHandle.BaseStream != null && thisarinc != 0)

                                trx.RxLogFileHandle.WriteLine(cmdname + "," + rcvdvalue);



                            // Records are stored only while the control refreshes its view or a
                            // file is being loaded.
                            if (trx.RxDgdViewRefreshData || loadingfile)

                            {

                                if (thisarinc != 0)

                                {

                                    // Only columns 4, 5 and 34 carry data in the raw store.
                                    // MoveSummaryRecords decodes the rest later from 4 and 34.
                                    var myrows = new string[35];



                                    for (formatcols colnum = 0; (int)colnum < 34; colnum++)

                                    {

                                        myrows[(int)colnum] = string.Empty;

                                    }

                                    myrows[4] = splitstring[0];

                                    myrows[34] = thisarincdword.ToString();

                                    myrows[5] = arincn.ToString();

                                    trx.RxDataTables.FormatColsAll.Rows.Add(myrows);



                                    trx.RxDgdViewCountRows += 1;

                                    // The raw store keeps at most 500 records; the oldest is
                                    // removed when a new one pushes it past that.
                                    if (trx.RxDataTables.FormatColsAll.Rows.Count > 500)

                                        trx.RxDataTables.FormatColsAll.Rows.RemoveAt(0);

                                }

                                else

                                {

                                    // A label-0 record triggers the rebuild, and the count is
                                    // reset so the next rebuild needs new records.
                                    MoveSummaryRecords(trx);

                                    trx.RxDgdViewCountRows = 0;

                                }



                            }



                            break;

                    }



                }

            }

            catch (Exception e)

            {

                // Shows the error on the connection status indicator along with the raw value.
                ShowErrorIndicator(connectionstatuspic,

                    "Arinc 429 Receiver Summary :" + e.Message + "\n" + rcvdvalue,

                    "Commands Failed", true);

            }

        }



        /// <summary>
        /// Applies one reply to every trap receive control that IsMyRx429Control matches. When
        /// cmdname equals the selected channel name exactly, the value is a data record; otherwise
        /// the remainder is a setting sub-command. There is no try/catch here, so a badly formed
        /// record throws to the caller. odataval is not reset between controls, so a label with no
        /// default group keeps the value computed earlier in the same call.
        /// </summary>
        public void IdentifyRxTrapCommand(string cmdname, string rcvdvalue, bool loadingfile)

        {

            byte decodelabel;

            byte mirrorlabel;

            uint arincdword;

            uint hexdata;

            double odataval = 0;

            bool hasdefaultgroup;

            int arincn;

            var splitstring = new string[3];



            foreach (UCtrlRx429 trx in myUCtrlRx429Trap)

            {

                if (!trx.IsMyRx429Control(cmdname)) continue;

                if (trx.RxListChannelCtrl.SelectedItem.ToString() == cmdname)

                {

                    // Data records are skipped for controls that are neither refreshing nor
                    // loading a file, so their rows and cursor stay as they are.
                    if (!trx.RxDgdViewRefreshData && !loadingfile) continue;

                    splitstring = rcvdvalue.Split(',');

                    // Both the table index and the copy passed to Mirror429Label start from the
                    // octal label. The hex and count parts below use the same parsing rules as the
                    // summary path.
                    mirrorlabel = decodelabel = Convert.ToByte(splitstring[0], 8);

                    arincdword =

                        Convert.ToUInt32(splitstring[1].Substring(splitstring[1].ToUpper()

                            .IndexOf('X') + 1).TrimStart(' '), 16);

                    arincn =

                        Convert.ToInt32(

                            splitstring[2].Substring(0, splitstring[2].ToUpper().IndexOf('M') - 1).TrimStart(' '));

                    // Label 0 ends a burst: rows beyond the cursor are trimmed and the record
                    // itself is not shown.
                    if (decodelabel == 0)

                    {

                        RemoveLeftOverRxRows(trx);

                        continue;

                    }

                    // Unknown labels get a placeholder entry, which is cached for later records.
                    if (hash429Labels[decodelabel] == null)

                    {

                        hash429Labels[decodelabel] = new atg429();

                        hash429Labels[decodelabel].LabelWord = splitstring[0];

                        hash429Labels[decodelabel].LabelName = "Label not defined";

                        hash429Labels[decodelabel].LabelUnit = "";

                    }

                    hash429Labels[decodelabel].Mirror429Label(ref mirrorlabel);

                    hash429Labels[decodelabel].RxArincWord = mirrorlabel | (arincdword << 8);

                    hash429Labels[decodelabel].DecodingArincDWord();

                    hash429Labels[decodelabel].Parity =

                        (byte)

                            ((hash429Labels[decodelabel].CalculateArincWord(hash429Labels[decodelabel].RxArincWord,

                                Convert.ToByte(trx.RxParitySwitch.SwitchCtrl.Value)) >> 31) & 1);



                    bgroup defaultgroup = new bgroup();

                    hasdefaultgroup = hash429Labels[decodelabel].GetDefaultGroup(ref defaultgroup);

                    if (hasdefaultgroup)

                    {

                        odataval = hash429Labels[decodelabel].GetEngUnitValue(defaultgroup);

                    }



                    // While old rows remain to reuse, the record overwrites the row at the cursor;
                    // once none remain, rows are appended. Example: after a 5-row burst, a 3-row
                    // burst overwrites rows 0-2 and leaves 2 to reuse, and its label-0 record then
                    // trims rows 3 and 4.
                    if (trx.RxDgdViewCountRows > 0)

                    {

                        // The cursor is clamped: a negative cursor, or one past the last row,
                        // wraps to row 0.
                        if (trx.RxDgdViewIndexCRow < 0) trx.RxDgdViewIndexCRow = 0;

                        if (trx.RxDgdViewIndexCRow >= trx.RxDataTables.FormatCols.Rows.Count)

                            trx.RxDgdViewIndexCRow = 0;

                        DataRow row = trx.RxDataTables.FormatCols.Rows[trx.RxDgdViewIndexCRow];

                        // The row is laid out in the same column order as the summary rows
                        // (fields, per-bit columns, name, unit, value, hex), so both grids can
                        // share a FormatCols layout.
                        row[0] = Convert.ToString(hash429Labels[decodelabel].Parity, 2);

                        row[1] = Convert.ToString(hash429Labels[decodelabel].SSM, 2).PadLeft(2, '0');

                        row[2] = Convert.ToString(hash429Labels[decodelabel].DataWord, 2).PadLeft(19, '0');

                        row[3] = Convert.ToString(hash429Labels[decodelabel].SDI, 2).PadLeft(2, '0');

                        row[4] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0');

                        row[5] = arincn.ToString();



                        row[6] = Convert.ToString(hash429Labels[decodelabel].Parity, 2);

                        row[7] = Convert.ToString(hash429Labels[decodelabel].SSM >> 1, 2);

                        row[8] = Convert.ToString(hash429Labels[decodelabel].SSM & 1, 2);

                        row[9] = Convert.ToString(hash429Labels[decodelabel].DataWord >> 18, 2);

                        row[10] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 17) & 1, 2);

                        row[11] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 16) & 1, 2);

                        row[12] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 15) & 1, 2);

                        row[13] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 14) & 1, 2);

                        row[14] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 13) & 1, 2);

                        row[15] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 12) & 1, 2);

                        row[16] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 11) & 1, 2);

                        row[17] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 10) & 1, 2);

                        row[18] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 9) & 1, 2);

                        row[19] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 8) & 1, 2);

                        row[20] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 7) & 1, 2);

                        row[21] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 6) & 1, 2);

                        row[22] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 5) & 1, 2);

                        row[23] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 4) & 1, 2);

                        row[24] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 3) & 1, 2);

                        row[25] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 2) & 1, 2);

                        row[26] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 1) & 1, 2);

                        row[27] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 0) & 1, 2);

                        row[28] = Convert.ToString((hash429Labels[decodelabel].SDI >> 1), 2);

                        row[29] = Convert.ToString((hash429Labels[decodelabel].SDI >> 0) & 1, 2);



                        if (hasdefaultgroup)

                        {

                            row[30] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0') + "-" +

                                         defaultgroup.ParameterName;

                            row[31] = defaultgroup.Units;

                        }

                        else

                        {

                            row[30] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0') + "-" +

                                         hash429Labels[decodelabel].LabelName;

                            row[31] = hash429Labels[decodelabel].LabelUnit;

                        }

                        row[32] = Convert.ToString(odataval);

                        hexdata =

                            (uint)

                                (hash429Labels[decodelabel].SDI | (hash429Labels[decodelabel].DataWord << 2) |

                                 (hash429Labels[decodelabel].SSM << 21));

                        row[33] = Convert.ToString(hexdata, 16).PadLeft(6, '0').ToUpper();



                        // One fewer old row is left to reuse.
                        trx.RxDgdViewCountRows -= 1;

                    }

                    else

                    {

                        // New rows carry only columns 0 to 33; unlike the summary store, there is
                        // no raw-word column 34.
                        var myrows = new string[34];

                        myrows[0] = Convert.ToString(hash429Labels[decodelabel].Parity, 2);

                        myrows[1] = Convert.ToString(hash429Labels[decodelabel].SSM, 2).PadLeft(2, '0');

                        myrows[2] = Convert.ToString(hash429Labels[decodelabel].DataWord, 2).PadLeft(19, '0');

                        myrows[3] = Convert.ToString(hash429Labels[decodelabel].SDI, 2).PadLeft(2, '0');

                        myrows[4] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0');

                        myrows[5] = arincn.ToString();



                        myrows[6] = Convert.ToString(hash429Labels[decodelabel].Parity, 2);

                        myrows[7] = Convert.ToString(hash429Labels[decodelabel].SSM >> 1, 2);

                        myrows[8] = Convert.ToString(hash429Labels[decodelabel].SSM & 1, 2);

                        myrows[9] = Convert.ToString(hash429Labels[decodelabel].DataWord >> 18, 2);

                        myrows[10] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 17) & 1, 2);

                        myrows[11] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 16) & 1, 2);

                        myrows[12] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 15) & 1, 2);

                        myrows[13] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 14) & 1, 2);

                        myrows[14] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 13) & 1, 2);

                        myrows[15] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 12) & 1, 2);

                        myrows[16] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 11) & 1, 2);

                        myrows[17] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 10) & 1, 2);

                        myrows[18] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 9) & 1, 2);

                        myrows[19] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 8) & 1, 2);

                        myrows[20] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 7) & 1, 2);

                        myrows[21] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 6) & 1, 2);

                        myrows[22] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 5) & 1, 2);

                        myrows[23] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 4) & 1, 2);

                        myrows[24] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 3) & 1, 2);

                        myrows[25] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 2) & 1, 2);

                        myrows[26] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 1) & 1, 2);

                        myrows[27] = Convert.ToString((hash429Labels[decodelabel].DataWord >> 0) & 1, 2);

                        myrows[28] = Convert.ToString((hash429Labels[decodelabel].SDI >> 1), 2);

                        myrows[29] = Convert.ToString((hash429Labels[decodelabel].SDI >> 0) & 1, 2);



                        if (hasdefaultgroup)

                        {

                            myrows[30] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0') + "-" +

                                         defaultgroup.ParameterName;

                            myrows[31] = defaultgroup.Units;

                        }

                        else

                        {

                            myrows[30] = hash429Labels[decodelabel].LabelWord.PadLeft(3, '0') + "-" +

                                         hash429Labels[decodelabel].LabelName;

                            myrows[31] = hash429Labels[decodelabel].LabelUnit;

                        }

                        myrows[32] = Convert.ToString(odataval);

                        hexdata =

                            (uint)

                                (hash429Labels[decodelabel].SDI | (hash429Labels[decodelabel].DataWord << 2) |

                                 (hash429Labels[decodelabel].SSM << 21));

                        myrows[33] = Convert.ToString(hexdata, 16).PadLeft(6, '0').ToUpper();



                        trx.RxDataTables.FormatCols.Rows.Add(myrows);



                    }

                    // While the view is not yet populated, the first grid row is deselected after
                    // each record.
                    if (trx.RxDataGridView.Rows.Count > 0 && !trx.RxDgdViewPopulated)

                    {

                        trx.RxDataGridView.Rows[0].Selected = false;

                    }



                    // The cursor advances after every record, whether the row was overwritten or
                    // appended.
                    trx.RxDgdViewIndexCRow += 1;

                }

                else

                {

                    // Settings replies use the same prefix removal and value mapping as the
                    // summary path. Unlike the summary path, a BUFFER sub-command is ignored here.
                    int len = trx.RxListChannelCtrl.SelectedItem.ToString().Length;

                    var ctlcmd = cmdname.Remove(0, len + 1);

                    switch (ctlcmd)

                    {

                        case "ENABLE":

                            trx.EnableRxChannelCheckBox.Checked = rcvdvalue == "TRUE" ? true : false;

                            break;

                        case "PARITY":

                            trx.RxParitySwitch.SwitchCtrl.Value = rcvdvalue == "ODD" ? true : false;

                            break;

                        case "SPEED":

                            trx.RxBitRateSwitch.SwitchCtrl.Value = rcvdvalue == "HIGH" ? true : false;

                            break;

                    }

                }



            }

        }

        #endregion

    }

}
