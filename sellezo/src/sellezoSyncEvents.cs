namespace sellezo {
	using System.Threading;

	/// <summary>
	///	Contiene i manipolatori per gestire	gli eventi di sincronizzazione tra la finestra principale di sellezoMenu
	///	e il thread di ricezione sellezoTCP.
	/// </summary>
	public class sellezoSyncEvents {
		EventWaitHandle _newItemEvent;
		EventWaitHandle _exitThreadEvent;
		WaitHandle[] _eventArray;

		/// <summary>
		/// The order of the handles in EventArray sets the index returned by WaitHandle.WaitAny: 0
		/// means a new item, 1 means exit.
		/// </summary>
		public sellezoSyncEvents() {
			//	Auto reset.
			_newItemEvent = new AutoResetEvent(false);

			//	Manual reset evento di uscita, un singolo evento semaforizza tutti i threads.
			_exitThreadEvent = new ManualResetEvent(false);

			// When both are signalled, WaitAny returns the lower index, so a pending new item is
			// seen before the exit request.
			_eventArray = new WaitHandle[2];
			_eventArray[0] = _newItemEvent;
			_eventArray[1] = _exitThreadEvent;
		}
		/// <summary>
		/// Evento di uscita dal sistema.
		/// </summary>
		public EventWaitHandle ExitThreadEvent { get { return _exitThreadEvent; } }
		/// <summary>
		///	Evento di emissione comando.
		/// </summary>
		public EventWaitHandle NewItemEvent { get { return _newItemEvent; } }

		/// <summary>
		/// Eventi del sistema.
		/// </summary>
		public WaitHandle[] EventArray { get { return _eventArray; } }
	}
}
