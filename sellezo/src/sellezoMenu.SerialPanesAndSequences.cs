/*
 * Manages the form's dynamic monitor panes, the choice of sequence and composite files, and
 * editing of sequence steps. Three lists of SplitContainers (RS232 receive, RS422 transmit, RS422
 * receive) are grown, shrunk and re-oriented by menu handlers. Each container added here is nested
 * in the Panel2 of the list's previous last container, and all of them share one splitter
 * distance. Combo-box handlers build file paths and pass them to sellezoLoadSave, and
 * SendInitialATECmds reports the chosen part, suite, serial number and sequence through
 * SendCommand. A BackgroundWorker loop retries the server connection, and the remaining handlers
 * add, remove or mark rows in dgdSequenceSteps.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using ATGRS232;
using ATG422;
using ATG429TX;
using ATG429RX;
using EVRORO;
using ATGUI;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace sellezo
{
    /// <summary>
    /// Summary description for MADAC VI Console Status.
    /// </summary>
    public partial class sellezoMenu : System.Windows.Forms.Form
    {
        #region Title: Local Evaluation
        #region Declarations
        #endregion // Declarations

        #region Methods
        /// <summary>
        /// Switches every RS232 receive pane to a top/bottom split. The check marks are swapped,
        /// and one splitter distance is computed for the current pane count. Each container then
        /// gets that distance and the horizontal-split cursor, and its UCtrlRxRs232 children are
        /// filled to their panel.
        /// </summary>
        private void mnuHorizontalRxRS232Pane_Click(object sender, System.EventArgs e)
        {
            // RS232 codes
            int istep = 0;
            // The two check marks are kept opposite so the menu shows the active layout.
            this.mnuHorizontalRxRS232Pane.Checked = true;
            this.mnuVerticalRxRS232Pane.Checked = false;

            // calling splitter
            int nsplitters = myRxRS232Splitters.Count;

            // With no containers istep stays 0, and the loop below does nothing.
            if ( nsplitters > 0 )
            {
                // The first container is switched before GetSplitterDistance is called, so that
                // call runs with the head of the chain already horizontal; the loop sets it again
                // along with the rest.
                SplitContainer sp = (SplitContainer)myRxRS232Splitters[0];
                sp.Orientation = Orientation.Horizontal;
                istep = GetSplitterDistance(myRxRS232Splitters, nsplitters);
            }

            // Every container gets the same distance, so each pane along the chain is given the
            // same step.
            foreach(SplitContainer sp in myRxRS232Splitters )
            {
                // setting up orientation..
                sp.Orientation = Orientation.Horizontal;

                // setting up visual
                sp.Cursor = Cursors.HSplit;

                // setting up steps 
                sp.SplitterDistance = istep;

                // getting subcontrols
                foreach(Control c in sp.Panel1.Controls)
                {
                    // Matches on the exact runtime type name, so a subclass with another name is
                    // left undocked; other controls in the panel are untouched.
                    if ( c.GetType().Name == "UCtrlRxRs232")
                    {
                        UCtrlRxRs232 uc = (UCtrlRxRs232) c;
                        // Fill makes the monitor control take the whole panel after the panel's
                        // shape changes with the new orientation.
                        uc.Dock = DockStyle.Fill;
                    }
                }

                // getting subcontrols
                foreach(Control c in sp.Panel2.Controls)
                {
                    // For a container that has a successor, Panel2 holds that SplitContainer,
                    // which fails this test; only a monitor placed directly in Panel2 is docked.
                    if ( c.GetType().Name == "UCtrlRxRs232")
                    {
                        UCtrlRxRs232 uc = (UCtrlRxRs232) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one RS232 receive pane at the end of the chain. The shared distance is recomputed
        /// for the larger count and applied to the existing panes. The last container's Panel2 is
        /// then opened, and a new container that copies its layout is placed there with a fresh
        /// UCtrlRxRs232 in its Panel1.
        /// </summary>
        private void mnuNewRxRS232Pane_Click(object sender, System.EventArgs e)
        {
            int ncount = myRxRS232Splitters.Count;

            // Needs at least one existing container to attach to, and only adds while there are at
            // most 9, so this handler tops the list out at 10; with 10 present the click does
            // nothing.
            if ( ncount > 0 && ncount <= 9 )
            {
                // Asked for ncount+1 because the distance is for the chain after the new pane is
                // added; with 3 containers it is computed for 4.
                int ndistance = GetSplitterDistance(myRxRS232Splitters, ncount+1);

                // setting up new step in all panes
                SetSplitterDistance(myRxRS232Splitters, ndistance);

                // lets use previous pane to get properties
                SplitContainer sp2 = (SplitContainer)myRxRS232Splitters[(ncount-1)];
                // The current last container kept its Panel2 collapsed; opening it makes room for
                // the new container.
                sp2.Panel2Collapsed = false;

                SplitContainer sp1 = new SplitContainer();
                sp1.Orientation = sp2.Orientation;
                sp1.Cursor = sp2.Cursor;
                sp1.Dock = sp2.Dock;
                // Uses the same value just applied to the other panes, so the new container
                // matches them.
                sp1.SplitterDistance = ndistance;
                // The new container becomes the last one, so its Panel2 stays collapsed until
                // another pane is added after it.
                sp1.Panel2Collapsed= true;
                sp1.BorderStyle = BorderStyle.Fixed3D;

                // List order matches the nesting: the container at index i+1 lives in Panel2 of
                // the one at index i, which the close handler depends on.
                myRxRS232Splitters.Add(sp1);
                sp2.Panel2.Controls.Add(sp1);

                // update add RS232
                AddUCtrlRxRS232(sp1.Panel1 );
            }
        }

        /// <summary>
        /// Removes the last RS232 receive pane. Its parent's Panel2 is emptied and collapsed, the
        /// last container is disposed and dropped from the list, and the remaining panes get a
        /// distance recomputed for the smaller count.
        /// </summary>
        private void mnuCloseRxRS232Pane_Click(object sender, System.EventArgs e)
        {
            int ncount = myRxRS232Splitters.Count;

            // Only acts with more than 2 containers, so at least 2 remain; with 3, the container
            // at index 2 is removed and index 1 becomes the last.
            if ( ncount > 2 )
            {
                // lets use previous pane count
                SplitContainer sp1= (SplitContainer)myRxRS232Splitters[(ncount-2)];
                // Clearing Panel2 detaches the last container from its parent before it is
                // disposed, and collapsing gives the new last container the collapsed layout a
                // last container has.
                sp1.Panel2.Controls.Clear();
                sp1.Panel2Collapsed= true;

                ((SplitContainer)myRxRS232Splitters[ncount - 1]).Dispose();
                // Removed from the list after disposing, so the indexes used above stay valid;
                // ncount is then refreshed for the distance.
                myRxRS232Splitters.RemoveAt(ncount -1);
                ncount = myRxRS232Splitters.Count;

                int ndistance = GetSplitterDistance(myRxRS232Splitters, ncount);

                // adjust panes
                SetSplitterDistance(myRxRS232Splitters, ndistance);
            }
        }

        /// <summary>
        /// Side-by-side layout for the RS422 transmit panes: the same steps as the horizontal
        /// handler below, with the vertical-split cursor and UCtrlTx422 children.
        /// </summary>
        private void mnuVerticalTxRS422Pane_Click(object sender, System.EventArgs e)
        {
            // RS422 transmitter code
            int istep = 0;
            this.mnuHorizontalTxRS422Pane.Checked = false;
            this.mnuVerticalTxRS422Pane.Checked = true;

            // calling splitter
            int nsplitters = myTxRS422Splitters.Count;

            if ( nsplitters > 0 )
            {
                // The head container is switched first, ahead of the distance calculation for the
                // whole chain.
                SplitContainer sp = (SplitContainer)myTxRS422Splitters[0];
                sp.Orientation = Orientation.Vertical;
                istep = GetSplitterDistance(myTxRS422Splitters, nsplitters);
            }

            foreach(SplitContainer sp in myTxRS422Splitters )
            {
                // setting up orientation..
                sp.Orientation = Orientation.Vertical;

                // setting up visual
                sp.Cursor = Cursors.VSplit;

                // setting up steps 
                sp.SplitterDistance = istep;

                // getting subcontrols
                foreach(Control c in sp.Panel1.Controls)
                {
                    // Exact type-name match; only UCtrlTx422 monitors are docked to fill.
                    if ( c.GetType().Name == "UCtrlTx422")
                    {
                        UCtrlTx422 uc = (UCtrlTx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }

                // getting subcontrols
                foreach(Control c in sp.Panel2.Controls)
                {
                    if ( c.GetType().Name == "UCtrlTx422")
                    {
                        UCtrlTx422 uc = (UCtrlTx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Top/bottom layout for the RS422 transmit panes; it mirrors the vertical handler above
        /// with the horizontal-split cursor.
        /// </summary>
        private void mnuHorizontalTxRS422Pane_Click(object sender, System.EventArgs e)
        {
            // RS422 transmitter code
            int istep = 0;
            this.mnuHorizontalTxRS422Pane.Checked = true;
            this.mnuVerticalTxRS422Pane.Checked = false;

            // calling splitter
            int nsplitters = myTxRS422Splitters.Count;

            // Without containers the step stays 0 and nothing is changed.
            if ( nsplitters > 0 )
            {
                SplitContainer sp = (SplitContainer)myTxRS422Splitters[0];
                sp.Orientation = Orientation.Horizontal;
                istep = GetSplitterDistance(myTxRS422Splitters, nsplitters);
            }

            foreach(SplitContainer sp in myTxRS422Splitters )
            {
                // setting up orientation..
                sp.Orientation = Orientation.Horizontal;

                // setting up visual
                sp.Cursor = Cursors.HSplit;

                // setting up steps 
                sp.SplitterDistance = istep;

                // getting subcontrols
                foreach(Control c in sp.Panel1.Controls)
                {
                    if ( c.GetType().Name == "UCtrlTx422")
                    {
                        UCtrlTx422 uc = (UCtrlTx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }

                // getting subcontrols
                foreach(Control c in sp.Panel2.Controls)
                {
                    if ( c.GetType().Name == "UCtrlTx422")
                    {
                        UCtrlTx422 uc = (UCtrlTx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Grows the RS422 transmit chain by one pane in the same way as the RS232 receive handler,
        /// with a new UCtrlTx422 in the new container's Panel1.
        /// </summary>
        private void mnuNewTxRS422Pane_Click(object sender, System.EventArgs e)
        {
            int ncount = myTxRS422Splitters.Count;

            // Between 1 and 9 existing containers, so this handler never takes the list past 10.
            if ( ncount > 0 && ncount <= 9 )
            {
                // The distance is for the count after adding; for example, 4 containers give a
                // distance for 5.
                int ndistance = GetSplitterDistance(myTxRS422Splitters, ncount+1);

                // setting up new step in all panes
                SetSplitterDistance(myTxRS422Splitters, ndistance);

                // lets use previous pane to get properties
                SplitContainer sp2 = (SplitContainer)myTxRS422Splitters[(ncount-1)];
                sp2.Panel2Collapsed = false;

                SplitContainer sp1 = new SplitContainer();
                sp1.Orientation = sp2.Orientation;
                sp1.Cursor = sp2.Cursor;
                sp1.Dock = sp2.Dock;
                sp1.SplitterDistance = ndistance;
                sp1.Panel2Collapsed= true;
                sp1.BorderStyle = BorderStyle.Fixed3D;

                myTxRS422Splitters.Add(sp1);
                // Nesting inside the previous last container's Panel2 keeps list index and nesting
                // depth in step.
                sp2.Panel2.Controls.Add(sp1);

                // update add TX-RS422
                AddUCtrlTxRS422(sp1.Panel1 );
            }
        }

        /// <summary>
        /// Shrinks the RS422 transmit chain by its last container, leaving at least 2, then applies
        /// the distance recomputed for those left.
        /// </summary>
        private void mnuCloseTxRS422Pane_Click(object sender, System.EventArgs e)
        {
            int ncount = myTxRS422Splitters.Count;

            if ( ncount > 2 )
            {
                // lets use previous pane count
                SplitContainer sp1= (SplitContainer)myTxRS422Splitters[(ncount-2)];
                // Emptying the parent's Panel2 unhooks the last container before it is disposed.
                sp1.Panel2.Controls.Clear();
                sp1.Panel2Collapsed= true;

                ((SplitContainer)myTxRS422Splitters[ncount - 1]).Dispose();
                myTxRS422Splitters.RemoveAt(ncount -1);
                ncount = myTxRS422Splitters.Count;

                int ndistance = GetSplitterDistance(myTxRS422Splitters, ncount);

                // adjust panes
                SetSplitterDistance(myTxRS422Splitters, ndistance);
            }
        }

        /// <summary>
        /// Side-by-side layout for the RS422 receive panes: the same steps as the transmit version,
        /// but it docks UCtrlRx422 controls.
        /// </summary>
        private void mnuVerticalRxRS422Pane_Click(object sender, System.EventArgs e)
        {
            // RS422 receiver code
            int istep = 0;
            this.mnuHorizontalRxRS422Pane.Checked = false;
            this.mnuVerticalRxRS422Pane.Checked = true;

            // calling splitter
            int nsplitters = myRxRS422Splitters.Count;

            if ( nsplitters > 0 )
            {
                SplitContainer sp = (SplitContainer)myRxRS422Splitters[0];
                sp.Orientation = Orientation.Vertical;
                istep = GetSplitterDistance(myRxRS422Splitters, nsplitters);
            }

            foreach(SplitContainer sp in myRxRS422Splitters )
            {
                // setting up orientation..
                sp.Orientation = Orientation.Vertical;

                // setting up visual
                sp.Cursor = Cursors.VSplit;

                // setting up steps 
                sp.SplitterDistance = istep;

                // getting subcontrols
                foreach(Control c in sp.Panel1.Controls)
                {
                    if ( c.GetType().Name == "UCtrlRx422")
                    {
                        UCtrlRx422 uc = (UCtrlRx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }

                // getting subcontrols
                foreach(Control c in sp.Panel2.Controls)
                {
                    if ( c.GetType().Name == "UCtrlRx422")
                    {
                        UCtrlRx422 uc = (UCtrlRx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Top/bottom layout for the RS422 receive panes; the step is 0 when the list is empty.
        /// </summary>
        private void mnuHorizontalRxRS422Pane_Click(object sender, System.EventArgs e)
        {
            // RS422 receiver code
            int istep = 0;
            this.mnuHorizontalRxRS422Pane.Checked = true;
            this.mnuVerticalRxRS422Pane.Checked = false;

            // calling splitter
            int nsplitters = myRxRS422Splitters.Count;

            if ( nsplitters > 0 )
            {
                SplitContainer sp = (SplitContainer)myRxRS422Splitters[0];
                sp.Orientation = Orientation.Horizontal;
                istep = GetSplitterDistance(myRxRS422Splitters, nsplitters);
            }

            foreach(SplitContainer sp in myRxRS422Splitters )
            {
                // setting up orientation..
                sp.Orientation = Orientation.Horizontal;

                // setting up visual
                sp.Cursor = Cursors.HSplit;

                // setting up steps 
                sp.SplitterDistance = istep;

                // getting subcontrols
                foreach(Control c in sp.Panel1.Controls)
                {
                    if ( c.GetType().Name == "UCtrlRx422")
                    {
                        UCtrlRx422 uc = (UCtrlRx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }

                // getting subcontrols
                foreach(Control c in sp.Panel2.Controls)
                {
                    if ( c.GetType().Name == "UCtrlRx422")
                    {
                        UCtrlRx422 uc = (UCtrlRx422) c;
                        uc.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Adds an RS422 receive pane at the end of the chain, up to 10 containers, with a new
        /// UCtrlRx422 in its Panel1.
        /// </summary>
        private void mnuNewRxRS422Pane_Click(object sender, System.EventArgs e)
        {
            int ncount = myRxRS422Splitters.Count;

            if ( ncount > 0 && ncount <= 9 )
            {
                // The distance is for the count after adding; for example, 2 containers give a
                // distance for 3.
                int ndistance = GetSplitterDistance(myRxRS422Splitters, ncount+1);

                // setting up new step in all panes
                SetSplitterDistance(myRxRS422Splitters, ndistance);

                // lets use previous pane to get properties
                SplitContainer sp2 = (SplitContainer)myRxRS422Splitters[(ncount-1)];
                sp2.Panel2Collapsed = false;

                SplitContainer sp1 = new SplitContainer();
                sp1.Orientation = sp2.Orientation;
                sp1.Cursor = sp2.Cursor;
                sp1.Dock = sp2.Dock;
                sp1.SplitterDistance = ndistance;
                sp1.Panel2Collapsed= true;
                sp1.BorderStyle = BorderStyle.Fixed3D;

                myRxRS422Splitters.Add(sp1);
                sp2.Panel2.Controls.Add(sp1);

                // update add RS422
                AddUCtrlRxRS422(sp1.Panel1 );
            }
        }

        /// <summary>
        /// Removes the last RS422 receive pane when more than 2 exist, then recomputes the distance
        /// for those left.
        /// </summary>
        private void mnuCloseRxRS422Pane_Click(object sender, System.EventArgs e)
        {
            int ncount = myRxRS422Splitters.Count;

            if ( ncount > 2 )
            {
                // lets use previous pane count
                SplitContainer sp1= (SplitContainer)myRxRS422Splitters[(ncount-2)];
                sp1.Panel2.Controls.Clear();
                sp1.Panel2Collapsed= true;

                ((SplitContainer)myRxRS422Splitters[ncount - 1]).Dispose();
                myRxRS422Splitters.RemoveAt(ncount -1);
                ncount = myRxRS422Splitters.Count;

                int ndistance = GetSplitterDistance(myRxRS422Splitters, ncount);

                // adjust panes
                SetSplitterDistance(myRxRS422Splitters, ndistance);
            }
        }

        /// <summary>
        /// Empties the failure log and resets the error message set on connectionstatuspic to an
        /// empty string.
        /// </summary>
        private void cmdClearLogFails_Click(object sender, System.EventArgs e)
        {
            lstLogFails.Items.Clear();
            errorIndicator.SetError(connectionstatuspic,"");
        }

        // ----------------------------------

        // sequence files

        private void LoadCurrentSequenceFile(string svalue)
        {
            // The sequence file is looked up in the same folder as the path stored in
            // txtSequenceFile.Tag. For example, Tag "C:\Seq\a.std" and svalue "b.std" give
            // "C:\Seq\b.std".
            string cfile = Path.GetDirectoryName(txtSequenceFile.Tag.ToString()) + "\\" + svalue;

            // let's load the sequence file again
            sellezoLoadSave smcload = new sellezoLoadSave(this);
            // The status text frames the load and is cleared once LoadSequenceFile returns.
            this.txtMessage.Text = "Loading Sequence File ...";
            // Both flags are false here, unlike the browse button, which passes an empty path with
            // both flags true.
            smcload.LoadSequenceFile(cfile, false, false);
            this.txtMessage.Text = "";
        }

        /// <summary>
        /// Reloads only when the user commits a choice; a null selection is ignored.
        /// </summary>
        private void cboLSequences_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cboLSequences.SelectedItem != null)
            {
                LoadCurrentSequenceFile(cboLSequences.SelectedItem.ToString());
            }
        }

        // --------------

        // Composite File
        private void LoadCurrentCompositeFile()
        {
            // let's load the pn file again
            sellezoLoadSave smcload = new sellezoLoadSave(this);

            //load current composite file
            if (cboPartNumberList.SelectedItem != null)
            {
                // Items are expected in the form "part = file", and the piece after the first '='
                // names the composite file. For example, "PN100 = Suite1.cmp" splits into "PN100 "
                // and " Suite1.cmp", which gives <startup folder>\Test Scripts\Suite1.cmp after
                // trimming.
                string[] pnset = cboPartNumberList.SelectedItem.ToString().Split('=');

                string spnfile = Application.StartupPath
                    + "\\Test Scripts\\" + pnset[1].Trim();

                this.txtMessage.Text = "Loading Composite File ...";

                // Both flags are true here; with no part selected nothing is loaded and the status
                // text is left alone.
                smcload.LoadCompositeFile(spnfile, true, true);

                this.txtMessage.Text = "";
            }
        }

        /// <summary>
        /// Index 0 lets the user browse for a single sequence file. Index 1 switches to the
        /// part-number list and reloads the composite file and sequence for the current selections.
        /// Other indexes change nothing.
        /// </summary>
        private void cboTypeTests_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cboTypeTests.SelectedItem != null )
            {
                switch( cboTypeTests.SelectedIndex )
                {
                    case 0:// Run Specific Sequence
                        {
                            cboPartNumberList.Enabled = false;
                            cmdBrowseSeqFile.Enabled = true;
                        }
                        break;

                    case 1:// Run Composite Sequence
                        {
                            cmdBrowseSeqFile.Enabled = false;
                            cboPartNumberList.Enabled = true;
                            
                            // Composite.dat is read only while the list is empty, so once it is
                            // filled, a later switch back to composite mode keeps the loaded
                            // entries.
                            if (cboPartNumberList.Items.Count <= 0)
                            {
                                // let's load the pn file again
                                sellezoLoadSave smcload = new sellezoLoadSave(this);
                                string sfullpnpath = Application.StartupPath+ "\\Test Scripts\\Composite.dat";

                                this.txtMessage.Text = "Loading Part Number File ...";
                                smcload.LoadPartNumberFile(sfullpnpath);

                                this.txtMessage.Text = "";
                            }

                            // load current composite file
                            LoadCurrentCompositeFile();

                            // The composite load comes first; then the sequence chosen in
                            // cboLSequences is reloaded from the folder held in
                            // txtSequenceFile.Tag.
                            if (cboLSequences.SelectedItem != null)
                            {
                                LoadCurrentSequenceFile(cboLSequences.SelectedItem.ToString());
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Changing the part number reloads its composite file and then the selected sequence, in
        /// the same order as the composite branch of cboTypeTests.
        /// </summary>
        private void cboPartNumberList_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // load current composite file
            LoadCurrentCompositeFile();

            // load current sequence file
            if (cboLSequences.SelectedItem != null)
            {
                LoadCurrentSequenceFile(cboLSequences.SelectedItem.ToString());
            }
        }
        #endregion // Methods
        #endregion // Local Evaluation

        #region Title: Global Evaluation
        #region Methods
        #region General Global Methods

        // --------------------
        // ATE commands
        private void SendInitialATECmds(int npass, int nfail)
        {
            // composite command
            if (cboTypeTests.SelectedItem.ToString().Contains("Composite") && cboPartNumberList.SelectedItem != null)
            {
                // A test type must be selected before this method runs, since the condition above
                // calls ToString on cboTypeTests.SelectedItem. The part entry is split on '=' as
                // in LoadCurrentCompositeFile: the text before the '=' goes out as TestPN and the
                // file name after it as TestSuite.
                string[] pnset = cboPartNumberList.SelectedItem.ToString().Split('=');

                // arguments
                SendCommand(constGlobal.TestPN, pnset[0].Trim(), false, false);
                // The serial number is sent next whether or not a composite was chosen, and
                // TestCase follows only when a sequence is selected.
                SendCommand(constGlobal.TestSuite, pnset[1].Trim(), false, false);
            }

            // sending serial number
            SendCommand(constGlobal.TestSN, this.txtUUTSerialNumber.Text , false, false);
            
            // sequence
            if (cboLSequences.SelectedItem != null)
            {
                SendCommand(constGlobal.TestCase, cboLSequences.SelectedItem.ToString(), false, false);
            }

            // performance and failure
            SendCommand(constGlobal.TestPass, npass.ToString(), false, false);
            // The same fail count is sent under three keys, TestFail, TestSuiteFails and
            // TestCaseFails; with nfail 2, all three carry "2".
            SendCommand(constGlobal.TestFail, nfail.ToString(), false, false);
            SendCommand(constGlobal.TestSuiteFails, nfail.ToString(), false, false);
            SendCommand(constGlobal.TestCaseFails, nfail.ToString(), false, false);
        }

        /// <summary>
        /// Turns the test-execution inputs on or off together. cmdStartTest is only changed when
        /// cboLSequences has items, so with an empty list it keeps whatever state it had.
        /// </summary>
        private void EnableTestExecutiveControls(bool status)
        {
            // enabling buttons , combos
            if ( cboLSequences.Items.Count > 0 )
            {
                cmdStartTest.Enabled = status;
            }

            cmdPrintResult.Enabled = status;
            txtClockNumber.Enabled = status;
            txtUUTSerialNumber.Enabled = status;
            cboTypeTests.Enabled = status;
            cboLSequences.Enabled = status;
            cboPartNumberList.Enabled = status;
            txtSequenceFile.Enabled = status;
        }
        #endregion General Global Methods

        #region State Machine Global Methods
        // state machine evaluation
        private void BeginReConnectBackProcess()
        {
            // Set to idle before the worker starts; the worker writes its result back to
            // consolesystemState when its loop ends. RunWorkerAsync throws
            // InvalidOperationException if the worker is still busy, so this must not be called
            // during an active reconnection run.
            consolesystemState = statemachineStates.iddleState;
            // Shows the address and port that tryconnectToServer will be retried against.
            this.txtMessage.Text = "Connecting to Server <" + conversationHandle.ipAddress + ", " + conversationHandle.portNumber + ">";

            // starts the asynchronous ReConnection Task...
            ReConnectBackPrc.RunWorkerAsync();
        }

        /// <summary>
        /// Loops until e.Cancel is set, either by a successful connection or by a cancellation
        /// request. txtick rises by one per pass with no wait, so an attempt comes every 2000
        /// passes rather than after a fixed time, and only while
        /// conversationHandle.optimisticConnection is true.
        /// </summary>
        private statemachineStates ExecuteContinuousTest(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Returned unchanged when the loop ends through cancellation without connecting.
            statemachineStates nstate = statemachineStates.serverdisconnectState;

            while (!e.Cancel)
            {
                // increasing count to timeout
                txtick++;

                // txtick is a field, so a count left from an earlier run carries over; it is reset
                // to 0 after each attempt, whatever the outcome.
                if (txtick >= 2000 && conversationHandle.optimisticConnection)
                {
                    // try to connect to console srvr
                    statemachineStates serverstate = tryconnectToServer();

                    if (serverstate == statemachineStates.readytoinitialization)
                    {
                        // Setting e.Cancel ends the loop and marks the run as cancelled in
                        // RunWorkerCompleted's arguments, even on a successful connection.
                        e.Cancel = true; // cancel backthread
                        nstate = statemachineStates.readytoinitialization;
                    }

                    txtick = 0;
                }

                // Honours CancelAsync from elsewhere; the check runs once per pass, after any
                // attempt in that pass.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
            }
            return nstate;
        }

        private void ReConnectBackPrc_DoWork(object sender, DoWorkEventArgs e)
        {
            // running the reconnection loop
            BackgroundWorker worker = sender as BackgroundWorker;
            // The returned state is assigned on the worker thread and replaces the idle state set
            // before the run.
            consolesystemState = ExecuteContinuousTest(worker, e);
        }

        /// <summary>
        /// Runs when the loop ends, whether it connected or was cancelled, and clears the
        /// connection message.
        /// </summary>
        private void ReConnectBackPrc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.txtMessage.Text = "";
        }
        #endregion // State Machine Global Methods

        #region Cell Methods

        #region Producer/Consumer
        /// <summary>
        /// Insert Step functions
        /// </summary>
        // ---------------------------------------
        // insert in script sequence

        // STEP COMMAND
        private void InsertStepCommandToSequence(string svalue)
        {

            // Each Insert...ToSequence helper appends one row at the end of dgdSequenceSteps, with
            // its keyword, a space and the value in the first cell; Rows.Add returns the new row's
            // index, which is used to fetch that row.
            string stxt;

            stxt = constGlobal.CommandKeyWord + " " + svalue;

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }


        // STEP TEST
        private void InsertStepTestToSequence(string svalue)
        {

            // Same pattern with TestKeyWord, used for the step built by the 429 test dialog.
            string stxt;

            stxt = constGlobal.TestKeyWord + " " + svalue;

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }

        // STEP COMMENT
        private void InsertStepCommentToSequence(string svalue)
        {

            string stxt;

            stxt = constGlobal.CommentKeyWord + " " + svalue;

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }


        // STEP MEASURE
        private void InsertStepMeasureToSequence(string svalue)
        {

            // Measure steps also use TestKeyWord, so in the grid they read the same as test steps.
            string stxt;

            stxt = constGlobal.TestKeyWord + " " + svalue;

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }

        // STEP CALL SEQUENCE
        private void InsertStepCallSequenceToSequence(string svalue)
        {

            // Uses IncludeKeyWord; the value is the sequence file to call, such as "<sequence
            // name>.std".
            string stxt;

            stxt = constGlobal.IncludeKeyWord + " " + svalue;

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }

        // STEP MESSAGE
        private void InsertStepMessageToSequence(string stittle, string smessage)
        {

            string stxt;

            // Title and message are joined as "keyword title: <<message>>"; for example, title
            // "Check" and message "Power on" give MessageKeyWord followed by " Check: <<Power
            // on>>".
            stxt = constGlobal.MessageKeyWord + " " + stittle + ": <<" + smessage + ">>";

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }

        // STEP DELAY
        private void InsertStepDelayToSequence(string svalue)
        {

            string stxt;

            // Uses DelayKeyWord; the value carries the "DELAY = ..." assignment.
            stxt = constGlobal.DelayKeyWord + " " + svalue;

            // adding new row
            DataGridViewRow drow = dgdSequenceSteps.Rows[dgdSequenceSteps.Rows.Add()];
            drow.Cells[0].Value = stxt;
        }

        #endregion // Producer/Consumer

        #endregion // Cell Methods
        #endregion // Methods
        #endregion // Global Evaluation
        

        #region Title: File Operations
        #region General File Routines
        /// <summary>
        /// Browse mode: LoadSequenceFile gets an empty path and both flags true, unlike the combo
        /// reload, which passes a full path with both flags false.
        /// </summary>
        private void cmdBrowseSeqFile_Click(object sender, System.EventArgs e)
        {

            // let's load the current sequence file 
            sellezoLoadSave smcload = new sellezoLoadSave(this);

            this.txtMessage.Text="Loading Sequence File ...";
            smcload.LoadSequenceFile(string.Empty, true, true);
            this.txtMessage.Text = "";
        }

        private void mnuDeleteStep_Click(object sender, System.EventArgs e)
        {

            string strmessage = "Are you sure want to remove the selected steps ?";

            DialogResult dlgResult = MessageBox.Show(strmessage, "MADAC VI", MessageBoxButtons.YesNo);

            // Nothing is removed unless the user answers Yes.
            if (dlgResult == DialogResult.Yes)
            {
                // With no selected rows, only the current row is removed, if there is one.
                if (dgdSequenceSteps.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow drow in dgdSequenceSteps.SelectedRows)
                    {
                        // Each selected row is removed by its current index.
                        dgdSequenceSteps.Rows.RemoveAt(drow.Index);
                    }
                }
                else if (dgdSequenceSteps.CurrentRow != null) {
                    dgdSequenceSteps.Rows.RemoveAt(dgdSequenceSteps.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Toggles a break mark on the current row, shown only through its first cell's colours:
        /// white text on red marks it, and the default colours clear it. A current row must exist.
        /// </summary>
        private void mnuToggleBreakStep_Click(object sender, EventArgs e)
        {
            DataGridViewRow drow = dgdSequenceSteps.CurrentRow;

            // InheritedStyle is read so that a cell with no style of its own still reports the
            // grid's default text colour and counts as unmarked.
            if (drow.Cells[0].InheritedStyle.ForeColor == System.Drawing.SystemColors.ControlText)
            {
                drow.Cells[0].Style.ForeColor = System.Drawing.SystemColors.Window;
                drow.Cells[0].Style.BackColor = System.Drawing.Color.Red;
                drow.Cells[0].Style.SelectionForeColor = System.Drawing.SystemColors.Window;
                drow.Cells[0].Style.SelectionBackColor = System.Drawing.Color.Red;
            }
            else {
                // Restores the system default colours, including the selection colours, so the row
                // looks like an unmarked one again.
                drow.Cells[0].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                drow.Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                drow.Cells[0].Style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                drow.Cells[0].Style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            }

        }
        #endregion // General File Routines

        #region Script Sequence Handlers
        /// <summary>
        /// Inserts a sample comment step after the first entry of SelectedRows, or appends it when
        /// nothing is selected or that row is the last one.
        /// </summary>
        private void mnuInsertLabel_Click(object sender, System.EventArgs e)
        {

            if (this.dgdSequenceSteps.SelectedRows.Count > 0)
            {
                // get selected row index

                DataGridViewRow drow = this.dgdSequenceSteps.SelectedRows[0];
                // The array fills the cells of the inserted row in order, so the text lands in the
                // first cell exactly as InsertStepCommentToSequence would write it.
                string[] srows = new string[] { constGlobal.CommentKeyWord + " <This is a comment sample >" };

                // At the last row, appending gives the same position as inserting after it; for
                // example, with 5 rows, selecting row 4 appends, while selecting row 2 inserts at
                // index 3.
                if ((drow.Index) == (this.dgdSequenceSteps.Rows.Count - 1))
                {
                    InsertStepCommentToSequence("<This is a comment sample >");
                }
                else
                {
                    this.dgdSequenceSteps.Rows.Insert((drow.Index + 1), srows);
                }
                // clean variables
                srows = null;
            }
            else
            {

                InsertStepCommentToSequence("<This is a comment sample >");
            }
        }

        /// <summary>
        /// Same placement rule as the comment insert, with a command step template.
        /// </summary>
        private void mnuInsertStatement_Click(object sender, System.EventArgs e)
        {

            if (this.dgdSequenceSteps.SelectedRows.Count > 0)
            {
                // get selected row index

                DataGridViewRow drow = this.dgdSequenceSteps.SelectedRows[0];
                string[] srows = new string[] { constGlobal.CommandKeyWord + " <command name> = <command value>" };

                if ((drow.Index) == (this.dgdSequenceSteps.Rows.Count - 1))
                {
                    InsertStepCommandToSequence("<command name> = <command value>");
                }
                else
                {
                    this.dgdSequenceSteps.Rows.Insert((drow.Index + 1), srows);
                }
                // clean variables
                srows = null;
            }
            else
            {

                InsertStepCommandToSequence("<command name> = <command value>");
            }
        }



        /// <summary>
        /// Inserts an include step template for calling another sequence file, placed as for the
        /// other insert commands.
        /// </summary>
        private void mnuInsertSequenceCall_Click(object sender, System.EventArgs e)
        {

            if (this.dgdSequenceSteps.SelectedRows.Count > 0)
            {
                // get selected row index

                DataGridViewRow drow = this.dgdSequenceSteps.SelectedRows[0];
                string[] srows = new string[] { constGlobal.IncludeKeyWord + " <sequence name>.std" };

                if ((drow.Index) == (this.dgdSequenceSteps.Rows.Count - 1))
                {
                    InsertStepCallSequenceToSequence("<sequence name>.std");
                }
                else
                {
                    this.dgdSequenceSteps.Rows.Insert((drow.Index + 1), srows);
                }
                // clean variables
                srows = null;
            }
            else
            {

                InsertStepCallSequenceToSequence("<sequence name>.std");
            }
        }

        /// <summary>
        /// Shows the message dialog, then inserts a message step only if both messagesteptitle and
        /// messagestep hold text after it closes.
        /// </summary>
        private void mnuInsertMessagePopup_Click(object sender, System.EventArgs e)
        {
            sellezoMessagePopupTestDialog testdialog = new sellezoMessagePopupTestDialog(this);
            testdialog.ShowDialog(this);

            // If either field is empty, nothing is inserted and the fields are left as they are.
            if (messagesteptitle != string.Empty && messagestep != string.Empty)
            {
                if (this.dgdSequenceSteps.SelectedRows.Count > 0)
                {
                    // get selected row index

                    DataGridViewRow drow = this.dgdSequenceSteps.SelectedRows[0];
                    string[] srows = new string[] { constGlobal.MessageKeyWord + " " + messagesteptitle + ": <<" + messagestep + ">>" };

                    if ((drow.Index) == (this.dgdSequenceSteps.Rows.Count - 1))
                    {
                        InsertStepMessageToSequence(messagesteptitle, messagestep);
                    }
                    else
                    {
                        this.dgdSequenceSteps.Rows.Insert((drow.Index + 1), srows);
                    }
                }
                else
                {
                    InsertStepMessageToSequence(messagesteptitle, messagestep);
                }
                // Both fields are emptied after use, so a later dialog closed without setting them
                // adds no step.
                messagesteptitle = string.Empty;
                messagestep = string.Empty;
            }
        }
        /// <summary>
        /// Inserts a delay step template after the selected row or at the end, by the same rule as
        /// the other inserts.
        /// </summary>
        private void mnuInsertDelay_Click(object sender, System.EventArgs e)
        {
            if (this.dgdSequenceSteps.SelectedRows.Count > 0)
            {
                // get selected row index

                DataGridViewRow drow = this.dgdSequenceSteps.SelectedRows[0];
                string[] srows = new string[] { constGlobal.DelayKeyWord + " DELAY = <Number of milliseconds to wait>" };

                if ((drow.Index) == (this.dgdSequenceSteps.Rows.Count - 1))
                {
                    InsertStepDelayToSequence("DELAY = <Number of milliseconds to wait>");
                }
                else
                {
                    this.dgdSequenceSteps.Rows.Insert((drow.Index + 1), srows);
                }
                // clean variables
                srows = null;
            }
            else
            {

                InsertStepDelayToSequence("DELAY = <Number of milliseconds to wait>");
            }
        }

        // ---------------------
        // Step Tests

        private void mnuTest429_Click(object sender, EventArgs e)
        {

            sellezo429TestDialog myTestDialog = new sellezo429TestDialog(this);
            myTestDialog.ShowDialog(this);

            // steptest is checked after the dialog closes; an empty value means no step is added.
            if (steptest != string.Empty)
            {
                if (this.dgdSequenceSteps.SelectedRows.Count > 0)
                {
                    // get selected row index

                    DataGridViewRow drow = this.dgdSequenceSteps.SelectedRows[0];
                    string[] srows = new string[] { constGlobal.TestKeyWord + " " + steptest };

                    if ((drow.Index) == (this.dgdSequenceSteps.Rows.Count - 1))
                    {
                        InsertStepTestToSequence(steptest);
                    }
                    else
                    {
                        this.dgdSequenceSteps.Rows.Insert((drow.Index + 1), srows);
                    }
                }
                else
                {
                    InsertStepTestToSequence(steptest);
                }
                // Cleared after use, so the next dialog starts from an empty step.
                steptest = string.Empty;
            }
        }
        #endregion Script Sequence Handlers
        #endregion File Operations
    }
}
