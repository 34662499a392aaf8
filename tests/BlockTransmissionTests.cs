/*
 * Runs the main form against a bench object that answers instrument queries, using the block
 * transmit page as a user would on channel TX1. Helpers select tabs, type into grid cells and the
 * rate box, press keys, click toolbar buttons and query the TX1 block; Start enables TX1, types
 * rate 50 and the labels, and waits for positions to come back. Each test then edits, deletes,
 * resets, saves or loads and compares the block the bench reports with the slots expected, or
 * checks the pane menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATG429RX;
using ATG429TX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 429 > Transmitter > Block Transmissions used as a user would, on TX1 against the stand-in.
    /// </summary>
    public class BlockTransmissionTests
    {
        /// <summary>
        /// Three slots as the bench reports them: labels 012, 013 and 014, data zero, positions 0
        /// to 2.
        /// </summary>
        static readonly string[] Three = { "TX1_BLK = 012, 0x000000, 0", "TX1_BLK = 013, 0x000000, 1", "TX1_BLK = 014, 0x000000, 2" };

        // Selects the page and every tab above it, as clicks on the tabs do.
        static void Select(TabPage page)
        {
            // Walks from the page up to the form, selecting each tab page in its parent, so nested
            // tab pages all become the visible ones.
            for (Control c = page; c.Parent != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        }

        // Types into a cell and commits it; false when the grid keeps the cell in edit.
        static bool Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // EndEdit is false when validation keeps the cell in edit; the tests then call
            // CancelEdit before going on.
            return grid.EndEdit();
        }

        // Types a rate into the box and leaves it.
        static void Rate(UCtrlTx429BLK pane, string text)
        {
            pane.TxBlkRateNumericCtrl.Focus();
            pane.TxBlkRateNumericCtrl.Text = text;
            // Moving focus to the grid makes the box lose focus, which is when the typed rate is
            // taken.
            pane.TxBlkDataGridView.Focus();
        }

        static void Press(DataGridView grid, Keys key)
        {
            Message down = Message.Create(grid.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            // Hands the key to the grid's window target as a window message, so the grid's own
            // message handling runs rather than a public method.
            grid.WindowTarget.OnMessage(ref down);
        }

        static void Toolbar(SellezoBench s, string button)
        {
            ((ToolStrip)s.Form.Controls.Find("tstripMain", true)[0]).Items[button].PerformClick();
        }

        // True once the stand-in's TX1 block is these slots closed by this rate.
        static bool Holds(SellezoBench s, int rate, params string[] slots)
        {
            // A block reads back as its slots and then a closing entry with label 000, data
            // 0xffffff and the rate; Holds(s, 50) with no slots therefore means an empty block at
            // rate 50.
            return s.Ask("TX1_DO = [TX_429_BLK ?]").SequenceEqual(slots.Concat(new[] { "TX1_BLK = 000, 0xffffff, " + rate }));
        }

        // Enables TX1, types rate 50 and the labels into the first pane, and waits until the grid
        // shows the slots' positions from the stand-in.
        static UCtrlTx429BLK Start(SellezoBench s, params string[] labels)
        {
            Select(s.Form.tabPageTxBlock);
            UCtrlTx429BLK pane = (UCtrlTx429BLK)s.Form.myUCtrlTx429Blk[0];
            DataGridView grid = pane.TxBlkDataGridView;
            pane.TxBlkEnableChannelCheckBox.Checked = true;
            Rate(pane, "50");
            foreach (string label in labels)
                Type(grid, grid.NewRowIndex, 5, label);
            // Waits up to 5000 for the last row's position cell to read labels.Length - 1: with
            // three labels, row 2 must show "2", which the grid gets from the bench's reply.
            Assert.True(s.Pump(() => (labels.Length - 1).ToString().Equals(grid[0, labels.Length - 1].Value), 5000));
            return pane;
        }

        [Fact]
        public void SlotsEnteredRunAtTheRateAndShowInTheGridAndTheTrap()
        {
            using (SellezoBench s = new SellezoBench())
            {
                DataGridView grid = Start(s, "12", "13", "14").TxBlkDataGridView;
                Assert.True(Holds(s, 50, Three));
                // Labels typed as 12 come back padded to three digits, 012, each beside its
                // position.
                Assert.Equal(new[] { "0 012", "1 013", "2 014" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + " " + r.Cells[5].Value));

                Select(s.Form.tabPageMultiLabelTrap);
                UCtrlRx429 trap = (UCtrlRx429)s.Form.myUCtrlRx429Trap[0];
                trap.EnableRxChannelCheckBox.Checked = true;
                // The trap pane's grid is expected to gather one row per slot, three in all,
                // within 8000.
                Assert.True(s.Pump(() => trap.RxDataGridView.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow) == 3, 8000));
                // Grid columns 4 and 5 of the trap give each label with the rate 50 set by Start.
                Assert.Equal(new[] { "012 50", "013 50", "014 50" }, trap.RxDataGridView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[4].Value + " " + r.Cells[5].Value));
            }
        }

        [Fact]
        public void EditedDataChangesOnlyItsSlotAndTooLargeDataIsRefused()
        {
            using (SellezoBench s = new SellezoBench())
            {
                UCtrlTx429BLK pane = Start(s, "12", "13", "14");
                DataGridView grid = pane.TxBlkDataGridView;
                ((RadioButton)pane.Controls["opt_Hex"]).Checked = true;
                // In the block hex layout grid column 2 is table column 32, the data; row 1 is
                // slot 013.
                Type(grid, 1, 2, "123456");
                Assert.True(s.Pump(() => Holds(s, 50, Three[0], "TX1_BLK = 013, 0x123456, 1", Three[2]), 3000));

                // The lowest data bit is column 22 of the binary layout, the word's bit 2.
                ((RadioButton)pane.Controls["opt_Binary"]).Checked = true;
                Type(grid, 2, 22, "1");
                // A single 1 in that column sets only bit 2, so slot 014's data reads 0x000004.
                Assert.True(s.Pump(() => Holds(s, 50, Three[0], "TX1_BLK = 013, 0x123456, 1", "TX1_BLK = 014, 0x000004, 2"), 3000));

                ((RadioButton)pane.Controls["opt_Hex"]).Checked = true;
                s.AnswerMessageBox("OK");
                Assert.False(Type(grid, 0, 2, "800000"));
                grid.CancelEdit();
                Timer refusal = s.AnswerMessageBox("OK");
                Assert.False(Type(grid, 0, 2, "zz"));
                grid.CancelEdit();
                // The timer behind the second answer must be stopped by now, after the "zz"
                // refusal.
                Assert.False(refusal.Enabled);
                s.Wait(300);
                // After a further 300 the block is unchanged, so neither refused value was sent.
                Assert.True(Holds(s, 50, Three[0], "TX1_BLK = 013, 0x123456, 1", "TX1_BLK = 014, 0x000004, 2"));
            }
        }

        [Fact]
        public void SsmEditedInEngUnitsReplacesTheOldSsmBits()
        {
            using (SellezoBench s = new SellezoBench())
            {
                UCtrlTx429BLK pane = Start(s, "310");
                DataGridView grid = pane.TxBlkDataGridView;
                ((RadioButton)pane.Controls["opt_Hex"]).Checked = true;
                Type(grid, 0, 2, "2003C3");
                Assert.True(s.Pump(() => Holds(s, 50, "TX1_BLK = 310, 0x2003c3, 0"), 3000));
                ((RadioButton)pane.Controls["opt_EngUnits"]).Checked = true;
                // Grid column 4 of the block engineering layout is table column 1; 00 there turns
                // 0x2003c3 into 0x0003c3, clearing the 0x200000 bit and keeping the low 0x3c3.
                Type(grid, 0, 4, "00");
                Assert.True(s.Pump(() => Holds(s, 50, "TX1_BLK = 310, 0x0003c3, 0"), 3000));
            }
        }

        [Fact]
        public void TypedRateResendsTheBlockAndRateLoadedFromFileSendsNothing()
        {
            using (SellezoBench s = new SellezoBench())
            {
                UCtrlTx429BLK pane = Start(s, "12", "13", "14");
                string file = Path.Combine(Path.GetTempPath(), "block" + s.Port + ".csv");
                // The file gives TX1 a settings line ending in rate 60 and three words with zero
                // data, so a load shows as the same three slots at rate 60.
                File.WriteAllLines(file, new[] { "429 Block Transmissions", "", "TX1,Yes,High,Odd,60", "ARINC 429 Words Block Transmissions", "", "TX1,012,000000", "TX1,013,000000", "TX1,014,000000" });
                pane.TxBlkRefreshDataSwitch.SwitchCtrl.Value = false;
                s.AnswerFileDialog(file);
                Toolbar(s, "tstripLoad");
                Assert.True(s.Pump(() => Holds(s, 60, Three), 3000));

                // A slot out of grid order at the stand-in: a resend from the grid renumbers it.
                s.Ask("TX1_DO = [TX_429_BLK = 077, 0x000001, 5]");
                // With refresh back on the grid reads the block back, taking in slot 077 as a
                // fourth row and the rate 60.
                pane.TxBlkRefreshDataSwitch.SwitchCtrl.Value = true;
                Assert.True(s.Pump(() => pane.TxBlkRateNumericCtrl.Value == 60 && "077".Equals(pane.TxBlkDataGridView[5, 3].Value), 5000));
                s.Wait(300);
                // After a further 300, 077 still sits at position 5: loading and refreshing sent
                // no block of their own.
                Assert.True(Holds(s, 60, Three.Concat(new[] { "TX1_BLK = 077, 0x000001, 5" }).ToArray()));

                Rate(pane, "40");
                // Typing 40 resends the whole grid, so 077 takes its grid row's position, 3.
                Assert.True(s.Pump(() => Holds(s, 40, Three.Concat(new[] { "TX1_BLK = 077, 0x000001, 3" }).ToArray()), 3000));
                File.Delete(file);
            }
        }

        [Fact]
        public void DeletedSlotIsResentWithoutAndResetEmptiesTheBlock()
        {
            using (SellezoBench s = new SellezoBench())
            {
                UCtrlTx429BLK pane = Start(s, "12", "13", "14");
                pane.TxBlkDataGridView.ClearSelection();
                pane.TxBlkDataGridView.Rows[1].Selected = true;
                // No keeps the slot, and refresh goes on again.
                s.AnswerMessageBox("No");
                Press(pane.TxBlkDataGridView, Keys.Delete);
                Assert.True(pane.TxBlkDgdViewRefreshData);
                Assert.Equal(4, pane.TxBlkDataGridView.Rows.Count);
                s.AnswerMessageBox("Yes");
                Press(pane.TxBlkDataGridView, Keys.Delete);
                // Yes removes 013, and 014 moves up to position 1.
                Assert.True(s.Pump(() => Holds(s, 50, Three[0], "TX1_BLK = 014, 0x000000, 1"), 3000));

                // In Eng. Units a label typed as its number alone is deleted by that number.
                DataGridView grid = pane.TxBlkDataGridView;
                pane.TxBlkRefreshDataSwitch.SwitchCtrl.Value = false;
                ((RadioButton)pane.Controls["opt_EngUnits"]).Checked = true;
                // Grid column 1 of the engineering layout is table column 29; row 1's label is
                // typed there as the bare number 14.
                Type(grid, 1, 1, "14");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                s.AnswerMessageBox("Yes");
                Press(grid, Keys.Delete);
                Assert.True(s.Pump(() => !grid.Rows.Cast<DataGridViewRow>().Any(r => "14".Equals(r.Cells[1].Value)), 3000));

                // Reset with no channel picked does nothing; on TX1 it empties the block.
                s.Wait(500);
                // Snapshot of the block before the reset with no channel selected.
                string[] block = s.Ask("TX1_DO = [TX_429_BLK ?]");
                pane.TxBlkListChannelCtrl.SelectedIndex = -1;
                ((Button)pane.Controls["cmd_Reset"]).PerformClick();
                s.Wait(300);
                Assert.Equal(block, s.Ask("TX1_DO = [TX_429_BLK ?]"));
                pane.TxBlkListChannelCtrl.SelectedItem = "TX1";
                ((Button)pane.Controls["cmd_Reset"]).PerformClick();
                // Only the closing entry is left: TX1's block is empty at rate 50.
                Assert.True(s.Pump(() => Holds(s, 50), 3000));
            }
        }

        [Fact]
        public void SavedBlockRateAndSettingsComeBackOnLoad()
        {
            using (SellezoBench s = new SellezoBench())
            {
                UCtrlTx429BLK pane = Start(s, "12", "13", "14");
                pane.TxBlkParitySwitch.SwitchCtrl.Value = false;
                string file = Path.Combine(Path.GetTempPath(), "saved" + s.Port + ".csv");
                // Deleting first makes File.Exists proof that this save wrote the file.
                File.Delete(file);
                s.AnswerFileDialog(file);
                Toolbar(s, "tstripSave");
                Assert.True(s.Pump(() => File.Exists(file), 3000));

                Rate(pane, "70");
                pane.TxBlkParitySwitch.SwitchCtrl.Value = true;
                pane.TxBlkEnableChannelCheckBox.Checked = false;
                ((Button)pane.Controls["cmd_Reset"]).PerformClick();
                // Rate, parity and enable have changed and the block is empty, so each must come
                // back from the load.
                Assert.True(s.Pump(() => Holds(s, 70), 3000));

                s.AnswerFileDialog(file);
                Toolbar(s, "tstripLoad");
                Assert.True(s.Pump(() => Holds(s, 50, Three), 3000));
                // The parity switch was off when saved and the bench reports EVEN, so off means
                // even parity here.
                Assert.Equal(new[] { "TX1_ENABLE = TRUE", "TX1_PARITY = EVEN" }, new[] { "ENABLE", "PARITY" }.SelectMany(n => s.Ask("TX1_DO = [TX_429_" + n + " ?]")));
                // The pane also shows the saved values: rate 50, enabled and parity switch off.
                Assert.True(s.Pump(() => pane.TxBlkRateNumericCtrl.Value == 50 && pane.TxBlkEnableChannelCheckBox.Checked && !pane.TxBlkParitySwitch.SwitchCtrl.Value, 5000));
                File.Delete(file);
            }
        }

        [Fact]
        public void ContextMenuAddsClosesAndArrangesPanes()
        {
            using (SellezoBench s = new SellezoBench())
            {
                Select(s.Form.tabPageTxBlock);
                ToolStripItemCollection menu = s.Form.splitTxBlk1.ContextMenuStrip.Items;
                Func<int> panes = () => s.Form.tabPageTxBlock.Controls.Find("UCtrlTx429BLK", true).Length;
                Assert.Equal(2, panes());
                menu["mnuNewTxBlkPane"].PerformClick();
                Assert.Equal(3, panes());
                menu["mnuHorizontalTxBlkPanes"].PerformClick();
                Assert.Equal(Orientation.Horizontal, s.Form.splitTxBlk1.Orientation);
                menu["mnuVerticalTxBlkPanes"].PerformClick();
                Assert.Equal(Orientation.Vertical, s.Form.splitTxBlk1.Orientation);
                menu["mnuCloseTxBlkPane"].PerformClick();
                Assert.Equal(2, panes());
                // Closing also drops the pane from the form's list of block panes.
                Assert.Equal(2, s.Form.myUCtrlTx429Blk.Count);
            }
        }
    }
}
