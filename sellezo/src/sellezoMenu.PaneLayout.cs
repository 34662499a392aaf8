/*
 * Lays out the 429 tab's sub-pages and the serial panes as chains of nested SplitContainers, each
 * chain held in its own list: every new container sits in Panel2 of the previous one, and only the
 * last keeps Panel2 collapsed. Menu handlers add a pane (up to ten containers), close the last one
 * (down to two), or switch every container in a list to vertical or horizontal and re-dock its
 * controls. For the 429 lists, the per-pane share divides a stored width or height from
 * constGlobal by the pane count, and the selected tab and sub-page choose the list. The serial
 * lists divide the first container's own size instead. Each orientation handler sets the first
 * container's orientation before computing the share, because the share reads that orientation to
 * pick width or height.
 */
using System;


using System.ComponentModel;
using System.Windows.Forms;

using ATG429RX;
using ATG429TX;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using CrystalDecisions.CrystalReports.Engine;
using System.Security.Cryptography;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Runtime.Versioning;
using ATGRS232;
using ATG422;

using ATGUI;

namespace sellezo
{
    public partial class sellezoMenu : Form
    {
        /// <summary>
        /// Returns the per-pane share for the list that belongs to the selected 429 sub-page: the
        /// stored width when that list's first container is vertical, otherwise the stored height,
        /// divided by n. The selection, not the caller, decides which list and stored size are
        /// used, so a caller gets the right value only while its own sub-page is selected. Example:
        /// TxSplitterWidth 1200, a vertical first container and n = 4 give 300. Callers pass a
        /// count of at least one.
        /// </summary>
        private int GetSplitterDistance(int n)
        {
            // Stays 0 when the 429 tab is not selected or the sub-page is none of the four handled
            // below.
            int tempSplitterDistance = 0;
            // Sub-page tabPageTxSingle pairs with myTxSplitters and the TxSplitter stored sizes.
            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString())
            {
                // Due to duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxSplitters[0];
                tempSplitterDistance = Splitter.SplitterDistance;
                // Vertical orientation places the panels side by side, so the share splits the
                // width; horizontal stacks them and splits the height.
                if (Splitter.Orientation == Orientation.Vertical)
                {
                    tempSplitterDistance = System.Convert.ToInt32(constGlobal.TxSplitterWidth / n);
                }
                else
                {
                    tempSplitterDistance = System.Convert.ToInt32(constGlobal.TxSplitterHeight / n);
                }
            }

            // These are separate ifs, not else-ifs, but with distinct sub-page names at most one
            // block sets the result.
            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                    constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString())
            {
                // Due to duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxBlkSplitters[0];
                tempSplitterDistance = Splitter.SplitterDistance;
                if (Splitter.Orientation == Orientation.Vertical)
                {
                    tempSplitterDistance = Convert.ToInt32(constGlobal.TxBlkSplitterWidth / n);
                }
                else
                {
                    tempSplitterDistance = Convert.ToInt32(constGlobal.TxBlkSplitterHeight / n);
                }
            }

            // Sub-page tabPageMultiLabelTrap pairs with myTrapSplitters and the Trap stored sizes.
            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString())
            {
                // Due to duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTrapSplitters[0];
                tempSplitterDistance = Splitter.SplitterDistance;
                if (Splitter.Orientation == Orientation.Vertical)
                {
                    tempSplitterDistance = System.Convert.ToInt32(constGlobal.TrapSplitterWidth / n);
                }
                else
                {
                    tempSplitterDistance = System.Convert.ToInt32(constGlobal.TrapSplitterHeight / n);
                }
            }

            // Sub-page tabPageRxSummary pairs with mySummarySplitters and the Summary stored
            // sizes.
            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString())
            {
                // Due to duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)mySummarySplitters[0];
                tempSplitterDistance = Splitter.SplitterDistance;
                if (Splitter.Orientation == Orientation.Vertical)
                {
                    tempSplitterDistance = System.Convert.ToInt32(constGlobal.SummarySplitterWidth / n);
                }
                else
                {
                    tempSplitterDistance = System.Convert.ToInt32(constGlobal.SummarySplitterHeight / n);
                }
            }
            // A 0 here means no handled sub-page was selected; passing it on would set every
            // distance to 0.
            return tempSplitterDistance;
        }

        /// <summary>
        /// Writes value to every container in the list owned by the selected 429 sub-page. Each
        /// nested container then gives its Panel1 the same size, which makes the panes equal.
        /// Nothing changes when no handled sub-page is selected. Like the getter, it relies on the
        /// selection rather than on a list argument.
        /// </summary>
        private void SetSplitterDistance(int value)
        {
            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                constGlobal.TabSubPageNameSelected == tabPageTxSingle.Name.ToString())
            {
                // Every container gets the same distance, including the last one, whose Panel2 is
                // collapsed.
                foreach (SplitContainer mySplitContainers in myTxSplitters)
                {
                    mySplitContainers.SplitterDistance = value;
                }
            }

            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                constGlobal.TabSubPageNameSelected == tabPageTxBlock.Name.ToString())
            {
                foreach (SplitContainer mySplitContainers in myTxBlkSplitters)
                {
                    mySplitContainers.SplitterDistance = value;
                }
            }

            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() && 
                constGlobal.TabSubPageNameSelected == tabPageMultiLabelTrap.Name.ToString())
            {
                foreach (SplitContainer mySplitContainers in myTrapSplitters)
                {
                    mySplitContainers.SplitterDistance = value;
                }
            }

            if (constGlobal.TabPageNameSelected == tabPage429.Name.ToString() &&
                constGlobal.TabSubPageNameSelected == tabPageRxSummary.Name.ToString())
            {
                foreach (SplitContainer mySplitContainers in mySummarySplitters)
                {
                    mySplitContainers.SplitterDistance = value;
                }
            }
        }

        /// <summary>
        /// The serial panes' share: the first container's width or height, as its orientation
        /// says, divided by n panes.
        /// </summary>
        private int GetSplitterDistance(System.Collections.ArrayList splitters, int n)
        {
            // Reads the live size of the outermost container rather than a stored one. The list
            // must hold at least one container and n must be nonzero. Example: a vertical
            // container 900 wide with n = 3 gives 300, and integer division drops any remainder.
            SplitContainer Splitter = (SplitContainer)splitters[0];
            if (Splitter.Orientation == Orientation.Vertical)
            {
                return Splitter.Width / n;
            }
            return Splitter.Height / n;
        }

        /// <summary>
        /// Writes one distance to every serial container in the list.
        /// </summary>
        private void SetSplitterDistance(System.Collections.ArrayList splitters, int value)
        {
            // The caller supplies the list, so the selected tab plays no part here.
            foreach (SplitContainer mySplitContainers in splitters)
            {
                mySplitContainers.SplitterDistance = value;
            }
        }

        /// <summary>
        /// Switches every transmit pane in myTxSplitters to side-by-side layout and resizes each to
        /// the equal share. It also makes each transmit control fill its panel. With an empty list
        /// only the menu check marks change.
        /// </summary>
        private void mnuVerticalPanes_Click(object sender, EventArgs e)
        {
            // Remains 0 when the list is empty; the loop below then has no container to apply it
            // to.
            int tempSplitterDistance = 0;
            mnuHorizontalPanes.Checked = false;
            mnuVerticalPanes.Checked = true;

            // The n > 0 guard below keeps the pane count from reaching the division as 0.
            int n = myTxSplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxSplitters[0];
                // This is set before the share is computed because GetSplitterDistance reads this
                // orientation to choose width or height. Reversing the two lines would divide
                // along the old axis.
                Splitter.Orientation = Orientation.Vertical;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            // Each container's orientation, cursor and distance are reset; VSplit is the
            // side-to-side resize cursor that matches a vertical splitter.
            foreach (SplitContainer mySplitContainers in myTxSplitters)
            {
                mySplitContainers.Orientation = Orientation.Vertical;
                mySplitContainers.Cursor = Cursors.VSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                // Controls are matched by exact runtime type name, so a control of a derived type
                // would not be docked.
                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429")
                    {
                        UCtrlTx429 myUCtrlTx429 = (UCtrlTx429)myControl;
                        // Fill docking lets the control follow its panel when the distance or
                        // orientation changes.
                        myUCtrlTx429.Dock = DockStyle.Fill;
                    }
                }

                // Panel2 is scanned too; a nested SplitContainer found there fails the name test
                // and is left as it is.
                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429")
                    {
                        UCtrlTx429 myUCtrlTx429 = (UCtrlTx429)myControl;
                        myUCtrlTx429.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the vertical handler but stacks the panes, so the share comes from the stored
        /// height and the cursor becomes HSplit.
        /// </summary>
        private void mnuHorizontalPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalPanes.Checked = true;
            mnuVerticalPanes.Checked = false;

            int n = myTxSplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxSplitters[0];
                // As in the vertical handler, this must come before the share is computed so the
                // height is the axis divided.
                Splitter.Orientation = Orientation.Horizontal;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in myTxSplitters)
            {
                mySplitContainers.Orientation = Orientation.Horizontal;
                mySplitContainers.Cursor = Cursors.HSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429")
                    {
                        UCtrlTx429 myUCtrlTx429 = (UCtrlTx429)myControl;
                        myUCtrlTx429.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429")
                    {
                        UCtrlTx429 myUCtrlTx429 = (UCtrlTx429)myControl;
                        myUCtrlTx429.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Appends a pane to the transmit chain. It recomputes the share for one more pane, applies
        /// it to the existing containers and opens the last container's Panel2 to host a new
        /// container. A new transmit control then goes into the new container's Panel1. It runs
        /// only with 1 to 9 existing containers, so the chain never exceeds ten.
        /// </summary>
        private void mnuNewPane_Click(object sender, EventArgs e)
        {
            SplitContainer Splitter;
            int GrandTotal;
            GrandTotal = myTxSplitters.Count;
            if (GrandTotal > 0 && GrandTotal <= 9)
            {
                // Example: 3 containers and a stored width of 1200 in vertical layout give 1200 /
                // 4 = 300 for every pane, old and new.
                int tempSplitterDistance = GetSplitterDistance(GrandTotal + 1);

                // This is applied before the new container exists, so it reaches only the current
                // list; the new one gets the same value below.
                SetSplitterDistance(tempSplitterDistance);

                // The last listed container is the innermost; its collapsed Panel2 is opened to
                // host the new one.
                Splitter = (SplitContainer)myTxSplitters[GrandTotal - 1];
                Splitter.Panel2Collapsed = false;

                SplitContainer SplitContainerNew = new SplitContainer();

                // Orientation, cursor and dock are copied so the new pane follows the current
                // layout without re-running an orientation handler.
                SplitContainerNew.Orientation = Splitter.Orientation;
                SplitContainerNew.Cursor = Splitter.Cursor;
                SplitContainerNew.Dock = Splitter.Dock;
                SplitContainerNew.SplitterDistance = tempSplitterDistance;

                // The new container is now the end of the chain, so its Panel2 stays collapsed and
                // its Panel1 takes all the space left.
                SplitContainerNew.Panel2Collapsed = true;
                SplitContainerNew.BorderStyle = BorderStyle.Fixed3D;

                // Listing the container lets later orientation, distance and close passes reach
                // it.
                myTxSplitters.Add(SplitContainerNew);

                // Nesting the new container in the previous container's Panel2 is what extends the
                // chain.
                Splitter.Panel2.Controls.Add(SplitContainerNew);

                // The pane's control is added last, after the container is listed and parented.
                AddUCtrlTx429(SplitContainerNew.Panel1);
            }
        }

        /// <summary>
        /// Removes the last pane of the transmit chain and spreads the rest evenly. It runs only
        /// with more than two containers, so at least two always remain.
        /// </summary>
        private void mnuClosePane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = myTxSplitters.Count;
            if (GrandTotal > 2)
            {
                // GrandTotal - 2 is the container whose Panel2 holds the pane being closed.
                SplitContainer Splitter = (SplitContainer)myTxSplitters[GrandTotal-2];
                // Clear only detaches the nested container; the Dispose call below releases it
                // together with its child controls.
                Splitter.Panel2.Controls.Clear();
                // Collapsing Panel2 makes this container the new end of the chain, and its Panel1
                // takes over the closed pane's space.
                Splitter.Panel2Collapsed = true;

                // The list is shortened after the UI change, so the recount below sees the
                // remaining panes. The closed pane, the last added, is no longer polled or saved.
                ((SplitContainer)myTxSplitters[GrandTotal-1]).Dispose();
                myTxSplitters.RemoveAt(GrandTotal-1);
                // The last entry of the transmit control list is dropped together with the pane.
                myUCtrlTx429.RemoveAt(myUCtrlTx429.Count - 1);

                GrandTotal = myTxSplitters.Count;
                // Example: closing one of 4 panes leaves 3, so a stored width of 1200 gives 400
                // per pane.
                int tempSplitterDistance = GetSplitterDistance(GrandTotal);
                SetSplitterDistance(tempSplitterDistance);
            }
        }

        /// <summary>
        /// Follows the same steps as the transmit-panes handler, for myTxBlkSplitters and controls
        /// named UCtrlTx429BLK. The share uses the TxBlk stored sizes only while the block sub-page
        /// is selected.
        /// </summary>
        private void mnuVerticalTxBlkPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalTxBlkPanes.Checked = false;
            mnuVerticalTxBlkPanes.Checked = true;

            int n = myTxBlkSplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxBlkSplitters[0];
                // This is set before the share is computed so the width is the axis divided.
                Splitter.Orientation = Orientation.Vertical;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in myTxBlkSplitters)
            {
                mySplitContainers.Orientation = Orientation.Vertical;
                mySplitContainers.Cursor = Cursors.VSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    // Only the exact name UCtrlTx429BLK matches; any other control in the panel is
                    // left undocked.
                    if (myControl.GetType().Name == "UCtrlTx429BLK")
                    {
                        UCtrlTx429BLK myUCtrlTx429Blk = (UCtrlTx429BLK)myControl;
                        myUCtrlTx429Blk.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429BLK")
                    {
                        UCtrlTx429BLK myUCtrlTx429Blk = (UCtrlTx429BLK)myControl;
                        myUCtrlTx429Blk.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Stacked counterpart of the block vertical handler, dividing the TxBlk stored height.
        /// </summary>
        private void mnuHorizontalTxBlkPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalTxBlkPanes.Checked = true;
            mnuVerticalTxBlkPanes.Checked = false;

            int n = myTxBlkSplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxBlkSplitters[0];
                // This is set first so the share reads the horizontal orientation.
                Splitter.Orientation = Orientation.Horizontal;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in myTxBlkSplitters)
            {
                mySplitContainers.Orientation = Orientation.Horizontal;
                mySplitContainers.Cursor = Cursors.HSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429BLK")
                    {
                        UCtrlTx429BLK myUCtrlTx429Blk = (UCtrlTx429BLK)myControl;
                        myUCtrlTx429Blk.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTx429BLK")
                    {
                        UCtrlTx429BLK myUCtrlTx429Blk = (UCtrlTx429BLK)myControl;
                        myUCtrlTx429Blk.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a block pane through the same steps as adding a transmit pane, with the same limit
        /// of one to nine existing containers.
        /// </summary>
        private void mnuNewTxBlkPane_Click(object sender, EventArgs e)
        {
            SplitContainer Splitter;
            int GrandTotal;
            GrandTotal = myTxBlkSplitters.Count;
            if (GrandTotal > 0 && GrandTotal <= 9)
            {
                // Example: with 2 block panes and a stored height of 600 in horizontal layout,
                // each of the 3 panes gets 200.
                int tempSplitterDistance = GetSplitterDistance(GrandTotal + 1);

                SetSplitterDistance(tempSplitterDistance);

                Splitter = (SplitContainer)myTxBlkSplitters[GrandTotal - 1];
                // The innermost block container opens its Panel2 to host the new one.
                Splitter.Panel2Collapsed = false;

                SplitContainer SplitContainerNew = new SplitContainer();

                SplitContainerNew.Orientation = Splitter.Orientation;
                SplitContainerNew.Cursor = Splitter.Cursor;
                SplitContainerNew.Dock = Splitter.Dock;
                SplitContainerNew.SplitterDistance = tempSplitterDistance;

                SplitContainerNew.Panel2Collapsed = true;
                SplitContainerNew.BorderStyle = BorderStyle.Fixed3D;

                myTxBlkSplitters.Add(SplitContainerNew);

                Splitter.Panel2.Controls.Add(SplitContainerNew);

                // The new block control goes into the new container's Panel1 once the container is
                // listed and nested.
                AddUCtrlTx429Blk(SplitContainerNew.Panel1);
            }
        }

        /// <summary>
        /// Closes the last block pane when more than two exist, then spreads the remaining panes
        /// evenly.
        /// </summary>
        private void mnuCloseTxBlkPane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = myTxBlkSplitters.Count;
            if (GrandTotal > 2)
            {
                // This container's Panel2 holds the pane being closed.
                SplitContainer Splitter = (SplitContainer)myTxBlkSplitters[GrandTotal - 2];
                Splitter.Panel2.Controls.Clear();
                Splitter.Panel2Collapsed = true;

                ((SplitContainer)myTxBlkSplitters[GrandTotal - 1]).Dispose();
                myTxBlkSplitters.RemoveAt(GrandTotal - 1);
                // The last entry of myUCtrlTx429Blk goes with the closed pane.
                myUCtrlTx429Blk.RemoveAt(myUCtrlTx429Blk.Count - 1);

                GrandTotal = myTxBlkSplitters.Count;
                // The share is recomputed for the reduced count, so with 3 panes left and a stored
                // width of 900 each gets 300.
                int tempSplitterDistance = GetSplitterDistance(GrandTotal);
                SetSplitterDistance(tempSplitterDistance);
            }
        }

        /// <summary>
        /// Switches the trap panes to side-by-side layout. The share uses the Trap stored sizes
        /// while the trap sub-page is selected.
        /// </summary>
        private void mnuVerticalTrapPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalTrapPanes.Checked = false;
            mnuVerticalTrapPanes.Checked = true;

            int n = myTrapSplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTrapSplitters[0];
                // This is set before the share is computed because the getter reads this
                // orientation.
                Splitter.Orientation = Orientation.Vertical;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in myTrapSplitters)
            {
                mySplitContainers.Orientation = Orientation.Vertical;
                mySplitContainers.Cursor = Cursors.VSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    // Trap panes hold receive controls, so the match is on the UCtrlRx429 name.
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Stacked counterpart of the trap vertical handler, dividing the Trap stored height.
        /// </summary>
        private void mnuHorizontalTrapPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalTrapPanes.Checked = true;
            mnuVerticalTrapPanes.Checked = false;

            int n = myTrapSplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTrapSplitters[0];
                // This is set first so the share comes from the height.
                Splitter.Orientation = Orientation.Horizontal;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in myTrapSplitters)
            {
                mySplitContainers.Orientation = Orientation.Horizontal;
                mySplitContainers.Cursor = Cursors.HSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a trap pane through the same steps as the transmit case, with the limit of one to
        /// nine existing containers.
        /// </summary>
        private void mnuNewTrapPane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = myTrapSplitters.Count;
            if (GrandTotal > 0 && GrandTotal <= 9)
            {
                // Example: 1 trap pane and a stored width of 800 in vertical layout give 800 / 2 =
                // 400 for both panes.
                int tempSplitterDistance = GetSplitterDistance(GrandTotal + 1);

                SetSplitterDistance(tempSplitterDistance);

                SplitContainer Splitter = (SplitContainer)myTrapSplitters[GrandTotal - 1];
                Splitter.Panel2Collapsed = false;

                SplitContainer SplitContainerNew = new SplitContainer();

                SplitContainerNew.Orientation = Splitter.Orientation;
                SplitContainerNew.Cursor = Splitter.Cursor;
                SplitContainerNew.Dock = Splitter.Dock;
                SplitContainerNew.SplitterDistance = tempSplitterDistance;

                SplitContainerNew.Panel2Collapsed = true;
                SplitContainerNew.BorderStyle = BorderStyle.Fixed3D;

                myTrapSplitters.Add(SplitContainerNew);

                Splitter.Panel2.Controls.Add(SplitContainerNew);

                // The new receive control for the trap list goes into the new container's Panel1.
                AddUCtrlTrap429(SplitContainerNew.Panel1);
            }
        }

        /// <summary>
        /// Closes the last trap pane when more than two exist and spreads the remaining ones
        /// evenly.
        /// </summary>
        private void mnuCloseTrapPane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = myTrapSplitters.Count;
            if (GrandTotal > 2)
            {
                SplitContainer Splitter = (SplitContainer)myTrapSplitters[GrandTotal - 2];
                Splitter.Panel2.Controls.Clear();
                Splitter.Panel2Collapsed = true;

                ((SplitContainer)myTrapSplitters[GrandTotal - 1]).Dispose();
                myTrapSplitters.RemoveAt(GrandTotal - 1);
                // The last entry of myUCtrlRx429Trap is dropped together with the pane.
                myUCtrlRx429Trap.RemoveAt(myUCtrlRx429Trap.Count - 1);

                GrandTotal = myTrapSplitters.Count;
                int tempSplitterDistance = GetSplitterDistance(GrandTotal);
                SetSplitterDistance(tempSplitterDistance);
            }
        }

        /// <summary>
        /// Switches the summary panes to side-by-side layout. These also hold controls named
        /// UCtrlRx429, and the share uses the Summary stored sizes.
        /// </summary>
        private void mnuVerticalSumPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalSumPanes.Checked = false;
            mnuVerticalSumPanes.Checked = true;

            int n = mySummarySplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)mySummarySplitters[0];
                // This is set before the share is computed so the width is the axis divided.
                Splitter.Orientation = Orientation.Vertical;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in mySummarySplitters)
            {
                mySplitContainers.Orientation = Orientation.Vertical;
                mySplitContainers.Cursor = Cursors.VSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Stacked counterpart of the summary vertical handler, dividing the Summary stored height.
        /// </summary>
        private void mnuHorizontalSumPanes_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalSumPanes.Checked = true;
            mnuVerticalSumPanes.Checked = false;

            int n = mySummarySplitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)mySummarySplitters[0];
                // This is set first so the share reads the horizontal orientation.
                Splitter.Orientation = Orientation.Horizontal;
                tempSplitterDistance = GetSplitterDistance(n);
            }

            foreach (SplitContainer mySplitContainers in mySummarySplitters)
            {
                mySplitContainers.Orientation = Orientation.Horizontal;
                mySplitContainers.Cursor = Cursors.HSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRx429")
                    {
                        UCtrlRx429 myUCtrlRx429 = (UCtrlRx429)myControl;
                        myUCtrlRx429.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a summary pane through the same steps as the other lists, with the limit of one to
        /// nine existing containers.
        /// </summary>
        private void mnuNewSumPane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = mySummarySplitters.Count;
            if (GrandTotal > 0 && GrandTotal <= 9)
            {
                // Example: 4 summary panes and a stored height of 1000 in horizontal layout give
                // 1000 / 5 = 200 each.
                int tempSplitterDistance = GetSplitterDistance(GrandTotal + 1);

                SetSplitterDistance(tempSplitterDistance);

                SplitContainer Splitter = (SplitContainer)mySummarySplitters[GrandTotal - 1];
                Splitter.Panel2Collapsed = false;

                SplitContainer SplitContainerNew = new SplitContainer();

                SplitContainerNew.Orientation = Splitter.Orientation;
                SplitContainerNew.Cursor = Splitter.Cursor;
                SplitContainerNew.Dock = Splitter.Dock;
                SplitContainerNew.SplitterDistance = tempSplitterDistance;

                SplitContainerNew.Panel2Collapsed = true;
                SplitContainerNew.BorderStyle = BorderStyle.Fixed3D;

                mySummarySplitters.Add(SplitContainerNew);

                Splitter.Panel2.Controls.Add(SplitContainerNew);

                // The new summary control goes into the new container's Panel1.
                AddUCtrlSum429(SplitContainerNew.Panel1);
            }
        }

        /// <summary>
        /// Closes the last summary pane when more than two exist and spreads the remaining ones
        /// evenly.
        /// </summary>
        private void mnuCloseSumPane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = mySummarySplitters.Count;
            if (GrandTotal > 2)
            {
                SplitContainer Splitter = (SplitContainer)mySummarySplitters[GrandTotal - 2];
                Splitter.Panel2.Controls.Clear();
                Splitter.Panel2Collapsed = true;

                ((SplitContainer)mySummarySplitters[GrandTotal - 1]).Dispose();
                mySummarySplitters.RemoveAt(GrandTotal - 1);
                // The last entry of myUCtrlRx429Sum is dropped together with the pane.
                myUCtrlRx429Sum.RemoveAt(myUCtrlRx429Sum.Count - 1);

                GrandTotal = mySummarySplitters.Count;
                int tempSplitterDistance = GetSplitterDistance(GrandTotal);
                SetSplitterDistance(tempSplitterDistance);
            }
        }

        /// <summary>
        /// Serial transmit panes use the list overloads, so the share comes from the first
        /// container's live size rather than from a stored size or the selected tab.
        /// </summary>
        private void mnuVerticalTxRS232Pane_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalTxRS232Pane.Checked = false;
            mnuVerticalTxRS232Pane.Checked = true;

            int n = myTxRS232Splitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxRS232Splitters[0];
                Splitter.Orientation = Orientation.Vertical;
                // This is read after the orientation change so it divides the live width. Example:
                // 2 panes in a first container 1000 wide give 500.
                tempSplitterDistance = GetSplitterDistance(myTxRS232Splitters, n);
            }

            foreach (SplitContainer mySplitContainers in myTxRS232Splitters)
            {
                mySplitContainers.Orientation = Orientation.Vertical;
                mySplitContainers.Cursor = Cursors.VSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    // Only controls named UCtrlTxRs232 are set to fill their panel.
                    if (myControl.GetType().Name == "UCtrlTxRs232")
                    {
                        UCtrlTxRs232 myUCtrlRs232 = (UCtrlTxRs232)myControl;
                        myUCtrlRs232.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTxRs232")
                    {
                        UCtrlTxRs232 myUCtrlRs232 = (UCtrlTxRs232)myControl;
                        myUCtrlRs232.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Stacked counterpart of the serial transmit vertical handler, dividing the first
        /// container's live height.
        /// </summary>
        private void mnuHorizontalTxRS232Pane_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalTxRS232Pane.Checked = true;
            mnuVerticalTxRS232Pane.Checked = false;

            int n = myTxRS232Splitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myTxRS232Splitters[0];
                Splitter.Orientation = Orientation.Horizontal;
                // This runs after the orientation change, so the live height is the axis divided.
                tempSplitterDistance = GetSplitterDistance(myTxRS232Splitters, n);
            }

            foreach (SplitContainer mySplitContainers in myTxRS232Splitters)
            {
                mySplitContainers.Orientation = Orientation.Horizontal;
                mySplitContainers.Cursor = Cursors.HSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTxRs232")
                    {
                        UCtrlTxRs232 myUCtrlRs232 = (UCtrlTxRs232)myControl;
                        myUCtrlRs232.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlTxRs232")
                    {
                        UCtrlTxRs232 myUCtrlRs232 = (UCtrlTxRs232)myControl;
                        myUCtrlRs232.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a serial transmit pane through the same chain steps, sized by the list overloads
        /// and limited to one to nine existing containers.
        /// </summary>
        private void mnuNewTxRS232Pane_Click(object sender, EventArgs e)
        {
            SplitContainer Splitter;
            int GrandTotal;
            GrandTotal = myTxRS232Splitters.Count;
            if (GrandTotal > 0 && GrandTotal <= 9)
            {
                // Example: 2 panes and a vertical first container 900 wide give 900 / 3 = 300 for
                // all three.
                int tempSplitterDistance = GetSplitterDistance(myTxRS232Splitters, GrandTotal + 1);

                // This resizes only the existing serial containers; the new one gets the same
                // value below.
                SetSplitterDistance(myTxRS232Splitters, tempSplitterDistance);

                Splitter = (SplitContainer)myTxRS232Splitters[GrandTotal - 1];
                Splitter.Panel2Collapsed = false;

                SplitContainer SplitContainerNew = new SplitContainer();

                SplitContainerNew.Orientation = Splitter.Orientation;
                SplitContainerNew.Cursor = Splitter.Cursor;
                SplitContainerNew.Dock = Splitter.Dock;
                SplitContainerNew.SplitterDistance = tempSplitterDistance;

                SplitContainerNew.Panel2Collapsed = true;
                SplitContainerNew.BorderStyle = BorderStyle.Fixed3D;

                myTxRS232Splitters.Add(SplitContainerNew);

                Splitter.Panel2.Controls.Add(SplitContainerNew);

                // The new serial transmit control goes into the new container's Panel1.
                AddUCtrlTxRS232(SplitContainerNew.Panel1);
            }
        }

        /// <summary>
        /// Closes the last serial transmit pane when more than two exist and spreads the rest
        /// evenly using the first container's live size.
        /// </summary>
        private void mnuCloseTxRS232Pane_Click(object sender, EventArgs e)
        {
            int GrandTotal;
            GrandTotal = myTxRS232Splitters.Count;
            if (GrandTotal > 2)
            {
                SplitContainer Splitter = (SplitContainer)myTxRS232Splitters[GrandTotal - 2];
                // Clear detaches the nested container, which is then disposed along with its
                // controls.
                Splitter.Panel2.Controls.Clear();
                Splitter.Panel2Collapsed = true;

                ((SplitContainer)myTxRS232Splitters[GrandTotal - 1]).Dispose();
                myTxRS232Splitters.RemoveAt(GrandTotal - 1);

                GrandTotal = myTxRS232Splitters.Count;
                // Example: 3 panes left in a first container 900 wide give 300 each.
                int tempSplitterDistance = GetSplitterDistance(myTxRS232Splitters, GrandTotal);
                SetSplitterDistance(myTxRS232Splitters, tempSplitterDistance);
            }
        }

        /// <summary>
        /// Switches the serial receive panes to side-by-side layout, with the share taken from the
        /// first container's live width through the list overloads.
        /// </summary>
        private void mnuVerticalRxRS232Pane_Click(object sender, EventArgs e)
        {
            int tempSplitterDistance = 0;
            mnuHorizontalRxRS232Pane.Checked = false;
            mnuVerticalRxRS232Pane.Checked = true;

            int n = myRxRS232Splitters.Count;

            // Only need to manage the Orientation of 1st splitter
            // because others' will be managed on initial/first splitting
            if (n > 0)
            {
                // Duplicated settings - only use the 1st Splitter Container
                SplitContainer Splitter = (SplitContainer)myRxRS232Splitters[0];
                Splitter.Orientation = Orientation.Vertical;
                // This is read after the orientation is set, so the width is divided. Example: 3
                // panes in 1200 give 400.
                tempSplitterDistance = GetSplitterDistance(myRxRS232Splitters, n);
            }

            foreach (SplitContainer mySplitContainers in myRxRS232Splitters)
            {
                mySplitContainers.Orientation = Orientation.Vertical;
                mySplitContainers.Cursor = Cursors.VSplit;
                mySplitContainers.SplitterDistance = tempSplitterDistance;

                foreach (Control myControl in mySplitContainers.Panel1.Controls)
                {
                    // Only controls named UCtrlRxRs232 are set to fill their panel; nested
                    // containers are skipped.
                    if (myControl.GetType().Name == "UCtrlRxRs232")
                    {
                        UCtrlRxRs232 myUCtrlRs232 = (UCtrlRxRs232)myControl;
                        myUCtrlRs232.Dock = DockStyle.Fill;
                    }
                }

                foreach (Control myControl in mySplitContainers.Panel2.Controls)
                {
                    if (myControl.GetType().Name == "UCtrlRxRs232")
                    {
                        UCtrlRxRs232 myUCtrlRs232 = (UCtrlRxRs232)myControl;
                        myUCtrlRs232.Dock = DockStyle.Fill;
                    }
                }
            }
        }
    }
}
