/*
 * Checks the switch and knob wrappers on their own: each switch passes its inner control's change
 * on with that control as sender, and the knob composes its command text before raising its event.
 */
using ATGUI;
using NationalInstruments.UI;
using Xunit;

// Windows Forms controls and the program's form are made one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ATGUITests
    {
        [Fact]
        public void SwitchesPassInnerStateChangeOn()
        {
            UCtrlHSwitch hswitch = new UCtrlHSwitch();
            object hsender = null;
            hswitch.UCtrlStateChanged += (s, e) => hsender = s;
            hswitch.SwitchCtrl.Value = true;
            // The sender is the inner switch, not the wrapper.
            Assert.Same(hswitch.SwitchCtrl, hsender);

            UCtrlVSwitch vswitch = new UCtrlVSwitch();
            object vstate = null, vvalue = null;
            vswitch.UCtrlStateChanged += (s, e) => vstate = s;
            vswitch.UCtrlValueChanged += (s, e) => vvalue = s;
            vswitch.SwitchCtrl.Value = true;
            Assert.Same(vswitch.SwitchCtrl, vstate);
            Assert.Same(vswitch.SwitchCtrl, vvalue);
        }

        [Fact]
        public void KnobSetsCommandBeforeRaising()
        {
            UCtrlKnob knob = new UCtrlKnob();
            knob.CommandName = "RATE";
            string seen = null;
            knob.UCtrlAfterChangeValue += (s, e) => seen = knob.CommandSend;

            knob.KnobCtrl.Value = 5;

            // The handler read CommandSend while the event ran, so the text was composed before
            // raising.
            Assert.Equal("RATE = 5", seen);
        }
    }
}
