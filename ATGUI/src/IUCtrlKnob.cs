/*
 * Declares a contract for a user control that wraps a National Instruments Knob with two command
 * strings, plus handler delegates for value changes.
 */
using System;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.ComponentModel;

namespace ATGUI
{
    public delegate void OnValueChanged(object sender, EventArgs e);
    public delegate void OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    internal interface IUCtrlKnob
    {
        [Description("Gets or Sets the command string to send.")]
        string CommandSend { get; set; }

        [Description("Gets or Sets the command name string.")]
        string CommandName { get; set; }

        /// <summary>
        /// Getter only, unlike the switch contracts, so callers can configure the Knob but not
        /// replace it.
        /// </summary>
        [Description("Gets or Sets the properties National Instrument Knob")]
        NationalInstruments.UI.WindowsForms.Knob KnobCtrl { get; }
    }
}
