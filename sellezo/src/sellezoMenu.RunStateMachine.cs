/*
 * Runs the steps in the sequence grid one timer tick at a time, and handles the debug controls,
 * result printing and a few menu actions of the form. Each tick reads runsystemsStates and does
 * one of three things: it calls RunSingleCommandLine and then MoveToNextCommandLine, it waits out
 * a trigger or a time delay, or it ends the run. The debug buttons only set runsystemsStates and
 * send a test status, so their effect lands on the next tick. TerminateExecution restores the idle
 * controls and appends a footer to the first table of datasetResults, which cmdPrintResult_Click
 * binds to a Crystal Reports report.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ATGRS232;
using ATG422;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace sellezo
{
    public partial class sellezoMenu : System.Windows.Forms.Form
    {
        #region global

        #region methods

        /// <summary>
        /// Sets the state to Iddle and stops the timer first, so no later tick acts on the finished
        /// run. It then unlocks the grid and run menus, disables every debug menu item and writes
        /// the result footer.
        /// </summary>
        private void TerminateExecution()
        {
            runsystemsStates = runstatemachinestatus.Iddle;
            timerRunStateMachine.Enabled = false;
            dgdSequenceSteps.ReadOnly = false;
            runSequenceToolStripMenuItem.Enabled = true;
            runSequenceToolStripMenuItem.Checked = false;
            runSelectedStepsToolStripMenuItem.Enabled = true;
            runSelectedStepsToolStripMenuItem.Checked = false;
            EnableTestExecutiveControls(true);



            debugToolStripMenuItem.Enabled = false;
            breakToolStripMenuItem.Enabled = false;
            terminateToolStripMenuItem.Enabled = false;
            resumeToolStripMenuItem.Enabled = false;
            stepOverToolStripMenuItem.Enabled = false;

            //move to first line
            if (dgdSequenceSteps.Rows.Count > 0)
            {
                // Only Rows.Count is checked here, so firstrowtorun must already be a valid row
                // index.
                dgdSequenceSteps.CurrentCell = dgdSequenceSteps.Rows[firstrowtorun].Cells[0];
            }
            cmdPrintResult.Enabled = true;
            // One array is reused for every row, because DataRowCollection.Add copies the values
            // into a new row. The footer is a blank row, a date and time row, a blank row, a dash
            // line, the failure count and a second dash line, all with an empty second column.
            String[] cells = new String[2];

            cells[0] = String.Empty;
            cells[1] = String.Empty;
            datasetResults.Tables[0].Rows.Add(cells);

            cells[0] = "Date : " + System.DateTime.Now.ToShortDateString() + "          Time : " + System.DateTime.Now.ToLongTimeString();
            cells[1] = String.Empty;
            datasetResults.Tables[0].Rows.Add(cells);
            cells[0] = String.Empty;
            cells[1] = String.Empty;
            datasetResults.Tables[0].Rows.Add(cells);
            // Padding a one-character string to 102 characters gives a line of 102 dashes.
            cells[0] = "-".PadLeft(102, '-');
            cells[1] = String.Empty;
            datasetResults.Tables[0].Rows.Add(cells);

            // The label is 21 characters long, so padding it to 51 puts 30 spaces in front of it.
            // With 3 failures the cell ends in "= 3".
            cells[0] = "Number of Failures = ".PadLeft(51, ' ') + numberfailed.ToString();
            cells[1] = String.Empty;
            datasetResults.Tables[0].Rows.Add(cells);

            cells[0] = "-".PadLeft(102, '-');
            cells[1] = String.Empty;
            datasetResults.Tables[0].Rows.Add(cells);
        }

        #endregion

        #region events

        /// <summary>
        /// States with no case here, such as BreakRun and Iddle, fall to default and do nothing, so
        /// a break simply parks the machine until a button sets a new state.
        /// </summary>
        private void timerRunStateMachine_Tick(object sender, System.EventArgs e)
        {

            switch (runsystemsStates)
            {
                default:
                    break;


                case runstatemachinestatus.ContinuousRun:
                    // The state is reset to Iddle before the step runs. Afterwards, Triggering or
                    // Waiting means the step finishes on later ticks, so the move to the next line
                    // is left to those states.
                    runsystemsStates = runstatemachinestatus.Iddle;
                    RunSingleCommandLine(runstatemachinestatus.ContinuousRun);
                    if (runsystemsStates != runstatemachinestatus.Triggering && runsystemsStates != runstatemachinestatus.Waiting)
                    {
                        MoveToNextCommandLine(runstatemachinestatus.ContinuousRun);
                    }
                    break;

                case runstatemachinestatus.StepOver:
                    runsystemsStates = runstatemachinestatus.Iddle;
                    // Step-over runs one line in BreakAtFirst mode instead of ContinuousRun, so
                    // the machine stops again after that line.
                    RunSingleCommandLine(runstatemachinestatus.BreakAtFirst);
                    if (runsystemsStates != runstatemachinestatus.Triggering && runsystemsStates != runstatemachinestatus.Waiting)
                    {
                        MoveToNextCommandLine(runstatemachinestatus.BreakAtFirst);
                    }
                    break;

                case runstatemachinestatus.TerminateRun:
                    TerminateExecution();
                    break;

                case runstatemachinestatus.ResumeRun:
                    // Resume only switches the state back to ContinuousRun, so the next line runs
                    // one tick later.
                    runsystemsStates = runstatemachinestatus.ContinuousRun;
                    break;

                case runstatemachinestatus.Triggering:
                    //waiting for a trigger
                    triggeringticked++;
                    // The wait ends on a trigger or on timeout. With triggeringtick at 50, the
                    // timeout fires on the 51st tick. Both paths go to Triggered, so a timed-out
                    // step is still reported.
                    if (triggerok || triggeringticked > triggeringtick)
                    {
                        // The trigger command and the tick counter are cleared here, so the next
                        // trigger wait starts from zero.
                        triggercmd = String.Empty;
                        triggeringticked = 0;
                        runsystemsStates = runstatemachinestatus.Triggered;
                    }
                    break;

                case runstatemachinestatus.Triggered:
                    //move to the next command line
                    ReportResult();
                    // Advancing uses the mode stored in runsystemsStatesAtTrigger rather than a
                    // fixed one, so a step that waited continues in the same continuous or step
                    // mode.
                    MoveToNextCommandLine(runsystemsStatesAtTrigger);
                    break;

                // The delay is checked only once per tick, so the real wait can run past
                // numberOfMilliseconds by up to one timer interval.
                case runstatemachinestatus.Waiting:
                    //waiting for time to elapse
                    if (triggerwatch.ElapsedMilliseconds >= (long)numberOfMilliseconds)
                    {
                        //time has elapsed can stop watch
                        triggerwatch.Stop();
                        // Reset clears the elapsed time, so the next wait measures from zero.
                        triggerwatch.Reset();
                        runsystemsStates = runstatemachinestatus.StopWaiting;
                    }
                    break;

                case runstatemachinestatus.StopWaiting:
                    //move to the next command line
                    MoveToNextCommandLine(runsystemsStatesAtTrigger);
                    break;
            }

        }


        private void chkLoopOnTest_CheckedChanged(object sender, System.EventArgs e)
        {
            // The menu item's handler copies the value back to the checkbox. Setting Checked to
            // the value it already has raises no event, so the two handlers do not loop. The loop
            // dialog opens modally only when the box becomes checked.
            loopOnSelectedStepsToolStripMenuItem.Checked = chkLoopOnTest.Checked;
            if (chkLoopOnTest.Checked)
            {
                sellezoLoopConsole loopdlg = new sellezoLoopConsole(this);
                loopdlg.ShowDialog(this);
            }
        }

        private void loopOnSelectedStepsToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            chkLoopOnTest.Checked = loopOnSelectedStepsToolStripMenuItem.Checked;
        }


        private void cmdPrintResult_Click(object sender, System.EventArgs e)
        {
            string partnumber = String.Empty;

            // The viewer is brought in front of the results grid, and the wait cursor stays on
            // until the report source is set.
            dgdResults.SendToBack();
            crvTestResults.BringToFront();
            this.Cursor = Cursors.WaitCursor;

            crvTestResults.ShowPrintButton = true;
            crvTestResults.ShowCloseButton = false;
            crvTestResults.DisplayToolbar = true;
            sellezoTestResults cryobject = new sellezoTestResults();
            cryobject.SetDataSource(datasetResults.Tables[0]);

            //get the part number
            if (cboTypeTests.SelectedItem.ToString().Contains("Composite"))
            {
                if (cboPartNumberList.SelectedItem != null)
                {
                    // Only the text before the first '=' is kept. For example, "AB-100 = Pump"
                    // gives the part number AB-100. For tests that are not composite, the part
                    // number stays empty.
                    string[] parts = cboPartNumberList.SelectedItem.ToString().Split(new char[] { '=' });
                    partnumber = parts[0].Trim();
                }
            }
            // Formula text is a Crystal Reports expression, so each value is wrapped in single
            // quotes to form a string literal, a quote inside it doubled.
            cryobject.DataDefinition.FormulaFields["UnboundString1"].Text = "'" + constGlobal.CompanyName.Replace("'", "''") + "'";
            // A serial number such as O'Neil becomes 'S/N : O''Neil' in the formula.
            cryobject.DataDefinition.FormulaFields["UnboundString2"].Text = "'UUT P/N : " + partnumber.Replace("'", "''") + "'";
            cryobject.DataDefinition.FormulaFields["UnboundString3"].Text = "'S/N : " + txtUUTSerialNumber.Text.Replace("'", "''") + "'";
            crvTestResults.ReportSource = cryobject;
            this.Cursor = Cursors.Default;
        }


        #region debug Execution events

        private void cmdResume_Click(object sender, System.EventArgs e)
        {
            // Resume enables Break and Terminate and disables Resume and Step Over. The same rule
            // runs in reverse for Step Over and Break below.
            runsystemsStates = runstatemachinestatus.ResumeRun;
            SendCommand(constGlobal.TestStatus, teststatus.Executing.ToString(), false, false);
            resumeToolStripMenuItem.Enabled = false;
            stepOverToolStripMenuItem.Enabled = false;
            breakToolStripMenuItem.Enabled = true;
            terminateToolStripMenuItem.Enabled = true;
        }

        private void cmdStepOver_Click(object sender, System.EventArgs e)
        {
            runsystemsStates = runstatemachinestatus.StepOver;
            SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false);
            resumeToolStripMenuItem.Enabled = true;
            stepOverToolStripMenuItem.Enabled = true;
            breakToolStripMenuItem.Enabled = false;
            terminateToolStripMenuItem.Enabled = true;
        }

        private void cmdBreak_Click(object sender, System.EventArgs e)
        {
            runsystemsStates = runstatemachinestatus.BreakRun;
            SendCommand(constGlobal.TestStatus, teststatus.Break.ToString(), false, false);
            resumeToolStripMenuItem.Enabled = true;
            stepOverToolStripMenuItem.Enabled = true;
            breakToolStripMenuItem.Enabled = false;
            terminateToolStripMenuItem.Enabled = true;
        }

        private void cmdTerminate_Click(object sender, System.EventArgs e)
        {
            runsystemsStates = runstatemachinestatus.TerminateRun;
            // The menu items are not changed here, because TerminateExecution disables them on the
            // next tick.
            SendCommand(constGlobal.TestStatus, teststatus.Stop.ToString(), false, false);
        }

        private void resumeToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            // These four handlers keep each button's Enabled in step with its menu item, so the
            // other code only needs to set the menu items.
            cmdResume.Enabled = resumeToolStripMenuItem.Enabled;
        }

        private void stepOverToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            cmdStepOver.Enabled = stepOverToolStripMenuItem.Enabled;
        }

        private void breakToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            cmdBreak.Enabled = breakToolStripMenuItem.Enabled;
        }

        private void terminateToolStripMenuItem_EnabledChanged(object sender, System.EventArgs e)
        {
            cmdTerminate.Enabled = terminateToolStripMenuItem.Enabled;
        }
        #endregion

        #region context menu

        private void mnuContextMenuSteps_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuEditMessage.Enabled = false;
            // Edit Message is enabled only for a real row, not the new-row placeholder, whose
            // first cell contains the message keyword.
            if ((dgdSequenceSteps.Rows.Count > 1) &&
                (!dgdSequenceSteps.CurrentRow.IsNewRow))
            {
                String steptoestimate = dgdSequenceSteps.CurrentRow.Cells[0].Value.ToString();
                if (steptoestimate.Contains(constGlobal.MessageKeyWord))
                {
                    mnuEditMessage.Enabled = true;
                }
            }

        }

        private void mnuEditMessage_Click(object sender, System.EventArgs e)
        {
            int index;
            String messagetext = String.Empty;
            String steptoestimate = dgdSequenceSteps.CurrentRow.Cells[0].Value.ToString();
            if (steptoestimate.Contains(constGlobal.MessageKeyWord))
            {
                index = steptoestimate.IndexOf(constGlobal.MessageKeyWord, 0);
                if (steptoestimate.Length > index + constGlobal.MessageKeyWord.Length)
                {
                    // The added 1 skips the single character after the keyword. For a cell holding
                    // the keyword, a space and "Pump:Check valve", the title becomes Pump and the
                    // message Check valve.
                    messagetext = steptoestimate.Substring(index + constGlobal.MessageKeyWord.Length + 1);
                    string[] myparameters = messagetext.Trim().Split(new char[] { ':' });
                    // Without a ':' the whole text is the message and the title is empty.
                    this.messagesteptitle = (myparameters.Length > 1) ? myparameters[0].Trim() : String.Empty;
                    this.messagestep = (myparameters.Length > 1) ? myparameters[1].Trim() : myparameters[0].Trim();
                    // The dialog receives the form itself. The two fields are read again once the
                    // modal dialog closes.
                    sellezoMessagePopupTestDialog dialog = new sellezoMessagePopupTestDialog(this);
                    dialog.ShowDialog(this);
                    // The cell is rewritten as keyword, space, title, ':' and message only when
                    // both parts are non-empty. The fields are then cleared so the next edit
                    // starts empty.
                    if (this.messagesteptitle != String.Empty && this.messagestep != String.Empty)
                    {
                        messagetext = constGlobal.MessageKeyWord + " " + this.messagesteptitle + ":" + this.messagestep;
                        dgdSequenceSteps.CurrentRow.Cells[0].Value = messagetext;
                        this.messagesteptitle = String.Empty;
                        this.messagestep = String.Empty;
                    }

                }

            }
        }


        #endregion

        private void aboutSELLEZOToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            sellezoAbout about = new sellezoAbout();
            about.ShowDialog(this);
        }

        private void tstripHelp_Click(object sender, System.EventArgs e)
        {
            // This handler and whatsThisToolStripMenuItem_Click both flip the same tooltip
            // component on and off.
            toolTipControls.Active = !toolTipControls.Active;
        }

        private void mnuServerHelp_Click(object sender, System.EventArgs e)
        {
            // The help file is looked up in the application's startup folder.
            string filepath = Application.StartupPath + @"\MIO_SERVER.HLP";
            appHelp.OpenHelpContents(this.Handle, filepath);
        }

        private void mnuVIHelp_Click(object sender, System.EventArgs e)
        {
            string filepath = Application.StartupPath + @"\MADAC.HLP";
            appHelp.OpenHelpContents(this.Handle, filepath);
        }

        private void whatsThisToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            toolTipControls.Active = !toolTipControls.Active;
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Nothing here runs unless disposing is true and components exists. In that case the
            // worker is asked to stop, its thread gets up to 500 ms to end, and the failure log
            // writer is closed before the components are disposed.
            if (disposing && (this.components != null))
            {
                //end thread
                workerInterpret.RequestStop();
                if (threadInterpret != null)
                {
                    threadInterpret.Abort();
                    threadInterpret.Join(500);
                }
                sw_mylogfails.Close();
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
