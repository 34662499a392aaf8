/*
 * Declares a contract for a user control that wraps a National Instruments Switch and carries On,
 * Off and name command strings, alongside a delegate type for state-change handlers.
 */
using System.ComponentModel;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace ATGUI
{
    public delegate void HSwitch_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);

    internal interface IUCtrlHSwitch
    {
        [Description("Gets or Sets the command string to send when the status is On.")]
        string CommandOn { get; set; }

        [Description("Gets or Sets the command string to send when the status is Off.")]
        string CommandOff { get; set; }

        [Description("Gets or Sets the command name string.")]
        string CommandName { get; set; }

        /// <summary>
        /// Has a setter, so implementers may accept a replacement Switch instance.
        /// </summary>
        [Description("Gets or Sets the properties National Instrument Switch")]
        NationalInstruments.UI.WindowsForms.Switch SwitchCtrl { get; set; }
    }
}
