/*
 * Drives the transmitter queue panes of a SellezoBench form through their controls as a user
 * would, then queries the bench with s.Ask to check that settings and ARINC 429 words reach each
 * channel and come back into the panes with the poll. Type edits cells through the grid's editor
 * and PressDelete sends the Delete key to the grid's window. Answer, AnswerMessageBox and
 * AnswerFileDialog reply to the modal dialogs an action opens, so each is set up before that
 * action. Each test opens its bench with Start, disposes it at the end, and retries poll-dependent
 * checks through s.Pump.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATG429TX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 429 > Transmitter > Transmitter Queue against the stand-in, as a user works it.
    /// </summary>
    public class TransmitterQueueTests
    {
        // The Delete key pressed on the grid, delivered as its window gets it.
        static void PressDelete(DataGridView g)
        {
            Message down = Message.Create(g.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
            g.WindowTarget.OnMessage(ref down);
        }

        // Types text into a cell, the new-entry row's too, as keys typed on the current cell do.
        static bool Type(DataGridView g, int row, int col, string text)
        {
            // Making the cell current lets BeginEdit open its editor there; on the new-entry row,
            // committing adds a real row. EndEdit returns false when the grid refuses the value,
            // and the refusal test asserts on that.
            g.CurrentCell = g.Rows[row].Cells[col];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            return g.EndEdit();
        }

        static UCtrlTx429 Pane(SellezoBench s, int i)
        {
            // Panes are reached by index: 0 and 1 exist from the start, and 2 only after the New
            // Pane menu item.
            return (UCtrlTx429)s.Form.myUCtrlTx429[i];
        }

        static void Format(UCtrlTx429 tx, string name)
        {
            // Picks the grid's display format by the radio button's text ("Hex", "Fields", "Eng.
            // Units" or "Binary"); First throws if no button has that text.
            tx.Controls.OfType<RadioButton>().First(r => r.Text == name).Checked = true;
        }

        // True once the stand-in holds these replies to "name ?" on the channel.
        static bool Holds(SellezoBench s, string channel, string name, params string[] replies)
        {
            // Sends "<channel>_DO = [<name> ?]" and drops reply lines containing "= 000," before
            // comparing in order. With no replies given, the queue counts as empty once only such
            // lines, or none, come back. Pump gets 3000 as its limit.
            return s.Pump(() => s.Ask(channel + "_DO = [" + name + " ?]").Where(l => !l.Contains("= 000,")).SequenceEqual(replies), 3000);
        }

        // A running bench once its first polls are answered, so no old reply undoes what the test sets.
        static SellezoBench Start()
        {
            SellezoBench s = new SellezoBench();
            // The wait lets replies to polls sent before the test acts arrive first, so they
            // cannot overwrite a value the test has just set.
            s.Wait(500);
            return s;
        }

        static string Cell(UCtrlTx429 tx, int row, int col)
        {
            // Returns the cell as text in the pane's current format, so assertions compare the
            // strings a user sees.
            return tx.TxDataGridView.Rows[row].Cells[col].Value.ToString();
        }

        // Words put on the stand-in by a second client; the pane shows them after its poll.
        static void Queue(SellezoBench s, UCtrlTx429 tx, params string[] words)
        {
            // Each word goes to the pane's selected channel as its own command. The grid count
            // adds one for the new-entry row, so two words are waited for as three rows.
            foreach (string w in words) s.Ask(tx.ListChannelCtrl.SelectedItem + "_DO = [TX_429 = " + w + "]");
            Assert.True(s.Pump(() => tx.TxDataGridView.Rows.Count == words.Length + 1));
        }

        // Clicks the button on the next message boxes, as many as given, and keeps their captions.
        static List<string> Answer(string button, int count)
        {
            List<string> captions = new List<string>();
            // The timer ticks on the UI thread, so it still fires while a modal message box runs
            // its own loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                // LastOrDefault takes the most recently opened box; a tick with no box open does
                // nothing and waits for the next tick.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                captions.Add(box.Text);
                // The timer stops once the given number of captions is kept, before that last box
                // is clicked, so later boxes are left alone.
                if (captions.Count == count) timer.Stop();
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            // The list is filled as boxes appear, so callers read it only after the actions that
            // open them.
            return captions;
        }

        static void Menu(SellezoBench s, string name)
        {
            // Clicks an item of the File menu by its text, e.g. "Save" or "Load".
            s.Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "File")
                .DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == name).PerformClick();
        }

        [Fact]
        public void SettingsReachTheStandInAndComeBackWithThePoll()
        {
            using (SellezoBench s = Start())
            {
                UCtrlTx429 tx = Pane(s, 0), other = Pane(s, 1);
                tx.ListChannelCtrl.SelectedItem = "TX1";
                tx.EnableChannelCheckBox.Checked = true;
                // A false bit-rate switch is sent as LOW and a false parity switch as EVEN; the
                // second half of the test checks that HIGH and ODD map back to true.
                tx.BitRateSwitch.SwitchCtrl.Value = false;
                tx.ParitySwitch.SwitchCtrl.Value = false;
                Assert.True(Holds(s, "TX1", "TX_429_ENABLE", "TX1_ENABLE = TRUE") && Holds(s, "TX1", "TX_429_SPEED", "TX1_SPEED = LOW")
                    && Holds(s, "TX1", "TX_429_PARITY", "TX1_PARITY = EVEN"));
                // The other pane on TX1 follows with the poll.
                Assert.True(s.Pump(() => other.EnableChannelCheckBox.Checked && !other.BitRateSwitch.SwitchCtrl.Value && !other.ParitySwitch.SwitchCtrl.Value));

                // These settings come from outside the pane, so the pane only shows them once its
                // poll reads them back.
                s.Ask("TX1_DO = [TX_429_ENABLE = FALSE]");
                s.Ask("TX1_DO = [TX_429_SPEED = HIGH]");
                s.Ask("TX1_DO = [TX_429_PARITY = ODD]");
                Assert.True(s.Pump(() => !tx.EnableChannelCheckBox.Checked && tx.BitRateSwitch.SwitchCtrl.Value && tx.ParitySwitch.SwitchCtrl.Value));
            }
        }

        [Fact]
        public void WordsTypedInHexReachTheStandInShowInEveryFormatAndTakeEditsInBinaryAndFields()
        {
            using (SellezoBench s = Start())
            {
                UCtrlTx429 tx = Pane(s, 0);
                DataGridView g = tx.TxDataGridView;
                Format(tx, "Hex");
                // Refresh off while typing, so no poll answered before a word was sent drops its row.
                tx.RefreshDataSwitch.SwitchCtrl.Value = false;
                // Label "203" goes into the new-entry row (column 2 in Hex), which makes it row 0;
                // then data 1234 (column 1) and rate 100 (column 3) are typed into that row.
                Assert.True(Type(g, g.NewRowIndex, 2, "203") && Type(g, 0, 1, "1234") && Type(g, 0, 3, "100"));
                Assert.True(Type(g, g.NewRowIndex, 2, "310") && Type(g, 1, 1, "5678") && Type(g, 1, 3, "200"));
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001234, 100 mS, ACTIVE", "TX1 = 310, 0x005678, 200 mS, ACTIVE"));
                tx.RefreshDataSwitch.SwitchCtrl.Value = true;
                // The other pane, on TX1 too, gets them from the poll.
                Assert.True(s.Pump(() => Pane(s, 1).TxDataGridView.Rows.Count == 3));
                // In the second pane's format, column 4 of row 1 holds the label.
                Assert.Equal("310", Cell(Pane(s, 1), 1, 4));

                // 0x001234: SDI 0, data 0x48D, SSM 0, once the poll has filled in the fields.
                Format(tx, "Fields");
                // 0x001234 has low two bits 00, which is the SDI. Shifting right by two gives
                // 0x48D, shown as 19 data bits, 0000000010010001101. The top two bits, the SSM,
                // are 00.
                Assert.True(s.Pump(() => Cell(tx, 0, 2) == "0000000010010001101"));
                Assert.Equal(new[] { "00", "0000000010010001101", "00", "203", "100" }, new[] { 1, 2, 3, 4, 5 }.Select(c => Cell(tx, 0, c)));
                Format(tx, "Eng. Units");
                // Eng. Units shows the label with its name, the data in hex and a unit; row 1 is
                // only checked at columns 0 and 2.
                Assert.Equal(new[] { "203-Pressure Altitude", "001234", "ft" }, new[] { 0, 1, 2 }.Select(c => Cell(tx, 0, c)));
                Assert.Equal(new[] { "310-Present Position Latitude", "deg" }, new[] { 0, 2 }.Select(c => Cell(tx, 1, c)));
                Format(tx, "Binary");
                // Binary puts the 23 bits in columns 1 to 23, SSM first and SDI last, with label
                // and rate after them in 24 and 25.
                Assert.Equal("00" + "0000000010010001101" + "00", string.Concat(Enumerable.Range(1, 23).Select(c => Cell(tx, 0, c))));
                Assert.Equal(new[] { "203", "100" }, new[] { 24, 25 }.Select(c => Cell(tx, 0, c)));

                // Bit 9, the low SDI bit, in binary; the data field of 310 in fields.
                Assert.True(Type(g, 0, 23, "1"));
                // Setting column 23, the lowest bit, turns 0x001234 into 0x001235. The 310 word is
                // unchanged.
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001235, 100 mS, ACTIVE", "TX1 = 310, 0x005678, 200 mS, ACTIVE"));
                Format(tx, "Fields");
                Assert.True(Type(g, 1, 2, "0000000000000000001"));
                // A data field of 1 shifted past the two SDI bits gives 4; 0x005678 has SDI and
                // SSM 00, so the word becomes 0x000004.
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001235, 100 mS, ACTIVE", "TX1 = 310, 0x000004, 200 mS, ACTIVE"));
            }
        }

        [Fact]
        public void SsmEditedInEngUnitsReplacesTheOldSsmBits()
        {
            using (SellezoBench s = Start())
            {
                UCtrlTx429 tx = Pane(s, 0);
                Queue(s, tx, "310, 0x648d15, 100 mS, ACTIVE");
                Format(tx, "Eng. Units");
                Assert.True(Type(tx.TxDataGridView, 0, 3, "01"));
                // 0x648d15 has top two of its 23 bits 11 (0x600000). Writing SSM 01 clears them
                // and sets 0x200000, giving 0x248d15 with the rest untouched.
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 310, 0x248d15, 100 mS, ACTIVE"));
            }
        }

        [Fact]
        public void DataAbove7FFFFFAndNonOctalLabelsAreRefusedAndNotSent()
        {
            using (SellezoBench s = Start())
            {
                UCtrlTx429 tx = Pane(s, 0);
                DataGridView g = tx.TxDataGridView;
                Format(tx, "Hex");
                Queue(s, tx, "203, 0x001234, 100 mS, ACTIVE");
                // Three refusals are expected, one for each bad entry below, each answered with
                // OK.
                List<string> boxes = Answer("OK", 3);
                // 0x800000 needs a 24th bit, one past the 23-bit limit 0x7FFFFF.
                Assert.False(Type(g, 0, 1, "800000"));
                // Cancelling drops the refused text so the next Type starts from the committed
                // value.
                g.CancelEdit();
                Assert.False(Type(g, 0, 1, "zz"));
                g.CancelEdit();
                // "209" is not octal because of its 9. Type still returns true here, yet the label
                // counts as refused: the queue below keeps only the first word.
                Assert.True(Type(g, g.NewRowIndex, 2, "209"));
                Assert.Equal(new[] { "MADAC VI", "MADAC VI", "MADAC VI" }, boxes);
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001234, 100 mS, ACTIVE"));
            }
        }

        [Fact]
        public void InactiveWordsAreSentShownRedAndSavedDeletedRowsGoAndResetEmptiesTheQueue()
        {
            using (SellezoBench s = Start())
            {
                UCtrlTx429 tx = Pane(s, 0);
                DataGridView g = tx.TxDataGridView;
                Format(tx, "Hex");
                Queue(s, tx, "203, 0x001234, 100 mS, ACTIVE", "310, 0x005678, 200 mS, ACTIVE");

                g.CurrentCell = g.Rows[0].Cells[4];
                // Unchecking the Active cell (column 4 in Hex) sends the word as INACTIVE, and the
                // pane then colours the cell red.
                g.CurrentCell.Value = false;
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001234, 100 mS, INACTIVE", "TX1 = 310, 0x005678, 200 mS, ACTIVE"));
                Assert.True(s.Pump(() => g.Rows[0].Cells[4].Style.BackColor == Color.Red));
                string file = Path.Combine(Path.GetTempPath(), "queue" + s.Port + ".csv");
                s.AnswerFileDialog(file);
                Menu(s, "Save");
                // The saved line drops the 0x prefix and the mS unit.
                Assert.Contains("TX1,203,001234,100,INACTIVE", File.ReadAllLines(file));
                File.Delete(file);

                // Delete on the selected 310 row: No keeps it, Yes removes it.
                g.CurrentCell = g.Rows[1].Cells[0];
                // The message-box answer is set before the key press because the confirmation is
                // modal and would block the test.
                g.Rows[1].Selected = true;
                s.AnswerMessageBox("No");
                PressDelete(g);
                // Refresh goes on again.
                Assert.True(tx.TxDgdViewRefreshData);
                // Letting a poll pass shows that No kept the word on the channel, not just in the
                // grid.
                s.Wait(300);
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001234, 100 mS, INACTIVE", "TX1 = 310, 0x005678, 200 mS, ACTIVE"));
                // Three rows: two words plus the new-entry row.
                Assert.Equal(3, g.Rows.Count);
                s.AnswerMessageBox("Yes");
                PressDelete(g);
                Assert.True(s.Pump(() => g.Rows.Count == 2));
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001234, 100 mS, INACTIVE"));

                tx.ResetChannelCtrl.PerformClick();
                Assert.True(s.Pump(() => g.Rows.Count == 1));
                // Holds with no replies checks that the reset left the channel's queue empty.
                Assert.True(Holds(s, "TX1", "TX_429"));

                // With no channel picked, a row typed in only leaves the grid.
                tx.ListChannelCtrl.SelectedIndex = -1;
                Assert.True(Type(g, g.NewRowIndex, 2, "203"));
                g.ClearSelection();
                g.Rows[0].Selected = true;
                s.AnswerMessageBox("Yes");
                PressDelete(g);
                // Only the new-entry row is left after the delete.
                Assert.Equal(1, g.Rows.Count);
            }
        }

        [Fact]
        public void SavedPageComesBackOnLoad()
        {
            using (SellezoBench s = Start())
            {
                UCtrlTx429 tx = Pane(s, 0), tx2 = Pane(s, 1);
                tx2.ListChannelCtrl.SelectedItem = "TX2";
                tx.EnableChannelCheckBox.Checked = true;
                tx2.ParitySwitch.SwitchCtrl.Value = false;
                // TX2's word comes from outside the panes, so tx2 shows it only after a poll,
                // which the next check waits for.
                s.Ask("TX2_DO = [TX_429 = 310, 0x005678, 200 mS, INACTIVE]");
                Queue(s, tx, "203, 0x001234, 100 mS, ACTIVE");
                Assert.True(s.Pump(() => tx2.TxDataGridView.Rows.Count == 2));
                string file = Path.Combine(Path.GetTempPath(), "queue" + s.Port + ".csv");
                s.AnswerFileDialog(file);
                Menu(s, "Save");
                // The file has two sections with their headers: one settings line per pane, then
                // one line per queued word. Speed High and parity Odd on TX1 are the pane's state
                // without any change.
                Assert.Equal(new[] { "429 Transmitter Queue", "Channel Name, Enable(Yes|No), Speed(Low|High), Parity(Odd|Even)",
                    "TX1,Yes,High,Odd", "TX2,No,High,Even", "ARINC 429 Words Transmitter Queue",
                    "Channel Name,Label(Octal),Data(Hex),Rate(ms),Active(Active|Inactive)",
                    "TX1,203,001234,100,ACTIVE", "TX2,310,005678,200,INACTIVE" }, File.ReadAllLines(file));

                // Cleared: both queues reset and the settings changed.
                tx.ResetChannelCtrl.PerformClick();
                tx2.ResetChannelCtrl.PerformClick();
                tx.EnableChannelCheckBox.Checked = false;
                tx2.ParitySwitch.SwitchCtrl.Value = true;
                // Resets and setting changes are done before loading, so every value checked
                // afterwards must come from the file.
                Assert.True(s.Pump(() => tx.TxDataGridView.Rows.Count == 1 && tx2.TxDataGridView.Rows.Count == 1));

                s.AnswerFileDialog(file);
                Menu(s, "Load");
                File.Delete(file);
                Assert.True(Holds(s, "TX1", "TX_429", "TX1 = 203, 0x001234, 100 mS, ACTIVE") && Holds(s, "TX2", "TX_429", "TX2 = 310, 0x005678, 200 mS, INACTIVE"));
                Assert.True(Holds(s, "TX1", "TX_429_ENABLE", "TX1_ENABLE = TRUE") && Holds(s, "TX2", "TX_429_PARITY", "TX2_PARITY = EVEN"));
                // Loading sends the words and settings to the channels; the panes then show them
                // after the poll.
                Assert.True(s.Pump(() => tx.TxDataGridView.Rows.Count == 2 && tx2.TxDataGridView.Rows.Count == 2
                    && tx.EnableChannelCheckBox.Checked && !tx2.ParitySwitch.SwitchCtrl.Value));
            }
        }

        [Fact]
        public void ContextMenuAddsClosesAndArrangesPanes()
        {
            using (SellezoBench s = Start())
            {
                ToolStripItemCollection menu = s.Form.tabPageTxSingle.ContextMenuStrip.Items;
                // New Pane adds a third pane, placed in the second split's Panel2.
                menu.OfType<ToolStripMenuItem>().First(m => m.Text == "New Pane").PerformClick();
                Assert.Equal(3, s.Form.myUCtrlTx429.Count);
                UCtrlTx429 tx3 = Pane(s, 2);
                Assert.True(tx3.Visible && s.Form.splitTxSingle2.Panel2.Contains(tx3));
                tx3.ListChannelCtrl.SelectedItem = "TX3";
                tx3.EnableChannelCheckBox.Checked = true;
                // The new pane works like the first two: its setting reaches TX3 and its queue is
                // filled from there.
                Assert.True(Holds(s, "TX3", "TX_429_ENABLE", "TX3_ENABLE = TRUE"));
                Queue(s, tx3, "203, 0x001234, 100 mS, ACTIVE");

                menu.OfType<ToolStripMenuItem>().First(m => m.Text == "Horizontal Panes").PerformClick();
                Assert.Equal(Orientation.Horizontal, s.Form.splitTxSingle2.Orientation);
                menu.OfType<ToolStripMenuItem>().First(m => m.Text == "Vertical Panes").PerformClick();
                Assert.Equal(Orientation.Vertical, s.Form.splitTxSingle2.Orientation);

                // A closed pane is gone from the page and from what is polled and saved.
                menu.OfType<ToolStripMenuItem>().First(m => m.Text == "Close Pane").PerformClick();
                Assert.False(s.Form.splitTxSingle2.Panel2.Contains(tx3));
                Assert.Equal(2, s.Form.myUCtrlTx429.Count);
            }
        }
    }
}
