/*
 * Wraps the controls of one transmit channel pane and passes their events on to the host. Each
 * private handler re-raises one public event and adds this control as the third argument, so one
 * handler can serve several panes and still tell them apart. The host fills the channel list
 * through PopulateListChannel and reaches the inner controls through the read-only properties.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NationalInstruments.UI;


namespace ATG422
{
    public partial class UCtrlTx422 : UserControl
    {
        /// <summary>
        /// Each event is raised only from its matching handler below; when nothing is subscribed,
        /// the null check drops the control event.
        /// </summary>
        public event swhRefresh_OnStateChamged StateChangedOnRefreshData;
        public event chkEnable_OnCheckedChanged StateChangedOnEnableChannel;
        public event cboLChannel_OnSelectedIndexChannel SelecteIndexChangedOnListChannel;
        public event cboSpeed_OnSelectedIndexChanged SelecteIndexChangedOnListSpeed;
        public event cmdReset_OnClick ClickOnResetChannel;

        public UCtrlTx422()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These properties return the live inner controls, so the host can read or change their
        /// items and selection directly.
        /// </summary>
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

        public Button ResetChannelCtrl
        {
            get { return cmdReset; }
        }

        /// <summary>
        /// Selects the first channel, so a pane with channels always has one selected.
        /// </summary>
        public void PopulateListChannel(ArrayList channels)
        {
            // Items are appended without clearing, so a second call lists every channel twice.
            cboLChannel.Items.AddRange(channels.ToArray());
            // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, so subscribers
            // attached beforehand get a channel-change notice during population; an empty list
            // leaves nothing selected.
            if (cboLChannel.Items.Count > 0) cboLChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// The reset Tag is a fixed keyword set in InitializeComponent, so no channel needs
        /// another one.
        /// </summary>
        public void SetCommandControls()
        {
        }

        private void swhRefresh_UCtrlStateChanged(object sender, ActionEventArgs e)
        {
            if (StateChangedOnRefreshData != null)
                StateChangedOnRefreshData(sender, e, this);
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (StateChangedOnEnableChannel != null)
                StateChangedOnEnableChannel(sender, e, this);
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
    }
}
