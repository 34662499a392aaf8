/*
 * Hosts one designer-made toggle switch that fills the control and re-raises its state changes
 * through UCtrlStateChanged. The three command strings are only stored here, for callers to set
 * and read.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace ATGUI
{
    public partial class UCtrlHSwitch : UserControl, IUCtrlHSwitch
    {
        /// <summary>
        /// Synchronized makes adding and removing handlers lock on the instance.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event HSwitch_OnStateChanged UCtrlStateChanged;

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

        public UCtrlHSwitch()
        {
            InitializeComponent();
        }

        private NationalInstruments.UI.WindowsForms.Switch _SwitchCtrl;
        public NationalInstruments.UI.WindowsForms.Switch SwitchCtrl
        {
            // The designer's switch until another one is assigned.
            get { return _SwitchCtrl ?? nihswitch; }
            // Assigning another switch changes only what the getter returns; state changes are
            // still forwarded from the designer's switch.
            set { _SwitchCtrl = value; }
        }

        private void nihswitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // With no handler attached, the change is dropped; the switch, not this control, is
            // passed as sender.
            if (UCtrlStateChanged != null)
                UCtrlStateChanged(sender, e);
        }

    }
}
