/*
 * Declares a switch-control contract with the same four members as IUCtrlHSwitch, but as a
 * separate interface with its own state-change delegate.
 */
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.ComponentModel;

namespace ATGUI
{
    /// <summary>
    /// Matches HSwitch_OnStateChanged's parameters but is a distinct type, so instances of one
    /// don't convert to the other.
    /// </summary>
    public delegate void OnStateChanged(object sender, ActionEventArgs e);

    internal interface IUCtrlVSwitch
     {
        [Description("Gets or Sets the command string to send when the status is On.")]
        string CommandOn { get; set; }

        [Description("Gets or Sets the command string to send when the status is Off.")]
        string CommandOff { get; set; }

        [Description("Gets or Sets the command name string.")]
        string CommandName { get; set; }

        [Description("Gets or Sets the properties National Instrument Switch")]
        NationalInstruments.UI.WindowsForms.Switch SwitchCtrl { get; set; }


    }

}
