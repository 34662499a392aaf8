/*
 * Dialog that reads the menu form's loopcount and loopindefinitely into its controls when
 * constructed and writes both back only when Ok is clicked. Cancel closes it without touching the
 * menu form.
 */
using System;
using System.Windows.Forms;

namespace sellezo
{
    /// <summary>
    /// Dialog that shows how often the menu form's test run loops and, on Ok, sets its loopcount
    /// and loopindefinitely.
    /// </summary>
    public class sellezoLoopConsole : System.Windows.Forms.Form
    {
        private sellezoMenu frm;

        private System.Windows.Forms.Label lblLoopCount;
        private System.Windows.Forms.NumericUpDown numLoopCount;
        private System.Windows.Forms.CheckBox chkLoopIndefinitely;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;

        public sellezoLoopConsole(sellezoMenu fmain)
        {
            // Must run before the assignments below, because it creates the controls they set.
            InitializeComponent();
            frm = fmain;
            // The count starts at 1, since a run counts its passes down to 0.
            numLoopCount.Value = Math.Max(frm.loopcount, 1);
            chkLoopIndefinitely.Checked = frm.loopindefinitely;
        }

        /// <summary>
        /// cmdOk's DialogResult is OK, so the dialog closes after this handler runs.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The spinner only holds whole numbers from 1 to 99999, so the cast loses nothing.
            frm.loopcount = (int)numLoopCount.Value;
            frm.loopindefinitely = chkLoopIndefinitely.Checked;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblLoopCount = new System.Windows.Forms.Label();
            this.numLoopCount = new System.Windows.Forms.NumericUpDown();
            this.chkLoopIndefinitely = new System.Windows.Forms.CheckBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLoopCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoopCount
            // 
            this.lblLoopCount.AutoSize = true;
            this.lblLoopCount.Location = new System.Drawing.Point(12, 15);
            this.lblLoopCount.Name = "lblLoopCount";
            this.lblLoopCount.Text = "Number of loops";
            // 
            // numLoopCount
            // 
            this.numLoopCount.Location = new System.Drawing.Point(120, 12);
            this.numLoopCount.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numLoopCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLoopCount.Name = "numLoopCount";
            this.numLoopCount.Size = new System.Drawing.Size(80, 20);
            this.numLoopCount.TabIndex = 0;
            // 
            // chkLoopIndefinitely
            // 
            this.chkLoopIndefinitely.AutoSize = true;
            this.chkLoopIndefinitely.Location = new System.Drawing.Point(15, 45);
            this.chkLoopIndefinitely.Name = "chkLoopIndefinitely";
            this.chkLoopIndefinitely.TabIndex = 1;
            this.chkLoopIndefinitely.Text = "Loop indefinitely";
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(56, 75);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(70, 25);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(132, 75);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 25);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // sellezoLoopConsole
            // 
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(214, 112);
            this.Controls.Add(this.lblLoopCount);
            this.Controls.Add(this.numLoopCount);
            this.Controls.Add(this.chkLoopIndefinitely);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sellezoLoopConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loop on Test";
            ((System.ComponentModel.ISupportInitialize)(this.numLoopCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
