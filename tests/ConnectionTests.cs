using System.Linq;
using System.Windows.Forms;
using ATG429RX;
using ATG429TX;
using sellezo;
using Xunit;

namespace Tests
{
    public class ConnectionTests
    {
        static readonly string[] Tx = { "TX1", "TX2", "TX3", "TX4" };
        static readonly string[] Rx = { "RX1", "RX2", "RX3", "RX4" };

        // Selects the page and every tab page around it, as the user clicks down to it.
        static void Show(TabPage page)
        {
            for (Control c = page; c.Parent != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        }

        static string[] Items(ComboBox combo)
        {
            return combo.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void ProgramConnectsAndListsChannels()
        {
            using (SellezoBench s = new SellezoBench())
            {
                sellezoMenu f = s.Form;
                Assert.True(s.Pump(() => f.consolesystemState == statemachineStates.readytoquery));
                // The page in view, Transmitter Queue, is filled by its poll; the others when shown.
                Assert.True(s.Pump(() => f.myUCtrlTx429.Cast<UCtrlTx429>().All(u => u.ListChannelCtrl.Items.Count > 0)));

                // Every pane of the four 429 pages lists the stand-in's channels.
                Show(f.tabPageTxBlock);
                Show(f.tabPageMultiLabelTrap);
                Show(f.tabPageRxSummary);
                Assert.All(f.myUCtrlTx429.Cast<UCtrlTx429>(), u => Assert.Equal(Tx, Items(u.ListChannelCtrl)));
                Assert.All(f.myUCtrlTx429Blk.Cast<UCtrlTx429BLK>(), u => Assert.Equal(Tx, Items(u.TxBlkListChannelCtrl)));
                Assert.All(f.myUCtrlRx429Trap.Cast<UCtrlRx429>(), u => Assert.Equal(Rx, Items(u.RxListChannelCtrl)));
                Assert.All(f.myUCtrlRx429Sum.Cast<UCtrlRx429>(), u => Assert.Equal(Rx, Items(u.RxListChannelCtrl)));
                Assert.Equal(8, f.myUCtrlTx429.Count + f.myUCtrlTx429Blk.Count + f.myUCtrlRx429Trap.Count + f.myUCtrlRx429Sum.Count);

                // Options > Refresh asks for the names again: the page in view is listed anew, once.
                f.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .First(m => m.Text == "Refresh Channels List").PerformClick();
                Assert.True(s.Pump(() => f.myUCtrlRx429Sum.Cast<UCtrlRx429>().All(u => u.RxListChannelCtrl.Items.Count > 0)));
                Assert.All(f.myUCtrlRx429Sum.Cast<UCtrlRx429>(), u => Assert.Equal(Rx, Items(u.RxListChannelCtrl)));
            }
        }

        [Fact]
        public void ProgramReconnectsAfterServerDropsWithContinuousConnection()
        {
            using (SellezoBench s = new SellezoBench())
            {
                sellezoMenu f = s.Form;
                s.StopServer();
                Assert.True(s.Pump(() => f.consolesystemState == statemachineStates.serverdisconnectState));
                // Without Continuous connection the program stays disconnected.
                s.Wait(500);
                Assert.Equal(statemachineStates.serverdisconnectState, f.consolesystemState);

                f.enableContConnOptMnu.PerformClick();
                s.Wait(300);
                s.StartServer();
                Assert.True(s.Pump(() => f.consolesystemState == statemachineStates.readytoquery));
                // The channel names asked for again replace the old ones.
                Assert.True(s.Pump(() => f.myTxChannels.Count == 4));
                s.Wait(300);
                Assert.Equal(4, f.myTxChannels.Count);
                f.enableContConnOptMnu.PerformClick();
            }
        }
    }
}
