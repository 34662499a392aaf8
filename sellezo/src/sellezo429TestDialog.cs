/*
 * Builds one ARINC 429 test condition as text and passes it back to the menu form. Loading checks
 * Tx, whose handler fills the channel list from the menu's transmit channels, and checking Rx
 * refills it with receive channels. Key filters limit the label to octal digits and the mask and
 * pattern to hex digits, while the Data and Rate boxes enable their input groups. Add assembles
 * the condition from the current choices into a read-only preview. Ok copies a nonempty preview
 * into the menu's steptest before closing, and Cancel just closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace sellezo
{
    /// <summary>
    /// Dialog that builds one ARINC 429 test condition as text and, on Ok, hands it to the menu
    /// form as its steptest.
    /// </summary>
    public class sellezo429TestDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every instance shares it and the most recently constructed dialog's menu
        /// replaces any earlier one.
        /// </summary>
        static sellezoMenu frm;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Groups optTx and optRx, so checking one unchecks the other and both CheckedChanged
        /// handlers fire.
        /// </summary>
        private System.Windows.Forms.GroupBox grpRxTx;
        private System.Windows.Forms.RadioButton optRx;
        private System.Windows.Forms.RadioButton optTx;
        private System.Windows.Forms.ComboBox cboLChannels;
        private System.Windows.Forms.Label lblLChannels;
        /// <summary>
        /// Spins in decimal from 0 to 377; its digits are read as an octal label, and 377 is the
        /// largest three-digit octal value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLabel;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.CheckBox chkData;
        private System.Windows.Forms.CheckBox chkRate;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.Label lblPattern;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.GroupBox grpRate;
        /// <summary>
        /// Both rate bounds span 0 to 65535 and enter the condition as shown, begin first.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numRateEnd;
        private System.Windows.Forms.NumericUpDown numRateBegin;
        private System.Windows.Forms.Label lblRateComa;
        private System.Windows.Forms.Label lblRateRight;
        private System.Windows.Forms.Label lblRateLeft;
        /// <summary>
        /// Read-only, so the only text Ok can hand to the menu is what Add built.
        /// </summary>
        private System.Windows.Forms.TextBox txt429Test;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdCancelTest;
        private System.Windows.Forms.Button cmdOkTest;
        /// <summary>
        /// Both hold at most six hex characters, enforced by MaxLength here and by the key filters.
        /// </summary>
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.TextBox txtPattern;

        public sellezo429TestDialog(sellezoMenu fmain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must be set before Load runs, because Load checks optTx, which reads the channel
            // lists from frm.
            frm = fmain;
        }


        /// <summary>
        /// Fires on both check and uncheck, so the guard fills the list only for the newly checked
        /// button. Clearing first keeps Tx and Rx names from mixing.
        /// </summary>
        private void optTx_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optTx.Checked)
            {
                
                this.cboLChannels.Items.Clear();
                // Reads the menu's list on every check, so changes to it show after switching to
                // Rx and back.
                foreach (String s in frm.myTxChannels)
                {
                    this.cboLChannels.Items.Add(s);
                }
                // With no channels the selection stays null, and Add then builds an empty
                // condition.
                if (this.cboLChannels.Items.Count > 0)
                {
                    // Selecting the first channel lets Add work at once without a manual pick.
                    this.cboLChannels.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Same steps as optTx_CheckedChanged, using the menu's receive channel list.
        /// </summary>
        private void optRx_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optRx.Checked == true)
            {
                
                cboLChannels.Items.Clear();
                foreach (String s in frm.myRxChannels)
                {
                    cboLChannels.Items.Add(s);
                }
                if (cboLChannels.Items.Count > 0)
                {
                    cboLChannels.SelectedIndex = 0;
                }
            }
        }

        private void numLabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tested against one key character at a time, so only 0 to 7 and Backspace pass. With
            // Maximum 377, the digits read as a three-digit octal label.
            Regex m = new System.Text.RegularExpressions.Regex("[0-7]+");
            e.Handled = !m.Match(e.KeyChar.ToString()).Success && e.KeyChar != '\b';
        }

        private void chkData_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the group; the mask and pattern text stays and is ignored
            // by Add until the box is checked again.
            grpData.Enabled = chkData.Checked;
        }

        private void chkRate_CheckedChanged(object sender, EventArgs e)
        {
            // As with Data, the rate values persist while the group is disabled.
            grpRate.Enabled = chkRate.Checked;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            String r = string.Empty;
            // No channel, label 0 or a label with a digit 8 or 9 (not octal; the spin arrows and
            // the mouse wheel step in decimal) yields an empty string. That clears the preview, and
            // Ok then leaves steptest unchanged.
            if ((cboLChannels.SelectedItem != null) && numLabel.Value > 0 && Regex.IsMatch(numLabel.Value.ToString(), "^[0-7]+$"))
            {
                // Rx is assumed whenever Tx is unchecked, since the grouped radio buttons are
                // exclusive.
                if (optTx.Checked)
                {
                    // Example: channel "1", label 7 gives "TX429_1 ?  Label == 007".
                    r = "TX429_"+cboLChannels.SelectedItem.ToString()+" ?  Label == "+numLabel.Value.ToString().PadLeft(3,'0');
                }
                else
                {
                    // Example: channel "2" and label 310 give "RX429_2 ?  Label == 310".
                    r = "RX429_" + cboLChannels.SelectedItem.ToString() + " ?  Label == " + numLabel.Value.ToString().PadLeft(3, '0');
                }
                if (chkData.Checked)
                {
                    // Padding to 6 matches the boxes' MaxLength. Mask "ff" becomes "0000FF", and
                    // an empty box becomes "000000".
                    r += " And  ( Data & Mask : " + txtMask.Text.PadLeft(6, '0').ToUpper()+" == Pattern : "+ txtPattern.Text.PadLeft(6, '0').ToUpper()+")";

                }
                if (chkRate.Checked)
                {
                    // Example: 10 and 20 append " And  Rate in 10 .. 20".
                    r += " And  Rate in "+this.numRateBegin.Value.ToString()+" .. "+this.numRateEnd.Value.ToString();
                }
            }

            // Assigned on every click, so the preview reflects the current choices instead of
            // adding to earlier text.
            txt429Test.Text = r;
        }

        private void cmdOkTest_Click(object sender, EventArgs e)
        {
            // An empty preview keeps the previous steptest; both paths just close.
            if(txt429Test.Text!=string.Empty)
                frm.steptest = txt429Test.Text;
            
            this.Close();
        }

        private void cmdCancelTest_Click(object sender, EventArgs e)
        {
            // Leaves the menu's steptest untouched whatever the preview holds.
            this.Close();
        }

        private void sellezo429TestDialog_Load(object sender, EventArgs e)
        {
            // Raises optTx_CheckedChanged, which fills the channel list on first show.
            optTx.Checked= true;
        }

        private void txtPattern_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through one hex digit of either case or Backspace per key; Add upper-cases the
            // text, so "a" and "A" give the same condition.
            Regex m = new System.Text.RegularExpressions.Regex("[0-9a-fA-F]+");
            e.Handled = !m.Match(e.KeyChar.ToString()).Success && e.KeyChar != '\b';
        }

        private void txtMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same hex filter as txtPattern_KeyPress, applied to the mask.
            Regex m = new System.Text.RegularExpressions.Regex("[0-9a-fA-F]+");
            e.Handled = !m.Match(e.KeyChar.ToString()).Success && e.KeyChar != '\b';
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base form
        /// release its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sellezo429TestDialog));
            this.grpRxTx = new System.Windows.Forms.GroupBox();
            this.optRx = new System.Windows.Forms.RadioButton();
            this.optTx = new System.Windows.Forms.RadioButton();
            this.cboLChannels = new System.Windows.Forms.ComboBox();
            this.lblLChannels = new System.Windows.Forms.Label();
            this.numLabel = new System.Windows.Forms.NumericUpDown();
            this.lblLabel = new System.Windows.Forms.Label();
            this.chkData = new System.Windows.Forms.CheckBox();
            this.chkRate = new System.Windows.Forms.CheckBox();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.txtPattern = new System.Windows.Forms.TextBox();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.lblPattern = new System.Windows.Forms.Label();
            this.lblMask = new System.Windows.Forms.Label();
            this.grpRate = new System.Windows.Forms.GroupBox();
            this.lblRateComa = new System.Windows.Forms.Label();
            this.lblRateRight = new System.Windows.Forms.Label();
            this.lblRateLeft = new System.Windows.Forms.Label();
            this.numRateEnd = new System.Windows.Forms.NumericUpDown();
            this.numRateBegin = new System.Windows.Forms.NumericUpDown();
            this.txt429Test = new System.Windows.Forms.TextBox();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdCancelTest = new System.Windows.Forms.Button();
            this.cmdOkTest = new System.Windows.Forms.Button();
            this.grpRxTx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel)).BeginInit();
            this.grpData.SuspendLayout();
            this.grpRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRateBegin)).BeginInit();
            this.SuspendLayout();
            // 
            // grpRxTx
            // 
            this.grpRxTx.Controls.Add(this.optRx);
            this.grpRxTx.Controls.Add(this.optTx);
            this.grpRxTx.Location = new System.Drawing.Point(8, 33);
            this.grpRxTx.Name = "grpRxTx";
            this.grpRxTx.Size = new System.Drawing.Size(126, 43);
            this.grpRxTx.TabIndex = 0;
            this.grpRxTx.TabStop = false;
            // 
            // optRx
            // 
            this.optRx.AutoSize = true;
            this.optRx.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optRx.Location = new System.Drawing.Point(68, 13);
            this.optRx.Name = "optRx";
            this.optRx.Size = new System.Drawing.Size(45, 21);
            this.optRx.TabIndex = 1;
            this.optRx.Text = "Rx";
            this.optRx.UseVisualStyleBackColor = true;
            this.optRx.CheckedChanged += new System.EventHandler(this.optRx_CheckedChanged);
            // 
            // optTx
            // 
            this.optTx.AutoSize = true;
            this.optTx.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optTx.Location = new System.Drawing.Point(16, 13);
            this.optTx.Name = "optTx";
            this.optTx.Size = new System.Drawing.Size(44, 21);
            this.optTx.TabIndex = 0;
            this.optTx.Text = "Tx";
            this.optTx.UseVisualStyleBackColor = true;
            this.optTx.CheckedChanged += new System.EventHandler(this.optTx_CheckedChanged);
            // 
            // cboLChannels
            // 
            this.cboLChannels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLChannels.FormattingEnabled = true;
            this.cboLChannels.Location = new System.Drawing.Point(145, 46);
            this.cboLChannels.Name = "cboLChannels";
            this.cboLChannels.Size = new System.Drawing.Size(141, 24);
            this.cboLChannels.TabIndex = 1;
            // 
            // lblLChannels
            // 
            this.lblLChannels.AutoSize = true;
            this.lblLChannels.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLChannels.Location = new System.Drawing.Point(146, 25);
            this.lblLChannels.Name = "lblLChannels";
            this.lblLChannels.Size = new System.Drawing.Size(69, 17);
            this.lblLChannels.TabIndex = 2;
            this.lblLChannels.Text = "Channels";
            // 
            // numLabel
            // 
            this.numLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLabel.Location = new System.Drawing.Point(305, 47);
            this.numLabel.Maximum = new decimal(new int[] {
            377,
            0,
            0,
            0});
            this.numLabel.Name = "numLabel";
            this.numLabel.Size = new System.Drawing.Size(63, 22);
            this.numLabel.TabIndex = 3;
            this.numLabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numLabel_KeyPress);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.Location = new System.Drawing.Point(294, 28);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(94, 17);
            this.lblLabel.TabIndex = 4;
            this.lblLabel.Text = "Label (Octal)";
            // 
            // chkData
            // 
            this.chkData.AutoSize = true;
            this.chkData.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkData.Location = new System.Drawing.Point(402, 29);
            this.chkData.Name = "chkData";
            this.chkData.Size = new System.Drawing.Size(57, 21);
            this.chkData.TabIndex = 5;
            this.chkData.Text = "Data";
            this.chkData.UseVisualStyleBackColor = true;
            this.chkData.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkRate
            // 
            this.chkRate.AutoSize = true;
            this.chkRate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRate.Location = new System.Drawing.Point(606, 29);
            this.chkRate.Name = "chkRate";
            this.chkRate.Size = new System.Drawing.Size(58, 21);
            this.chkRate.TabIndex = 6;
            this.chkRate.Text = "Rate";
            this.chkRate.UseVisualStyleBackColor = true;
            this.chkRate.CheckedChanged += new System.EventHandler(this.chkRate_CheckedChanged);
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.txtPattern);
            this.grpData.Controls.Add(this.txtMask);
            this.grpData.Controls.Add(this.lblPattern);
            this.grpData.Controls.Add(this.lblMask);
            this.grpData.Enabled = false;
            this.grpData.Location = new System.Drawing.Point(400, 52);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(183, 79);
            this.grpData.TabIndex = 7;
            this.grpData.TabStop = false;
            // 
            // txtPattern
            // 
            this.txtPattern.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPattern.Location = new System.Drawing.Point(72, 46);
            this.txtPattern.MaxLength = 6;
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.Size = new System.Drawing.Size(100, 24);
            this.txtPattern.TabIndex = 5;
            this.txtPattern.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPattern_KeyPress);
            // 
            // txtMask
            // 
            this.txtMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMask.Location = new System.Drawing.Point(72, 16);
            this.txtMask.MaxLength = 6;
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(100, 24);
            this.txtMask.TabIndex = 4;
            this.txtMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMask_KeyPress);
            // 
            // lblPattern
            // 
            this.lblPattern.AutoSize = true;
            this.lblPattern.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPattern.Location = new System.Drawing.Point(11, 47);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(56, 17);
            this.lblPattern.TabIndex = 3;
            this.lblPattern.Text = "Pattern";
            // 
            // lblMask
            // 
            this.lblMask.AutoSize = true;
            this.lblMask.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMask.Location = new System.Drawing.Point(11, 21);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(46, 17);
            this.lblMask.TabIndex = 1;
            this.lblMask.Text = "Mask";
            // 
            // grpRate
            // 
            this.grpRate.Controls.Add(this.lblRateComa);
            this.grpRate.Controls.Add(this.lblRateRight);
            this.grpRate.Controls.Add(this.lblRateLeft);
            this.grpRate.Controls.Add(this.numRateEnd);
            this.grpRate.Controls.Add(this.numRateBegin);
            this.grpRate.Enabled = false;
            this.grpRate.Location = new System.Drawing.Point(606, 52);
            this.grpRate.Name = "grpRate";
            this.grpRate.Size = new System.Drawing.Size(224, 79);
            this.grpRate.TabIndex = 8;
            this.grpRate.TabStop = false;
            // 
            // lblRateComa
            // 
            this.lblRateComa.AutoSize = true;
            this.lblRateComa.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRateComa.Location = new System.Drawing.Point(100, 23);
            this.lblRateComa.Name = "lblRateComa";
            this.lblRateComa.Size = new System.Drawing.Size(22, 32);
            this.lblRateComa.TabIndex = 9;
            this.lblRateComa.Text = ",";
            // 
            // lblRateRight
            // 
            this.lblRateRight.AutoSize = true;
            this.lblRateRight.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRateRight.Location = new System.Drawing.Point(197, 24);
            this.lblRateRight.Name = "lblRateRight";
            this.lblRateRight.Size = new System.Drawing.Size(25, 32);
            this.lblRateRight.TabIndex = 8;
            this.lblRateRight.Text = "]";
            // 
            // lblRateLeft
            // 
            this.lblRateLeft.AutoSize = true;
            this.lblRateLeft.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRateLeft.Location = new System.Drawing.Point(-3, 24);
            this.lblRateLeft.Name = "lblRateLeft";
            this.lblRateLeft.Size = new System.Drawing.Size(25, 32);
            this.lblRateLeft.TabIndex = 7;
            this.lblRateLeft.Text = "[";
            // 
            // numRateEnd
            // 
            this.numRateEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRateEnd.Location = new System.Drawing.Point(121, 32);
            this.numRateEnd.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numRateEnd.Name = "numRateEnd";
            this.numRateEnd.Size = new System.Drawing.Size(70, 22);
            this.numRateEnd.TabIndex = 6;
            // 
            // numRateBegin
            // 
            this.numRateBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRateBegin.Location = new System.Drawing.Point(22, 32);
            this.numRateBegin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numRateBegin.Name = "numRateBegin";
            this.numRateBegin.Size = new System.Drawing.Size(78, 22);
            this.numRateBegin.TabIndex = 4;
            // 
            // txt429Test
            // 
            this.txt429Test.BackColor = System.Drawing.SystemColors.Window;
            this.txt429Test.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt429Test.Location = new System.Drawing.Point(8, 147);
            this.txt429Test.Name = "txt429Test";
            this.txt429Test.ReadOnly = true;
            this.txt429Test.Size = new System.Drawing.Size(822, 22);
            this.txt429Test.TabIndex = 9;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdd.Location = new System.Drawing.Point(862, 29);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(63, 29);
            this.cmdAdd.TabIndex = 13;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdCancelTest
            // 
            this.cmdCancelTest.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelTest.Location = new System.Drawing.Point(912, 140);
            this.cmdCancelTest.Name = "cmdCancelTest";
            this.cmdCancelTest.Size = new System.Drawing.Size(63, 29);
            this.cmdCancelTest.TabIndex = 12;
            this.cmdCancelTest.Text = "Cancel";
            this.cmdCancelTest.UseVisualStyleBackColor = true;
            this.cmdCancelTest.Click += new System.EventHandler(this.cmdCancelTest_Click);
            // 
            // cmdOkTest
            // 
            this.cmdOkTest.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOkTest.Location = new System.Drawing.Point(843, 140);
            this.cmdOkTest.Name = "cmdOkTest";
            this.cmdOkTest.Size = new System.Drawing.Size(63, 29);
            this.cmdOkTest.TabIndex = 11;
            this.cmdOkTest.Text = "Ok";
            this.cmdOkTest.UseVisualStyleBackColor = true;
            this.cmdOkTest.Click += new System.EventHandler(this.cmdOkTest_Click);
            // 
            // sellezo429TestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(989, 193);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdCancelTest);
            this.Controls.Add(this.cmdOkTest);
            this.Controls.Add(this.txt429Test);
            this.Controls.Add(this.grpRate);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.chkRate);
            this.Controls.Add(this.chkData);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.numLabel);
            this.Controls.Add(this.lblLChannels);
            this.Controls.Add(this.cboLChannels);
            this.Controls.Add(this.grpRxTx);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sellezo429TestDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ARINC 429 Test Definition";
            this.Load += new System.EventHandler(this.sellezo429TestDialog_Load);
            this.grpRxTx.ResumeLayout(false);
            this.grpRxTx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel)).EndInit();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpRate.ResumeLayout(false);
            this.grpRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRateBegin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
