/*
 * Fixed-size about box with a centered label; Enter and Escape both press its single Ok button,
 * which carries an OK dialog result.
 */
using System.Windows.Forms;

namespace sellezo
{
    /// <summary>
    /// About box: the program name and an Ok button.
    /// </summary>
    public class sellezoAbout : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Button cmdOk;

        public sellezoAbout()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblAbout = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAbout
            // 
            this.lblAbout.Location = new System.Drawing.Point(12, 12);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(240, 50);
            this.lblAbout.Text = "MADAC VI\nARINC 429 test console";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(97, 75);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(70, 25);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            // 
            // sellezoAbout
            // 
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(264, 112);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sellezoAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About MADAC VI";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
