/*
 * Loads and saves the main form's files: ARINC 429 receiver summary and trap tables, transmitter
 * queue and block setups, RS232 transmit text, composite and sequence test scripts, part number
 * lists and the failure log. The four 429 loaders check a title on the first line and skip a
 * column header. Each following CSV row then becomes commands passed to the form's SendCommand, or
 * a call to one of the form's receiver identify methods. The save methods walk the form's controls
 * in order and skip any control with no channel selected or a channel already written. They pack
 * grid rows back into hex data words and write the title and header lines the matching loader
 * expects. All state lives on the form reached through frm, and every load and save method catches
 * its own exceptions and shows them in a message box, so a failure part way keeps whatever was
 * already sent, added or written.
 */
namespace sellezo
{
    using CrystalDecisions.Windows.Forms;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Every method except GetVisualPathName reads or changes controls on the form passed to the
    /// constructor, so an instance only works alongside that form.
    /// </summary>
    internal class sellezoLoadSave
    {
        private sellezoTCP conversation;
        /// <summary>
        /// The main form that every load and save reads its controls, tables and combo boxes from,
        /// and whose SendCommand and block methods carry the transmitter commands.
        /// </summary>
        private sellezoMenu frm;

        public sellezoLoadSave(sellezoMenu fmain)
        {
            // Kept from the main form at construction, so a later change to the form's handle is
            // not seen here.
            this.conversation = fmain.conversationHandle;
            this.frm = fmain;
        }

        /// <summary>
        /// Reads a summary CSV chosen by the user. The first line must contain the summary title in
        /// any letter case, the second is skipped as the column header, and each later line is
        /// "channel,a,b,c". Each line is handed to the form's IdentifyRxSummaryCommand after the
        /// matching summary controls are emptied once per channel. The bindings of every summary
        /// control are refreshed at the end, after all lines are read.
        /// </summary>
        public void Load429RxSummaryFile()
        {
            // Space-separated names of channels whose tables were already emptied during this
            // load. It starts empty, so the first line of every channel triggers a clear.
            string clearedChannels = "";
            char[] separator = new char[] { ',' };
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Load a Data Logging File";
                // The dialog starts in the Receiver folder under the program's startup folder.
                // Only .csv files are listed.
                ofd.InitialDirectory = Application.StartupPath + @"\Receiver";
                ofd.Filter = "csv files (*.csv)|*.csv";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The wait cursor is set only after the user confirms the dialog. Both the
                    // normal path below and the catch block put the default cursor back.
                    this.frm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        string line = sr.ReadLine();
                        // line is null for an empty file, so ToUpper throws and the catch reports
                        // the error.
                        if (line.ToUpper().Contains("429 Receiver Summary".ToUpper()))
                        {
                            // Skips the column header line. The first data line comes from the
                            // second ReadLine.
                            line = sr.ReadLine();
                            line = sr.ReadLine();
                            while (line != null)
                            {
                                // Splits on every comma with no quoting, so a value that holds a
                                // comma spreads over two fields and shifts the rest.
                                string[] fields = line.Split(separator);
                                // The channel is used exactly as written, with no trimming or case
                                // change, so the control match and the clearedChannels check both
                                // depend on the file's spelling.
                                string channel = fields[0];
                                // Rebuilds fields 1-3 as one comma-joined command. Any fields
                                // after the fourth are dropped, and a line with fewer than four
                                // fields throws IndexOutOfRange, which ends the load through the
                                // catch.
                                string rxCmd = fields[1] + "," + fields[2] + "," + fields[3];
                                // clearedChannels builds up the channel names already cleared. Each control's
                                // table is cleared only on the first line for its channel, so
                                // later lines append instead of wiping earlier rows. The match is
                                // on whole names.
                                if (!(clearedChannels + " ").Contains(" " + channel + " "))
                                {
                                    // This loop has no break, so every summary control that claims
                                    // the channel is emptied, and the name is appended once per
                                    // matching control.
                                    foreach (ATG429RX.UCtrlRx429 ctrl in this.frm.myUCtrlRx429Sum)
                                    {
                                        if (ctrl.IsMyRx429Control(channel))
                                        {
                                            ctrl.RxDataTables.FormatColsAll.Rows.Clear();
                                            clearedChannels = clearedChannels + " " + channel;
                                        }
                                    }
                                }
                                // For the first line of a channel, the matching tables have
                                // already been emptied when this call is made. Later lines for the
                                // same channel skip the clear and only make this call.
                                this.frm.IdentifyRxSummaryCommand(channel, rxCmd, true);
                                line = sr.ReadLine();
                            }
                            // Rebinding runs once after every line is parsed, so the grids refresh
                            // once rather than once per line.
                            foreach (ATG429RX.UCtrlRx429 ctrl in this.frm.myUCtrlRx429Sum)
                            {
                                // Runs for every summary control, including ones whose channel did
                                // not appear in the file.
                                this.frm.RefreshAllSummaryRecords(ctrl);
                                // Points the binding source at the FormatColsAll table, then
                                // ResetBindings(false) makes the bound grid re-read its values
                                // while treating the column layout as unchanged.
                                ctrl.RxBindingSource.DataMember = ctrl.RxDataTables.FormatColsAll.TableName;
                                ctrl.RxBindingSource.ResetBindings(false);
                            }
                        }
                        else
                        {
                            // A title mismatch stops before any table is cleared, so the current
                            // summary data stays as it was.
                            MessageBox.Show("Invalid File", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Reached both after a full load and after the invalid-file message, so the
                    // wait cursor is cleared in either case.
                    this.frm.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception exception)
            {
                // Any exception from the dialog, the reader, a short line or the form's calls ends
                // the load here. Channels processed before the failure keep their new rows.
                this.frm.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same line format and flow as the summary load, but for the trap controls, the FormatCols
        /// table and IdentifyRxTrapCommand. It changes no cursor and does no binding refresh pass
        /// after the lines are read.
        /// </summary>
        public void Load429RxTrapFile()
        {
            string clearedChannels = "";
            char[] separator = new char[] { ',' };
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Load a Multi Label Trap File";
                ofd.InitialDirectory = Application.StartupPath + @"\Receiver";
                ofd.Filter = "csv files (*.csv)|*.csv";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        string line = sr.ReadLine();
                        // Same first-line title check as the summary load, in any letter case,
                        // against the trap title. An empty file makes line null and ends in the
                        // catch.
                        if (line.ToUpper().Contains("429 Receiver Multi Label Trap".ToUpper()))
                        {
                            // The first read skips the column header. The second gives the first
                            // data line, or null for a file with only the two header lines.
                            line = sr.ReadLine();
                            line = sr.ReadLine();
                            while (line != null)
                            {
                                string[] fields = line.Split(separator);
                                string channel = fields[0];
                                string rxCmd = fields[1] + "," + fields[2] + "," + fields[3];
                                if (!(clearedChannels + " ").Contains(" " + channel + " "))
                                {
                                    // Trap controls are matched by the raw channel text from the
                                    // file, the same way as the summary load.
                                    foreach (ATG429RX.UCtrlRx429 ctrl in this.frm.myUCtrlRx429Trap)
                                    {
                                        if (ctrl.IsMyRx429Control(channel))
                                        {
                                            // Trap controls also drop their filter and reset the
                                            // view counters, which the summary load does not do.
                                            ctrl.RxDataTables.FormatCols.Rows.Clear();
                                            // An empty filter string removes any row filter on the
                                            // binding source, so all rows of the emptied table are
                                            // visible again.
                                            ctrl.RxBindingSource.Filter = "";
                                            ctrl.RxDgdViewCountRows = 0;
                                            ctrl.RxDgdViewIndexCRow = 0;
                                            clearedChannels = clearedChannels + " " + channel;
                                            break;
                                        }
                                    }
                                }
                                // Called for every data line, including the first line of each
                                // channel, after that channel's trap table has been emptied once.
                                this.frm.IdentifyRxTrapCommand(channel, rxCmd, true);
                                line = sr.ReadLine();
                            }
                        }
                        else
                        {
                            // A wrong title leaves every trap table untouched.
                            MessageBox.Show("Invalid File", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The trap load reports errors with " : " before the exception text instead of a
                // line break.
                MessageBox.Show("The file could not be read : " + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a block file in two sections. Rows of the first section give each channel's
        /// enable, speed, parity and block rate, and the enable, speed and parity commands are sent
        /// at once. After the words title line, every listed channel's block is set inactive, each
        /// word is sent with its slot position, and each channel with at least one word gets an end
        /// marker and is activated at its block rate.
        /// </summary>
        public void Load429TxBlockFile()
        {
            string channel = "";
            string blockRate = "";
            string label = "";
            string data = "";
            string blkCmd = "";
            char[] separator = new char[] { ',' };
            // channels may list a name twice if the file does. IndexOf then always returns the
            // first entry, so all words for that name count against the first entry, and the
            // end-and-activate loop runs twice for it with the first entry's rate.
            ArrayList channels = new ArrayList();
            ArrayList blockRates = new ArrayList();
            ArrayList wordCounts = new ArrayList();
            // index and position are reused for each word line and for each channel in the closing
            // loop. Neither keeps a value across those uses.
            int index = 0;
            int position = 0;
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Load a Block Transmissions File";
                ofd.InitialDirectory = Application.StartupPath + @"\Transmitter";
                ofd.Filter = "csv files (*.csv)|*.csv";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        string line = sr.ReadLine();
                        // The file must start with the block title in any letter case. Anything
                        // else shows the invalid-file message and sends nothing.
                        if (line.ToUpper().Contains("429 Block Transmissions".ToUpper()))
                        {
                            line = sr.ReadLine();
                            line = sr.ReadLine();
                            // The first section ends at the words header line or at the end of the
                            // file. If the header is missing, the block words are never sent.
                            while ((line != null) && !line.ToUpper().Contains("ARINC 429 Words Block Transmissions".ToUpper()))
                            {
                                string[] fields = line.Split(separator);
                                // Upper-casing and trimming the channel here, and again in the
                                // word section, lets " tx1" in one section match "TX1" in the
                                // other.
                                channel = fields[0].ToString().ToUpper().Trim();
                                channels.Add(channel);
                                // channels, blockRates and wordCounts are parallel, indexed by channel position.
                                // They hold the channel name, the block rate, and the count of
                                // words sent to that channel.
                                wordCounts.Add(0);
                                // Only a field equal to YES after trimming and upper-casing
                                // enables the channel. For example "yes " becomes TRUE, while "Y"
                                // or an empty field becomes FALSE.
                                string txCmd = (fields[1].ToString().ToUpper().Trim() == "YES") ? "TX_429_ENABLE = TRUE" : "TX_429_ENABLE = FALSE";
                                // The speed and parity text is passed through upper-cased with no
                                // check. For example "High" gives "TX_429_SPEED = HIGH".
                                string speedCmd = "TX_429_SPEED = " + fields[2].ToString().ToUpper().Trim();
                                string parityCmd = "TX_429_PARITY = " + fields[3].ToString().ToUpper().Trim();
                                blockRate = fields[4].ToString().ToUpper().Trim();
                                // Convert.ToInt32 throws on a non-numeric rate, which aborts the
                                // whole load after the earlier commands were already sent.
                                blockRates.Add(Convert.ToInt32(blockRate));
                                // Each channel's commands go to the target named by the channel
                                // plus "_DO", in the order enable, speed, parity.
                                this.frm.SendCommand(channel + "_DO", txCmd, false, true);
                                this.frm.SendCommand(channel + "_DO", speedCmd, false, true);
                                this.frm.SendCommand(channel + "_DO", parityCmd, false, true);
                                line = sr.ReadLine();
                            }
                            // A null line here means the words title never appeared. Only the
                            // first section's commands have been sent, and no block is
                            // deactivated, filled or activated.
                            if (line != null)
                            {
                                // The first read skips the words column header. The second gives
                                // the first word line.
                                line = sr.ReadLine();
                                line = sr.ReadLine();
                                foreach (string listedChannel in channels)
                                {
                                    // Every listed channel's block is deactivated before any words
                                    // are sent.
                                    this.frm.Tx429_Inactive_Block(0, listedChannel);
                                }
                                while (line != null)
                                {
                                    string[] fields = line.Split(separator);
                                    // The channel goes through the same trim and upper-casing as
                                    // the first section, so IndexOf can find it in channels.
                                    channel = fields[0].ToString().ToUpper().Trim();
                                    // A channel that was not listed in the first section gives -1,
                                    // so wordCounts[-1] throws.
                                    index = channels.IndexOf(channel);
                                    // PadLeft only adds zeros on the left up to the width. "7"
                                    // becomes "007", while "1234" stays as it is. The data works
                                    // the same way, so "1F" becomes "00001F".
                                    label = fields[1].ToString().Trim().PadLeft(3, '0');
                                    data = fields[2].ToString().Trim().PadLeft(6, '0');
                                    // position is this channel's next word slot, starting at 0. Words
                                    // past slot 0xFF (256 per channel) are read and ignored.
                                    position = (int) wordCounts[index];
                                    if (position <= 0xff)
                                    {
                                        // Example: label "203", data "00001F" and the channel's
                                        // third word give "203, 0x00001F, 2", which is then
                                        // prefixed with the TX_429_BLK constant and " = ".
                                        blkCmd = label + ", 0x" + data + ", " + position;
                                        blkCmd = constGlobal.TX_429_BLK + " = " + blkCmd;
                                        this.frm.SendCommand(channel + "_DO", blkCmd, false, true);
                                        position++;
                                        // The updated count is stored back into the list, because
                                        // the value read from the ArrayList is a separate unboxed
                                        // copy.
                                        wordCounts[index] = position;
                                    }
                                    line = sr.ReadLine();
                                }
                                // Runs only after all words are sent, so each end marker and
                                // activation follow the channel's last word.
                                foreach (string listedChannel in channels)
                                {
                                    // IndexOf returns the first matching position, which is also
                                    // the one the word loop updated.
                                    index = channels.IndexOf(listedChannel);
                                    if ((int) wordCounts[index] > 0)
                                    {
                                        // The end marker gets the word count, cast to byte.
                                        // Exactly 256 words wraps to 0. Channels with no words are
                                        // left inactive.
                                        this.frm.Tx429_End_Block((byte) ((int) wordCounts[index]), listedChannel);
                                        // The rate comes from the first-section row of the same
                                        // channel. Activation follows the end marker.
                                        this.frm.Tx429_Active_Block((int) blockRates[index], listedChannel);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The invalid-file message here has no buttons or icon given, so it
                            // uses the default OK button and no icon.
                            MessageBox.Show("Invalid File", "MADAC VI");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a transmitter queue file in two sections. The first section's rows each send
        /// enable, speed and parity commands to their channel. After the words title line, each row
        /// sends one queue word command with its label, data, delay and active state. Nothing is
        /// cleared or deactivated before the words are sent.
        /// </summary>
        public void Load429TxFile()
        {
            string line = "";
            string channel = "";
            string txCmd = "";
            string speedCmd = "";
            string parityCmd = "";
            string label = "";
            string data = "";
            string delayTx429 = "";
            string wordCmd = "";
            char[] separator = new char[] { ',' };
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Load a 429 Transmitter Queue File";
                ofd.InitialDirectory = Application.StartupPath + @"\Transmitter";
                ofd.Filter = "csv files (*.csv)|*.csv";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        line = sr.ReadLine();
                        if (line.ToUpper().Contains("429 Transmitter Queue".ToUpper()))
                        {
                            line = sr.ReadLine();
                            line = sr.ReadLine();
                            // The settings section ends at the words title in any letter case, or
                            // at the end of the file, in which case no words are sent.
                            while ((line != null) && !line.ToUpper().Contains("ARINC 429 Words Transmitter Queue".ToUpper()))
                            {
                                string[] fields = line.Split(separator);
                                channel = fields[0].ToString().ToUpper().Trim();
                                // Same rule as the block load: only YES after trimming and
                                // upper-casing enables the channel.
                                txCmd = (fields[1].ToString().ToUpper().Trim() == "YES") ? "TX_429_ENABLE = TRUE" : "TX_429_ENABLE = FALSE";
                                speedCmd = "TX_429_SPEED = " + fields[2].ToString().ToUpper().Trim();
                                parityCmd = "TX_429_PARITY = " + fields[3].ToString().ToUpper().Trim();
                                this.frm.SendCommand(channel + "_DO", txCmd, false, true);
                                this.frm.SendCommand(channel + "_DO", speedCmd, false, true);
                                this.frm.SendCommand(channel + "_DO", parityCmd, false, true);
                                line = sr.ReadLine();
                            }
                            // A null line means the words title was missing, so only the channel
                            // settings were sent.
                            if (line != null)
                            {
                                line = sr.ReadLine();
                                line = sr.ReadLine();
                                // Every remaining line is a word row until the end of the file. A
                                // line with fewer than five fields throws and stops the load,
                                // keeping the words already sent.
                                while (line != null)
                                {
                                    string[] fields = line.Split(separator);
                                    channel = fields[0].ToString().ToUpper().Trim();
                                    label = fields[1].ToString().Trim().PadLeft(3, '0');
                                    data = fields[2].ToString().Trim().PadLeft(6, '0');
                                    // The delay is trimmed and copied into the command as it is,
                                    // with no number check.
                                    delayTx429 = fields[3].ToString().Trim();
                                    // The fifth field is upper-cased, so "Inactive" becomes
                                    // "INACTIVE".
                                    wordCmd = fields[4].ToString().ToUpper().Trim();
                                    // Builds "TX_429 = lll, 0xdddddd, delay mS, ACTIVE". The label
                                    // is padded to 3 digits and the data to 6.
                                    wordCmd = constGlobal.TX_429 + " = " + label + ", 0x" + data + ", " + delayTx429 + " mS, " + wordCmd;
                                    // Example: the row "tx1,3,1F,100,Active" is sent to "TX1_DO"
                                    // as the TX_429 constant followed by " = 003, 0x00001F, 100
                                    // mS, ACTIVE".
                                    this.frm.SendCommand(channel + "_DO", wordCmd, false, true);
                                    line = sr.ReadLine();
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Invalid File", "MADAC VI");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the sequence list from a composite file. Each line holding the include keyword
        /// adds the text after it as one entry. An empty pathname opens a dialog first. The clear
        /// flag empties the list beforehand, and the refresh flag shows the chosen path in the
        /// sequence text box.
        /// </summary>
        public void LoadCompositeFile(string pathname, bool refresh, bool clear)
        {
            string line = "";
            int index = 0;
            try
            {
                // Only an empty string opens the dialog. A path passed in by the caller is used
                // without asking.
                if (pathname == string.Empty)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Title = "Load a Composite File";
                    ofd.InitialDirectory = Application.StartupPath + @"\Test Scripts";
                    ofd.Filter = "cpt files (*.cpt)|*.cpt";
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        pathname = ofd.FileName;
                    }
                }
                // Still empty here when the user cancelled the dialog, in which case nothing is
                // changed.
                if (pathname != string.Empty)
                {
                    // When clear is false, the includes are added after the existing entries with
                    // no duplicate check.
                    if (clear)
                    {
                        this.frm.cboLSequences.Items.Clear();
                    }
                    // Text holds the path shortened to about 70 characters for display, while Tag
                    // keeps the full path.
                    if (refresh)
                    {
                        this.frm.txtSequenceFile.Text = this.GetVisualPathName(pathname, 70);
                        this.frm.txtSequenceFile.Tag = pathname;
                    }
                    // A missing file is only noticed after the clear and refresh steps have run.
                    if (File.Exists(pathname))
                    {
                        using (StreamReader sr = new StreamReader(pathname))
                        {
                            line = sr.ReadLine();
                            while (line != null)
                            {
                                if (line.Contains(constGlobal.IncludeKeyWord))
                                {
                                    // The keyword may appear anywhere in the line. The item starts
                                    // after its first occurrence, so any text before the keyword
                                    // is dropped.
                                    index = line.IndexOf(constGlobal.IncludeKeyWord, 0);
                                    if (index >= 0)
                                    {
                                        // Skips the keyword and one separator character after it.
                                        // The rest of the line, trimmed, is the included script
                                        // name.
                                        string item = line.Substring(index + (constGlobal.IncludeKeyWord.Length + 1));
                                        // Example: with keyword K, the line "K suite1.std" gives
                                        // "suite1.std". A line that is only the keyword asks for a
                                        // start one past its end, which throws and stops the load
                                        // through the catch, keeping the entries already added.
                                        this.frm.cboLSequences.Items.Add(item.Trim());
                                    }
                                }
                                line = sr.ReadLine();
                            }
                            // The first entry is selected only when at least one entry exists,
                            // including entries kept from before when clear is false.
                            if (this.frm.cboLSequences.Items.Count > 0)
                            {
                                this.frm.cboLSequences.SelectedIndex = 0;
                                // Start controls are enabled only when at least one include was
                                // found. They are never disabled here.
                                this.frm.cmdStartTest.Enabled = true;
                                this.frm.runSequenceToolStripMenuItem.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // A missing file is reported as a results row, not a message box. The
                        // combo is still cleared and the path is shown before the check.
                        string[] values = new string[] { "The suite file < " + pathname + " > does not exist.", string.Empty };
                        // The results table receives a two-value row: the message text and an
                        // empty second value.
                        this.frm.datasetResults.Tables[0].Rows.Add(values);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds one "name = value" entry to the part number combo for each line of the given file,
        /// then selects the first entry. An empty path does nothing, and no dialog is shown.
        /// </summary>
        public void LoadPartNumberFile(string pathname)
        {
            string line = "";
            string[] fields;
            char[] separator = new char[] { '=' };
            try
            {
                // An empty path skips the load with no message.
                if (pathname != string.Empty)
                {
                    if (File.Exists(pathname))
                    {
                        using (StreamReader sr = new StreamReader(pathname))
                        {
                            line = sr.ReadLine();
                            while (line != null)
                            {
                                // Lines without '=' leave fields with a single element, so
                                // fields[1] throws and stops the load partway, keeping the items
                                // already added. Existing combo items are never cleared, so
                                // repeated calls append.
                                fields = line.Split(separator);
                                // Example: "PN100 =  Rev B" becomes "PN100 = Rev B". Splitting at
                                // every '=' means "a=b=c" keeps only "a = b".
                                string item = fields[0].Trim() + " = " + fields[1].Trim();
                                this.frm.cboPartNumberList.Items.Add(item);
                                line = sr.ReadLine();
                            }
                            if (this.frm.cboPartNumberList.Items.Count > 0)
                            {
                                // Selects the first entry whenever the list is not empty, even
                                // when the entries came from an earlier call.
                                this.frm.cboPartNumberList.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // A missing file is reported as a results row with fixed text that does
                        // not name the path.
                        string[] values = new string[] { "The composite file does not exist.", string.Empty };
                        this.frm.datasetResults.Tables[0].Rows.Add(values);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends a text file line by line to the RS232 transmit channels selected on the form. Each
        /// line goes to every distinct selected channel before the next line is read.
        /// </summary>
        public void LoadRS232TxFile()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Load File";
                // No filter is set, so any file can be picked, and the dialog opens in the startup
                // folder itself.
                ofd.InitialDirectory = Application.StartupPath;
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        string line = sr.ReadLine();
                        while (line != null)
                        {
                            // Several controls can share one channel; each channel gets the line
                            // once.
                            ArrayList sentChannels = new ArrayList();
                            // Controls are visited in the form's list order, so the first control
                            // holding a given channel decides which Tag prefix is used for it.
                            foreach (ATGRS232.UCtrlTxRs232 ctrl in this.frm.myUCtrlTxRS232)
                            {
                                // Controls with no channel selected are skipped. The command is
                                // the control's character box Tag, then " = ", then the raw line,
                                // so an empty line still sends the Tag followed by " = ".
                                if ((ctrl.ListChannelCtrl.SelectedItem != null) && !sentChannels.Contains(ctrl.ListChannelCtrl.SelectedIndex))
                                {
                                    // Each file line is sent as its own command to every selected
                                    // channel, in file order.
                                    this.frm.SendCommand(ctrl.ListChannelCtrl.SelectedItem.ToString() + "_DO", ctrl.TextBoxCharacters.Tag.ToString() + " = " + line, false, true);
                                    // Set after every send, as the pane's own sends do.
                                    this.frm.rs232txtick = 30;
                                    // Duplicates are detected by the selected index in each
                                    // control's list, not by the channel text.
                                    sentChannels.Add(ctrl.ListChannelCtrl.SelectedIndex);
                                }
                            }
                            // ReadLine strips the line ending, so each command carries the line's
                            // text only.
                            line = sr.ReadLine();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns a script file into rows of the step grid, one row per step. Message steps may span
        /// lines and are joined into one row. Include lines are dropped. An empty pathname opens a
        /// dialog first. If the sequence list is empty afterwards, the script's own file name
        /// becomes its single entry and the start controls are enabled.
        /// </summary>
        public void LoadSequenceFile(string pathname, bool refresh, bool clear)
        {
            // The closing marker of a message step. A message row ends at the first line that
            // contains it.
            string messageEnd = ">>";
            string line = string.Empty;
            string messageInputString = string.Empty;
            try
            {
                // As in LoadCompositeFile, only an empty string opens the dialog.
                if (pathname == string.Empty)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Title = "Load a Sequence File";
                    ofd.InitialDirectory = Application.StartupPath + @"\Test Scripts";
                    ofd.Filter = "std files (*.std)|*.std";
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        pathname = ofd.FileName;
                    }
                }
                // Empty here means the dialog was cancelled, and the grid, list and text box are
                // left as they were.
                if (pathname != string.Empty)
                {
                    // The step grid is cleared even when the file turns out to be missing.
                    this.frm.dgdSequenceSteps.Rows.Clear();
                    // Clearing the list makes the check after the read add this script as the only
                    // sequence entry.
                    if (clear)
                    {
                        this.frm.cboLSequences.Items.Clear();
                    }
                    // Text gets the shortened display path, and Tag keeps the full path.
                    if (refresh)
                    {
                        this.frm.txtSequenceFile.Text = this.GetVisualPathName(pathname, 70);
                        this.frm.txtSequenceFile.Tag = pathname;
                    }
                    // The grid has already been emptied, so a missing file leaves an empty step
                    // grid plus a results row.
                    if (File.Exists(pathname))
                    {
                        using (StreamReader sr = new StreamReader(pathname))
                        {
                            System.Windows.Forms.DataGridViewRow row;
                            line = sr.ReadLine();
                            // A message step stays open in messageInputString across lines until a
                            // line containing ">>" closes it.
                            while (line != null)
                            {
                                // This test runs first, so a line holding both the message keyword
                                // and a command keyword is treated as message text. A second
                                // message line joins the open text directly, with no line break
                                // between them.
                                if (line.Contains(constGlobal.MessageKeyWord))
                                {
                                    // Message steps may span several lines. Lines are accumulated
                                    // until one contains ">>", and the whole block becomes one
                                    // grid row.
                                    messageInputString = messageInputString + line;
                                    // Example: with message keyword M, "M <<Check power" opens a
                                    // message. "and press OK>>" on the next line is added after
                                    // "\r\n", and the joined text becomes one row.
                                    if (line.Contains(messageEnd))
                                    {
                                        // Rows.Add() returns the new row's index, which is used to
                                        // fetch the row and set its first cell.
                                        row = this.frm.dgdSequenceSteps.Rows[this.frm.dgdSequenceSteps.Rows.Add()];
                                        row.Cells[0].Value = messageInputString;
                                        messageInputString = string.Empty;
                                    }
                                }
                                else if ((line.Contains(constGlobal.CommandKeyWord) || line.Contains(constGlobal.CommentKeyWord)) || (line.Contains(constGlobal.TestKeyWord) || line.Contains(constGlobal.DelayKeyWord)))
                                {
                                    // Command, comment, test and delay lines each become their own
                                    // row, even while a message is open. A later continuation line
                                    // still joins that open message.
                                    row = this.frm.dgdSequenceSteps.Rows[this.frm.dgdSequenceSteps.Rows.Add()];
                                    row.Cells[0].Value = line;
                                }
                                else if (!line.Contains(constGlobal.IncludeKeyWord) && (messageInputString != string.Empty))
                                {
                                    // Continuation lines are joined with "\r\n", so the cell keeps
                                    // the line breaks. SaveSequenceFile writes the cell back out
                                    // as the same separate lines.
                                    messageInputString = messageInputString + "\r\n" + line;
                                    // Same closing check as for the first message line: a ">>" on
                                    // a continuation line ends the message and adds its row.
                                    if (line.Contains(messageEnd))
                                    {
                                        row = this.frm.dgdSequenceSteps.Rows[this.frm.dgdSequenceSteps.Rows.Add()];
                                        row.Cells[0].Value = messageInputString;
                                        messageInputString = string.Empty;
                                    }
                                }
                                else if (!line.Contains(constGlobal.IncludeKeyWord))
                                {
                                    // Any other line that is not an include becomes a row as it
                                    // is, so a blank line gives an empty row.
                                    row = this.frm.dgdSequenceSteps.Rows[this.frm.dgdSequenceSteps.Rows.Add()];
                                    row.Cells[0].Value = line;
                                }
                                line = sr.ReadLine();
                            }
                            // A message with no closing ">>" is flushed as a final row so its text
                            // is not lost.
                            if (messageInputString != string.Empty)
                            {
                                row = this.frm.dgdSequenceSteps.Rows[this.frm.dgdSequenceSteps.Rows.Add()];
                                row.Cells[0].Value = messageInputString;
                                messageInputString = string.Empty;
                            }
                            // When no suite is loaded, the script's own file name becomes the
                            // single sequence entry.
                            if (this.frm.cboLSequences.Items.Count <= 0)
                            {
                                // Only the bare file name is added, with no folder, when no suite
                                // entries exist after the optional clear.
                                string item = Path.GetFileName(pathname);
                                this.frm.cboLSequences.Items.Add(item.Trim());
                                this.frm.cboLSequences.SelectedIndex = 0;
                                this.frm.cmdStartTest.Enabled = true;
                                this.frm.runSequenceToolStripMenuItem.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // The message names the full path that was tried.
                        string[] values = new string[] { "The sequence file < " + pathname + " > does not exist.", string.Empty };
                        this.frm.datasetResults.Tables[0].Rows.Add(values);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the receiver summary grids to a CSV file. The file has the title, a column
        /// header, then one line per row as "CHANNEL_BUFFER,label,0Xdata,rate MS". The data word is
        /// rebuilt from the grid cells of each control's current display format, and the whole line
        /// is upper-cased. Only the first control for each channel is written.
        /// </summary>
        public void Save429RxSummaryFile()
        {
            string rate = "";
            string packString = "";
            string dataHex = "";
            string label = "";
            string savedChannels = "";
            uint dataWord = 0;
            byte ssm = 0;
            byte sdi = 0;
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Receiver File As";
                sfd.InitialDirectory = Application.StartupPath + @"\Receiver";
                // Creates the Receiver folder so the dialog can open in it on first use.
                if (!Directory.Exists(sfd.InitialDirectory))
                {
                    Directory.CreateDirectory(sfd.InitialDirectory);
                }
                sfd.Filter = "csv files (*.csv)|*.csv";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamWriter file = new StreamWriter(sfd.FileName))
                    {
                        file.WriteLine("429 Receiver Summary");
                        // The loader expects exactly these two lines: it checks the first for the
                        // title and skips the second.
                        file.WriteLine("Channel,Label(Octal),Data,Time(Ms)");
                        savedChannels = "";
                        foreach (ATG429RX.UCtrlRx429 ctrl in this.frm.myUCtrlRx429Sum)
                        {
                            // Controls with no channel selected write nothing and are not recorded
                            // in savedChannels.
                            if (ctrl.RxListChannelCtrl.SelectedItem == null)
                            {
                                continue;
                            }
                            // packString holds the channel name here only for the duplicate check.
                            // It is reused for the output line below.
                            packString = ctrl.RxListChannelCtrl.SelectedItem.ToString();
                            // savedChannels is a space-separated list of channels already written, matched
                            // on whole names.
                            if ((savedChannels + " ").Contains(" " + packString + " "))
                            {
                                continue;
                            }
                            // Saves only the selected rows when more than one row is selected. A
                            // single selection, or none, saves every row of the grid.
                            if (ctrl.RxDataGridView.SelectedRows.Count > 1)
                            {
                                // Only the selected rows are written. The order they are written
                                // in is the order the grid's SelectedRows collection returns.
                                foreach (System.Windows.Forms.DataGridViewRow row in ctrl.RxDataGridView.SelectedRows)
                                {
                                    // Each format keeps the label, data and rate in different
                                    // cells, so the cell indexes below only hold for the matching
                                    // display format.
                                    switch (ctrl.RxDataFormat)
                                    {
                                        case ATG429RX.rxdataformat.engunits:
                                            // Convert.ToByte with base 2 reads the cell as a
                                            // binary string, so "10" gives 2 and "11" gives 3. A
                                            // cell with any other digit throws and ends the save.
                                            ssm = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            // In Eng. Units, cell 1 holds hex data for bits
                                            // 0-20 and cell 3 holds a binary pair that is ORed in
                                            // at bit 21. Example: cell 1 "1F", cell 3 "10" gives
                                            // 0x1F | 0x400000 = 0x40001F.
                                            dataWord = (Convert.ToUInt32(row.Cells[1].Value.ToString(), 16) | (uint) (ssm << 21));
                                            // Convert.ToString with base 16 gives lowercase hex
                                            // without leading zeros. PadLeft restores the
                                            // six-digit width, and ToUpper later makes the letters
                                            // upper case.
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            // Keeps the text before the first '-' only when the
                                            // dash is past index 0. A leading dash, or no dash at
                                            // all, keeps the whole cell. Leading spaces are then
                                            // trimmed.
                                            label = row.Cells[0].Value.ToString().Substring(0, (row.Cells[0].Value.ToString().IndexOf('-') > 0) ? row.Cells[0].Value.ToString().IndexOf('-') : row.Cells[0].Value.ToString().Length).TrimStart(new char[] { ' ' });
                                            // The rate is copied as the cell's text. " MS" is
                                            // added after it when the line is written.
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.fields:
                                            // ssm is read from cell 1 and sdi from cell 3, while
                                            // cell 2 holds the binary data field between them.
                                            ssm = Convert.ToByte(row.Cells[1].Value.ToString(), 2);
                                            sdi = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            // Packs the receiver word as bits 0-1 from sdi, bits
                                            // 2-20 from the cell 2 field shifted left by 2, and
                                            // bits 21-22 from ssm shifted left by 21.
                                            // Example: sdi=1, field=3, ssm=2 gives 1 | 12 |
                                            // 0x400000 = 0x40000D, written as "40000D". Values up
                                            // to 0x7FFFFF fit the six-digit pad, and wider values
                                            // are written unpadded.
                                            dataWord = (sdi | (Convert.ToUInt32(row.Cells[2].Value.ToString(), 2) << 2)) | ((uint) (ssm << 21));
                                            // Written the same way as the Eng. Units case:
                                            // lowercase hex, padded to six digits.
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[4].Value.ToString();
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.hex:
                                            // In hex format the data cell is copied as text and
                                            // only padded, with no parsing. "1f" becomes "00001f"
                                            // before upper-casing.
                                            dataHex = row.Cells[1].Value.ToString().PadLeft(6, '0');
                                            label = row.Cells[2].Value.ToString();
                                            rate = row.Cells[3].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.binary:
                                            // In binary format, cells 22 and 23 form bits 0-1.
                                            // Cell 23 is the least significant bit.
                                            sdi = (byte) (Convert.ToByte(row.Cells[23].Value.ToString(), 2) | (Convert.ToByte(row.Cells[22].Value.ToString(), 2) << 1));
                                            // Cells 21 down to 3 fill bits 0-18 of this 19-bit
                                            // field, with cell 21 as the least significant bit.
                                            // The field is later shifted left by 2 so it lands on
                                            // word bits 2-20.
                                            dataWord = (uint) (Convert.ToByte(row.Cells[21].Value.ToString(), 2) | (Convert.ToByte(row.Cells[20].Value.ToString(), 2) << 1) | (Convert.ToByte(row.Cells[19].Value.ToString(), 2) << 2) | (Convert.ToByte(row.Cells[18].Value.ToString(), 2) << 3) | (Convert.ToByte(row.Cells[17].Value.ToString(), 2) << 4) | (Convert.ToByte(row.Cells[16].Value.ToString(), 2) << 5) | (Convert.ToByte(row.Cells[15].Value.ToString(), 2) << 6) | (Convert.ToByte(row.Cells[14].Value.ToString(), 2) << 7) | (Convert.ToByte(row.Cells[13].Value.ToString(), 2) << 8) | (Convert.ToByte(row.Cells[12].Value.ToString(), 2) << 9) | (Convert.ToByte(row.Cells[11].Value.ToString(), 2) << 10) | (Convert.ToByte(row.Cells[10].Value.ToString(), 2) << 11) | (Convert.ToByte(row.Cells[9].Value.ToString(), 2) << 12) | (Convert.ToByte(row.Cells[8].Value.ToString(), 2) << 13) | (Convert.ToByte(row.Cells[7].Value.ToString(), 2) << 14) | (Convert.ToByte(row.Cells[6].Value.ToString(), 2) << 15) | (Convert.ToByte(row.Cells[5].Value.ToString(), 2) << 16) | (Convert.ToByte(row.Cells[4].Value.ToString(), 2) << 17) | (Convert.ToByte(row.Cells[3].Value.ToString(), 2) << 18));
                                            // Cells 1 and 2 form the two top bits, with cell 1 as
                                            // the high bit. They are placed at bits 21-22 below.
                                            ssm = (byte) (Convert.ToByte(row.Cells[2].Value.ToString(), 2) | (Convert.ToByte(row.Cells[1].Value.ToString(), 2) << 1));
                                            // Example: cells 22 and 23 holding "1" and "0" give
                                            // sdi 2, cell 21 holding "1" with the other field
                                            // cells "0" gives field 1, and cells 1 and 2 both "1"
                                            // give ssm 3, so the word is 2 | 4 | 0x600000 =
                                            // 0x600006.
                                            dataWord = (sdi | (dataWord << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            // In binary format the label and rate follow the bit
                                            // cells at indexes 24 and 25.
                                            label = row.Cells[24].Value.ToString();
                                            rate = row.Cells[25].Value.ToString();
                                            break;
                                    }
                                    // The summary format prefixes the channel with "_BUFFER" and
                                    // writes the data with "0x". The trap format (Save429RxTrapFile) writes
                                    // neither, so the two files are not interchangeable.
                                    packString = ctrl.RxListChannelCtrl.SelectedItem.ToString() + "_BUFFER," + label + ",0x" + dataHex + "," + rate + " MS";
                                    // ToUpper also turns the "0x" prefix into "0X". For example,
                                    // channel "rx1", label "203", data 0x40001f and rate "100"
                                    // give "RX1_BUFFER,203,0X40001F,100 MS".
                                    file.WriteLine(packString.ToUpper());
                                }
                            }
                            else
                            {
                                // With no rows selected, or only one, every row of the grid is
                                // written in display order.
                                foreach (System.Windows.Forms.DataGridViewRow row in ctrl.RxDataGridView.Rows)
                                {
                                    // This switch repeats the selected-rows switch cell for cell,
                                    // so a change to a format's cell layout must be made in both
                                    // places.
                                    switch (ctrl.RxDataFormat)
                                    {
                                        case ATG429RX.rxdataformat.engunits:
                                            ssm = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            dataWord = (Convert.ToUInt32(row.Cells[1].Value.ToString(), 16) | (uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[0].Value.ToString().Substring(0, (row.Cells[0].Value.ToString().IndexOf('-') > 0) ? row.Cells[0].Value.ToString().IndexOf('-') : row.Cells[0].Value.ToString().Length).TrimStart(new char[] { ' ' });
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.fields:
                                            ssm = Convert.ToByte(row.Cells[1].Value.ToString(), 2);
                                            sdi = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            dataWord = (sdi | (Convert.ToUInt32(row.Cells[2].Value.ToString(), 2) << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[4].Value.ToString();
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.hex:
                                            dataHex = row.Cells[1].Value.ToString().PadLeft(6, '0');
                                            label = row.Cells[2].Value.ToString();
                                            rate = row.Cells[3].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.binary:
                                            sdi = (byte) (Convert.ToByte(row.Cells[23].Value.ToString(), 2) | (Convert.ToByte(row.Cells[22].Value.ToString(), 2) << 1));
                                            dataWord = (uint) (Convert.ToByte(row.Cells[21].Value.ToString(), 2) | (Convert.ToByte(row.Cells[20].Value.ToString(), 2) << 1) | (Convert.ToByte(row.Cells[19].Value.ToString(), 2) << 2) | (Convert.ToByte(row.Cells[18].Value.ToString(), 2) << 3) | (Convert.ToByte(row.Cells[17].Value.ToString(), 2) << 4) | (Convert.ToByte(row.Cells[16].Value.ToString(), 2) << 5) | (Convert.ToByte(row.Cells[15].Value.ToString(), 2) << 6) | (Convert.ToByte(row.Cells[14].Value.ToString(), 2) << 7) | (Convert.ToByte(row.Cells[13].Value.ToString(), 2) << 8) | (Convert.ToByte(row.Cells[12].Value.ToString(), 2) << 9) | (Convert.ToByte(row.Cells[11].Value.ToString(), 2) << 10) | (Convert.ToByte(row.Cells[10].Value.ToString(), 2) << 11) | (Convert.ToByte(row.Cells[9].Value.ToString(), 2) << 12) | (Convert.ToByte(row.Cells[8].Value.ToString(), 2) << 13) | (Convert.ToByte(row.Cells[7].Value.ToString(), 2) << 14) | (Convert.ToByte(row.Cells[6].Value.ToString(), 2) << 15) | (Convert.ToByte(row.Cells[5].Value.ToString(), 2) << 16) | (Convert.ToByte(row.Cells[4].Value.ToString(), 2) << 17) | (Convert.ToByte(row.Cells[3].Value.ToString(), 2) << 18));
                                            ssm = (byte) (Convert.ToByte(row.Cells[2].Value.ToString(), 2) | (Convert.ToByte(row.Cells[1].Value.ToString(), 2) << 1));
                                            dataWord = (sdi | (dataWord << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[24].Value.ToString();
                                            rate = row.Cells[25].Value.ToString();
                                            break;
                                    }
                                    // Same line layout as the selected-rows branch, so both
                                    // branches produce lines the summary loader reads the same
                                    // way.
                                    packString = ctrl.RxListChannelCtrl.SelectedItem.ToString() + "_BUFFER," + label + ",0x" + dataHex + "," + rate + " MS";
                                    file.WriteLine(packString.ToUpper());
                                }
                            }
                            // Records the channel only after all its rows are written, so a second
                            // control on the same channel is skipped.
                            savedChannels = savedChannels + " " + ctrl.RxListChannelCtrl.SelectedItem.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the receiver trap grids the same way Save429RxSummaryFile writes the summary
        /// grids. It uses the trap controls and the trap title, and lines take the form
        /// "CHANNEL,label,data,rate MS" with no "_BUFFER" suffix and no hex prefix.
        /// </summary>
        public void Save429RxTrapFile()
        {
            string rate = "";
            string packString = "";
            string dataHex = "";
            string label = "";
            string savedChannels = "";
            uint dataWord = 0;
            byte ssm = 0;
            byte sdi = 0;
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Receiver File As";
                sfd.InitialDirectory = Application.StartupPath + @"\Receiver";
                if (!Directory.Exists(sfd.InitialDirectory))
                {
                    Directory.CreateDirectory(sfd.InitialDirectory);
                }
                sfd.Filter = "csv files (*.csv)|*.csv";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamWriter file = new StreamWriter(sfd.FileName))
                    {
                        // The trap loader checks the first line for this title in any letter case,
                        // and skips the column header after it.
                        file.WriteLine("429 Receiver Multi Label Trap");
                        file.WriteLine("Channel,Label(Octal),Data,Rate(Ms)");
                        savedChannels = "";
                        // Controls are visited in the form's order. The first control showing a
                        // channel is the one written for it.
                        foreach (ATG429RX.UCtrlRx429 ctrl in this.frm.myUCtrlRx429Trap)
                        {
                            if (ctrl.RxListChannelCtrl.SelectedItem == null)
                            {
                                continue;
                            }
                            packString = ctrl.RxListChannelCtrl.SelectedItem.ToString();
                            if ((savedChannels + " ").Contains(" " + packString + " "))
                            {
                                continue;
                            }
                            // As in the summary save, more than one selected row limits the output
                            // to the selection. Otherwise every row is written.
                            if (ctrl.RxDataGridView.SelectedRows.Count > 1)
                            {
                                foreach (System.Windows.Forms.DataGridViewRow row in ctrl.RxDataGridView.SelectedRows)
                                {
                                    // Same cell layout per format as the summary save, so a change
                                    // to the receiver grid columns affects all four copies of this
                                    // switch.
                                    switch (ctrl.RxDataFormat)
                                    {
                                        case ATG429RX.rxdataformat.engunits:
                                            ssm = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            dataWord = (Convert.ToUInt32(row.Cells[1].Value.ToString(), 16) | (uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[0].Value.ToString().Substring(0, (row.Cells[0].Value.ToString().IndexOf('-') > 0) ? row.Cells[0].Value.ToString().IndexOf('-') : row.Cells[0].Value.ToString().Length).TrimStart(new char[] { ' ' });
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.fields:
                                            ssm = Convert.ToByte(row.Cells[1].Value.ToString(), 2);
                                            sdi = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            dataWord = (sdi | (Convert.ToUInt32(row.Cells[2].Value.ToString(), 2) << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[4].Value.ToString();
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.hex:
                                            dataHex = row.Cells[1].Value.ToString().PadLeft(6, '0');
                                            label = row.Cells[2].Value.ToString();
                                            rate = row.Cells[3].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.binary:
                                            sdi = (byte) (Convert.ToByte(row.Cells[23].Value.ToString(), 2) | (Convert.ToByte(row.Cells[22].Value.ToString(), 2) << 1));
                                            dataWord = (uint) (Convert.ToByte(row.Cells[21].Value.ToString(), 2) | (Convert.ToByte(row.Cells[20].Value.ToString(), 2) << 1) | (Convert.ToByte(row.Cells[19].Value.ToString(), 2) << 2) | (Convert.ToByte(row.Cells[18].Value.ToString(), 2) << 3) | (Convert.ToByte(row.Cells[17].Value.ToString(), 2) << 4) | (Convert.ToByte(row.Cells[16].Value.ToString(), 2) << 5) | (Convert.ToByte(row.Cells[15].Value.ToString(), 2) << 6) | (Convert.ToByte(row.Cells[14].Value.ToString(), 2) << 7) | (Convert.ToByte(row.Cells[13].Value.ToString(), 2) << 8) | (Convert.ToByte(row.Cells[12].Value.ToString(), 2) << 9) | (Convert.ToByte(row.Cells[11].Value.ToString(), 2) << 10) | (Convert.ToByte(row.Cells[10].Value.ToString(), 2) << 11) | (Convert.ToByte(row.Cells[9].Value.ToString(), 2) << 12) | (Convert.ToByte(row.Cells[8].Value.ToString(), 2) << 13) | (Convert.ToByte(row.Cells[7].Value.ToString(), 2) << 14) | (Convert.ToByte(row.Cells[6].Value.ToString(), 2) << 15) | (Convert.ToByte(row.Cells[5].Value.ToString(), 2) << 16) | (Convert.ToByte(row.Cells[4].Value.ToString(), 2) << 17) | (Convert.ToByte(row.Cells[3].Value.ToString(), 2) << 18));
                                            ssm = (byte) (Convert.ToByte(row.Cells[2].Value.ToString(), 2) | (Convert.ToByte(row.Cells[1].Value.ToString(), 2) << 1));
                                            dataWord = (sdi | (dataWord << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[24].Value.ToString();
                                            rate = row.Cells[25].Value.ToString();
                                            break;
                                    }
                                    // Example: channel "rx2", label "310", data 0x00001f and rate
                                    // "50" give "RX2,310,00001F,50 MS".
                                    packString = ctrl.RxListChannelCtrl.SelectedItem.ToString() + "," + label + "," + dataHex + "," + rate + " MS";
                                    file.WriteLine(packString.ToUpper());
                                }
                            }
                            else
                            {
                                foreach (System.Windows.Forms.DataGridViewRow row in ctrl.RxDataGridView.Rows)
                                {
                                    switch (ctrl.RxDataFormat)
                                    {
                                        case ATG429RX.rxdataformat.engunits:
                                            ssm = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            dataWord = (Convert.ToUInt32(row.Cells[1].Value.ToString(), 16) | (uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[0].Value.ToString().Substring(0, (row.Cells[0].Value.ToString().IndexOf('-') > 0) ? row.Cells[0].Value.ToString().IndexOf('-') : row.Cells[0].Value.ToString().Length).TrimStart(new char[] { ' ' });
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.fields:
                                            ssm = Convert.ToByte(row.Cells[1].Value.ToString(), 2);
                                            sdi = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                            dataWord = (sdi | (Convert.ToUInt32(row.Cells[2].Value.ToString(), 2) << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[4].Value.ToString();
                                            rate = row.Cells[5].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.hex:
                                            dataHex = row.Cells[1].Value.ToString().PadLeft(6, '0');
                                            label = row.Cells[2].Value.ToString();
                                            rate = row.Cells[3].Value.ToString();
                                            break;

                                        case ATG429RX.rxdataformat.binary:
                                            sdi = (byte) (Convert.ToByte(row.Cells[23].Value.ToString(), 2) | (Convert.ToByte(row.Cells[22].Value.ToString(), 2) << 1));
                                            dataWord = (uint) (Convert.ToByte(row.Cells[21].Value.ToString(), 2) | (Convert.ToByte(row.Cells[20].Value.ToString(), 2) << 1) | (Convert.ToByte(row.Cells[19].Value.ToString(), 2) << 2) | (Convert.ToByte(row.Cells[18].Value.ToString(), 2) << 3) | (Convert.ToByte(row.Cells[17].Value.ToString(), 2) << 4) | (Convert.ToByte(row.Cells[16].Value.ToString(), 2) << 5) | (Convert.ToByte(row.Cells[15].Value.ToString(), 2) << 6) | (Convert.ToByte(row.Cells[14].Value.ToString(), 2) << 7) | (Convert.ToByte(row.Cells[13].Value.ToString(), 2) << 8) | (Convert.ToByte(row.Cells[12].Value.ToString(), 2) << 9) | (Convert.ToByte(row.Cells[11].Value.ToString(), 2) << 10) | (Convert.ToByte(row.Cells[10].Value.ToString(), 2) << 11) | (Convert.ToByte(row.Cells[9].Value.ToString(), 2) << 12) | (Convert.ToByte(row.Cells[8].Value.ToString(), 2) << 13) | (Convert.ToByte(row.Cells[7].Value.ToString(), 2) << 14) | (Convert.ToByte(row.Cells[6].Value.ToString(), 2) << 15) | (Convert.ToByte(row.Cells[5].Value.ToString(), 2) << 16) | (Convert.ToByte(row.Cells[4].Value.ToString(), 2) << 17) | (Convert.ToByte(row.Cells[3].Value.ToString(), 2) << 18));
                                            ssm = (byte) (Convert.ToByte(row.Cells[2].Value.ToString(), 2) | (Convert.ToByte(row.Cells[1].Value.ToString(), 2) << 1));
                                            dataWord = (sdi | (dataWord << 2)) | ((uint) (ssm << 21));
                                            dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                            label = row.Cells[24].Value.ToString();
                                            rate = row.Cells[25].Value.ToString();
                                            break;
                                    }
                                    // The all-rows branch builds the same line as the
                                    // selected-rows branch.
                                    packString = ctrl.RxListChannelCtrl.SelectedItem.ToString() + "," + label + "," + dataHex + "," + rate + " MS";
                                    file.WriteLine(packString.ToUpper());
                                }
                            }
                            // Recording the channel after its rows are written makes a later
                            // control on the same channel skip it entirely.
                            savedChannels = savedChannels + " " + ctrl.RxListChannelCtrl.SelectedItem.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be read.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the block transmitter setup in the two-section layout Load429TxBlockFile reads.
        /// First come one settings line per channel, then the words title and header, then one
        /// "channel,label,hex" line per grid row of each channel. The same controls are walked
        /// twice, and savedChannels is reset between the sections so each section has its own
        /// duplicate check.
        /// </summary>
        public void Save429TxBlockFile()
        {
            string packString = "";
            string dataHex = "";
            string label = "";
            string savedChannels = "";
            uint dataWord = 0;
            byte ssm = 0;
            byte sdi = 0;
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Block Transmissions File As";
                // The Transmitter folder is created if needed, so the dialog opens in it.
                sfd.InitialDirectory = Application.StartupPath + @"\Transmitter";
                if (!Directory.Exists(sfd.InitialDirectory))
                {
                    Directory.CreateDirectory(sfd.InitialDirectory);
                }
                sfd.Filter = "csv files (*.csv)|*.csv";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamWriter file = new StreamWriter(sfd.FileName))
                    {
                        // The block loader checks for this title in any letter case, then skips
                        // the header line below.
                        file.WriteLine("429 Block Transmissions");
                        file.WriteLine("Channel Name, Enable(Yes|No), Speed(Low|High), Parity(Odd|Even), Block Rate(ms)");
                        savedChannels = "";
                        foreach (ATG429TX.UCtrlTx429BLK blk in this.frm.myUCtrlTx429Blk)
                        {
                            if (blk.TxBlkListChannelCtrl.SelectedItem == null)
                            {
                                continue;
                            }
                            packString = blk.TxBlkListChannelCtrl.SelectedItem.ToString();
                            // The first control for a channel supplies its settings. Later
                            // controls on the same channel are skipped.
                            if (!(savedChannels + " ").Contains(" " + packString + " "))
                            {
                                // A checked box writes "Yes", which the loader turns back into
                                // TX_429_ENABLE = TRUE. "No" becomes FALSE.
                                string enable = blk.TxBlkEnableChannelCheckBox.Checked ? "Yes" : "No";
                                string speed = blk.TxBlkBitRateSwitch.SwitchCtrl.Value ? "High" : "Low";
                                string parity = blk.TxBlkParitySwitch.SwitchCtrl.Value ? "Odd" : "Even";
                                // Example: channel "TX1", enabled, high speed, odd parity, rate
                                // 100 gives "TX1,Yes,High,Odd,100". The loader reads the last
                                // field with Convert.ToInt32, so it must be a whole number.
                                packString = packString + "," + enable + "," + speed + "," + parity + "," + blk.TxBlkRateNumericCtrl.Value.ToString();
                                // Unlike the receiver saves, these lines are not upper-cased. The
                                // loader upper-cases the fields itself.
                                file.WriteLine(packString);
                                // Two spaces are used as the separator here. Lookups are on
                                // whole names, so the separator width does not matter.
                                savedChannels = savedChannels + "  " + blk.TxBlkListChannelCtrl.SelectedItem.ToString();
                            }
                        }
                        // The loader ends its settings section at the first line containing this
                        // text, in any letter case. It must be written exactly once, between the
                        // sections.
                        file.WriteLine("ARINC 429 Words Block Transmissions");
                        file.WriteLine("Channel Name,Label(Octal),Data(Hex)");
                        // Reset so the words section can write each channel once, independently of
                        // the settings section.
                        savedChannels = "";
                        foreach (ATG429TX.UCtrlTx429BLK blk in this.frm.myUCtrlTx429Blk)
                        {
                            if (blk.TxBlkListChannelCtrl.SelectedItem == null)
                            {
                                continue;
                            }
                            packString = blk.TxBlkListChannelCtrl.SelectedItem.ToString();
                            // Channels already written in this section are skipped, so only the
                            // first control's grid supplies a channel's words.
                            if ((savedChannels + " ").Contains(" " + packString + " "))
                            {
                                continue;
                            }
                            // IsNewRow skips the grid's blank entry row. Receiver saves do not do
                            // this check.
                            foreach (System.Windows.Forms.DataGridViewRow row in blk.TxBlkDataGridView.Rows)
                            {
                                if (row.IsNewRow)
                                {
                                    continue;
                                }
                                // Block grids hold the same fields as the receiver grids, one
                                // column further right. Eng. Units reads ssm from cell 4, data
                                // from cell 2 and label from cell 1.
                                switch (blk.TxBlkDataFormat)
                                {
                                    case ATG429TX.blkdataformat.engunits:
                                        // As in the receiver saves, the binary ssm cell is placed
                                        // at bit 21 of the word.
                                        ssm = Convert.ToByte(row.Cells[4].Value.ToString(), 2);
                                        dataWord = (Convert.ToUInt32(row.Cells[2].Value.ToString(), 16) | (uint) (ssm << 21));
                                        dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                        label = row.Cells[1].Value.ToString().Substring(0, (row.Cells[1].Value.ToString().IndexOf('-') > 0) ? row.Cells[1].Value.ToString().IndexOf('-') : row.Cells[1].Value.ToString().Length).TrimStart(new char[] { ' ' });
                                        break;

                                    case ATG429TX.blkdataformat.fields:
                                        ssm = Convert.ToByte(row.Cells[2].Value.ToString(), 2);
                                        sdi = Convert.ToByte(row.Cells[4].Value.ToString(), 2);
                                        dataWord = (sdi | (Convert.ToUInt32(row.Cells[3].Value.ToString(), 2) << 2)) | ((uint) (ssm << 21));
                                        dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                        label = row.Cells[5].Value.ToString();
                                        break;

                                    case ATG429TX.blkdataformat.hex:
                                        // The hex cell is copied as text and padded, with no
                                        // parsing.
                                        dataHex = row.Cells[2].Value.ToString().PadLeft(6, '0');
                                        label = row.Cells[3].Value.ToString();
                                        break;

                                    case ATG429TX.blkdataformat.binary:
                                        // The block grid has one more leading column than the
                                        // queue grid, so every cell index here is shifted by one.
                                        sdi = (byte) (Convert.ToByte(row.Cells[24].Value.ToString(), 2) | (Convert.ToByte(row.Cells[23].Value.ToString(), 2) << 1));
                                        dataWord = (uint) (Convert.ToByte(row.Cells[22].Value.ToString(), 2) | (Convert.ToByte(row.Cells[21].Value.ToString(), 2) << 1) | (Convert.ToByte(row.Cells[20].Value.ToString(), 2) << 2) | (Convert.ToByte(row.Cells[19].Value.ToString(), 2) << 3) | (Convert.ToByte(row.Cells[18].Value.ToString(), 2) << 4) | (Convert.ToByte(row.Cells[17].Value.ToString(), 2) << 5) | (Convert.ToByte(row.Cells[16].Value.ToString(), 2) << 6) | (Convert.ToByte(row.Cells[15].Value.ToString(), 2) << 7) | (Convert.ToByte(row.Cells[14].Value.ToString(), 2) << 8) | (Convert.ToByte(row.Cells[13].Value.ToString(), 2) << 9) | (Convert.ToByte(row.Cells[12].Value.ToString(), 2) << 10) | (Convert.ToByte(row.Cells[11].Value.ToString(), 2) << 11) | (Convert.ToByte(row.Cells[10].Value.ToString(), 2) << 12) | (Convert.ToByte(row.Cells[9].Value.ToString(), 2) << 13) | (Convert.ToByte(row.Cells[8].Value.ToString(), 2) << 14) | (Convert.ToByte(row.Cells[7].Value.ToString(), 2) << 15) | (Convert.ToByte(row.Cells[6].Value.ToString(), 2) << 16) | (Convert.ToByte(row.Cells[5].Value.ToString(), 2) << 17) | (Convert.ToByte(row.Cells[4].Value.ToString(), 2) << 18));
                                        ssm = (byte) (Convert.ToByte(row.Cells[3].Value.ToString(), 2) | (Convert.ToByte(row.Cells[2].Value.ToString(), 2) << 1));
                                        dataWord = (sdi | (dataWord << 2)) | ((uint) (ssm << 21));
                                        dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                        label = row.Cells[25].Value.ToString();
                                        break;
                                }
                                // No hex prefix is written. The loader adds "0x" and pads the data
                                // to six digits itself. Example: "TX1,203,40001f", with lowercase
                                // hex because this line is not upper-cased.
                                packString = blk.TxBlkListChannelCtrl.SelectedItem.ToString() + "," + label + "," + dataHex;
                                file.WriteLine(packString);
                            }
                            // Recording the channel after its rows makes a later control on the
                            // same channel write nothing.
                            savedChannels = savedChannels + " " + blk.TxBlkListChannelCtrl.SelectedItem.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be saved.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the transmitter queue in the two-section layout Load429TxFile reads: settings
        /// lines, the words title, then "channel,label,hex,rate,ACTIVE|INACTIVE" for each grid row.
        /// The settings section has no block rate. Each word line also carries its rate and its
        /// active state, which is read from the background colour of the status cell.
        /// </summary>
        public void Save429TxFile()
        {
            string rate = "";
            string packString = "";
            string dataHex = "";
            string label = "";
            string active = "";
            string savedChannels = "";
            uint dataWord = 0;
            byte ssm = 0;
            byte sdi = 0;
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save 429 Transmitter Queue File As";
                sfd.InitialDirectory = Application.StartupPath + @"\Transmitter";
                sfd.Filter = "csv files (*.csv)|*.csv";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamWriter file = new StreamWriter(sfd.FileName))
                    {
                        // The queue loader checks the first line for this title in any letter
                        // case.
                        file.WriteLine("429 Transmitter Queue");
                        file.WriteLine("Channel Name, Enable(Yes|No), Speed(Low|High), Parity(Odd|Even)");
                        // Both passes walk the controls in the same order, so a channel's settings
                        // and words come from the same first control.
                        foreach (ATG429TX.UCtrlTx429 tx in this.frm.myUCtrlTx429)
                        {
                            if (tx.ListChannelCtrl.SelectedItem == null)
                            {
                                continue;
                            }
                            string channel = tx.ListChannelCtrl.SelectedItem.ToString();
                            if (!(savedChannels + " ").Contains(" " + channel + " "))
                            {
                                // Yes, High and Odd come from a checked box or a switch value of
                                // true. The loader turns Yes into TX_429_ENABLE = TRUE and passes
                                // the speed and parity text through.
                                string enable = tx.EnableChannelCheckBox.Checked ? "Yes" : "No";
                                string speed = tx.BitRateSwitch.SwitchCtrl.Value ? "High" : "Low";
                                string parity = tx.ParitySwitch.SwitchCtrl.Value ? "Odd" : "Even";
                                // Example: channel "TX2", disabled, low speed, even parity gives
                                // "TX2,No,Low,Even".
                                packString = channel + "," + enable + "," + speed + "," + parity;
                                file.WriteLine(packString);
                                savedChannels = savedChannels + "  " + channel;
                            }
                        }
                        // The loader stops reading settings at the first line containing this
                        // text, in any letter case, so it must follow the last settings line.
                        file.WriteLine("ARINC 429 Words Transmitter Queue");
                        file.WriteLine("Channel Name,Label(Octal),Data(Hex),Rate(ms),Active(Active|Inactive)");
                        savedChannels = "";
                        // Second pass over the same controls. savedChannels was reset above so
                        // each channel's words are written once.
                        foreach (ATG429TX.UCtrlTx429 tx in this.frm.myUCtrlTx429)
                        {
                            if (tx.ListChannelCtrl.SelectedItem == null)
                            {
                                continue;
                            }
                            string channel = tx.ListChannelCtrl.SelectedItem.ToString();
                            if ((savedChannels + " ").Contains(" " + channel + " "))
                            {
                                continue;
                            }
                            foreach (System.Windows.Forms.DataGridViewRow row in tx.TxDataGridView.Rows)
                            {
                                if (row.IsNewRow)
                                {
                                    continue;
                                }
                                // The status cell index differs by format: 6 for Eng. Units and
                                // fields, 4 for hex, 26 for binary.
                                switch (tx.TxDataFormat)
                                {
                                    case ATG429TX.dataformat.engunits:
                                        ssm = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                        dataWord = (Convert.ToUInt32(row.Cells[1].Value.ToString(), 16) | (uint) (ssm << 21));
                                        dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                        label = row.Cells[0].Value.ToString().Substring(0, (row.Cells[0].Value.ToString().IndexOf('-') > 0) ? row.Cells[0].Value.ToString().IndexOf('-') : row.Cells[0].Value.ToString().Length).TrimStart(new char[] { ' ' });
                                        rate = row.Cells[5].Value.ToString();
                                        // A red background on the status cell means INACTIVE. The
                                        // status column index depends on the display format.
                                        active = (row.Cells[6].Style.BackColor == Color.Red) ? "INACTIVE" : "ACTIVE";
                                        break;

                                    case ATG429TX.dataformat.fields:
                                        ssm = Convert.ToByte(row.Cells[1].Value.ToString(), 2);
                                        sdi = Convert.ToByte(row.Cells[3].Value.ToString(), 2);
                                        dataWord = (sdi | (Convert.ToUInt32(row.Cells[2].Value.ToString(), 2) << 2)) | ((uint) (ssm << 21));
                                        dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                        label = row.Cells[4].Value.ToString();
                                        rate = row.Cells[5].Value.ToString();
                                        active = (row.Cells[6].Style.BackColor == Color.Red) ? "INACTIVE" : "ACTIVE";
                                        break;

                                    case ATG429TX.dataformat.hex:
                                        dataHex = row.Cells[1].Value.ToString().PadLeft(6, '0');
                                        label = row.Cells[2].Value.ToString();
                                        rate = row.Cells[3].Value.ToString();
                                        // Hex rows are shorter, so their status cell sits at index
                                        // 4, right after the rate in cell 3.
                                        active = (row.Cells[4].Style.BackColor == Color.Red) ? "INACTIVE" : "ACTIVE";
                                        break;

                                    case ATG429TX.dataformat.binary:
                                        sdi = (byte) (Convert.ToByte(row.Cells[23].Value.ToString(), 2) | (Convert.ToByte(row.Cells[22].Value.ToString(), 2) << 1));
                                        dataWord = (uint) (Convert.ToByte(row.Cells[21].Value.ToString(), 2) | (Convert.ToByte(row.Cells[20].Value.ToString(), 2) << 1) | (Convert.ToByte(row.Cells[19].Value.ToString(), 2) << 2) | (Convert.ToByte(row.Cells[18].Value.ToString(), 2) << 3) | (Convert.ToByte(row.Cells[17].Value.ToString(), 2) << 4) | (Convert.ToByte(row.Cells[16].Value.ToString(), 2) << 5) | (Convert.ToByte(row.Cells[15].Value.ToString(), 2) << 6) | (Convert.ToByte(row.Cells[14].Value.ToString(), 2) << 7) | (Convert.ToByte(row.Cells[13].Value.ToString(), 2) << 8) | (Convert.ToByte(row.Cells[12].Value.ToString(), 2) << 9) | (Convert.ToByte(row.Cells[11].Value.ToString(), 2) << 10) | (Convert.ToByte(row.Cells[10].Value.ToString(), 2) << 11) | (Convert.ToByte(row.Cells[9].Value.ToString(), 2) << 12) | (Convert.ToByte(row.Cells[8].Value.ToString(), 2) << 13) | (Convert.ToByte(row.Cells[7].Value.ToString(), 2) << 14) | (Convert.ToByte(row.Cells[6].Value.ToString(), 2) << 15) | (Convert.ToByte(row.Cells[5].Value.ToString(), 2) << 16) | (Convert.ToByte(row.Cells[4].Value.ToString(), 2) << 17) | (Convert.ToByte(row.Cells[3].Value.ToString(), 2) << 18));
                                        ssm = (byte) (Convert.ToByte(row.Cells[2].Value.ToString(), 2) | (Convert.ToByte(row.Cells[1].Value.ToString(), 2) << 1));
                                        dataWord = (sdi | (dataWord << 2)) | ((uint) (ssm << 21));
                                        dataHex = Convert.ToString((long) dataWord, 16).PadLeft(6, '0');
                                        label = row.Cells[24].Value.ToString();
                                        rate = row.Cells[25].Value.ToString();
                                        // Binary rows carry the label, rate and status after the
                                        // bit cells, at 24, 25 and 26.
                                        active = (row.Cells[26].Style.BackColor == Color.Red) ? "INACTIVE" : "ACTIVE";
                                        break;
                                }
                                // Example: "TX2,203,00001f,100,ACTIVE". The loader reads field 3
                                // as the delay and field 4 as the active state, and pads the label
                                // and data.
                                packString = channel + "," + label + "," + dataHex + "," + rate + "," + active;
                                file.WriteLine(packString);
                            }
                            // After this, later controls on the same channel add no more words.
                            savedChannels = savedChannels + " " + channel;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Unlike the other handlers, this shows the message with no caption or icon.
                MessageBox.Show("The file could not be saved : " + exception.Message);
            }
        }

        /// <summary>
        /// Writes a dated title line, then one line per entry of the form's log fails list, into a
        /// text file the user picks.
        /// </summary>
        public void SaveLogFailsFile()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Log Fails File As";
                // The Log Fails folder under the startup folder is created below if it is missing.
                sfd.InitialDirectory = Application.StartupPath + @"\Log Fails";
                // The filter is labelled "std" but matches *.txt files.
                sfd.Filter = "std files (*.txt)|*.txt";
                if (!Directory.Exists(sfd.InitialDirectory))
                {
                    Directory.CreateDirectory(sfd.InitialDirectory);
                }
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamWriter file = new StreamWriter(sfd.FileName))
                    {
                        // ToLongDateString formats the date with the current culture, so the title
                        // text varies by machine settings.
                        file.WriteLine("Log Fails on " + DateTime.Now.ToLongDateString());
                        // Each list entry is written with ToString, in list order.
                        foreach (object entry in this.frm.lstLogFails.Items)
                        {
                            file.WriteLine(entry.ToString());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be saved.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes each step row's first cell to a script file picked by the user. The saved script
        /// is then added to the sequence list: at once if the list is empty, or after a yes-or-no
        /// question otherwise.
        /// </summary>
        public void SaveSequenceFile()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Sequence File As";
                sfd.InitialDirectory = Application.StartupPath + @"\Test Scripts";
                sfd.Filter = "std files (*.std)|*.std";
                if (!Directory.Exists(sfd.InitialDirectory))
                {
                    Directory.CreateDirectory(sfd.InitialDirectory);
                }
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The shown path is set only when the text box is empty, so saving under a new
                    // name keeps the old path displayed.
                    if (this.frm.txtSequenceFile.Text.Length <= 0)
                    {
                        // Text holds the display path shortened to about 70 characters, while Tag
                        // holds the full path.
                        this.frm.txtSequenceFile.Text = this.GetVisualPathName(sfd.FileName, 70);
                        this.frm.txtSequenceFile.Tag = sfd.FileName;
                    }
                    // StreamWriter replaces any existing file with the same name.
                    using (StreamWriter file = new StreamWriter(sfd.FileName))
                    {
                        // Rows are written in grid order. Message rows that hold "\r\n" come out
                        // as several lines, which LoadSequenceFile joins again.
                        foreach (System.Windows.Forms.DataGridViewRow row in this.frm.dgdSequenceSteps.Rows)
                        {
                            if (!row.IsNewRow)
                            {
                                // Cell values must be non-null. An empty cell throws, leaving a
                                // partly written file.
                                file.WriteLine(row.Cells[0].Value.ToString());
                            }
                        }
                    }
                    // With a sequence loaded, the user is asked before the script is appended. The
                    // default button is No. With no sequence loaded, the script is added and
                    // selected at once.
                    if (this.frm.cboLSequences.Items.Count > 0)
                    {
                        // Only the bare file name is compared with, and added to, the list.
                        string item = Path.GetFileName(sfd.FileName);
                        // The check compares bare file names, so scripts with the same name in
                        // different folders count as duplicates.
                        if (!this.frm.cboLSequences.Items.Contains(item))
                        {
                            string question = "Would you like to add the test script < " + item + " > to the current sequence?";
                            // Button2 makes No the default, so pressing Enter does not add the
                            // script.
                            if (MessageBox.Show(question, "MADAC VI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The new entry goes at the end and is selected.
                                this.frm.cboLSequences.Items.Add(Path.GetFileName(sfd.FileName));
                                this.frm.cboLSequences.SelectedIndex = this.frm.cboLSequences.Items.Count - 1;
                            }
                        }
                    }
                    else
                    {
                        // With an empty list, the saved script becomes the only entry and the
                        // start button and menu item are enabled.
                        this.frm.cboLSequences.Items.Add(Path.GetFileName(sfd.FileName));
                        this.frm.cboLSequences.SelectedIndex = 0;
                        this.frm.cmdStartTest.Enabled = true;
                        this.frm.runSequenceToolStripMenuItem.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("The file could not be saved.\n" + exception.Message, "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shortens a path for display when it exceeds chsize characters. It keeps the part of the
        /// first half up to its last separator, adds "...", then appends the last separator and
        /// file name. Example: a 90-character path keeps the folders within its first 45
        /// characters, then "...", then "\name.std". The result can still be longer than chsize
        /// when the file name is long.
        /// </summary>
        public string GetVisualPathName(string name, int chsize)
        {
            // A name exactly chsize characters long is returned unchanged. A null name throws
            // here.
            if (name.Length > chsize)
            {
                // Integer division, so for an odd length the first half is the shorter one.
                int half = name.Length / 2;
                // Example: "C:\Tests\Suite\run.std" is 22 characters, so with chsize 10, half is
                // 11 and the first half is "C:\Tests\Su".
                string firstHalf = name.Substring(0, half);
                // GetDirectoryName cuts the first half at its last separator, so "C:\Tests\Su"
                // gives "C:\Tests" and the head becomes "C:\Tests...".
                string head = Path.GetDirectoryName(firstHalf) + "...";
                // The full path's folder "C:\Tests\Suite" is 14 characters long, so the tail
                // starts at index 14 and is "\run.std", separator included.
                string tail = name.Substring(Path.GetDirectoryName(name).Length);
                // Joining head and tail gives "C:\Tests...\run.std", 19 characters, which is still
                // longer than the chsize of 10.
                name = head + tail;
            }
            // Returns the given string itself when it is short enough, or the shortened form
            // otherwise.
            return name;
        }
    }
}
