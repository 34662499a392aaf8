namespace ATGRS232
{
    partial class UCtrlRxRs232
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboLChannel = new System.Windows.Forms.ComboBox();
            this.cboSpeed = new System.Windows.Forms.ComboBox();
            this.numBufferSize = new System.Windows.Forms.NumericUpDown();
            this.swhRefresh = new ATGUI.UCtrlHSwitch();
            this.cmdReset = new System.Windows.Forms.Button();
            this.txtCharacters = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numBufferSize)).BeginInit();
            this.SuspendLayout();
            // 
            // cboLChannel
            // 
            this.cboLChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLChannel.Location = new System.Drawing.Point(8, 8);
            this.cboLChannel.Name = "cboLChannel";
            this.cboLChannel.Size = new System.Drawing.Size(110, 22);
            this.cboLChannel.TabIndex = 0;
            this.cboLChannel.SelectedIndexChanged += new System.EventHandler(this.cboLChannel_SelectedIndexChanged);
            // 
            // cboSpeed
            // 
            this.cboSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeed.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cboSpeed.Location = new System.Drawing.Point(124, 8);
            this.cboSpeed.Name = "cboSpeed";
            this.cboSpeed.Size = new System.Drawing.Size(90, 22);
            this.cboSpeed.TabIndex = 1;
            this.cboSpeed.Tag = "RX_232_SPEED";
            this.cboSpeed.SelectedIndexChanged += new System.EventHandler(this.cboSpeed_SelectedIndexChanged);
            // 
            // numBufferSize
            // 
            this.numBufferSize.Location = new System.Drawing.Point(220, 8);
            this.numBufferSize.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numBufferSize.Name = "numBufferSize";
            this.numBufferSize.Size = new System.Drawing.Size(70, 22);
            this.numBufferSize.TabIndex = 2;
            this.numBufferSize.Tag = "RX_232_BUFFER";
            this.numBufferSize.ValueChanged += new System.EventHandler(this.numBufferSize_ValueChanged);
            // 
            // swhRefresh
            // 
            this.swhRefresh.Location = new System.Drawing.Point(296, 4);
            this.swhRefresh.Name = "swhRefresh";
            this.swhRefresh.Size = new System.Drawing.Size(70, 30);
            this.swhRefresh.TabIndex = 3;
            this.swhRefresh.UCtrlStateChanged += new ATGUI.HSwitch_OnStateChanged(this.swhRefresh_UCtrlStateChanged);
            // 
            // cmdReset
            // 
            this.cmdReset.Location = new System.Drawing.Point(372, 7);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(60, 24);
            this.cmdReset.TabIndex = 4;
            this.cmdReset.Tag = "RX_232_RESET";
            this.cmdReset.Text = "Reset";
            this.cmdReset.Click += new System.EventHandler(this.cmdReset_Click);
            // 
            // txtCharacters
            // 
            this.txtCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCharacters.Location = new System.Drawing.Point(8, 40);
            this.txtCharacters.Multiline = true;
            this.txtCharacters.Name = "txtCharacters";
            this.txtCharacters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCharacters.Size = new System.Drawing.Size(424, 212);
            this.txtCharacters.TabIndex = 5;
            this.txtCharacters.Tag = "RX_232_TXT";
            // 
            // UCtrlRxRs232
            // 
            this.Controls.Add(this.cboLChannel);
            this.Controls.Add(this.cboSpeed);
            this.Controls.Add(this.numBufferSize);
            this.Controls.Add(this.swhRefresh);
            this.Controls.Add(this.cmdReset);
            this.Controls.Add(this.txtCharacters);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UCtrlRxRs232";
            this.Size = new System.Drawing.Size(440, 260);
            ((System.ComponentModel.ISupportInitialize)(this.numBufferSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboLChannel;
        private System.Windows.Forms.ComboBox cboSpeed;
        private System.Windows.Forms.NumericUpDown numBufferSize;
        private ATGUI.UCtrlHSwitch swhRefresh;
        private System.Windows.Forms.Button cmdReset;
        private System.Windows.Forms.TextBox txtCharacters;
    }
}
