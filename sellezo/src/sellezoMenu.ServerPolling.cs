/*
 * Keeps the form connected to a TCP server and polls it for channel state on a timer. A timer
 * handler steps consolesystemState from connecttoserver through readytoinitialization and
 * viInitialization to readytoquery, and falls back to serverdisconnectState when a connect attempt
 * fails. In the query state, per-page tick counters decide when to send query commands for the
 * selected channel of each control on the visible ARINC 429 sub-page. The tab names in
 * constGlobal, the shared channel lists myTxChannels and myRxChannels, and those counters are the
 * state these methods share. refreshControls writes a string value into a control, choosing how by
 * the control's runtime type name, and reposts itself to the form's thread when called from
 * another thread. Menu and toolbar handlers load and save files for the page on view, reload the
 * channel names and enable tagged controls.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using ATGUI;
using ATG429TX;
using ATG429RX;
using ATGRS232;

namespace sellezo
{
    public partial class sellezoMenu : Form
    {
        #region Delegates
        /// <summary>
        /// Writes strvalue into ctrl according to the exact runtime type name of ctrl, so a
        /// subclass of ListBox, TextBox and the like matches no case and is left untouched. cmdname
        /// is used only for SplitContainer targets, where it is forwarded to the matching Identify
        /// handler. A call made from a thread other than the one that owns ctrl is reposted through
        /// the form's BeginInvoke and returns before the update happens.
        /// </summary>
        public void refreshControls(Control ctrl, string cmdname, string strvalue)
        {
            bool boolVal;
            byte status;

            // When InvokeRequired is false the caller is already on ctrl's thread, or the handle
            // does not exist yet, and the update runs inline.
            if (ctrl.InvokeRequired == false)
            {
                // The switch compares the short type name, without its namespace, against fixed
                // strings, so the casts below cannot fail for a matching name.
                string cName = ctrl.GetType().Name;
                switch (cName)
                {
                    case "UCtrlVSwitch":
                        UCtrlVSwitch myswitch = (UCtrlVSwitch)ctrl;
                        try
                        {
                            // Byte.Parse accepts 0 to 255, and Convert.ToBoolean maps 0 to false
                            // and any other byte to true. So "0" turns the switch off and "1" or
                            // "2" turns it on. Text such as "ON", a negative number or "256"
                            // throws, and the empty catch leaves the switch as it was.
                            status = Byte.Parse(strvalue);
                            boolVal = Convert.ToBoolean(status);
                            myswitch.niSwitch.Value = boolVal;
                        }
                        catch { }
                        break;
                    case "ListBox":
                        ListBox myList = (ListBox)ctrl;
                        // Each value is appended as a new item, and the last item is then
                        // selected, which scrolls the newest entry into view.
                        myList.Items.Add(strvalue);
                        myList.SelectedIndex = myList.Items.Count - 1;
                        break;
                    case "TextBox":
                        TextBox myText = (TextBox)ctrl;
                        myText.Text = strvalue;
                        break;
                    case "Led":
                        Led myLed = (Led)ctrl;
                        // Only the exact string "ON" lights the LED. "on", "1" or an empty string
                        // all turn it off.
                        switch (strvalue)
                        {
                            case "ON":
                                myLed.Value = true;
                                break;
                            default:
                                myLed.Value = false;
                                break;
                        }
                        break;
                    case "Switch":
                        Switch mySwitch = (Switch)ctrl;
                        try
                        {
                            // Uses the same 0/non-zero parsing as the UCtrlVSwitch case, and a bad
                            // value leaves the switch unchanged.
                            status = Byte.Parse(strvalue);
                            boolVal = Convert.ToBoolean(status);
                            mySwitch.Value = boolVal;
                        }
                        catch { }
                        break;
                    case "Knob":
                        Knob myKnob = (Knob)ctrl;
                        try
                        {
                            myKnob.Value = Convert.ToDouble(strvalue);
                        }
                        catch { }
                        break;
                    case "NumericEdit":
                        NumericEdit myNumeric = (NumericEdit)ctrl;
                        try
                        {
                            myNumeric.Value = Convert.ToDouble(strvalue);
                        }
                        catch { }
                        break;
                    case "CheckBox":
                        CheckBox myCheckBox = (CheckBox)ctrl;
                        try
                        {
                            // The check mark follows the same 0/non-zero rule, and text that is
                            // not a byte leaves it unchanged.
                            status = Byte.Parse(strvalue);
                            boolVal = Convert.ToBoolean(status);
                            myCheckBox.Checked = boolVal;
                        }
                        catch { }
                        break;
                    case "ComboBox":
                        ComboBox myCombo = (ComboBox)ctrl;
                        try
                        {
                            // The value is an item index. With 5 items, "3" selects the fourth
                            // item and "7" clears the selection with -1. "-1", "300" or text fail
                            // Byte.Parse, so the selection stays as it was.
                            status = Byte.Parse(strvalue);
                            if (status < myCombo.Items.Count) myCombo.SelectedIndex = Convert.ToByte(strvalue);
                            else myCombo.SelectedIndex = -1;
                        }
                        catch { }
                        break;
                    case "PictureBox":
                        PictureBox myPic = (PictureBox)ctrl;
                        // Picture boxes are told apart by Name, and only the USB status and
                        // connection status pictures react. Values other than the ones listed
                        // change nothing.
                        if (myPic.Name == usbstatuspic.Name)
                        {
                            switch (strvalue)
                            {
                                case "PASS":
                                    myPic.Image = global::sellezo.Properties.Resources.usb; break;
                                case "FAIL":
                                    myPic.Image = global::sellezo.Properties.Resources.usb_fail;
                                    // A USB failure is also reported on the connection status
                                    // picture through ShowErrorIndicator.
                                    ShowErrorIndicator(connectionstatuspic, "USB = FAIL", "Commands Failed", false);
                                    break;
                            }
                        }
                        if (myPic.Name == connectionstatuspic.Name)
                        {
                            switch (strvalue)
                            {
                                case "ON":
                                    myPic.Image = global::sellezo.Properties.Resources.lan_connect;
                                    break;
                                case "OFF":
                                    myPic.Image = global::sellezo.Properties.Resources.lan_disconnect;
                                    break;
                            }
                        }
                        break;
                    case "TabControl":
                        TabControl myTabs = (TabControl)ctrl;
                        break;
                    case "Panel":
                        Panel myPanel = (Panel)ctrl;
                        break;
                    case "SplitContainer":
                        SplitContainer mysplit = (SplitContainer)ctrl;
                        // Split containers act as routes: each name check passes the command name
                        // and value to the Identify handler for that page, which does the parsing.
                        if (mysplit.Name.ToString() == splitTxSingle1.Name.ToString())
                        {
                            IdentifyTxCommand(cmdname, strvalue);
                        }
                        if (mysplit.Name.ToString() == splitTxBlk1.Name.ToString())
                        {
                            IdentifyTxBlkCommand(cmdname, strvalue);
                        }
                        if (mysplit.Name.ToString() == splitRxTrap1.Name.ToString())
                        {
                            IdentifyRxTrapCommand(cmdname, strvalue, false);
                        }
                        if (mysplit.Name.ToString() == splitRxSummary1.Name.ToString())
                        {
                            IdentifyRxSummaryCommand(cmdname, strvalue, false);
                        }
                        break;
                }
            }
            else
            {
                // The same three arguments are packed into an object array and posted to the
                // form's thread with BeginInvoke, so this call returns at once. The re-entered
                // call finds InvokeRequired false when ctrl belongs to the form's thread.
                RefreshControlsShowDelegate MyDelegate = new RefreshControlsShowDelegate(refreshControls);
                object[] args = new object[3] { ctrl, cmdname, strvalue };
                BeginInvoke(MyDelegate, args);
            }
        }
        #endregion

        #region TCP-IP
        /// <summary>
        /// Sends the session setup in a fixed order. Acknowledgements are switched off first. The
        /// client then identifies itself with a fixed prefix, '@' and the local host name from
        /// System.Net.Dns.GetHostName. Only after that are the transmitter and receiver names
        /// requested.
        /// </summary>
        private void SendToServerMyInitialization()
        {
            SendCommand("ACK_ENABLE", "DISABLE", false, false);
            string strcmd = "madac_vi@" + System.Net.Dns.GetHostName();
            SendCommand("COMPUTER_NAME", strcmd, false, false);
            // Both channel lists are emptied before the name requests go out, so they hold nothing
            // from an earlier connection when those requests are answered.
            myTxChannels.Clear();
            myRxChannels.Clear();
            SendCommand("TX_NAMES", "", true, false);
            SendCommand("RX_NAMES", "", true, false);
        }

        /// <summary>
        /// Called from the connect state of the timer handlers. On success it returns
        /// readytoinitialization, so the next tick performs initialization. On failure it returns
        /// serverdisconnectState, which the timer handlers pass to the reconnect process when
        /// continuous connection is enabled.
        /// </summary>
        public statemachineStates tryconnectToServer()
        {
            statemachineStates neworder = statemachineStates.iddleState;
            if (conversationHandle.connectToTCPServer() == true)
            {
                // The interpreter thread is created only while threadInterpret is null. Nothing
                // here resets the field, so later successful connects skip this block.
                if (threadInterpret == null)
                {
                    threadInterpret = new Thread(workerInterpret.DoDecoding);
                    threadInterpret.Start();
                    // Spins until the new thread reports IsAlive, so DoDecoding is running before
                    // the first initialization command is sent and the read is started.
                    do
                    {
                    }
                    while (!threadInterpret.IsAlive);
                }
                SendToServerMyInitialization();
                conversationHandle.clientTCPRead();
                neworder = statemachineStates.readytoinitialization;
            }
            else
            {
                neworder = statemachineStates.serverdisconnectState;
            }
            return neworder;
        }

        #endregion

        #region Hardware
        /// <summary>
        /// Polls each single-word ARINC 429 transmitter control. Each command goes to the selected
        /// channel name plus "_DO". The data query is sent only while the control's refresh flag is
        /// set, and three settings queries are sent every time.
        /// </summary>
        private void AllTransmitterQuery()
        {
            try
            {
                string cmdChannel;
                foreach (UCtrlTx429 myInstr in myUCtrlTx429)
                {
                    // A control with no channels yet cannot be queried. Instead the channel list
                    // population is triggered, and the control can be queried on a later pass if
                    // its list then has entries.
                    if (myInstr.ListChannelCtrl.Items.Count > 0)
                    {
                        // SelectedItem is null when items exist but none is selected. ToString
                        // then throws, and the catch below reports it.
                        cmdChannel = myInstr.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                        if (myInstr.TxDgdViewRefreshData)
                        {
                            SendCommand(cmdChannel, constGlobal.TX_429, true, true);
                        }
                        // The query name is cut from a string of the form "NAME = value".
                        // IndexOf('=') minus one drops the character just before '=', and
                        // TrimStart removes leading spaces. For " TX_ENABLE = 1", '=' is at index
                        // 11, Substring(0, 10) gives " TX_ENABLE" and the result is "TX_ENABLE". A
                        // string with no '=' makes IndexOf return -1, so Substring(0, -2) throws.
                        SendCommand(cmdChannel, myInstr.EnableChannelCheckBox.Tag.ToString().Substring(0, myInstr.EnableChannelCheckBox.Tag.ToString().IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myInstr.BitRateSwitch.CommandOn.Substring(0, myInstr.BitRateSwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myInstr.ParitySwitch.CommandOn.Substring(0, myInstr.ParitySwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                    }
                    else
                    {
                        DoPopulateTxListChannel();
                    }
                }
            }
            catch (Exception ex)
            {
                // One try block wraps the whole foreach, so a failure on one control skips every
                // control after it until the next poll.
                ShowErrorIndicator(connectionstatuspic, "ARINC 429 Transmitter Queries :" + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Follows the same pattern as AllTransmitterQuery for the block transmitter controls,
        /// using their own channel list, refresh flag and the TX_429_BLK data query.
        /// </summary>
        private void AllTransmitterBlocksQuery()
        {
            try
            {
                string cmdChannel;
                foreach (UCtrlTx429BLK myBlock in myUCtrlTx429Blk)
                {
                    if (myBlock.TxBlkListChannelCtrl.Items.Count > 0)
                    {
                        cmdChannel = myBlock.TxBlkListChannelCtrl.SelectedItem.ToString() + "_DO";
                        if (myBlock.TxBlkDgdViewRefreshData)
                        {
                            SendCommand(cmdChannel, constGlobal.TX_429_BLK, true, true);
                        }
                        SendCommand(cmdChannel, myBlock.TxBlkEnableChannelCheckBox.Tag.ToString().Substring(0, myBlock.TxBlkEnableChannelCheckBox.Tag.ToString().IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myBlock.TxBlkBitRateSwitch.CommandOn.Substring(0, myBlock.TxBlkBitRateSwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myBlock.TxBlkParitySwitch.CommandOn.Substring(0, myBlock.TxBlkParitySwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                    }
                    else
                    {
                        DoPopulateTxBlkListChannel();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(connectionstatuspic, "ARINC 429 Transmitter Block Queries :" + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Trap receivers always get the RX_429 data query, with no refresh-flag check. It is
        /// followed by the same three settings queries, cut from the Tag and CommandOn strings.
        /// </summary>
        private void AllTrapReceiverQuery()
        {
            try
            {
                string cmdChannel;
                foreach (UCtrlRx429 myInstr in myUCtrlRx429Trap)
                {
                    if (myInstr.RxListChannelCtrl.Items.Count > 0)
                    {
                        cmdChannel = myInstr.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                        SendCommand(cmdChannel, constGlobal.RX_429, true, true);
                        SendCommand(cmdChannel, myInstr.EnableRxChannelCheckBox.Tag.ToString().Substring(0, myInstr.EnableRxChannelCheckBox.Tag.ToString().IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myInstr.RxBitRateSwitch.CommandOn.Substring(0, myInstr.RxBitRateSwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myInstr.RxParitySwitch.CommandOn.Substring(0, myInstr.RxParitySwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                    }
                    else
                    {
                        DoPopulateRxTrapListChannel();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(connectionstatuspic, "ARINC 429 Receiver MultiLabel Trap Queries :" + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Works the same as AllTrapReceiverQuery but over the summary receiver controls, asking
        /// for RX_429_BUFFER instead.
        /// </summary>
        private void AllSummaryReceiverQuery()
        {
            try
            {
                string cmdChannel;
                foreach (UCtrlRx429 myInstr in myUCtrlRx429Sum)
                {
                    if (myInstr.RxListChannelCtrl.Items.Count > 0)
                    {
                        cmdChannel = myInstr.RxListChannelCtrl.SelectedItem.ToString() + "_DO";
                        SendCommand(cmdChannel, constGlobal.RX_429_BUFFER, true, true);
                        SendCommand(cmdChannel, myInstr.EnableRxChannelCheckBox.Tag.ToString().Substring(0, myInstr.EnableRxChannelCheckBox.Tag.ToString().IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myInstr.RxBitRateSwitch.CommandOn.Substring(0, myInstr.RxBitRateSwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                        SendCommand(cmdChannel, myInstr.RxParitySwitch.CommandOn.Substring(0, myInstr.RxParitySwitch.CommandOn.IndexOf('=') - 1).TrimStart(' '), true, true);
                    }
                    else
                    {
                        // DoPopulateRxSumListChannel goes over every summary control whose list is
                        // empty, not only the current one.
                        DoPopulateRxSumListChannel();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(connectionstatuspic, "ARINC 429 Receiver Summary Queries :" + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Asks for USB and UUT status. This is the only query the timer handlers send regardless
        /// of which tab is shown.
        /// </summary>
        private void hardwareStatus()
        {
            SendCommand("USB", "", true, false);
            SendCommand("UUT", "", true, false);
        }

        /// <summary>
        /// RS-232 transmitters get a single query per control: the speed control's whole Tag
        /// string, used as it is with no '=' trimming.
        /// </summary>
        private void AllRS232TransmitterQuery()
        {
            try
            {
                string cmdChannel;
                foreach (UCtrlTxRs232 myInstr in myUCtrlTxRS232)
                {
                    if (myInstr.ListChannelCtrl.Items.Count > 0)
                    {
                        cmdChannel = myInstr.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                        SendCommand(cmdChannel, myInstr.ListSpeedCtrl.Tag.ToString(), true, true);
                    }
                    else
                    {
                        DoPopulateTxRs232Channel();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(connectionstatuspic, "RS 232 Transmitter Queries :" + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// For RS-232 receivers, the received-characters query is sent only while the refresh
        /// switch is on. The speed and buffer-size queries, taken from the controls' Tags as they
        /// are, go out on every pass.
        /// </summary>
        private void AllRS232ReceiverQuery()
        {
            try
            {
                string cmdChannel;
                foreach (UCtrlRxRs232 myInstr in myUCtrlRxRS232)
                {
                    if (myInstr.ListChannelCtrl.Items.Count > 0)
                    {
                        cmdChannel = myInstr.ListChannelCtrl.SelectedItem.ToString() + "_DO";
                        if (myInstr.RefreshDataSwitch.SwitchCtrl.Value) SendCommand(cmdChannel, myInstr.TextBoxCharacters.Tag.ToString(), true, true);
                        SendCommand(cmdChannel, myInstr.ListSpeedCtrl.Tag.ToString(), true, true);
                        SendCommand(cmdChannel, myInstr.NumericSizeBuffer.Tag.ToString(), true, true);
                    }
                    else
                    {
                        DoPopulateRxRs232Channel();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(connectionstatuspic, "RS 232 Receiver Queries :" + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Moves to readytoquery. Setting statustick to hardwarestatustick and txtick to transmittertick makes
        /// the first query tick poll the hardware status and the transmitters right away, instead
        /// of waiting a full period.
        /// </summary>
        public statemachineStates viInitialization()
        {
            statemachineStates neworder = statemachineStates.iddleState;

            this.UseWaitCursor = true;
            cfgPrg.Visible = true;
            txtMessage.Text = "Configuration Initialization Processing ...";

            neworder = statemachineStates.readytoquery;
            statustick = hardwarestatustick;
            txtick = transmittertick;
            txtMessage.Text = "";
            this.UseWaitCursor = false;
            cfgPrg.Visible = false;

            return neworder;
        }

        /// <summary>
        /// Timer handler that advances every poll counter by one and then acts on
        /// consolesystemState. A connection needs several ticks. connecttoserver tries to connect,
        /// readytoinitialization shows the connected image and moves to viInitialization, and
        /// viInitialization moves on to readytoquery, where polling starts.
        /// </summary>
        private void sellezoTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Counters rise on every tick, whatever the state or the visible tab. After a long
            // time on another tab, that tab's query therefore fires on the first tick back.
            statustick++;
            txtick++;
            txblktick++;
            rxtick++;
            disctick++;
            srxtick++;
            dcrxtick++;
            dctxtick++;

            // The state is read once per tick and at most one branch runs, so each transition set
            // here takes effect on the following tick.
            switch (consolesystemState)
            {
                case statemachineStates.connecttoserver:
                    // The state is parked at iddleState while the connect attempt runs, so a tick
                    // that reads the state meanwhile matches no branch. The attempt's result then
                    // becomes the new state.
                    consolesystemState = statemachineStates.iddleState;
                    txtMessage.Text = "Connecting to Server <" + conversationHandle.ipAddress + ", " + conversationHandle.portNumber + ">";
                    consolesystemState = tryconnectToServer();
                    txtMessage.Text = "";
                    break;

                case statemachineStates.readytoinitialization:
                    connectionstatuspic.Image = global::sellezo.Properties.Resources.lan_connect;
                    txtMessage.Text = "Configuration Initialization Processing ...";
                    // Only the state changes here; the initialization itself runs on the next
                    // tick.
                    consolesystemState = statemachineStates.viInitialization;
                    break;

                case statemachineStates.viInitialization:
                    consolesystemState = statemachineStates.iddleState;
                    consolesystemState = viInitialization();
                    txtMessage.Text = "";
                    break;

                case statemachineStates.readytoquery:
                    // With a period P, a counter reset to 0 reaches P again on the P-th following
                    // tick, so the query runs once every P ticks. viInitialization presets
                    // statustick and txtick to their periods, and the increment at the top of the
                    // tick puts them at P + 1, so both fire on the first query tick.
                    if (statustick >= hardwarestatustick)
                    {
                        hardwareStatus();
                        statustick = 0;
                    }

                    // Only the ARINC 429 sub-page currently shown is polled. Counters for hidden
                    // pages keep growing and are not reset.
                    if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString())
                    {
                        // Each sub-page has its own counter and period, so the single transmitter,
                        // block transmitter and trap receiver pages can poll at different rates.
                        if ((constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString()) && (txtick >= transmittertick))
                        {
                            AllTransmitterQuery();
                            txtick = 0;
                        }

                        if ((constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString()) && (txblktick >= txblocktick))
                        {
                            AllTransmitterBlocksQuery();
                            txblktick = 0;
                        }

                        if ((constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString()) && (rxtick >= receivertick))
                        {
                            AllTrapReceiverQuery();
                            rxtick = 0;
                        }

                        // In this handler the summary period is the literal 30 rather than a
                        // field.
                        if ((constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString()) && (srxtick >= 30))
                        {
                            AllSummaryReceiverQuery();
                            srxtick = 0;
                        }
                    }

                    break;

                case statemachineStates.serverdisconnectState:
                    // While disconnected, every tick starts the reconnect process again if
                    // continuous connection is enabled. This handler itself never leaves the
                    // disconnected state.
                    if (enableContConnOptMnu.Checked)
                        BeginReConnectBackProcess();
                    break;
            }
        }

        /// <summary>
        /// This is the same state machine as sellezoTimer_Elapsed, with two differences. It also
        /// advances the RS-232 and RS-422 counters, and it polls the receiver summary every 5 ticks
        /// instead of every 30.
        /// </summary>
        private void clientstatemachineTimer_Tick(object sender, EventArgs e)
        {
            // Also advances the RS-232 and RS-422 counters, which sellezoTimer_Elapsed does not
            // touch.
            statustick++;
            txtick++;
            txblktick++;
            rxtick++;
            disctick++;
            srxtick++;
            dcrxtick++;
            dctxtick++;
            rs232txtick++;
            rs232rxtick++;
            rs422txtick++;
            rs422rxtick++;

            switch (consolesystemState)
            {
                case statemachineStates.connecttoserver:
                    consolesystemState = statemachineStates.iddleState;
                    txtMessage.Text = "Connecting to Server <" + conversationHandle.ipAddress + ", " + conversationHandle.portNumber + ">";
                    consolesystemState = tryconnectToServer();
                    txtMessage.Text = "";
                    break;

                // This branch does not set the status message, unlike the same branch in
                // sellezoTimer_Elapsed.
                case statemachineStates.readytoinitialization:
                    connectionstatuspic.Image = global::sellezo.Properties.Resources.lan_connect;
                    consolesystemState = statemachineStates.viInitialization;
                    break;

                case statemachineStates.viInitialization:
                    consolesystemState = statemachineStates.iddleState;
                    consolesystemState = viInitialization();
                    txtMessage.Text = "";
                    break;

                case statemachineStates.readytoquery:
                    if (statustick >= hardwarestatustick)
                    {
                        hardwareStatus();
                        statustick = 0;
                    }

                    if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString())
                    {
                        if ((constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString()) && (txtick >= transmittertick))
                        {
                            AllTransmitterQuery();
                            txtick = 0;
                        }

                        if ((constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString()) && (txblktick >= txblocktick))
                        {
                            AllTransmitterBlocksQuery();
                            txblktick = 0;
                        }

                        if ((constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString()) && (rxtick >= receivertick))
                        {
                            AllTrapReceiverQuery();
                            rxtick = 0;
                        }

                        if ((constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString()) && (srxtick >= 5))
                        {
                            AllSummaryReceiverQuery();
                            srxtick = 0;
                        }
                    }
                    break;

                case statemachineStates.serverdisconnectState:
                    if (enableContConnOptMnu.Checked)
                        BeginReConnectBackProcess();
                    break;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Keeps conversationHandle's optimisticConnection flag in step with the menu check mark.
        /// Unchecking the mark while the reconnect process is busy requests its cancellation.
        /// Checking it starts nothing here; the timer handlers start reconnecting on their next
        /// tick in the disconnected state.
        /// </summary>
        private void enableContConnOptMnu_CheckedChanged(object sender, EventArgs e)
        {
            conversationHandle.optimisticConnection = enableContConnOptMnu.Checked;
            if ((conversationHandle.optimisticConnection == false) && ReConnectBackPrc.IsBusy)
                ReConnectBackPrc.CancelAsync();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit asks every message loop to end and closes the application's forms.
            // tstripExit_Click does the same from the toolbar.
            Application.Exit();
        }

        private void tstripExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void tCPSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings dialog gets this form as a constructor argument and as its owner, and
            // ShowDialog blocks this handler until the dialog is closed.
            sellezoTCPConsole myConsole = new sellezoTCPConsole(this);
            myConsole.ShowDialog(this);
        }

        /// <summary>
        /// Walks ctrl's child tree. A child with a non-empty Tag has its Enabled flag set, and its
        /// own children are not visited. A child with no Tag is descended into only when it has
        /// children, so untagged leaf controls are never changed. Any exception stops the walk and
        /// is shown through ShowErrorIndicator.
        /// </summary>
        private void EnableControls(Control ctrl, bool state)
        {
            try
            {
                foreach (Control myControl in ctrl.Controls)
                {
                    if ((myControl.Tag != null) && (myControl.Tag.ToString().Length > 0))
                    {
                        myControl.Enabled = state;
                    }
                    else
                    {
                        if (myControl.HasChildren)
                        {
                            EnableControls(myControl, state);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(connectionstatuspic, "Enable Controls :" + ex.Message, "Commands Failed", true);
            }
        }

        //tool strip file
        private void tstripLoad_Click(object sender, EventArgs e)
        {
            // Load acts on whichever page is shown. The nested checks pick one of the four ARINC
            // 429 sub-pages, and a separate check handles the test executive page. Any other page
            // does nothing.
            sellezoLoadSave myLoadSave = new sellezoLoadSave(this);

            if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString()))
            {
                txtMessage.Text = "Loading 429 Transmitter file ...";
                myLoadSave.Load429TxFile();
                txtMessage.Text = "";
            }
            else
            {
                if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString()))
                {
                    txtMessage.Text = "Loading 429 Transmitter Block file ...";
                    myLoadSave.Load429TxBlockFile();
                    txtMessage.Text = "";
                }
                else
                {
                    if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString()))
                    {
                        // On the two receiver sub-pages, the refresh switch of each receiver
                        // control is set off before the file is read in.
                        foreach (UCtrlRx429 uutInstr in myUCtrlRx429Trap)
                        {
                            uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                        }
                        txtMessage.Text = "Loading 429 Receiver Multi Label Trap file ...";
                        myLoadSave.Load429RxTrapFile();
                        txtMessage.Text = "";
                    }
                    else
                    {
                        if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString()))
                        {
                            foreach (UCtrlRx429 uutInstr in myUCtrlRx429Sum)
                            {
                                uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                            }
                            txtMessage.Text = "Loading 429 Receiver Summary file ...";
                            myLoadSave.Load429RxSummaryFile();
                            txtMessage.Text = "";
                        }
                    }
                }
            }


            // This check stands apart from the 429 chain above and is evaluated whatever that
            // chain did.
            if (constGlobal.TabPageNameSelected == tabPageTestExecutive.Name.ToString())
            {
                txtMessage.Text = "Loading Sequence File ...";
                myLoadSave.LoadSequenceFile(string.Empty, true, true);
                txtMessage.Text = "";
            }
        }

        private void tstripSave_Click(object sender, EventArgs e)
        {
            // Save uses the same page dispatch as the load handlers and adds a branch for the log
            // fails page.
            sellezoLoadSave mySaveLoad = new sellezoLoadSave(this);

            if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString()))
            {
                txtMessage.Text = "Saving 429 Transmitter file ...";
                mySaveLoad.Save429TxFile();
                txtMessage.Text = "";
            }
            else
            {
                if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString()))
                {
                    txtMessage.Text = "Saving 429 Transmitter Block file ...";
                    mySaveLoad.Save429TxBlockFile();
                    txtMessage.Text = "";
                }
                else
                {
                    if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString()))
                    {
                        foreach (UCtrlRx429 uutInstr in myUCtrlRx429Trap)
                        {
                            uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                        }
                        txtMessage.Text = "Saving 429 Receiver Multi Label Trap file ...";
                        mySaveLoad.Save429RxTrapFile();
                        txtMessage.Text = "";
                    }
                    else
                    {
                        if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString()))
                        {
                            foreach (UCtrlRx429 uutInstr in myUCtrlRx429Sum)
                            {
                                uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                            }
                            txtMessage.Text = "Saving 429 Receiver Summary file ...";
                            mySaveLoad.Save429RxSummaryFile();
                            txtMessage.Text = "";
                        }
                    }
                }
            }

            if (constGlobal.TabPageNameSelected == tabPageTestExecutive.Name.ToString())
            {
                txtMessage.Text = "Saving Sequence file ...";
                mySaveLoad.SaveSequenceFile();
                txtMessage.Text = "";
            }

            // Log fails can only be saved; the load handlers have no branch for this page.
            if (constGlobal.TabPageNameSelected == tabPageLogFails.Name.ToString())
            {
                txtMessage.Text = "Saving Log Fails file ...";
                mySaveLoad.SaveLogFailsFile();
                txtMessage.Text = "";
            }
        }

        // tools menu file
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same dispatch as tstripLoad_Click, reached from the Tools menu instead of
            // the toolbar.
            sellezoLoadSave myLoadSave = new sellezoLoadSave(this);

            if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString()))
            {
                txtMessage.Text = "Loading 429 Transmitter file ...";
                myLoadSave.Load429TxFile();
                txtMessage.Text = "";
            }
            else
            {
                if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString()))
                {
                    txtMessage.Text = "Loading 429 Transmitter Block file ...";
                    myLoadSave.Load429TxBlockFile();
                    txtMessage.Text = "";
                }
                else
                {
                    if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString()))
                    {
                        foreach (UCtrlRx429 uutInstr in myUCtrlRx429Trap)
                        {
                            uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                        }
                        txtMessage.Text = "Loading 429 Receiver Multi Label Trap file ...";
                        myLoadSave.Load429RxTrapFile();
                        txtMessage.Text = "";
                    }
                    else
                    {
                        if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString()))
                        {
                            foreach (UCtrlRx429 uutInstr in myUCtrlRx429Sum)
                            {
                                uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                            }
                            txtMessage.Text = "Loading 429 Receiver Summary file ...";
                            myLoadSave.Load429RxSummaryFile();
                            txtMessage.Text = "";
                        }
                    }
                }
            }


            if (constGlobal.TabPageNameSelected == tabPageTestExecutive.Name.ToString())
            {
                txtMessage.Text = "Loading Sequence File ...";
                myLoadSave.LoadSequenceFile(string.Empty, true, true);
                txtMessage.Text = "";
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works the same as tstripSave_Click, reached from the Tools menu.
            sellezoLoadSave mySaveLoad = new sellezoLoadSave(this);

            if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString()))
            {
                txtMessage.Text = "Saving 429 Transmitter file ...";
                mySaveLoad.Save429TxFile();
                txtMessage.Text = "";
            }
            else
            {
                if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString()))
                {
                    txtMessage.Text = "Saving 429 Transmitter Block file ...";
                    mySaveLoad.Save429TxBlockFile();
                    txtMessage.Text = "";
                }
                else
                {
                    if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString()))
                    {
                        foreach (UCtrlRx429 uutInstr in myUCtrlRx429Trap)
                        {
                            uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                        }
                        txtMessage.Text = "Saving 429 Receiver Multi Label Trap file ...";
                        mySaveLoad.Save429RxTrapFile();
                        txtMessage.Text = "";
                    }
                    else
                    {
                        if ((constGlobal.TabPageNameSelected == tabPage429.Name.ToString()) && (constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString()))
                        {
                            foreach (UCtrlRx429 uutInstr in myUCtrlRx429Sum)
                            {
                                uutInstr.RefreshRxDataSwitch.SwitchCtrl.Value = false;
                            }
                            txtMessage.Text = "Saving 429 Receiver Summary file ...";
                            mySaveLoad.Save429RxSummaryFile();
                            txtMessage.Text = "";
                        }
                    }
                }
            }

            if (constGlobal.TabPageNameSelected == tabPageTestExecutive.Name.ToString())
            {
                txtMessage.Text = "Saving Sequence file ...";
                mySaveLoad.SaveSequenceFile();
                txtMessage.Text = "";
            }

            if (constGlobal.TabPageNameSelected == tabPageLogFails.Name.ToString())
            {
                txtMessage.Text = "Saving Log Fails file ...";
                mySaveLoad.SaveLogFailsFile();
                txtMessage.Text = "";
            }
        }

        /// <summary>
        /// Discards every ARINC 429 channel list, both in the four kinds of control and in the
        /// shared collections, then asks the server for the names again. Until the lists are
        /// refilled, the polling routines find Items.Count at zero and call the DoPopulate methods
        /// instead of sending queries. The RS-232 controls' lists are not cleared here.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (UCtrlRx429 myInstr in myUCtrlRx429Sum)
            {
                myInstr.RxListChannelCtrl.Items.Clear();
            }

            foreach (UCtrlRx429 myInstr in myUCtrlRx429Trap)
            {
                myInstr.RxListChannelCtrl.Items.Clear();
            }

            foreach (UCtrlTx429 myInstr in myUCtrlTx429)
            {
                myInstr.ListChannelCtrl.Items.Clear();
            }

            foreach (UCtrlTx429BLK myInstr in myUCtrlTx429Blk)
            {
                myInstr.TxBlkListChannelCtrl.Items.Clear();
            }

            // The shared name collections are cleared too, so the TX_NAMES and RX_NAMES answers
            // start from empty lists.
            myRxChannels.Clear();
            myTxChannels.Clear();

            SendCommand("TX_NAMES", "", true, false);
            SendCommand("RX_NAMES", "", true, false);

        }

        #endregion

        #region RxSum-MultiLabel-ChannelName-Combobox
        /// <summary>
        /// Fills, from the shared myRxChannels collection, only those summary receiver controls
        /// whose channel list is empty. Controls that already have items keep them.
        /// AllSummaryReceiverQuery calls it whenever a summary control has no channels.
        /// </summary>
        private void DoPopulateRxSumListChannel()
        {
            foreach (UCtrlRx429 myInstr in myUCtrlRx429Sum)
            {
                // A count of zero or less marks a control that has not been filled yet.
                if (myInstr.RxListChannelCtrl.Items.Count <= 0)
                {
                    myInstr.PopulateListChannel(myRxChannels);
                }
            }
        }

        #endregion
    }
}
