/*
 * Runs a test sequence held in the steps grid one row at a time and writes a text report into the
 * first table of datasetResults. A run starts from the Run Sequence or Run Selected Steps menu, or
 * from the start button. Starting checks the serial and clock numbers, resets the counters, writes
 * a header, sets runsystemsStates and enables timerRunStateMachine. RunSingleCommandLine handles
 * the current row's keywords, ExecuteMeasureTest stores a test's expected values in the trigger
 * fields, ReportResult logs the outcome, and MoveToNextCommandLine advances, loops or ends the
 * run. The break, resume, step-over and terminate handlers only change runsystemsStates, the menu
 * enabling and the status sent out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sellezo
{
	public partial class sellezoMenu : Form
	{
		#region Command Line Execution
		/// <summary>
		/// Adds the fixed report header to table 0 as two-column rows, with the text in column 0
		/// and an empty result in column 1. The one array is refilled before each Add, so the order
		/// of these steps is the order of the header lines.
		/// </summary>
		private void HeaderReportResult()
		{
			string partnumberfromtestsuite = string.Empty;
			string[] rowvalues = new string[2];
			// PadLeft pads to a total width of 102, so the single "-" becomes a rule of 102
			// dashes.
			rowvalues[0] = "-".PadLeft(102, '-');
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			// "TEST DATA" has 9 characters, so padding it to 51 gives 42 leading spaces and puts
			// it near the middle of the 102-character rule.
			rowvalues[0] = "TEST DATA".PadLeft(51, ' ');
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = "-".PadLeft(102, '-');
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			// The tester line takes the clock number as typed, and BeginExecution has already
			// checked that it is not empty.
			rowvalues[0] = "TESTED BY : " + this.txtClockNumber.Text;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			// The part number is filled in only for a test type whose text contains "Composite"
			// and only when a part is selected. Otherwise the line ends after the colon.
			if (this.cboTypeTests.SelectedItem.ToString().Contains("Composite"))
			{
				if (this.cboPartNumberList.SelectedItem != null)
				{
					// The part is the text before the first '=' with spaces trimmed, so an item
					// "1234 = suite" gives "1234".
					string[] splitpartnumber = this.cboPartNumberList.SelectedItem.ToString().Split(new char[] { '=' });
					partnumberfromtestsuite = splitpartnumber[0].Trim();
				}
			}
			rowvalues[0] = "UUT PART NUMBER : " + partnumberfromtestsuite;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = "UUT SERIAL NUMBER : " + this.txtUUTSerialNumber.Text;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			// These two version lines are fixed text and do not depend on the run.
			rowvalues[0] = "G7284-XX-TF System Software Version : 01.16.08.01";
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = "Test Application Software Version : 01.16.08.01";
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			// Date and time come from two separate DateTime.Now reads and use the local short-date
			// and long-time formats.
			rowvalues[0] = "Date : " + DateTime.Now.ToShortDateString() + "          Time : " + DateTime.Now.ToLongTimeString();
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
			rowvalues[0] = string.Empty;
			rowvalues[1] = string.Empty;
			this.datasetResults.Tables[0].Rows.Add(rowvalues);
		} // end HeaderReportResult

		/// <summary>
		/// Starts a full-sequence run. It needs a serial number, a clock number and at least one
		/// sequence in cboLSequences. Each failed check unchecks the Run Sequence item so the menu
		/// does not show a run. Because the CheckedChanged handler acts only on a checked item,
		/// unchecking it here does not start another run.
		/// </summary>
		private void BeginExecution()
		{
			// Both text boxes must hold at least one character, and their content is not otherwise
			// checked.
			if (this.txtUUTSerialNumber.Text.Length > 0 && this.txtClockNumber.Text.Length > 0)
			{
				if (this.cboLSequences.Items.Count > 0)
				{
					// A full run always starts at the first sequence, so a different selection is
					// reset to index 0 and its file is loaded into the grid first.
					if (this.cboLSequences.SelectedIndex != 0)
					{
						this.cboLSequences.SelectedIndex = 0;
						if (this.cboLSequences.SelectedItem != null)
						{
							this.LoadCurrentSequenceFile(this.cboLSequences.SelectedItem.ToString());
						}
					}
					// An empty grid after loading leaves the run unstarted and shows no message.
					if (this.dgdSequenceSteps.Rows.Count > 0)
					{
						this.runSequenceToolStripMenuItem.Enabled = false;
						this.runSelectedStepsToolStripMenuItem.Checked = false;
						this.runSelectedStepsToolStripMenuItem.Enabled = false;
						this.EnableTestExecutiveControls(false);
						this.dgdSequenceSteps.ReadOnly = true;
						this.debugToolStripMenuItem.Enabled = true;
						// Earlier results and all five counters are cleared before the header is
						// written. SendInitialATECmds therefore receives zero passed and zero
						// failed.
						this.datasetResults.Tables[0].Rows.Clear();
						this.numbertests = 0;
						this.numberpassed = 0;
						this.numberfailed = 0;
						this.numbercasefails = 0;
						this.numberfailsincase = 0;
						// The initial commands go out before the header rows and before the run
						// state is chosen.
						this.SendInitialATECmds(this.numberpassed, this.numberfailed);
						this.HeaderReportResult();
						// Break At First decides the starting state. With it, the run begins in
						// BreakAtFirst with a Break status, and Resume and Step Over are enabled.
						// Without it, the run begins in ContinuousRun with an Executing status,
						// and Break is enabled. Terminate is enabled in both cases.
						if (this.breakAtFirstStepToolStripMenuItem.Checked)
						{
							this.runsystemsStates = runstatemachinestatus.BreakAtFirst;
							this.SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false);
							this.breakToolStripMenuItem.Enabled = false;
							this.terminateToolStripMenuItem.Enabled = true;
							this.resumeToolStripMenuItem.Enabled = true;
							this.stepOverToolStripMenuItem.Enabled = true;
						}
						else
						{
							this.runsystemsStates = runstatemachinestatus.ContinuousRun;
							this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
							this.breakToolStripMenuItem.Enabled = true;
							this.terminateToolStripMenuItem.Enabled = true;
							this.resumeToolStripMenuItem.Enabled = false;
							this.stepOverToolStripMenuItem.Enabled = false;
						}
						this.firstrowtorun = 0;
						// With 6 grid rows the last index run is 4, so the grid's final row is not
						// run.
						this.lastrowtorun = this.dgdSequenceSteps.Rows.Count - 2; // because user may add row by accident
						this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[this.firstrowtorun].Cells[0];
						// loopcountused is the working copy that MoveToNextCommandLine counts
						// down, and loopcount keeps the operator's value for the next run.
						this.loopcountused = this.loopcount;
						// The timer is enabled only after the state, the first row, the last row
						// and the loop count are set.
						this.timerRunStateMachine.Enabled = true;
					}
					else
					{
						// No message is shown here, because the sequence list itself was valid.
						this.runSequenceToolStripMenuItem.Checked = false;
					}
				}
				else
				{
					this.runSequenceToolStripMenuItem.Checked = false;
					MessageBox.Show("Invalid Sequences", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// Unchecking keeps the menu item in step with the unstarted run, and a later check
				// raises CheckedChanged again.
				this.runSequenceToolStripMenuItem.Checked = false;
				MessageBox.Show("Invalid Serial Number and/or Clock Number ", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Starts a run by checking the menu item, so the run begins in
		/// runSequenceToolStripMenuItem_CheckedChanged. If the item is already checked, setting it
		/// again raises no CheckedChanged event and nothing starts.
		/// </summary>
		private void cmdStartTest_Click(object sender, EventArgs e)
		{
			this.runSequenceToolStripMenuItem.Checked = true;
			// The results grid is brought in front of the report viewer so that rows added during
			// the run are visible.
			this.dgdResults.BringToFront();
			this.crvTestResults.SendToBack();
		}

		/// <summary>
		/// Begins a full run only on the change to checked, so unchecking the item does not begin
		/// one.
		/// </summary>
		private void runSequenceToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			if (this.runSequenceToolStripMenuItem.Checked)
			{
				this.BeginExecution();
			}
		} // end runSequenceToolStripMenuItem_CheckedChanged

		/// <summary>
		/// Starts a run over the rows selected in the grid, without changing the loaded sequence.
		/// It shares the setup steps and the first-step break choice with BeginExecution. With no
		/// rows selected it does nothing and shows no message.
		/// </summary>
		private void BeginExecutionSelectedSteps()
		{
			if (this.txtUUTSerialNumber.Text.Length > 0 && this.txtClockNumber.Text.Length > 0)
			{
				// The two number checks above pass before this test, so an empty selection shows
				// no error and leaves the menu state unchanged.
				if (this.dgdSequenceSteps.SelectedRows.Count > 0)
				{
					this.dgdSequenceSteps.ReadOnly = true;
					this.runSequenceToolStripMenuItem.Enabled = false;
					// Unchecking Run Sequence keeps MoveToNextCommandLine out of its full-sequence
					// branch, which would otherwise step through cboLSequences.
					this.runSequenceToolStripMenuItem.Checked = false;
					this.runSelectedStepsToolStripMenuItem.Enabled = false;
					this.EnableTestExecutiveControls(false);
					this.debugToolStripMenuItem.Enabled = true;
					this.datasetResults.Tables[0].Rows.Clear();
					this.numbertests = 0;
					this.numberpassed = 0;
					this.numberfailed = 0;
					this.numbercasefails = 0;
					this.numberfailsincase = 0;
					this.SendInitialATECmds(this.numberpassed, this.numberfailed);
					this.HeaderReportResult();
					if (this.breakAtFirstStepToolStripMenuItem.Checked)
					{
						this.runsystemsStates = runstatemachinestatus.BreakAtFirst;
						this.SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false);
						this.breakToolStripMenuItem.Enabled = false;
						this.terminateToolStripMenuItem.Enabled = true;
						this.resumeToolStripMenuItem.Enabled = true;
						this.stepOverToolStripMenuItem.Enabled = true;
					}
					else
					{
						this.runsystemsStates = runstatemachinestatus.ContinuousRun;
						this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
						this.breakToolStripMenuItem.Enabled = true;
						this.terminateToolStripMenuItem.Enabled = true;
						this.resumeToolStripMenuItem.Enabled = false;
						this.stepOverToolStripMenuItem.Enabled = false;
					}
					// Selected rows are not in grid order, so the lowest index is found. They are
					// kept in grid order, and only they run: rows 2, 3 and 7 run 2, 3 and 7.
					int firstrowtobeexecuted = this.dgdSequenceSteps.SelectedRows[0].Index;
					// rowstorun is rebuilt for every run, and MoveToNextCommandLine uses it to
					// pass over rows that were not selected.
					this.rowstorun.Clear();
					foreach (DataGridViewRow dgvr in this.dgdSequenceSteps.SelectedRows)
					{
						this.rowstorun.Add(dgvr.Index);
						if (dgvr.Index < firstrowtobeexecuted)
						{
							firstrowtobeexecuted = dgvr.Index;
						}
					}
					// After sorting, the last entry is the highest selected index. For a selection
					// of rows 7, 2 and 3, the list is 2, 3, 7, the first row is 2 and the last row
					// is 7.
					this.rowstorun.Sort();
					this.firstrowtorun = firstrowtobeexecuted;
					// The run ends at the highest selected index.
					this.lastrowtorun = (int)this.rowstorun[this.rowstorun.Count - 1];
					// The current cell is placed on the first selected row so the timer-driven run
					// starts there.
					this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[firstrowtobeexecuted].Cells[0];
					this.loopcountused = this.loopcount;
					this.timerRunStateMachine.Enabled = true;
				}
			}
			else
			{
				this.runSelectedStepsToolStripMenuItem.Checked = false;
				MessageBox.Show("Invalid Serial Number and/or Clock Number ", "MADAC VI", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		} // BeginExecutionSelectedSteps

		/// <summary>
		/// Shows the results grid and starts the selected-steps run directly, without going through
		/// a Checked change.
		/// </summary>
		private void runSelectedStepsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.dgdResults.BringToFront();
			this.crvTestResults.SendToBack();
			this.BeginExecutionSelectedSteps();
		} // end runSelectedStepsToolStripMenuItem_Click

		/// <summary>
		/// Only requests the end of the run by setting TerminateRun and sending a Stop status. The
		/// timer is not stopped here and the menus are not re-enabled here.
		/// </summary>
		private void terminateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.runsystemsStates = runstatemachinestatus.TerminateRun;
			this.SendCommand(constGlobal.TestStatus, teststatus.Stop.ToString(), false, false);
		} // end terminateToolStripMenuItem_Click

		/// <summary>
		/// Restores continuous running from a break. The menus switch to the running layout, with
		/// Break and Terminate enabled and Resume and Step Over disabled.
		/// </summary>
		private void resumeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.runsystemsStates = runstatemachinestatus.ResumeRun;
			this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
			this.resumeToolStripMenuItem.Enabled = false;
			this.stepOverToolStripMenuItem.Enabled = false;
			this.breakToolStripMenuItem.Enabled = true;
			this.terminateToolStripMenuItem.Enabled = true;
		} // end resumeToolStripMenuItem_Click

		/// <summary>
		/// Requests one step. The menu stays in the break layout so that the operator can step
		/// again or resume.
		/// </summary>
		private void stepOverToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.runsystemsStates = runstatemachinestatus.StepOver;
			this.SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false); // after a step over, actual state is break
			this.resumeToolStripMenuItem.Enabled = true;
			this.stepOverToolStripMenuItem.Enabled = true;
			this.breakToolStripMenuItem.Enabled = false;
			this.terminateToolStripMenuItem.Enabled = true;
		} // end stepOverToolStripMenuItem_Click

		/// <summary>
		/// Pauses a running sequence with BreakRun and a Break status. The menus switch to the
		/// break layout.
		/// </summary>
		private void breakToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.runsystemsStates = runstatemachinestatus.BreakRun;
			this.SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false);
			this.resumeToolStripMenuItem.Enabled = true;
			this.stepOverToolStripMenuItem.Enabled = true;
			this.breakToolStripMenuItem.Enabled = false;
			this.terminateToolStripMenuItem.Enabled = true;
		} // end breakToolStripMenuItem_Click

		/// <summary>
		/// Clears every field a test line fills before ExecuteMeasureTest parses a new one, so no
		/// expected value from the previous test remains.
		/// </summary>
		private void InitializeTrigger()
		{
			this.triggervalue = string.Empty;
			this.triggerlabel = string.Empty;
			this.triggermask = string.Empty;
			this.triggerpattern = string.Empty;
			// ReportResult prints a rate line only when both bounds are non-zero, so these zeros
			// mean "no rate check".
			this.triggerrateleft = 0;
			this.triggerrateright = 0;
			this.triggercmd = string.Empty;
			this.triggeringticked = 0;
			this.triggerok = false;
		}  // end InitializeTrigger

		/// <summary>
		/// Parses an upper-cased test line and stores its expected values in the trigger and result
		/// fields. It then sends the command that triggers the measurement. There are two forms. A
		/// line containing a 429 keyword has a target before '?' and up to three clauses joined by
		/// AND: a label, then DATA and RATE. Any other line has the form "target == value". Every
		/// error is reported through ShowErrorIndicator and is not thrown.
		/// </summary>
		private void ExecuteMeasureTest(string scmd, runstatemachinestatus currentstatus)
		{
			// Split separators are single-element arrays because String.Split with string
			// separators takes an array.
			string[] ResultCmd = new string[1];
			string[] AndCmd = new string[1];
			string[] RangeCmd = new string[1];
			string[] InCmd = new string[1];
			ResultCmd[0] = "==";
			AndCmd[0] = "AND";
			char[] splitter = { ':' };
			RangeCmd[0] = "..";
			InCmd[0] = "IN";
			string[] clauses;

			string[] MeasureCommand;
			int indextomeasure = 0;
			string targetcmd = string.Empty;
			bool errorinsyntax = false;

			// The state before the test is saved so it can be restored later, and the switch to
			// Triggering happens before parsing. A line that fails to parse therefore also leaves
			// the state at Triggering.
			this.runsystemsStatesAtTrigger = currentstatus;
			this.runsystemsStates = runstatemachinestatus.Triggering;

			try
			{
				this.InitializeTrigger();
				this.resultdiscrete = string.Empty;
				this.resultlabel = string.Empty;
				this.resultdata = string.Empty;
				this.resultrate = string.Empty;

				// The 429 form is chosen when either the transmit or the receive keyword appears
				// anywhere in the line.
				if (scmd.Contains(constGlobal.Tx429KeyWord) || scmd.Contains(constGlobal.Rx429KeyWord))
				{
					this.triggertest = typetest.arinc429;
					this.triggertestresult = testresult.Failed;  // initiate it to Failed and then check each individual module

					// Text before the first '?' holds the target command, and text after it holds
					// the expected clauses.
					MeasureCommand = scmd.ToUpper().Split(new char[] { '?' });
					indextomeasure = scmd.IndexOf(constGlobal.TestKeyWord, 0);
					// The target starts one character past the test keyword. With the keyword at
					// index i and of length k, the substring begins at i + k + 1, which skips a
					// single separator.
					targetcmd = MeasureCommand[0].Trim().Substring(indextomeasure + constGlobal.TestKeyWord.Length + 1);

					// The line is split into at most three parts on "AND". Any further AND stays
					// inside the third clause.
					clauses = MeasureCommand[1].Trim().Split(AndCmd, 3, StringSplitOptions.None);
					if (clauses.Length >= 1)	// at least one label to read
					{
						if (clauses[0] != string.Empty)
						{
							// The label is the text after "==", trimmed and zero-padded to three
							// characters, so "12" becomes "012".
							string[] label = clauses[0].Split(ResultCmd, 2, StringSplitOptions.RemoveEmptyEntries);
							if (label.Length > 1)	// label was found
							{
								this.triggerlabel = label[1].Trim().PadLeft(3, '0');
							}
							else
							{
								errorinsyntax = true;
							}
						}
						if (clauses.Length > 1)	// more expected values are present
						{
							// Each extra clause is checked for DATA and for RATE on its own, so
							// the two clauses may come in either order.
							for (int i = 1; i < clauses.Length; i++)
							{
								if (clauses[i].Contains("DATA"))
								{
									string[] datamask = clauses[i].Split(ResultCmd, 2, StringSplitOptions.RemoveEmptyEntries);
									if (datamask.Length > 1)
									{
										// The mask is the text after the first ':' on the left of
										// "==".
										string[] splitHexStr = datamask[0].Split(splitter);
										if (splitHexStr.Length > 1)
										{
											this.triggermask = splitHexStr[1].Trim();
										}
										else
										{
											errorinsyntax = true;
										}
										// The pattern is the text after the first ':' on the right
										// of "==". Its final character is then dropped, so a
										// 5-character text keeps its first 4.
										string[] datapattern = datamask[1].Split(splitter, 2, StringSplitOptions.RemoveEmptyEntries);
										if (datapattern.Length > 1)
										{
											this.triggerpattern = datapattern[1].Trim().Substring(0, datapattern[1].Trim().Length - 1);
										}
										else
										{
											errorinsyntax = true;
										}
									}
									else
									{
										errorinsyntax = true;
									}
								} // if (clauses[i].Contains("DATA")) 
								if (clauses[i].Contains("RATE"))
								{
									// A RATE clause has the form "RATE IN a..b", so "IN 20..30"
									// gives a left bound of 20 and a right bound of 30.
									string[] rate = clauses[i].Split(InCmd, 2, StringSplitOptions.RemoveEmptyEntries);
									if (rate.Length > 1)
									{
										string[] splitRange = rate[1].Split(RangeCmd, 2, StringSplitOptions.RemoveEmptyEntries);
										if (splitRange.Length > 1)
										{
											// Convert.ToInt32 throws on non-numeric bounds, and
											// the catch below reports that as a syntax error.
											this.triggerrateleft = Convert.ToInt32(splitRange[0].Trim());
											this.triggerrateright = Convert.ToInt32(splitRange[1].Trim());
										}
										else
										{
											errorinsyntax = true;
										}
									}
									else
									{
										errorinsyntax = true;
									}
								} // if (clauses[i].Contains("RATE")) 
							} // loop down
						} // if (clauses.Length > 1)
					}
					else
					{
						errorinsyntax = true;
					}
					// The command goes out only when no clause failed. The prefix and one
					// separator character after the keyword are removed, "_DO" is appended, and
					// the transmit or receive module identifier is sent with it.
					if (!errorinsyntax)
					{
						// The transmit keyword is tested first, so a target that holds both
						// keywords is sent as transmit.
						if (targetcmd.Trim().Contains(constGlobal.Tx429KeyWord))
						{
							targetcmd = targetcmd.Substring(targetcmd.IndexOf(constGlobal.Tx429KeyWord) + constGlobal.Tx429KeyWord.Length + 1);
							// remove the "TX429_"
							this.SendCommand(targetcmd + "_DO", constGlobal.TX_429, true, true);
						}
						else if (targetcmd.Trim().Contains(constGlobal.Rx429KeyWord))
						{
							targetcmd = targetcmd.Substring(targetcmd.IndexOf(constGlobal.Rx429KeyWord) + constGlobal.Rx429KeyWord.Length + 1);
							// remove the "RX429_"
							this.SendCommand(targetcmd + "_DO", constGlobal.RX_429, true, true);
						}
						else
						{
							this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + scmd + " )", "Commands Failed", false);
						}
						// triggercmd is stored even when neither keyword is found in the target,
						// after the error is shown.
						this.triggercmd = targetcmd;
					}
					else
					{
						this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + scmd + " )", "Commands Failed", false);
					}
				}
				else
				{
					// Discrete form: the left side of "==" names the command to send, and the
					// right side is the expected value kept in triggervalue.
					this.triggertest = typetest.discrete;
					this.triggertestresult = testresult.Failed;  // initiate it to Failed and then check each individual module
					// With at most two parts, any further "==" stays in the expected value.
					string[] DiscreteCommand = scmd.Split(ResultCmd, 2, StringSplitOptions.RemoveEmptyEntries); // split on '=='
					if (DiscreteCommand.Length > 1) // means there are 2 entries
					{
						indextomeasure = scmd.IndexOf(constGlobal.TestKeyWord, 0);
						// The target offset is computed on the whole line but applied to the left
						// part. The two share a start, so the keyword index is the same in both.
						targetcmd = DiscreteCommand[0].Trim().Substring(indextomeasure + constGlobal.TestKeyWord.Length + 1);
						this.triggercmd = targetcmd;
						this.triggervalue = DiscreteCommand[1].Trim();
						// The command is sent with an empty value, which asks for a reading and
						// not a setting.
						this.SendCommand(targetcmd, string.Empty, true, false);
					}
					else
					{
						this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + scmd + " )", "Commands Failed", false);
					}
				}  // if it contains a Tx,Rx 429
			}
			catch (Exception ex)
			{
				// Any exception, such as an index past the parts or a bad number, is reported as a
				// syntax error that includes the exception text.
				this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + scmd + " ).\n" + ex.Message, "Commands Failed", false);
			}	// end try
		}  // end Execute Measure Test

		/// <summary>
		/// Runs the current grid row. Upper-cased text is used for matching, and the original text
		/// is used for messages. The comment, command, test, message and delay keywords are each
		/// tested with a separate if, so one row can act on more than one of them. A null cell does
		/// nothing.
		/// </summary>
		private void RunSingleCommandLine(runstatemachinestatus currentstatus)
		{
			string[] SendCmdParts = new string[1];
			string[] SendCmdValues = new string[1];
			int indextoremove = 0;
		
			// A row whose first cell is null does nothing here, and the run state is left as it
			// was.
			if (this.dgdSequenceSteps.CurrentRow.Cells[0].Value != null)
			{
				// Matching uses the upper-cased text so keywords are found in any case. The
				// original text is kept so a message's case is preserved.
				string singlestepcmd = this.dgdSequenceSteps.CurrentRow.Cells[0].Value.ToString().ToUpper();
				string singlestepcmdtokeep = this.dgdSequenceSteps.CurrentRow.Cells[0].Value.ToString();
				string[] rowvalues;
		
				// A comment line writes its text to the report. singlestepcmd is then replaced by
				// that text, so the later keyword tests look only at the text after the comment
				// keyword.
				if (singlestepcmd.Contains(constGlobal.CommentKeyWord))
				{
					indextoremove = singlestepcmd.IndexOf(constGlobal.CommentKeyWord, 0);
					if (singlestepcmd.Length > indextoremove + constGlobal.CommentKeyWord.Length)
					{
						// The text starts one character past the keyword, skipping a separator. A
						// keyword at the very end gives an empty report row.
						singlestepcmd = singlestepcmd.Substring(indextoremove + constGlobal.CommentKeyWord.Length + 1);
					}
					else
					{
						singlestepcmd = string.Empty; 
					}
					rowvalues = new string[2];
					rowvalues[0] = singlestepcmd;
					rowvalues[1] = string.Empty;
					this.datasetResults.Tables[0].Rows.Add(rowvalues);
				}
	
				// A command line has the form "NAME = value". If the value names a 429 module in
				// brackets, the brackets are removed and the module flag is passed to SendCommand.
				// A keyword with nothing after it is skipped without an error.
				if (singlestepcmd.Contains(constGlobal.CommandKeyWord))
				{
					indextoremove = singlestepcmd.IndexOf(constGlobal.CommandKeyWord, 0);
					if (singlestepcmd.Length > indextoremove + constGlobal.CommandKeyWord.Length)
					{
						// One character after the keyword is skipped as a separator, as for the
						// comment keyword.
						string singlecmdline = singlestepcmd.Substring(indextoremove + constGlobal.CommandKeyWord.Length + 1);
						// The text is split on every '=', so "NAME = [<module> = 5]" gives "NAME
						// ", " [<module> " and " 5]".
						SendCmdValues = singlecmdline.Trim().ToUpper().Split(new char[] { '=' });
						if (SendCmdValues.Length > 1)
						{
							// The module test is made only on the part after the first '='.
							if (SendCmdValues[1].Contains(constGlobal.TX_429)
								|| SendCmdValues[1].Contains(constGlobal.RX_429))
							{
								// In the three-part form, the text after '[' and the text before
								// ']' are kept. The example above is sent as NAME with "<module> =
								// 5". Parts after the third are ignored.
								if (SendCmdValues.Length >= 3)
								{	// TX_429 is the Module Identifier
									// When there is no '[', the part is used as it stands.
									indextoremove = SendCmdValues[1].IndexOf("[");
									if (indextoremove >= 0)
									{
										SendCmdValues[1] = SendCmdValues[1].Substring(indextoremove + 1);
									}
									// A ']' at index 0 is not stripped, because only a positive
									// index is cut.
									indextoremove = SendCmdValues[2].IndexOf("]");
									if (indextoremove > 0)
									{
										SendCmdValues[2] = SendCmdValues[2].Substring(0, indextoremove);
									}
				
									// The module flag is true only on the two module paths.
									this.SendCommand(SendCmdValues[0].Trim(), SendCmdValues[1].Trim() + " = " + SendCmdValues[2].Trim(), false, true);
								}
								else if (SendCmdValues.Length == 2)
								{
									// TX_429 is the Module Identifier
									indextoremove = SendCmdValues[1].IndexOf("[");
									// The two-part form expects a bracketed "[<module>]". Without
									// a ']' the text is sent as it stands.
									SendCmdValues[1] = SendCmdValues[1].Substring(indextoremove + 1);
									indextoremove = SendCmdValues[1].IndexOf("]");
									if (indextoremove >= 0)
										SendCmdValues[1] = SendCmdValues[1].Substring(0, indextoremove);
									this.SendCommand(SendCmdValues[0].Trim(), SendCmdValues[1].Trim(), false, true);
								}
								else
								{
									this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
								}
							}
							else
							{
								// An ordinary command is sent with its name and value trimmed, and
								// the module flag is false.
								this.SendCommand(SendCmdValues[0].Trim(), SendCmdValues[1].Trim(), false, false);
							}
						}
						else
						{
							// A command line without '=' shows a syntax error and sends nothing.
							this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
						}
					}
				} // if it is a CMD line
	
				// A test line needs more characters than the keyword alone, and otherwise it is
				// ignored. The row text reaches ExecuteMeasureTest upper-cased.
				if (singlestepcmd.Contains(constGlobal.TestKeyWord))
				{
					if (singlestepcmd.Length > constGlobal.TestKeyWord.Length)
					{
						// ok we are in
						this.ExecuteMeasureTest(singlestepcmd, currentstatus);
					}
				} // if it is a TEST line
	
				// A message line has the form "TITLE: <<text>>" and is shown in a message box. The
				// keyword is located in the original-case text so the message keeps its case.
				if (singlestepcmd.Contains(constGlobal.MessageKeyWord))
				{
					indextoremove = singlestepcmdtokeep.IndexOf(constGlobal.MessageKeyWord, 0); // remove it manually to keep case sensitive test
					if (singlestepcmdtokeep.Length > indextoremove + constGlobal.MessageKeyWord.Length)
					{
						// The text starts one character past the keyword, as for the other
						// keywords.
						string singlemessagecmd = singlestepcmdtokeep.Substring(indextoremove + constGlobal.MessageKeyWord.Length + 1);
						SendCmdParts = singlemessagecmd.Trim().Split(new char[] { ':' });
						// Only the text between ':' and the next ':' is searched, so a message
						// that contains ':' is cut at that point. Without a ':' it is a syntax error.
						if (SendCmdParts.Length > 1 && SendCmdParts[1].Trim().Length > 1)	// "MSG: <<Should it work ?>>"
						{
							// Text before "<<" is ignored. Without "<<" the line is reported as a
							// syntax error.
							indextoremove = SendCmdParts[1].IndexOf("<<");
							if (indextoremove >= 0)
							{
								// The body runs from after "<<" up to the last ">>", so "Title:
								// <<Check probe>>" shows "Check probe" with the title "Title".
								string messagetobereported = SendCmdParts[1].Substring(indextoremove + 2);	// because "<<" is two char
								indextoremove = messagetobereported.LastIndexOf(">>");
								if (indextoremove >= 0)
								{
									messagetobereported = messagetobereported.Substring(0, indextoremove);	// trim out the last ">>"

									// MessageBox.Show is modal and returns only after the operator
									// closes the box.
									MessageBox.Show(messagetobereported, SendCmdParts[0].Trim(), MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
								}
							}
							else
							{
								this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
							}
						}
						else
						{
							this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
						}
					}
					else
					{
						this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
					}
				} // if it is a MSG line
	
				// A delay line has the form "DELAY = n", with n in milliseconds. A non-zero delay
				// saves the state, switches to Waiting and starts triggerwatch. A value of 0 is
				// accepted but does not change the state.
				if (singlestepcmd.Contains(constGlobal.DelayKeyWord))
				{
					indextoremove = singlestepcmd.IndexOf(constGlobal.DelayKeyWord, 0);
					if (singlestepcmd.Length > constGlobal.DelayKeyWord.Length)
					{
						// The whole line is split on '=', and only the second part is parsed.
						SendCmdValues = singlestepcmd.Trim().Split(new char[] { '=' });
						uint delayvalue;
						if (SendCmdValues.Length > 1 && UInt32.TryParse(SendCmdValues[1].Trim(), out delayvalue))
						{
							// The delay is read as a number after '='. A missing '=' or a value that
							// is not a number is reported as a syntax error.
							this.numberOfMilliseconds = delayvalue;
							// A delay of 0 leaves the run state as it was, so the run goes on at
							// once.
							if (this.numberOfMilliseconds > 0)
							{
								// The state before the delay is saved so the run can return to it
								// when the wait ends.
								this.runsystemsStatesAtTrigger = currentstatus;
								this.runsystemsStates = runstatemachinestatus.Waiting;
								this.triggerwatch.Start();
							}
						}
						else
						{
							this.ShowErrorIndicator(this.connectionstatuspic, "Test Executive : Syntax Error ( " + singlestepcmd + " )", "Commands Failed", false);
						}
					}
				} // if it is a Delay Msec line command
			}
		}  // RunSingleCommandLine

		/// <summary>
		/// Chooses what runs after the current row. Before the last row it moves to the next row,
		/// or to the next selected row, and restores the given state. At the end, a full run moves
		/// to the next sequence, or else it loops or terminates. A selected-steps run repeats its
		/// rows, or else terminates.
		/// </summary>
		private void MoveToNextCommandLine(runstatemachinestatus currentstatus)
		{
			int currentrowindex = this.dgdSequenceSteps.CurrentRow.Index;
			// lastrowtorun is the end of the whole grid for a full run and the highest selected
			// index for a selected-steps run.
			if (currentrowindex < this.lastrowtorun)
			{
				// The search stops at or before lastrowtorun, because that row is itself in
				// rowstorun.
				int nextrowindex = currentrowindex + 1;
				// Run Selected Steps passes over the rows that were not selected.
				while (this.runSelectedStepsToolStripMenuItem.Checked && !this.rowstorun.Contains(nextrowindex))
				{
					nextrowindex++;
				}
				this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[nextrowindex].Cells[0];
				DataGridViewRow dgvr = this.dgdSequenceSteps.CurrentRow;
				// A row whose first cell has a red background acts as a breakpoint. The run enters
				// BreakAtFirst and the menus switch to the break layout.
				if (dgvr.Cells[0].Style.BackColor == Color.Red)
				{
					this.runsystemsStates = runstatemachinestatus.BreakAtFirst;
					this.SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false);
					this.resumeToolStripMenuItem.Enabled = true;
					this.stepOverToolStripMenuItem.Enabled = true;
					this.breakToolStripMenuItem.Enabled = false;
					this.terminateToolStripMenuItem.Enabled = true;
				}
				else
				{
					// Other rows continue in the state the caller passed in.
					this.runsystemsStates = currentstatus;
				}
			}
			else
			{
				// means reached the end
				if (this.runSequenceToolStripMenuItem.Checked)
				{
					// On the last sequence in the list, the run either loops back to the first
					// sequence or stops.
					if (this.cboLSequences.SelectedIndex == this.cboLSequences.Items.Count - 1)
					{
						// The last case's failures count as one failed case, as the others' do.
						if (this.numberfailsincase > 0)
						{
							// Failures in the sequence just finished are counted as one more
							// failed case before the loop or the stop.
							this.numbercasefails++;
							this.SendCommand(constGlobal.TestCaseFails, this.numbercasefails.ToString(), false, false);
							this.numberfailsincase = 0;
						}
						// With Loop On Test unchecked, the run ends after the last sequence.
						if (this.chkLoopOnTest.Checked)
						{
							// means go back to first
							if (this.loopindefinitely)
							{
								// Looping without limit reloads the first sequence and recomputes
								// the last row, because the new file may have a different number
								// of rows.
								this.cboLSequences.SelectedIndex = 0;
								if (this.cboLSequences.SelectedItem != null)
								{
									this.LoadCurrentSequenceFile(this.cboLSequences.SelectedItem.ToString());
								}
								// Same rule as in BeginExecution: the grid's final row is not run.
								this.lastrowtorun = this.dgdSequenceSteps.Rows.Count - 2;
								if (this.dgdSequenceSteps.Rows.Count > 0)
								{
									this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[this.firstrowtorun].Cells[0];
								}
								this.runsystemsStates = runstatemachinestatus.ContinuousRun;
								this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
							}
							else
							{
								// Counted looping: with loopcount 3 the value goes to 2 and then
								// 1, each followed by a restart, and reaches 0 after the third
								// pass, which ends the run.
								this.loopcountused--;
								if (this.loopcountused == 0)
								{
									// terminate
									this.runsystemsStates = runstatemachinestatus.TerminateRun;
									this.SendCommand(constGlobal.TestStatus, teststatus.Stop.ToString(), false, false);
								}
								else
								{
									this.cboLSequences.SelectedIndex = 0;
									if (this.cboLSequences.SelectedItem != null)
									{
										this.LoadCurrentSequenceFile(this.cboLSequences.SelectedItem.ToString());
									}
	
									this.lastrowtorun = this.dgdSequenceSteps.Rows.Count - 2;
									if (this.dgdSequenceSteps.Rows.Count > 0)
									{
										this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[this.firstrowtorun].Cells[0];
									}
									this.runsystemsStates = runstatemachinestatus.ContinuousRun;
									this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
								}
							}
						}
						else
						{
							// means we are done
							this.runsystemsStates = runstatemachinestatus.TerminateRun;
							this.SendCommand(constGlobal.TestStatus, teststatus.Stop.ToString(), false, false);
						}
					}
					else
					{
						// Otherwise the next sequence is loaded, its name is sent, and the
						// finished sequence's failures are counted as one failed case.
						this.cboLSequences.SelectedIndex = this.cboLSequences.SelectedIndex + 1;
						if (this.cboLSequences.SelectedItem != null)
						{
							this.LoadCurrentSequenceFile(this.cboLSequences.SelectedItem.ToString());
							// The name sent is the newly selected sequence.
							this.SendCommand(constGlobal.TestCase, this.cboLSequences.SelectedItem.ToString(), false, false);
							// numberfailsincase still holds the failures of the sequence just
							// finished, because ReportResult added them before the change.
							if (this.numberfailsincase > 0)
							{
								this.numbercasefails++;
								this.SendCommand(constGlobal.TestCaseFails, this.numbercasefails.ToString(), false, false);
								this.numberfailsincase = 0;
							}
						}
						// firstrowtorun stays 0 in a full run, so every sequence starts at its
						// first row.
						this.lastrowtorun = this.dgdSequenceSteps.Rows.Count - 2;
						if (this.dgdSequenceSteps.Rows.Count > 0)
						{
							this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[this.firstrowtorun].Cells[0];
						}
						this.runsystemsStates = runstatemachinestatus.ContinuousRun;
						this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
					}
				}
				// Selected-steps runs never change sequence. Looping returns to the lowest
				// selected row, and the same rowstorun list is used again.
				if (this.runSelectedStepsToolStripMenuItem.Checked)
				{
					if (this.chkLoopOnTest.Checked)
					{
						// Looping without limit goes back to the first selected row each time and
						// never reaches TerminateRun here.
						if (this.loopindefinitely)
						{
							if (this.dgdSequenceSteps.Rows.Count > 0)
							{
								this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[firstrowtorun].Cells[0];
							}
							this.runsystemsStates = runstatemachinestatus.ContinuousRun;
							this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
						}
						else
						{
							// Counts down the same way as in the full-sequence branch.
							this.loopcountused--;
							if (this.loopcountused == 0)
							{
								// terminate
								this.runsystemsStates = runstatemachinestatus.TerminateRun;
								this.SendCommand(constGlobal.TestStatus, teststatus.Stop.ToString(), false, false);
							}
							else
							{
								if (this.dgdSequenceSteps.Rows.Count > 0)
								{
									this.dgdSequenceSteps.CurrentCell = this.dgdSequenceSteps.Rows[firstrowtorun].Cells[0];
								}
								this.runsystemsStates = runstatemachinestatus.ContinuousRun;
								this.SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
							}
						}
					}
					else
					{
						// Without Loop On Test, the run ends after one pass over the selected
						// rows.
						this.runsystemsStates = runstatemachinestatus.TerminateRun;
						this.SendCommand(constGlobal.TestStatus, teststatus.Stop.ToString(), false, false);
					}
				}
			}
		} // end MoveToNextCommandLine

		/// <summary>
		/// Logs the finished test and updates the counters and the status commands. The report line
		/// is the row text after the test keyword. Passed tests are printed only when Print On Fail
		/// is unchecked, and failed tests are always printed with "**" after the result. Detail
		/// lines follow the test type and the checks that were parsed.
		/// </summary>
		private void ReportResult()
		{
			// The test count rises for every result, including when logging is off.
			this.numbertests++;

			// The original-case cell text is used, so the report shows the line as written.
			string finalresultstr = this.dgdSequenceSteps.CurrentRow.Cells[0].Value.ToString();
			int indextoremove = finalresultstr.IndexOf(constGlobal.TestKeyWord, 0);
			// One character after the keyword is skipped, matching the parsing in
			// ExecuteMeasureTest.
			finalresultstr = finalresultstr.Substring(indextoremove + constGlobal.TestKeyWord.Length + 1);

			string[] rowvalues = new string[2];
			// Pass and fail counts change only inside this block, so with logging off only the
			// test count rises.
			if (this.chkDataLogEnable.Checked == true)
			{
				if (this.triggertestresult == testresult.Passed)
				{
					// With Print On Fail checked, a pass is counted but not written to the report.
					if (this.chkPrintOnFail.Checked == false)
					{
						rowvalues[0] = finalresultstr;
						rowvalues[1] = this.triggertestresult.ToString();
						this.datasetResults.Tables[0].Rows.Add(rowvalues);
						// A discrete test reports the value it read, and a 429 test reports its
						// label or "Label Not Found".
						if ((int)this.triggertest == (int)typetest.discrete)
						{
							rowvalues[0] = "          Result = " + this.resultdiscrete;
							rowvalues[1] = string.Empty;
							this.datasetResults.Tables[0].Rows.Add(rowvalues);
						}
						if (this.triggertest == typetest.arinc429)
						{
							if (this.resultlabel == string.Empty)
							{
								rowvalues[0] = "          Label Not Found ";
							}
							else
							{
								rowvalues[0] = "          Label = " + this.resultlabel;
							}
							rowvalues[1] = string.Empty;
							this.datasetResults.Tables[0].Rows.Add(rowvalues);

							// The data line appears only when both a mask and a pattern were
							// parsed, and the rate line only when both bounds are non-zero.
							if (this.triggermask != string.Empty
								&& this.triggerpattern != string.Empty)
							{
								rowvalues[0] = "          Result Data = " + this.resultdata;
								rowvalues[1] = string.Empty;
								this.datasetResults.Tables[0].Rows.Add(rowvalues);
							}

							if (this.triggerrateleft != 0 && this.triggerrateright != 0)
							{
								rowvalues[0] = "          Result Rate = " + this.resultrate;
								rowvalues[1] = string.Empty;
								this.datasetResults.Tables[0].Rows.Add(rowvalues);
							}
						}
					}
					this.numberpassed++;
				}
				else
				{
					rowvalues[0] = finalresultstr;
					// The "**" after the result marks failed lines in the report.
					rowvalues[1] = this.triggertestresult.ToString() + "**";
					this.datasetResults.Tables[0].Rows.Add(rowvalues);
					if ((int)this.triggertest == (int)typetest.discrete)
					{
						rowvalues[0] = "          Result = " + this.resultdiscrete;
						rowvalues[1] = string.Empty;
						this.datasetResults.Tables[0].Rows.Add(rowvalues);
					}

					if (this.triggertest == typetest.arinc429)
					{
						if (this.resultlabel == string.Empty)
						{
							rowvalues[0] = "          Label Not Found ";
						}
						else
						{
							rowvalues[0] = "          Label = " + this.resultlabel;
						}
						rowvalues[1] = string.Empty;
						this.datasetResults.Tables[0].Rows.Add(rowvalues);

						if (this.triggermask != string.Empty
							&& this.triggerpattern != string.Empty)
						{
							rowvalues[0] = "          Result Data = " + this.resultdata;
							rowvalues[1] = string.Empty;
							this.datasetResults.Tables[0].Rows.Add(rowvalues);
						}

						if (this.triggerrateleft != 0 && this.triggerrateright != 0)
						{
							rowvalues[0] = "          Result Rate = " + this.resultrate;
							rowvalues[1] = string.Empty;
							this.datasetResults.Tables[0].Rows.Add(rowvalues);
						}
					}
					// numberfailsincase feeds the per-sequence case count kept in
					// MoveToNextCommandLine.
					this.numberfailed++;
					this.numberfailsincase++;
				}
			}
			// The counts are shown in the text boxes, and the same text is sent in the pass and
			// fail commands.
			this.txtNumTests.Text = this.numbertests.ToString();
			this.txtNumPass.Text = this.numberpassed.ToString();
			this.SendCommand(constGlobal.TestPass, this.txtNumPass.Text, false, false);
			this.txtNumFails.Text = this.numberfailed.ToString();
			this.SendCommand(constGlobal.TestFail, this.txtNumFails.Text, false, false);
			// The suite failure count goes out only for a Composite test type with a selected part
			// number, the same condition the header uses for the part line.
			if (this.cboTypeTests.SelectedItem.ToString().Contains("Composite"))
			{
				if (this.cboPartNumberList.SelectedItem != null)
				{
					this.SendCommand(constGlobal.TestSuiteFails, this.txtNumFails.Text, false, false);
				}
			}
		} // end ReportResult
		#endregion
	}
}
