using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.UI;


namespace ATGRS232
{
    public partial class UCtrlRxRs232 : UserControl
    {
        public event swhRefresh_OnStateChangedRx StateChangedOnRefreshData;
        public event cboLChannel_OnSelectedIndexRxChannel SelecteIndexChangedOnListChannel;
        public event cboSpeed_OnSelectedIndexChangedRx SelecteIndexChangedOnListSpeed;
        public event cmdReset_OnClickRx ClickOnResetChannel;
        public event numBufferSize_OnValueChanged ValueChangedOnBufferSize;

        public UCtrlRxRs232()
        {
            InitializeComponent();
        }

        public ComboBox ListChannelCtrl
        {
            get { return cboLChannel; }
        }

        public ComboBox ListSpeedCtrl
        {
            get { return cboSpeed; }
        }

        public TextBox TextBoxCharacters
        {
            get { return txtCharacters; }
        }

        public NumericUpDown NumericSizeBuffer
        {
            get { return numBufferSize; }
        }

        public ATGUI.UCtrlHSwitch RefreshDataSwitch
        {
            get { return swhRefresh; }
        }

        public Button ResetChannelCtrl
        {
            get { return cmdReset; }
        }

        /// <summary>
        /// Received text is logged only while this holds an open writer; the pane opens none.
        /// </summary>
        private StreamWriter _RxLogFileHandle;
        public StreamWriter RxLogFileHandle
        {
            get { return _RxLogFileHandle; }
            set { _RxLogFileHandle = value; }
        }

        /// <summary>
        /// Selects the first channel, so a pane with channels always has one selected.
        /// </summary>
        public void PopulateListChannel(ArrayList channels)
        {
            cboLChannel.Items.AddRange(channels.ToArray());
            if (cboLChannel.Items.Count > 0) cboLChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// True for a reply key made of the selected channel, '_' and a suffix; false while no
        /// channel is selected.
        /// </summary>
        public bool IsMyRxRS232Control(string cmdname)
        {
            return cboLChannel.SelectedItem != null && cmdname.StartsWith(cboLChannel.SelectedItem.ToString() + "_");
        }

        /// <summary>
        /// The command Tags are fixed keywords set in InitializeComponent, so no channel needs
        /// other ones.
        /// </summary>
        public void SetCommandControls()
        {
        }

        private void swhRefresh_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnRefreshData != null)
                StateChangedOnRefreshData(sender, e, this);
        }

        private void cboLChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelecteIndexChangedOnListChannel != null)
                SelecteIndexChangedOnListChannel(sender, e, this);
        }

        private void cboSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelecteIndexChangedOnListSpeed != null)
                SelecteIndexChangedOnListSpeed(sender, e, this);
        }

        private void cmdReset_Click(object sender, EventArgs e)
        {
            if (ClickOnResetChannel != null)
                ClickOnResetChannel(sender, e, this);
        }

        private void numBufferSize_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChangedOnBufferSize != null)
                ValueChangedOnBufferSize(sender, e, this);
        }
    }
}
