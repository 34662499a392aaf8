/*
 * Drives the single-word and block transmit panes, built and shown as the main form builds them,
 * with no device behind them. The helpers put each pane on its own shown form, and EachFormat
 * walks the four format radios, reading the data format and the first grid row after each. The
 * tests check each layout's columns, that every event the pane class declares is raised with the
 * pane and with the very args object its source raised, which channel keys each pane claims, and
 * how the active flag colours rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATG429TX;
using ATGUI;
using Xunit;

namespace Tests
{
    public class ATG429TXTests
    {
        // Builds and shows the panes as AddUCtrlTx429 and AddUCtrlTx429Blk do.
        private static UCtrlTx429 Tx(params string[] channels)
        {
            UCtrlTx429 pane = new UCtrlTx429();
            pane.PopulateListChannel(new ArrayList(channels));
            pane.FieldsFormatButton.Checked = true;
            return Show(pane);
        }

        private static UCtrlTx429BLK Blk(params string[] channels)
        {
            UCtrlTx429BLK pane = new UCtrlTx429BLK();
            pane.PopulateListChannelTxBlk(new ArrayList(channels));
            pane.TxBlkFieldsFormatButton.Checked = true;
            return Show(pane);
        }

        /// <summary>
        /// Generic so Tx and Blk get back their own pane type and keep its members.
        /// </summary>
        private static T Show<T>(T pane) where T : Control
        {
            pane.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Controls.Add(pane);
            form.Show();
            return pane;
        }

        // Checks each radio in turn and returns the data format and the first row's cell values.
        private static IEnumerable<Tuple<object, object[]>> EachFormat(Control pane, Func<object> format)
        {
            // Both pane types are searched by the same child names, so this serves for either; the
            // grid must be a direct child of the pane.
            DataGridView grid = (DataGridView)pane.Controls["dgd_TxData"];
            foreach (string radio in new[] { "opt_Hex", "opt_EngUnits", "opt_Binary", "opt_Fields" })
            {
                ((RadioButton)pane.Controls[radio]).Checked = true;
                // The iterator is lazy: each radio is checked only when the caller asks for the
                // next tuple, and format is read after that check.
                yield return Tuple.Create(format(), grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
            }
        }

        [Fact]
        public void EachFormatShowsTheTableColumnsOfItsLayout()
        {
            UCtrlTx429 tx = Tx("TX1");
            // Columns 0 to 33 get v0 to v33 and column 34, the active flag, gets true, so each
            // shown cell reveals which column it came from.
            tx.Tx429Table.Tables[0].Rows.Add(Enumerable.Range(0, 34).Select(i => (object)("v" + i)).Concat(new object[] { true }).ToArray());
            // Maps an expected column list to cells: 34 gives true and any other c gives "vc";
            // hex, for example, gives v0, v33, v4, v5, true.
            Func<int[], object[]> txcells = cols => cols.Select(c => c == 34 ? (object)true : "v" + c).ToArray();
            // Indexes are txformatcols; the engineering view's data column is datahex (33).
            Assert.Equal(new[] {
                Tuple.Create((object)dataformat.hex, txcells(new[] { 0, 33, 4, 5, 34 })),
                Tuple.Create((object)dataformat.engunits, txcells(new[] { 30, 33, 31, 1, 0, 5, 34 })),
                Tuple.Create((object)dataformat.binary, txcells(Enumerable.Range(6, 24).Concat(new[] { 4, 5, 34 }).ToArray())),
                Tuple.Create((object)dataformat.fields, txcells(new[] { 0, 1, 2, 3, 4, 5, 34 })) },
                EachFormat(tx, () => tx.TxDataFormat));

            UCtrlTx429BLK blk = Blk("TX1");
            blk.Tx429Table.Tables[0].Rows.Add(Enumerable.Range(0, 34).Select(i => "v" + i).ToArray());
            Func<int[], object[]> blkcells = cols => cols.Select(c => (object)("v" + c)).ToArray();
            // Indexes are txblkformatcols: position (33) leads, datahex is 32, no active column.
            Assert.Equal(new[] {
                Tuple.Create((object)blkdataformat.hex, blkcells(new[] { 33, 0, 32, 4 })),
                Tuple.Create((object)blkdataformat.engunits, blkcells(new[] { 33, 29, 32, 30, 1, 0 })),
                Tuple.Create((object)blkdataformat.binary, blkcells(new[] { 33 }.Concat(Enumerable.Range(5, 24)).Concat(new[] { 4 }).ToArray())),
                Tuple.Create((object)blkdataformat.fields, blkcells(new[] { 33, 0, 1, 2, 3, 4 })) },
                EachFormat(blk, () => blk.TxBlkDataFormat));
            tx.FindForm().Dispose();
            blk.FindForm().Dispose();
        }

        /// <summary>
        /// Target of every handler below: Hit has the three-parameter shape the pane events use, so
        /// one method binds to each of them.
        /// </summary>
        private class Recorder
        {
            public Control Pane;
            public string Name;
            public List<Tuple<string, EventArgs>> Seen;
            public void Hit(object sender, EventArgs e, object container)
            {
                // Each handler must get its recorder's pane as the third argument; the args are
                // kept so their identity can be checked later.
                Assert.Same(Pane, container);
                Seen.Add(Tuple.Create(Name, e));
            }
        }

        [Fact]
        public void EveryEventCarriesThePaneAndTheOriginalArgs()
        {
            foreach (Control pane in new Control[] { Tx(), Blk() })
            {
                List<Tuple<string, EventArgs>> seen = new List<Tuple<string, EventArgs>>();
                // DeclaredOnly limits this to events the pane class declares itself, leaving out
                // those inherited from Control; each gets its own recorder named after it.
                EventInfo[] events = pane.GetType().GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                foreach (EventInfo ev in events)
                    ev.AddEventHandler(pane, Delegate.CreateDelegate(ev.EventHandlerType, new Recorder { Pane = pane, Name = ev.Name, Seen = seen }, typeof(Recorder).GetMethod("Hit")));

                ((ComboBox)pane.Controls["cbo_LChannel"]).Items.Add("TX1");
                ((ComboBox)pane.Controls["cbo_LChannel"]).SelectedIndex = 0;
                ((CheckBox)pane.Controls["chk_Enable"]).Checked = true;
                ((Button)pane.Controls["cmd_Reset"]).PerformClick();
                ((UCtrlHSwitch)pane.Controls["swh_BitRate"]).SwitchCtrl.Value = true;
                ((UCtrlHSwitch)pane.Controls["swh_Parity"]).SwitchCtrl.Value = true;
                ((UCtrlHSwitch)pane.Controls["swh_Refresh"]).SwitchCtrl.Value = false;
                foreach (string radio in new[] { "opt_Hex", "opt_EngUnits", "opt_Binary" })
                    ((RadioButton)pane.Controls[radio]).Checked = true;

                // The grid, binding source and rate box raise these on user actions; each args
                // object must reach the handlers as it is, so a Cancel set there reaches the grid.
                DataGridView grid = (DataGridView)pane.Controls["dgd_TxData"];
                // Each entry is a source object, the name of its protected raising method and the
                // args to pass; the validating args have no public constructor, so Activator
                // builds them through a non-public one.
                List<Tuple<object, string, EventArgs>> raised = new List<Tuple<object, string, EventArgs>>
                {
                    Tuple.Create((object)grid, "OnUserDeletingRow", (EventArgs)new DataGridViewRowCancelEventArgs(grid.Rows[0])),
                    Tuple.Create((object)grid, "OnUserDeletedRow", (EventArgs)new DataGridViewRowEventArgs(grid.Rows[0])),
                    Tuple.Create((object)grid, "OnCellBeginEdit", (EventArgs)new DataGridViewCellCancelEventArgs(0, 0)),
                    Tuple.Create((object)grid, "OnCellEndEdit", (EventArgs)new DataGridViewCellEventArgs(0, 0)),
                    Tuple.Create((object)grid, "OnCellValueChanged", (EventArgs)new DataGridViewCellEventArgs(0, 0)),
                    Tuple.Create((object)grid, "OnCellValidating", (EventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                        BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { 0, 0, "1" }, null)),
                };
                // Only the single-word pane has this binding source; its private field is read by
                // name.
                if (pane is UCtrlTx429)
                    raised.Add(Tuple.Create(pane.GetType().GetField("txlabelDataBindingSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane),
                        "OnBindingComplete", (EventArgs)new BindingCompleteEventArgs(null, BindingCompleteState.Success, BindingCompleteContext.ControlUpdate)));
                else
                {
                    ((UCtrlTx429BLK)pane).TxBlkRateNumericCtrl.Value = 100;
                    raised.Add(Tuple.Create((object)pane.Controls["num_Rate"], "OnMouseDown", (EventArgs)new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    raised.Add(Tuple.Create((object)pane.Controls["num_Rate"], "OnLeave", EventArgs.Empty));
                }
                foreach (var r in raised)
                {
                    // Calls the protected raising method by reflection, which raises the source's
                    // public event and through it the pane's handler.
                    r.Item1.GetType().GetMethod(r.Item2, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(r.Item1, new object[] { r.Item3 });
                    Assert.Same(r.Item3, seen.Last().Item2);
                }
                // Every declared event must have fired at least once; duplicates collapse, so an
                // event raised by several actions counts once.
                Assert.Equal(events.Select(ev => ev.Name).OrderBy(n => n), seen.Select(h => h.Item1).Distinct().OrderBy(n => n));
                pane.FindForm().Dispose();
            }
        }

        [Fact]
        public void OnlyTheSelectedChannelsKeysAreMineAndInactiveRowsAreRed()
        {
            UCtrlTx429 tx = Tx();
            UCtrlTx429BLK blk = Blk();
            // Before any channel is listed neither pane claims a key.
            Assert.False(tx.IsMyTx429Control("TX1") || blk.IsMyTx429BlkControl("TX1_BLK"));
            tx.PopulateListChannel(new ArrayList { "TX1", "TX10" });
            blk.PopulateListChannelTxBlk(new ArrayList { "TX1", "TX10" });
            string[] keys = { "TX1", "TX1_ENABLE", "TX1_BLK", "TX10", "TX10_SPEED", "TX2" };
            // Per key in order: TX1 and its suffixed keys, the block key included, are mine; TX10
            // and its keys are not, though TX10 starts with TX1, and neither is TX2.
            bool[] mine = { true, true, true, false, false, false };
            Assert.Equal(mine, keys.Select(tx.IsMyTx429Control));
            Assert.Equal(mine, keys.Select(blk.IsMyTx429BlkControl));

            // Rows appended as IdentifyTxCommand does; the save code reads red as INACTIVE.
            DataTable table = tx.Tx429Table.Tables[0];
            foreach (bool active in new[] { false, true })
            {
                DataRow row = table.NewRow();
                row[34] = active;
                table.Rows.Add(row);
            }
            // For each row that is not the grid's new-row line, whether the cell in grid column
            // col has a red background.
            Func<int, bool[]> red = col => tx.TxDataGridView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells[col].Style.BackColor == Color.Red).ToArray();
            // Grid column 6 is the seventh cell of the fields layout, table column 34, the active
            // flag: row 0 (false) is red and row 1 (true) is not.
            Assert.Equal(new[] { true, false }, red(6));
            // Rows overwritten in place, then the hex layout, whose active column is 4.
            table.Rows[0][34] = true;
            table.Rows[1][34] = false;
            ((RadioButton)tx.Controls["opt_Hex"]).Checked = true;
            // The colours follow the new values: row 0, now true, is no longer red, and row 1, now
            // false, is.
            Assert.Equal(new[] { false, true }, red(4));
            tx.TxDataGridView.Rows[0].Cells[4].Value = false; // as the user unticks it
            // Editing the grid cell counts like editing the table: row 0 turns red again.
            Assert.Equal(new[] { true, true }, red(4));
            tx.FindForm().Dispose();
            blk.FindForm().Dispose();
        }
    }
}
