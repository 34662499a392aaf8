/*
 * Drives a receive pane, built and shown as the main form builds it, with no device behind it. One
 * test fills the format table with a row whose cells name their own column indexes, then reads
 * which cells each format radio puts in the grid, in order. The other changes each control once to
 * check that every pane event passes the pane along, then checks which channel keys the pane
 * claims.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATG429RX;
using Xunit;

namespace Tests
{
    public class ATG429RXTests
    {
        // Builds and shows a pane as AddUCtrlSum429 does.
        private static UCtrlRx429 Pane(params string[] channels)
        {
            UCtrlRx429 pane = new UCtrlRx429();
            pane.Dock = DockStyle.Fill;
            pane.PopulateListChannel(new ArrayList(channels));
            pane.RxDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            pane.RxFieldsFormatButton.Checked = true;
            Form form = new Form();
            form.Controls.Add(pane);
            // Showing the form creates the controls and gives the bound grid a binding context, so
            // it has rows for the tests to read.
            form.Show();
            return pane;
        }

        [Fact]
        public void EachFormatShowsTheTableColumnsOfItsLayout()
        {
            UCtrlRx429 pane = Pane("RX1");
            // Cells v0 to v34 carry their own column numbers, so the grid showing v33 in its
            // second cell proves it shows table column 33 there.
            pane.RxDataTables.FormatCols.Rows.Add(Enumerable.Range(0, 35).Select(i => "v" + i).ToArray());
            // Checks the named radio, then compares the pane's format and the first row's cells,
            // left to right, with the listed columns; a column missing, extra or out of order
            // fails.
            Action<string, rxdataformat, int[]> check = (radio, format, cols) =>
            {
                ((RadioButton)pane.Controls[radio]).Checked = true;
                Assert.Equal(format, pane.RxDataFormat);
                Assert.Equal(cols.Select(c => "v" + c), pane.RxDataGridView.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            };
            // Indexes are formatcols; the engineering view's data column is datahex (33).
            check("opt_Hex", rxdataformat.hex, new[] { 0, 33, 4, 5 });
            check("opt_EngUnits", rxdataformat.engunits, new[] { 30, 33, 31, 1, 0, 5 });
            // Binary shows the 24 columns 6 to 29 and then 4 and 5, so 26 cells in all.
            check("opt_Binary", rxdataformat.binary, Enumerable.Range(6, 24).Concat(new[] { 4, 5 }).ToArray());
            check("opt_Fields", rxdataformat.fields, new[] { 0, 1, 2, 3, 4, 5 });
            pane.FindForm().Dispose();
        }

        [Fact]
        public void EventsCarryThePaneAndOnlyTheSelectedChannelsKeysAreMine()
        {
            UCtrlRx429 pane = Pane();
            Assert.False(pane.IsMyRx429Control("RX1"));
            HashSet<string> seen = new HashSet<string>();
            // Each handler checks that the pane comes as its third argument; the set keeps one
            // entry per event however often that event fires.
            Action<string, object> hit = (name, c) => { Assert.Same(pane, c); seen.Add(name); };
            pane.StateChangedOnRxBitRate += (s, e, c) => hit("rate", c);
            pane.StateChangedOnRxParity += (s, e, c) => hit("parity", c);
            pane.StateChangedOnRefreshRxData += (s, e, c) => hit("refresh", c);
            pane.StateChangedOnEnableRxChannel += (s, e, c) => hit("enable", c);
            pane.SelecteIndexChangedOnRxListChannel += (s, e, c) => hit("channel", c);
            pane.ClickOnResetRxChannel += (s, e, c) => hit("reset", c);
            pane.CheckedChangedOnRxFieldsFormat += (s, e, c) => hit("fields", c);
            pane.CheckedChangedOnRxHexFormat += (s, e, c) => hit("hex", c);
            pane.CheckedChangedOnRxEngUnitsFormat += (s, e, c) => hit("eng", c);
            pane.CheckedChangedOnRxBinaryFormat += (s, e, c) => hit("binary", c);

            pane.PopulateListChannel(new ArrayList { "RX1", "RX10" });
            pane.EnableRxChannelCheckBox.Checked = true;
            pane.ResetRxChannelCtrl.PerformClick();
            pane.RxBitRateSwitch.SwitchCtrl.Value = true;
            pane.RxParitySwitch.SwitchCtrl.Value = true;
            pane.RefreshRxDataSwitch.SwitchCtrl.Value = false;
            // Fields is already checked by Pane, so it comes last: checking it first would change
            // nothing and raise no event.
            foreach (string radio in new[] { "opt_Hex", "opt_EngUnits", "opt_Binary", "opt_Fields" })
                ((RadioButton)pane.Controls[radio]).Checked = true;
            Assert.Equal(10, seen.Count);

            foreach (string key in new[] { "RX1", "RX1_ENABLE", "RX1_BUFFER" })
                Assert.True(pane.IsMyRx429Control(key), key);
            // RX10 begins with RX1 yet is not claimed, so the key is matched on the whole channel
            // name, not a bare prefix.
            foreach (string key in new[] { "RX10", "RX10_BUFFER", "RX2" })
                Assert.False(pane.IsMyRx429Control(key), key);
            pane.FindForm().Dispose();
        }
    }
}
