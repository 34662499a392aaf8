/*
 * Holds a fixed array of ten tab control and page pairs, plus a byte count that starts at zero.
 */
using System.Windows.Forms;

namespace sellezo {
	public class ctabCtrlsPages{
		public struct tabctrlpage{
			public TabControl ctrl;
			public TabPage page;
		};

		public ctabCtrlsPages() {
			this.SizeList = 0;
		}
		public byte SizeList;
		public tabctrlpage[] ListTabCtrlsPages = new tabctrlpage[10];
	}
}
