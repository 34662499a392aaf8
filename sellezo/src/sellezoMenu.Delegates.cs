namespace sellezo {
	using System.Windows.Forms;

	
    partial class sellezoMenu {
        /// <summary>
		/// Delegato su funzione per l'aggiornamento dei componenti della finestra,
		/// invocata dal parser.
		/// </summary>
		private delegate void RefreshControlsShowDelegate(Control ctrl, string cmdname, string strvalue);

		/// <summary>
		/// Delegato su funzione per l'aggiornamento dei componenti della finestra,
		/// invocata dal parser.
		/// </summary>
		private delegate void ShowErrorIndicatorDelegate(Control ctrl, string msg, string strvalue, bool writetolog);
	}
}
