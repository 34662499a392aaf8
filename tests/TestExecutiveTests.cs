using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Test Executive tab against the stand-in: sequences the tests write in a temp folder,
    /// run, stepped, looped, reported, printed, edited, saved and loaded back.
    /// </summary>
    public class TestExecutiveTests
    {
        static readonly string[] Main =
        {
            "REM: Bench check",
            "CMD: LEVEL = 5",
            "CMD: TX1_DO = [TX_429_ENABLE = TRUE]",
            "CMD: RX1_DO = [RX_429_ENABLE = TRUE]",
            "CMD: TX1_DO = [TX_429 = 310, 0x000012, 20 mS, ACTIVE]",
            "TEST: LEVEL == 5",
            "TEST: LEVEL == 6",
            "TEST: NEVERSET == 1",
            "TEST: RX429_RX1 ?  Label == 310 And  ( Data & Mask : 0000FF == Pattern : 000012) And  Rate in 10 .. 30",
            "MSG: Operator: <<Check the UUT>>",
            "DELAY: DELAY = 100",
        };

        /// <summary>
        /// Test Scripts beside the program (here the test runner), as the program's Save makes it: the
        /// sequence dialogs open there. It stays, so no file dialog starts in a folder that is gone.
        /// </summary>
        static readonly string Scripts = Path.Combine(Application.StartupPath, "Test Scripts");

        public TestExecutiveTests() { Directory.CreateDirectory(Scripts); }

        static readonly string[] Remarks = { "REM: one", "REM: two", "REM: three", "DELAY: DELAY = 1000", "REM: four" };

        static T C<T>(SellezoBench s, string name) where T : Control { return (T)s.Form.Controls.Find(name, true)[0]; }

        static T C<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static ToolStripMenuItem M(SellezoBench s, string name)
        {
            return Find(s.Form.MainMenuStrip.Items, name) ?? Find(s.Form.dgdSequenceSteps.ContextMenuStrip.Items, name);
        }

        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem i in items.OfType<ToolStripMenuItem>())
                if (i.Name == name) return i;
                else if (Find(i.DropDownItems, name) != null) return Find(i.DropDownItems, name);
            return null;
        }

        /// <summary>Acts on the next window of that type the program shows (a modal dialog).</summary>
        static void OnDialog(string type, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == type);
                if (f == null) return;
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        static string[] Steps(SellezoBench s)
        {
            return s.Form.dgdSequenceSteps.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => "" + r.Cells[0].Value).ToArray();
        }

        static string[] Results(SellezoBench s)
        {
            return s.Form.datasetResults.Tables[0].Rows.Cast<DataRow>().Select(r => (r[0] + " " + r[1]).Trim()).ToArray();
        }

        static string Ask(SellezoBench s, string name) { return s.Ask(name + " ?")[0]; }

        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "te" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The Test Executive tab, the sequence loaded by File > Load, serial and clock numbers.</summary>
        static void Load(SellezoBench s, string std, string serial)
        {
            s.Form.tabControlMain.SelectedTab = s.Form.tabPageTestExecutive;
            s.AnswerFileDialog(std);
            M(s, "loadToolStripMenuItem").PerformClick();
            C<TextBox>(s, "txtUUTSerialNumber").Text = serial;
            C<TextBox>(s, "txtClockNumber").Text = "C7";
        }

        static bool Run(SellezoBench s)
        {
            s.Form.cmdStartTest.PerformClick();
            return s.Pump(() => !s.Form.runSequenceToolStripMenuItem.Checked, 20000);
        }

        [Fact]
        public void RunReportsResultsAndPrints()
        {
            string dir = Folder();
            File.WriteAllLines(Path.Combine(dir, "Main.std"), Main);
            using (SellezoBench s = new SellezoBench())
            {
                // No serial number: the code's message and nothing runs.
                Load(s, Path.Combine(dir, "Main.std"), "");
                string shown = null;
                OnDialog("MessageBoxForm", f =>
                {
                    shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.Controls.OfType<Button>().First().PerformClick();
                });
                s.Form.cmdStartTest.PerformClick();
                Assert.StartsWith("Invalid Serial Number and/or Clock Number", shown);
                Assert.False(s.Form.runSequenceToolStripMenuItem.Checked);
                Assert.Empty(Results(s));

                C<TextBox>(s, "txtUUTSerialNumber").Text = "SN42";
                s.AnswerMessageBox("OK");
                Assert.True(Run(s));
                string[] results = Results(s);
                Assert.Contains("TEST DATA", results);
                Assert.Contains("UUT SERIAL NUMBER : SN42", results);
                Assert.Contains("BENCH CHECK", results);
                Assert.Contains("LEVEL == 5 Passed", results);
                Assert.Contains("LEVEL == 6 Failed**", results);
                // The stand-in answers CMD_FAILED for a name never set: the step fails on the trigger timeout.
                Assert.Contains("NEVERSET == 1 Failed**", results);
                Assert.Contains("RX429_RX1 ?  Label == 310 And  ( Data & Mask : 0000FF == Pattern : 000012) And  Rate in 10 .. 30 Passed", results);
                Assert.Contains("Result Rate = 20", results);
                Assert.Equal("Number of Failures = 2", results[results.Length - 2].Trim());
                Assert.Equal("4 2 2", C<TextBox>(s, "txtNumTests").Text + " " + C<TextBox>(s, "txtNumPass").Text + " " + C<TextBox>(s, "txtNumFails").Text);
                Assert.Equal(new[] { "LEVEL = 5", "TEST_SN = SN42", "TEST_CASE = Main.std", "TEST_PASS = 2", "TEST_FAIL = 2", "TEST_STATUS = Stop" },
                    new[] { "LEVEL", "TEST_SN", "TEST_CASE", "TEST_PASS", "TEST_FAIL", "TEST_STATUS" }.Select(n => Ask(s, n)));
                Assert.Contains("TX1 = 310, 0x000012, 20 mS, ACTIVE", s.Ask("TX1_DO = [TX_429 ?]"));
                Assert.Equal(new object[] { "NEVERSET = CMD_FAILED" }, s.Form.lstLogFails.Items.Cast<object>());

                C<Button>(s, "cmdPrintResult").PerformClick();
                string report = C<Control>(s, "crvTestResults").Controls[0].Text;
                Assert.Contains("Test Bench\r\nUUT P/N : \r\nS/N : SN42", report.Replace(Environment.NewLine, "\r\n"));
                Assert.Contains("LEVEL == 6\tFailed**", report);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BreakStepResumeBreakTerminate()
        {
            string dir = Folder();
            File.WriteAllLines(Path.Combine(dir, "Steps.std"), Remarks);
            using (SellezoBench s = new SellezoBench())
            {
                Load(s, Path.Combine(dir, "Steps.std"), "SN1");
                M(s, "breakAtFirstStepToolStripMenuItem").PerformClick();
                s.Form.cmdStartTest.PerformClick();
                s.Wait(300);
                Assert.DoesNotContain("ONE", Results(s));
                Assert.Equal("Break", Ask(s, "TEST_STATUS").Split('=')[1].Trim());
                M(s, "stepOverToolStripMenuItem").PerformClick();
                s.Wait(300);
                M(s, "stepOverToolStripMenuItem").PerformClick();
                s.Wait(300);
                Assert.Contains("TWO", Results(s));
                Assert.DoesNotContain("THREE", Results(s));
                Assert.True(C<Button>(s, "cmdResume").Enabled && !C<Button>(s, "cmdBreak").Enabled);

                M(s, "resumeToolStripMenuItem").PerformClick();
                Assert.True(s.Pump(() => Results(s).Contains("THREE")));
                Assert.Equal("TEST_STATUS = Executing", Ask(s, "TEST_STATUS"));
                M(s, "breakToolStripMenuItem").PerformClick();
                s.Wait(1500);
                Assert.DoesNotContain("FOUR", Results(s));
                Assert.True(s.Form.runSequenceToolStripMenuItem.Checked);
                M(s, "terminateToolStripMenuItem").PerformClick();
                Assert.True(s.Pump(() => !s.Form.runSequenceToolStripMenuItem.Checked));
                Assert.DoesNotContain("FOUR", Results(s));
                Assert.Equal("TEST_STATUS = Stop", Ask(s, "TEST_STATUS"));
                Assert.False(C<Button>(s, "cmdTerminate").Enabled);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RunSelectedStepsThenLoopTwice()
        {
            string dir = Folder();
            File.WriteAllLines(Path.Combine(dir, "Steps.std"), Remarks.Where(r => !r.StartsWith("DELAY")));
            using (SellezoBench s = new SellezoBench())
            {
                Load(s, Path.Combine(dir, "Steps.std"), "SN1");
                DataGridView grid = s.Form.dgdSequenceSteps;
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                M(s, "runSelectedStepsToolStripMenuItem").PerformClick();
                Assert.True(s.Pump(() => !M(s, "runSelectedStepsToolStripMenuItem").Checked));
                Assert.Equal(new[] { "TWO", "THREE" }, Results(s).Where(r => r.Length == 3 || r.Length == 5).ToArray());

                // Rows apart: only they run.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[3].Selected = true;
                M(s, "runSelectedStepsToolStripMenuItem").PerformClick();
                Assert.True(s.Pump(() => !M(s, "runSelectedStepsToolStripMenuItem").Checked));
                Assert.Equal(new[] { "TWO", "FOUR" }, Results(s).Where(r => new[] { "ONE", "TWO", "THREE", "FOUR" }.Contains(r)).ToArray());

                OnDialog("sellezoLoopConsole", f =>
                {
                    C<NumericUpDown>(f, "numLoopCount").Value = 2;
                    C<Button>(f, "cmdOk").PerformClick();
                });
                C<CheckBox>(s, "chkLoopOnTest").Checked = true;
                Assert.True(Run(s));
                Assert.Equal(2, Results(s).Count(r => r == "ONE"));
                Assert.Equal(2, Results(s).Count(r => r == "FOUR"));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OneDigitDelayWaitsAndMalformedStepsAreReportedAsTheRunGoesOn()
        {
            string dir = Folder();
            File.WriteAllLines(Path.Combine(dir, "Odd.std"), new[] { "DELAY: DELAY = 5", "DELAY: DELAY = soon", "DELAY: 100", "MSG: no title", "REM: done" });
            using (SellezoBench s = new SellezoBench())
            {
                Load(s, Path.Combine(dir, "Odd.std"), "SN1");
                Assert.True(Run(s));
                Assert.Contains("DONE", Results(s));
                Assert.Equal(new[] { "DELAY: DELAY = SOON", "DELAY: 100", "MSG: NO TITLE" }.Select(c => "Test Executive : Syntax Error ( " + c + " )"),
                    s.Form.lstLogFails.Items.Cast<object>().Select(i => i.ToString()));
            }
            Directory.Delete(dir, true);
        }

        /// <summary>Picks an entry as the user does: the combo raises its commit event (no keyboard under Xvfb).</summary>
        static void Pick(ComboBox combo, int index)
        {
            combo.SelectedIndex = index;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void CompositeRunsItsSequencesInOrder()
        {
            string dir = Scripts;
            string[] files = { "Composite.dat", "Suite.cpt", "A.std", "B.std" };
            File.WriteAllLines(Path.Combine(dir, files[0]), new[] { "PN-100 = Suite.cpt" });
            File.WriteAllLines(Path.Combine(dir, files[1]), new[] { "CALL: A.std", "CALL: B.std" });
            File.WriteAllLines(Path.Combine(dir, files[2]), new[] { "REM: first", "TEST: USB == PASS" });
            File.WriteAllLines(Path.Combine(dir, files[3]), new[] { "REM: second" });
            try
            {
                using (SellezoBench s = new SellezoBench())
                {
                    s.Form.tabControlMain.SelectedTab = s.Form.tabPageTestExecutive;
                    Pick(C<ComboBox>(s, "cboTypeTests"), 1);
                    Pick(s.Form.cboPartNumberList, 0);
                    Assert.Equal(new[] { "A.std", "B.std" }, s.Form.cboLSequences.Items.Cast<string>());
                    Assert.Equal(new[] { "REM: first", "TEST: USB == PASS" }, Steps(s));
                    C<TextBox>(s, "txtUUTSerialNumber").Text = "SN9";
                    C<TextBox>(s, "txtClockNumber").Text = "C7";
                    Assert.True(Run(s));
                    string[] results = Results(s);
                    Assert.Contains("UUT PART NUMBER : PN-100", results);
                    Assert.True(Array.IndexOf(results, "FIRST") < Array.IndexOf(results, "USB == PASS Passed"));
                    Assert.True(Array.IndexOf(results, "USB == PASS Passed") < Array.IndexOf(results, "SECOND"));
                    Assert.Equal(new[] { "TEST_PN = PN-100", "TEST_SUITE = Suite.cpt", "TEST_CASE = B.std", "TEST_SUITE_FAILS = 0" },
                        new[] { "TEST_PN", "TEST_SUITE", "TEST_CASE", "TEST_SUITE_FAILS" }.Select(n => Ask(s, n)));
                }
            }
            finally
            {
                foreach (string f in files) File.Delete(Path.Combine(dir, f));
            }
        }

        /// <summary>Inserts a step by the steps' context menu, after the last step.</summary>
        static void Insert(SellezoBench s, string item)
        {
            DataGridView grid = s.Form.dgdSequenceSteps;
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            M(s, item).PerformClick();
        }

        [Fact]
        public void EditSaveAndLoadBack()
        {
            string dir = Folder();
            using (SellezoBench s = new SellezoBench())
            {
                s.Form.tabControlMain.SelectedTab = s.Form.tabPageTestExecutive;
                DataGridView grid = s.Form.dgdSequenceSteps;
                // The label spun up from 7 reads 8, which is no octal label: no step.
                OnDialog("sellezo429TestDialog", f =>
                {
                    C<NumericUpDown>(f, "numLabel").Value = 7;
                    C<NumericUpDown>(f, "numLabel").UpButton();
                    C<Button>(f, "cmdAdd").PerformClick();
                    C<Button>(f, "cmdOkTest").PerformClick();
                });
                Insert(s, "mnuTest429");
                Assert.Empty(Steps(s));
                OnDialog("sellezo429TestDialog", f =>
                {
                    C<RadioButton>(f, "optRx").Checked = true;
                    C<NumericUpDown>(f, "numLabel").Value = 310;
                    C<CheckBox>(f, "chkData").Checked = true;
                    C<TextBox>(f, "txtMask").Text = "ff";
                    C<TextBox>(f, "txtPattern").Text = "12";
                    C<CheckBox>(f, "chkRate").Checked = true;
                    C<NumericUpDown>(f, "numRateBegin").Value = 10;
                    C<NumericUpDown>(f, "numRateEnd").Value = 30;
                    C<Button>(f, "cmdAdd").PerformClick();
                    C<Button>(f, "cmdOkTest").PerformClick();
                });
                Insert(s, "mnuTest429");
                Insert(s, "mnuInsertStatement");
                OnDialog("sellezoMessagePopupTestDialog", f =>
                {
                    C<TextBox>(f, "txtTitle").Text = "Operator";
                    C<TextBox>(f, "txtMessage").Text = "Hello";
                    C<Button>(f, "cmdOk").PerformClick();
                });
                Insert(s, "mnuInsertMessagePopup");
                Insert(s, "mnuInsertDelay");
                Insert(s, "mnuInsertSequenceCall");
                Insert(s, "mnuInsertLabel");

                // Edit the message: the context menu offers it on a message step.
                grid.CurrentCell = grid.Rows[2].Cells[0];
                grid.ContextMenuStrip.Show(grid, new Point(10, 10));
                OnDialog("sellezoMessagePopupTestDialog", f =>
                {
                    C<TextBox>(f, "txtMessage").Text = C<TextBox>(f, "txtMessage").Text.Replace("Hello", "Bye");
                    C<Button>(f, "cmdOk").PerformClick();
                });
                M(s, "mnuEditMessage").PerformClick();
                // A message step typed with no title: its text comes up as the message.
                grid.Rows[2].Cells[0].Value = "MSG: <<Bye>>";
                string message = null;
                OnDialog("sellezoMessagePopupTestDialog", f =>
                {
                    message = C<TextBox>(f, "txtMessage").Text;
                    C<TextBox>(f, "txtTitle").Text = "Operator";
                    C<Button>(f, "cmdOk").PerformClick();
                });
                M(s, "mnuEditMessage").PerformClick();
                Assert.Equal("<<Bye>>", message);
                grid.ContextMenuStrip.Close();

                grid.CurrentCell = grid.Rows[0].Cells[0];
                M(s, "mnuToggleBreakStep").PerformClick();
                Assert.Equal(Color.Red, grid.Rows[0].Cells[0].Style.BackColor);

                grid.CurrentCell = grid.Rows[5].Cells[0];
                s.AnswerMessageBox("Yes");
                M(s, "mnuDeleteStep").PerformClick();
                string[] steps = Steps(s);
                Assert.Equal(new[] {
                    "TEST: RX429_RX1 ?  Label == 310 And  ( Data & Mask : 0000FF == Pattern : 000012) And  Rate in 10 .. 30",
                    "CMD: <command name> = <command value>",
                    "MSG: Operator:<<Bye>>",
                    "DELAY: DELAY = <Number of milliseconds to wait>",
                    "CALL: <sequence name>.std" }, steps);

                string std = Path.Combine(dir, "Saved.std");
                s.AnswerFileDialog(std);
                M(s, "saveToolStripMenuItem").PerformClick();
                Assert.Equal(steps, File.ReadAllLines(std));
                grid.Rows.Clear();
                // Delete with no step current removes nothing.
                grid.CurrentCell = null;
                grid.ClearSelection();
                s.AnswerMessageBox("Yes");
                M(s, "mnuDeleteStep").PerformClick();
                s.AnswerFileDialog(std);
                M(s, "loadToolStripMenuItem").PerformClick();
                // The loader leaves out sequence calls (CALL: lines are what a composite lists).
                Assert.Equal(steps.Take(4), Steps(s));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CommandTracingRecordsTransmitterEnable()
        {
            using (SellezoBench s = new SellezoBench())
            {
                ATG429TX.UCtrlTx429 pane = (ATG429TX.UCtrlTx429)s.Form.myUCtrlTx429[0];
                s.Pump(() => "TX1".Equals(pane.ListChannelCtrl.SelectedItem));
                s.Wait(2000);
                M(s, "enableCommandTracingToolStripMenuItem").PerformClick();
                pane.EnableChannelCheckBox.Checked = true;
                s.Wait(2000);
                // Both transmitter panes show TX1: the second one echoes the change it is refreshed with.
                Assert.Equal(new[] { "CMD: TX1_DO = [TX_429_ENABLE = TRUE]" }, Steps(s).Distinct());
                Assert.Equal("TX1_ENABLE = TRUE", s.Ask("TX1_DO = [TX_429_ENABLE ?]")[0]);
            }
        }
    }
}
