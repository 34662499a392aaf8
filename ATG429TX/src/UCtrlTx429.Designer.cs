namespace ATG429TX
{
    partial class UCtrlTx429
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
            this.components = new System.ComponentModel.Container();
            this.cbo_LChannel = new System.Windows.Forms.ComboBox();
            this.chk_Enable = new System.Windows.Forms.CheckBox();
            this.cmd_Reset = new System.Windows.Forms.Button();
            this.swh_BitRate = new ATGUI.UCtrlHSwitch();
            this.lbl_BitRate = new System.Windows.Forms.Label();
            this.swh_Parity = new ATGUI.UCtrlHSwitch();
            this.lbl_Parity = new System.Windows.Forms.Label();
            this.swh_Refresh = new ATGUI.UCtrlHSwitch();
            this.lbl_Refresh = new System.Windows.Forms.Label();
            this.opt_Fields = new System.Windows.Forms.RadioButton();
            this.opt_Hex = new System.Windows.Forms.RadioButton();
            this.opt_EngUnits = new System.Windows.Forms.RadioButton();
            this.opt_Binary = new System.Windows.Forms.RadioButton();
            this.dgd_TxData = new ATG429TX.TxGrid();
            this.txlabelDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txDataSet = new System.Data.DataSet();
            this.txTable = new System.Data.DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dgd_TxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlabelDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txTable)).BeginInit();
            this.SuspendLayout();
            // 
            // cbo_LChannel
            // 
            this.cbo_LChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_LChannel.Location = new System.Drawing.Point(8, 8);
            this.cbo_LChannel.Name = "cbo_LChannel";
            this.cbo_LChannel.Size = new System.Drawing.Size(110, 21);
            this.cbo_LChannel.TabIndex = 0;
            this.cbo_LChannel.SelectedIndexChanged += new System.EventHandler(this.cbo_LChannel_SelectedIndexChanged);
            // 
            // chk_Enable
            // 
            this.chk_Enable.Location = new System.Drawing.Point(124, 8);
            this.chk_Enable.Name = "chk_Enable";
            this.chk_Enable.Size = new System.Drawing.Size(66, 21);
            this.chk_Enable.TabIndex = 1;
            this.chk_Enable.Text = "Enable";
            this.chk_Enable.CheckedChanged += new System.EventHandler(this.chk_Enable_CheckedChanged);
            // 
            // cmd_Reset
            // 
            this.cmd_Reset.Location = new System.Drawing.Point(196, 7);
            this.cmd_Reset.Name = "cmd_Reset";
            this.cmd_Reset.Size = new System.Drawing.Size(60, 23);
            this.cmd_Reset.TabIndex = 2;
            this.cmd_Reset.Text = "Reset";
            this.cmd_Reset.Click += new System.EventHandler(this.cmd_Reset_Click);
            // 
            // swh_BitRate
            // 
            this.swh_BitRate.Controls.Add(this.lbl_BitRate);
            this.swh_BitRate.Location = new System.Drawing.Point(8, 38);
            this.swh_BitRate.Name = "swh_BitRate";
            this.swh_BitRate.Size = new System.Drawing.Size(90, 60);
            this.swh_BitRate.TabIndex = 3;
            this.swh_BitRate.UCtrlStateChanged += new ATGUI.HSwitch_OnStateChanged(this.swh_BitRate_UCtrlStateChanged);
            // 
            // lbl_BitRate
            // 
            this.lbl_BitRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_BitRate.Name = "lbl_BitRate";
            this.lbl_BitRate.Size = new System.Drawing.Size(90, 16);
            this.lbl_BitRate.Text = "High Speed";
            // 
            // swh_Parity
            // 
            this.swh_Parity.Controls.Add(this.lbl_Parity);
            this.swh_Parity.Location = new System.Drawing.Point(106, 38);
            this.swh_Parity.Name = "swh_Parity";
            this.swh_Parity.Size = new System.Drawing.Size(90, 60);
            this.swh_Parity.TabIndex = 4;
            this.swh_Parity.UCtrlStateChanged += new ATGUI.HSwitch_OnStateChanged(this.swh_Parity_UCtrlStateChanged);
            // 
            // lbl_Parity
            // 
            this.lbl_Parity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Parity.Name = "lbl_Parity";
            this.lbl_Parity.Size = new System.Drawing.Size(90, 16);
            this.lbl_Parity.Text = "Odd Parity";
            // 
            // swh_Refresh
            // 
            this.swh_Refresh.Controls.Add(this.lbl_Refresh);
            this.swh_Refresh.Location = new System.Drawing.Point(204, 38);
            this.swh_Refresh.Name = "swh_Refresh";
            this.swh_Refresh.Size = new System.Drawing.Size(90, 60);
            this.swh_Refresh.TabIndex = 5;
            this.swh_Refresh.UCtrlStateChanged += new ATGUI.HSwitch_OnStateChanged(this.swh_Refresh_UCtrlStateChanged);
            // 
            // lbl_Refresh
            // 
            this.lbl_Refresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Refresh.Name = "lbl_Refresh";
            this.lbl_Refresh.Size = new System.Drawing.Size(90, 16);
            this.lbl_Refresh.Text = "Refresh";
            // 
            // opt_Fields
            // 
            this.opt_Fields.Location = new System.Drawing.Point(8, 104);
            this.opt_Fields.Name = "opt_Fields";
            this.opt_Fields.Size = new System.Drawing.Size(90, 21);
            this.opt_Fields.TabIndex = 6;
            this.opt_Fields.Text = "Fields";
            this.opt_Fields.CheckedChanged += new System.EventHandler(this.opt_Fields_CheckedChanged);
            // 
            // opt_Hex
            // 
            this.opt_Hex.Location = new System.Drawing.Point(106, 104);
            this.opt_Hex.Name = "opt_Hex";
            this.opt_Hex.Size = new System.Drawing.Size(90, 21);
            this.opt_Hex.TabIndex = 7;
            this.opt_Hex.Text = "Hex";
            this.opt_Hex.CheckedChanged += new System.EventHandler(this.opt_Hex_CheckedChanged);
            // 
            // opt_EngUnits
            // 
            this.opt_EngUnits.Location = new System.Drawing.Point(204, 104);
            this.opt_EngUnits.Name = "opt_EngUnits";
            this.opt_EngUnits.Size = new System.Drawing.Size(90, 21);
            this.opt_EngUnits.TabIndex = 8;
            this.opt_EngUnits.Text = "Eng. Units";
            this.opt_EngUnits.CheckedChanged += new System.EventHandler(this.opt_EngUnits_CheckedChanged);
            // 
            // opt_Binary
            // 
            this.opt_Binary.Location = new System.Drawing.Point(302, 104);
            this.opt_Binary.Name = "opt_Binary";
            this.opt_Binary.Size = new System.Drawing.Size(90, 21);
            this.opt_Binary.TabIndex = 9;
            this.opt_Binary.Text = "Binary";
            this.opt_Binary.CheckedChanged += new System.EventHandler(this.opt_Binary_CheckedChanged);
            // 
            // dgd_TxData
            // 
            this.dgd_TxData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgd_TxData.AutoGenerateColumns = false;
            this.dgd_TxData.DataSource = this.txlabelDataBindingSource;
            this.dgd_TxData.Location = new System.Drawing.Point(0, 132);
            this.dgd_TxData.Name = "dgd_TxData";
            this.dgd_TxData.Size = new System.Drawing.Size(490, 398);
            this.dgd_TxData.TabIndex = 10;
            this.dgd_TxData.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgd_TxData_UserDeletingRow);
            this.dgd_TxData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgd_TxData_CellEndEdit);
            this.dgd_TxData.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgd_TxData_UserDeletedRow);
            this.dgd_TxData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgd_TxData_CellBeginEdit);
            this.dgd_TxData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgd_TxData_CellValidating);
            this.dgd_TxData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgd_TxData_CellValueChanged);
            // 
            // txlabelDataBindingSource
            // 
            this.txlabelDataBindingSource.DataSource = this.txTable;
            this.txlabelDataBindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.txlabelDataBindingSource_BindingComplete);
            // 
            // txDataSet
            // 
            this.txDataSet.DataSetName = "Tx429Table";
            this.txDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.txTable});
            // 
            // txTable
            // 
            this.txTable.TableName = "TxLabels";
            this.txTable.RowChanging += new System.Data.DataRowChangeEventHandler(this.txTable_RowChanging);
            this.txTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.txTable_RowChanged);
            // 
            // UCtrlTx429
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbo_LChannel);
            this.Controls.Add(this.chk_Enable);
            this.Controls.Add(this.cmd_Reset);
            this.Controls.Add(this.swh_BitRate);
            this.Controls.Add(this.swh_Parity);
            this.Controls.Add(this.swh_Refresh);
            this.Controls.Add(this.opt_Fields);
            this.Controls.Add(this.opt_Hex);
            this.Controls.Add(this.opt_EngUnits);
            this.Controls.Add(this.opt_Binary);
            this.Controls.Add(this.dgd_TxData);
            this.Name = "UCtrlTx429";
            this.Size = new System.Drawing.Size(490, 530);
            ((System.ComponentModel.ISupportInitialize)(this.dgd_TxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlabelDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbo_LChannel;
        private System.Windows.Forms.CheckBox chk_Enable;
        private System.Windows.Forms.Button cmd_Reset;
        private ATGUI.UCtrlHSwitch swh_BitRate;
        private System.Windows.Forms.Label lbl_BitRate;
        private ATGUI.UCtrlHSwitch swh_Parity;
        private System.Windows.Forms.Label lbl_Parity;
        private ATGUI.UCtrlHSwitch swh_Refresh;
        private System.Windows.Forms.Label lbl_Refresh;
        private System.Windows.Forms.RadioButton opt_Fields;
        private System.Windows.Forms.RadioButton opt_Hex;
        private System.Windows.Forms.RadioButton opt_EngUnits;
        private System.Windows.Forms.RadioButton opt_Binary;
        private ATG429TX.TxGrid dgd_TxData;
        private System.Windows.Forms.BindingSource txlabelDataBindingSource;
        private System.Data.DataSet txDataSet;
        private System.Data.DataTable txTable;
    }
}
