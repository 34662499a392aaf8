namespace sellezo {
	using System.Runtime.InteropServices;

	/// <summary>
	///	Gestisce il sistema di help integrato del SO Windows.
	/// </summary>
	internal class sellezoHelp {
		//	Costanti da utilizzare all' interno della funzione WinHelp.
		private const uint HELP_CONTEXT = 0x0001;
		/// <summary>
		/// HELP_CONTENTS opens the contents page; the dwData argument is ignored for it, so 0 is
		/// passed.
		/// </summary>
		private const uint HELP_CONTENTS = 0x0003;
		/// <summary>
		/// HELP_PARTIALKEY with an empty keyword opens the keyword search (index) dialog.
		/// </summary>
		private const uint HELP_PARTIALKEY = 0x0105;

		/// <summary>
		/// Chiamata alla funzione Windows che attiva il sistema di help.
		/// </summary>
		/// <param name="hWndMain">Handle del form chiamante.</param>
		/// <param name="lpszHelp">Path al file di help.</param>
		[DllImport("user32", EntryPoint="WinHelp")]
		static extern bool WinHelp(System.IntPtr hWndMain, string lpszHelp, uint uCommand, System.UIntPtr dwData); 

		/// <summary>
		/// The same call with dwData pointing to a keyword string.
		/// </summary>
		[DllImport("user32", EntryPoint="WinHelp")]
		static extern bool WinHelp(System.IntPtr hWndMain, string lpszHelp, uint uCommand, string dwData); 

		/// <summary>
		/// Apre il sistema di help sui contenuti.
		/// </summary>
		public void OpenHelpContents(System.IntPtr hWndMain, string pathname){
			// Any failure of the native help call is swallowed, so a missing help file never
			// reaches the form.
			try{
				WinHelp(hWndMain, pathname, HELP_CONTENTS, System.UIntPtr.Zero);
			}
			catch{
			}
		}

		/// <summary>
		/// Apre il sistema di help sulla ricerca di parole chiave.
		/// </summary>
		public void OpenSearchHelp(System.IntPtr hWndMain, string pathname){
			try{
				WinHelp(hWndMain, pathname, HELP_PARTIALKEY, "");
			}
			catch{
			}
		}
	}
}
