/*
 * Declares the handler types the RS-232 panes use to forward a sub-control's event together with
 * the pane that raised it. These have the same names as the ATG422 handlers but live in their own
 * namespace, so they are separate types.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;

namespace ATGRS232
{
    /// <summary>
    /// Handler shapes of the RS-232 panes: the sub-control's sender and arguments, then the pane
    /// that raised the event.
    /// </summary>
    public delegate void swhRefresh_OnStateChamged(object sender, ActionEventArgs e, object container);
    public delegate void cboLChannel_OnSelectedIndexChannel(object sender, EventArgs e, object container);
    public delegate void cboSpeed_OnSelectedIndexChanged(object sender, EventArgs e, object container);
    public delegate void cmdClear_OnClick(object sender, EventArgs e, object container);
    public delegate void cboOpenFile_OnClick(object sender, EventArgs e, object container);
    /// <summary>
    /// Carries KeyPressEventArgs, so a handler can read the key or set Handled on the same
    /// arguments object the text box raised.
    /// </summary>
    public delegate void txtCharacters_OnKeyPress(object sender, KeyPressEventArgs e, object container);
    public delegate void swhRefresh_OnStateChangedRx(object sender, ActionEventArgs e, object container);
    public delegate void cboLChannel_OnSelectedIndexRxChannel(object sender, EventArgs e, object container);
    public delegate void cboSpeed_OnSelectedIndexChangedRx(object sender, EventArgs e, object container);
    public delegate void cmdReset_OnClickRx(object sender, EventArgs e, object container);
    /// <summary>
    /// Used by UCtrlRxRs232 for its buffer-size box, which the designer limits to 0 through 65535.
    /// </summary>
    public delegate void numBufferSize_OnValueChanged(object sender, EventArgs e, object container);
}
