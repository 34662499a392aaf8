/*
 * Fills the text box and spinner from the menu form's conversationHandle address and port, and on
 * Ok writes them back. Cancel leaves the link untouched. Both buttons carry a DialogResult, so
 * either one closes the dialog when it is shown modally. The values only take effect at the next
 * connectToTCPServer call, which reads these properties.
 */
using System;
using System.Windows.Forms;

namespace sellezo
{
    /// <summary>
    /// Dialog that shows the server address and port of the menu form's TCP link and, on Ok, sets
    /// them for the next connection attempt.
    /// </summary>
    public class sellezoTCPConsole : System.Windows.Forms.Form
    {
        private sellezoMenu frm;

        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.NumericUpDown numPortNumber;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;

        public sellezoTCPConsole(sellezoMenu fmain)
        {
            InitializeComponent();
            frm = fmain;
            txtIPAddress.Text = frm.conversationHandle.ipAddress;
            // The spinner allows 0 to 65535, so setting Value to a stored port outside that range
            // throws ArgumentOutOfRangeException.
            numPortNumber.Value = frm.conversationHandle.portNumber;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Only surrounding spaces are removed. An empty or malformed address is stored as
            // typed and shows up only when the next connection fails.
            frm.conversationHandle.ipAddress = txtIPAddress.Text.Trim();
            frm.conversationHandle.portNumber = (int)numPortNumber.Value;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.numPortNumber = new System.Windows.Forms.NumericUpDown();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(12, 15);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Text = "IP Address";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(100, 12);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(150, 20);
            this.txtIPAddress.TabIndex = 0;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.Location = new System.Drawing.Point(12, 45);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Text = "Port Number";
            // 
            // numPortNumber
            // 
            this.numPortNumber.Location = new System.Drawing.Point(100, 42);
            this.numPortNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPortNumber.Name = "numPortNumber";
            this.numPortNumber.Size = new System.Drawing.Size(80, 20);
            this.numPortNumber.TabIndex = 1;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(106, 75);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(70, 25);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(182, 75);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 25);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // sellezoTCPConsole
            // 
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(264, 112);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.lblPortNumber);
            this.Controls.Add(this.numPortNumber);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sellezoTCPConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TCP Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
