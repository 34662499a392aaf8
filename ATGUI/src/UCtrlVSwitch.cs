/*
 * Hosts one designer-made vertical toggle switch and re-raises its value changes and its state
 * changes through two events, passing on the switch's own sender and arguments. The command
 * strings are stored for callers only, and the switch is reachable both through the public
 * niSwitch field and through SwitchCtrl.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace ATGUI
{
    public partial class UCtrlVSwitch : UserControl, IUCtrlVSwitch
    {

        /// <summary>
        /// Synchronized event accessors lock on the instance while handlers are added or removed.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event OnStateChanged UCtrlStateChanged;

        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event OnValueChanged UCtrlValueChanged;

        private string _CommandOn;
        public string CommandOn
        {
            get { return _CommandOn; }
            set { _CommandOn = value; }
        }

        private string _CommandOff;
        public string CommandOff
        {
            get { return _CommandOff; }
            set { _CommandOff = value; }
        }

        private string _CommandName;
        public string CommandName
        {
            get { return _CommandName; }
            set { _CommandName = value; }
        }

       

        public UCtrlVSwitch()
        {
            InitializeComponent();

   

        }


        private NationalInstruments.UI.WindowsForms.Switch _SwitchCtrl;
        public NationalInstruments.UI.WindowsForms.Switch SwitchCtrl
        {
            // Returns the designer-created niSwitch, the same object as the public field, until
            // another switch is assigned.
            get { return _SwitchCtrl ?? niSwitch; }
            // Assigning another switch changes only the getter's result; both events stay wired to
            // niSwitch.
            set { _SwitchCtrl = value; }
        }

        private void niSwitch_ValueChanged(object sender, EventArgs e)
        {
            // Forwarded only when a handler is attached; otherwise the change is dropped.
            if (UCtrlValueChanged != null)
                UCtrlValueChanged(sender, e);
        }

        private void niSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (UCtrlStateChanged != null)
                UCtrlStateChanged(sender, e);
        }

    }
}
