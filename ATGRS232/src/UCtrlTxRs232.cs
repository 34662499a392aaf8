/*
 * Provides the RS-232 transmit pane: a channel list, a fixed baud-rate list from 1200 to 115200, a
 * refresh switch, Clear and File buttons and a multiline editor, each wired in InitializeComponent
 * to a private handler. Every handler re-raises a public event with this control appended, so the
 * host can tell panes apart. IsMyTxRS232Control lets the host route replies to the pane whose
 * selected channel they name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NationalInstruments.UI;


namespace ATGRS232
{
    public partial class UCtrlTxRs232 : UserControl
    {
        /// <summary>
        /// Events fire only when something is subscribed; the null checks in the handlers drop
        /// control events nobody listens for.
        /// </summary>
        public event swhRefresh_OnStateChamged StateChangedOnRefreshData;
        public event cboLChannel_OnSelectedIndexChannel SelecteIndexChangedOnListChannel;
        public event cboSpeed_OnSelectedIndexChanged SelecteIndexChangedOnListSpeed;
        public event cmdClear_OnClick ClickOnClearEditor;
        /// <summary>
        /// The KeyPress arguments object is passed on unchanged, so a subscriber that sets Handled
        /// stops the key from reaching the editor.
        /// </summary>
        public event txtCharacters_OnKeyPress CharacterPressedEditor;
        public event cboOpenFile_OnClick OpenTextFileSending;

        public UCtrlTxRs232()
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

        /// <summary>
        /// Selects the first channel, so a pane with channels always has one selected.
        /// </summary>
        public void PopulateListChannel(ArrayList channels)
        {
            // Items are appended without clearing. Setting the index then raises
            // SelectedIndexChanged, which is forwarded to SelecteIndexChangedOnListChannel.
            cboLChannel.Items.AddRange(channels.ToArray());
            if (cboLChannel.Items.Count > 0) cboLChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// True for a reply key made of the selected channel, '_' and a suffix; false while no
        /// channel is selected.
        /// </summary>
        public bool IsMyTxRS232Control(string cmdname)
        {
            // The '_' separator keeps channel prefixes apart: with channel COM1 selected, COM1_TXT
            // matches but COM10_TXT does not.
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

        private void cmdClear_Click(object sender, EventArgs e)
        {
            if (ClickOnClearEditor != null)
                ClickOnClearEditor(sender, e, this);
        }

        private void txtCharacters_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CharacterPressedEditor != null)
                CharacterPressedEditor(sender, e, this);
        }

        private void cmdOpenFile_Click(object sender, EventArgs e)
        {
            if (OpenTextFileSending != null)
                OpenTextFileSending(sender, e, this);
        }
    }
}
