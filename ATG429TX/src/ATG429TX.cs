/*
 * Declares the shared vocabulary for a transmit grid UI: delegate types that mirror WinForms and
 * NationalInstruments.UI event handler signatures with an extra `object container` argument, and
 * enums that give fixed column indexes for each grid display format. There are two parallel sets,
 * a plain one and a `TxBlk` one. The block enums put a position column at index 0, shift every
 * other column right by one and have no rate column. Code that reads or writes grid cells by these
 * indexes relies on the grid's columns being created in exactly this order.
 */
using System;
using System.Windows.Forms;


namespace ATG429TX
{
    /// <summary>
    /// Each delegate keeps the standard sender and event-args pair of its control event and appends
    /// `container`, so a handler can be given an extra object alongside the usual event data.
    /// </summary>
    public delegate void dgdTx429_OnClickEvent(object sender, DataGridViewCellEventArgs e, object container);
    public delegate void dgdTx429_OnUserDeletedRow(object sender, DataGridViewRowEventArgs e, object container);
    public delegate void dgdTx429_OnCellEndEdit(object sender, DataGridViewCellEventArgs e, object container);
    public delegate void dgdTx429_OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e, object container);
    public delegate void cboLChannel_OnSelectedIndexChannel(object sender, EventArgs e, object container);
    public delegate void chkEnable_OnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void dgdTx429_OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e, object container);
    public delegate void optFields_OnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void optHex_OnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void optEngUnits_OnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void dgdTxData_OnCellValueChanged(object sender, DataGridViewCellEventArgs e, object container);
    public delegate void cmdReset_OnClick(object sender, EventArgs e, object container);
    public delegate void swhBitRate_OnStateChamged(object sender, NationalInstruments.UI.ActionEventArgs e, object container);
    public delegate void swhParity_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e, object container);
    public delegate void swhRefresh_OnStateChamged(object sender, NationalInstruments.UI.ActionEventArgs e, object container);
    public delegate void dgdTX429_OnUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e, object container);
    public delegate void dgdTxData_OnRowsAdded(object sender, DataGridViewRowsAddedEventArgs e, object container);
    public delegate void optBinary_OnCheckedChanged(object sender, EventArgs e, object container);
    /// <summary>
    /// Column order for the engineering-units view: label first, then data with its units, then
    /// SSM, parity, rate and the active flag at index 6.
    /// </summary>
    public enum engcols
    {
        labelcol = 0,
        datacol = 1,
        unitscol = 2,
        ssmcol = 3,
        paritycol = 4,
        ratecol = 5,
        activecol = 6
    }
    /// <summary>
    /// Column order for the fields view, which runs parity, SSM, data, SDI, label, with rate and
    /// active after them. Index 0 means parity here but label in `engcols`, so an index is only
    /// valid with the enum of the format currently shown.
    /// </summary>
    public enum fieldscols
    {
        paritycol = 0,
        ssmcol = 1,
        datacol = 2,
        sdicol = 3,
        labelcol = 4,
        ratecol = 5,
        activecol = 6
    }
    /// <summary>
    /// Column order for the hex view, which has no SSM, SDI or units columns, so rate and active
    /// sit at 3 and 4 rather than 5 and 6.
    /// </summary>
    public enum hexcols
    {
        paritycol = 0,
        datacol = 1,
        labelcol = 2,
        ratecol = 3,
        activecol = 4
    }
    /// <summary>
    /// Column order for the binary view: one column per bit from bit32 down to bit9, which is 24
    /// columns at indexes 0 to 23. Label, rate and active follow at 24, 25 and 26.
    /// </summary>
    public enum bincols
    {
        bit32col = 0,
        bit31col = 1,
        bit30col = 2,
        bit29col = 3,
        bit28col = 4,
        bit27col = 5,
        bit26col = 6,
        bit25col = 7,
        bit24col = 8,
        bit23col = 9,
        bit22col = 10,
        bit21col = 11,
        bit20col = 12,
        bit19col = 13,
        bit18col = 14,
        bit17col = 15,
        bit16col = 16,
        bit15col = 17,
        bit14col = 18,
        bit13col = 19,
        bit12col = 20,
        bit11col = 21,
        bit10col = 22,
        bit9col = 23,
        labelcol = 24,
        ratecol = 25,
        activecol = 26
    }
    /// <summary>
    /// One combined layout holding every column of every view. Index 0 to 5 are the fields-view
    /// columns, 6 to 29 are the 24 bit columns from bit32 to bit9, and 30 to 34 hold the label
    /// name, units, engineering data, hex data and active flag.
    /// </summary>
    public enum txformatcols
    {
        paritycol = 0,
        ssmcol = 1,
        datacol = 2,
        sdicol = 3,
        labelcol = 4,
        ratecol = 5,
        bit32col = 6,
        bit31col = 7,
        bit30col = 8,
        bit29col = 9,
        bit28col = 10,
        bit27col = 11,
        bit26col = 12,
        bit25col = 13,
        bit24col = 14,
        bit23col = 15,
        bit22col = 16,
        bit21col = 17,
        bit20col = 18,
        bit19col = 19,
        bit18col = 20,
        bit17col = 21,
        bit16col = 22,
        bit15col = 23,
        bit14col = 24,
        bit13col = 25,
        bit12col = 26,
        bit11col = 27,
        bit10col = 28,
        bit9col = 29,
        /// <summary>
        /// These trailing members have no counterpart in `fieldscols` or `bincols`. Code that
        /// copies between this layout and a view layout therefore cannot reuse the view's index
        /// numbers.
        /// </summary>
        labelname = 30,
        units = 31,
        dataeng = 32,
        datahex = 33,
        activecol = 34
    }
    /// <summary>
    /// Same pattern as the delegates above, with `container` appended to the standard event
    /// signature. From here on the names carry a `TxBlk` infix, giving a separate set of handler
    /// types for the block variant.
    /// </summary>
    public delegate void txlabelDataBindingSource_OnBindingComplete(object sender, BindingCompleteEventArgs e, object container);
    public delegate void numRate_TxBlkOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e, object container);
    public delegate void numRate_TxBlkMouseDown(object sender, System.Windows.Forms.MouseEventArgs e, object container);
    public delegate void numRate_TxBlkOnLeaveNumericRate(object sender, EventArgs e, object container);
    public delegate void dgdTx429_TxBlkOnClickEvent(object sender, DataGridViewCellEventArgs e, object container);
    public delegate void dgdTx429_TxBlkOnUserDeletedRow(object sender, DataGridViewRowEventArgs e, object container);
    public delegate void dgdTx429_TxBlkOnCellEndEdit(object sender, DataGridViewCellEventArgs e, object container);
    public delegate void dgdTx429_TxBlkOnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e, object container);
    public delegate void cboLChannel_TxBlkOnSelectedIndexChannel(object sender, EventArgs e, object container);
    public delegate void dgdTx429_TxBlkOnCellValidating(object sender, DataGridViewCellValidatingEventArgs e, object container);
    public delegate void swhParity_TxBlkOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e, object container);
    public delegate void swhBitRate_TxBlkOnStateChamged(object sender, NationalInstruments.UI.ActionEventArgs e, object container);
    public delegate void swhRefresh_TxBlkOnStateChamged(object sender, NationalInstruments.UI.ActionEventArgs e, object container);
    public delegate void dgdTxData_TxBlkOnCellValueChanged(object sender, DataGridViewCellEventArgs e, object container);
    public delegate void cmdReset_TxBlkOnClick(object sender, EventArgs e, object container);
    public delegate void dgdTX429_TxBlkOnUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e, object container);
    public delegate void chkEnable_TxBlkOnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void dgdTxData_TxBlkOnRowsAdded(object sender, DataGridViewRowsAddedEventArgs e, object container);
    public delegate void optFields_TxBlkOnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void optHex_TxBlkOnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void optEngUnits_TxBlkOnCheckedChanged(object sender, EventArgs e, object container);
    public delegate void optBinary_TxBlkOnCheckedChanged(object sender, EventArgs e, object container);
    /// <summary>
    /// Block version of `engcols`. Every column is shifted one place right to make room for the
    /// position column at 0, and rate is dropped, so active stays at 6.
    /// </summary>
    public enum blkengcols
    {
        positioncol = 0,
        labelcol = 1,
        datacol = 2,
        unitscol = 3,
        ssmcol = 4,
        paritycol = 5,
        activecol = 6
    }
    /// <summary>
    /// Block version of `fieldscols`. Position comes first and rate is gone, so label moves from 4
    /// to 5 and active stays at 6.
    /// </summary>
    public enum blkfieldscols
    {
        positioncol = 0,
        paritycol = 1,
        ssmcol = 2,
        datacol = 3,
        sdicol = 4,
        labelcol = 5,
        activecol = 6
    }
    /// <summary>
    /// Block version of `hexcols`. Position at 0 pushes parity to 1 and data to 2, and active stays
    /// at 4 because rate is dropped.
    /// </summary>
    public enum blkhexcols
    {
        positioncol = 0,
        paritycol = 1,
        datacol = 2,
        labelcol = 3,
        activecol = 4
    }
    /// <summary>
    /// Block version of `bincols`. The 24 bit columns shift to indexes 1 to 24, with label at 25
    /// and active at 26.
    /// </summary>
    public enum blkbincols
    {
        positioncol = 0,
        bit32col = 1,
        bit31col = 2,
        bit30col = 3,
        bit29col = 4,
        bit28col = 5,
        bit27col = 6,
        bit26col = 7,
        bit25col = 8,
        bit24col = 9,
        bit23col = 10,
        bit22col = 11,
        bit21col = 12,
        bit20col = 13,
        bit19col = 14,
        bit18col = 15,
        bit17col = 16,
        bit16col = 17,
        bit15col = 18,
        bit14col = 19,
        bit13col = 20,
        bit12col = 21,
        bit11col = 22,
        bit10col = 23,
        bit9col = 24,
        labelcol = 25,
        activecol = 26
    }
    /// <summary>
    /// Combined block layout. It matches `txformatcols` up to label at 4 but has no rate column, so
    /// bit32 starts at 5 rather than 6 and every later index is one lower.
    /// </summary>
    public enum txblkformatcols
    {
        paritycol = 0,
        ssmcol = 1,
        datacol = 2,
        sdicol = 3,
        labelcol = 4,
        bit32col = 5,
        bit31col = 6,
        bit30col = 7,
        bit29col = 8,
        bit28col = 9,
        bit27col = 10,
        bit26col = 11,
        bit25col = 12,
        bit24col = 13,
        bit23col = 14,
        bit22col = 15,
        bit21col = 16,
        bit20col = 17,
        bit19col = 18,
        bit18col = 19,
        bit17col = 20,
        bit16col = 21,
        bit15col = 22,
        bit14col = 23,
        bit13col = 24,
        bit12col = 25,
        bit11col = 26,
        bit10col = 27,
        bit9col = 28,
        /// <summary>
        /// The combined block layout ends with position at 33 and has no active member, unlike
        /// `txformatcols`, which ends with active at 34.
        /// </summary>
        labelname = 29,
        units = 30,
        dataeng = 31,
        datahex = 32,
        position = 33
    }
    /// <summary>
    /// Selects which block column layout is in use. The values are 0 for fields, 1 for hex, 2 for
    /// engineering units and 3 for binary.
    /// </summary>
    public enum blkdataformat
    {
        fields = 0,
        hex = 1,
        engunits = 2,
        binary = 3
    }
    /// <summary>
    /// Carries the same four values as `blkdataformat`, so a format value can be cast between the
    /// two enums without changing meaning.
    /// </summary>
    public enum dataformat
    {
        fields = 0,
        hex = 1,
        engunits = 2,
        binary = 3
    }
}
