/*
 * Wraps a knob that snaps to major and minor ticks. After each value change, it records a text
 * command and re-raises the change through UCtrlAfterChangeValue.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace ATGUI
{
    public partial class UCtrlKnob : UserControl, IUCtrlKnob
    {

        private string _CommandSend;
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event OnAfterChangeValue UCtrlAfterChangeValue;  


        public string CommandSend
        {
            get { return _CommandSend; }
            set { _CommandSend = value; }
        }

        private string _CommandName;
        public string CommandName
        {
            get { return _CommandName; }
            set { _CommandName = value; }
        }

        public NationalInstruments.UI.WindowsForms.Knob KnobCtrl
        {
            get { return niKnob; }
        }

   
        public UCtrlKnob()
        {
            InitializeComponent();

        }

        private void niKnob_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (UCtrlAfterChangeValue != null)
            {
                // CommandSend is rebuilt only when a handler is attached, and before the event
                // fires so handlers can read it; CommandName "Gain" with value 5 gives "Gain = 5".
                CommandSend = CommandName + " = " + e.NewValue.ToString();
                UCtrlAfterChangeValue(sender, e);
            }
        }

    }
}
