namespace sellezo {
	using System;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;

	/// <summary>
	/// Client link to the server. Each received line lands, without its CR LF, in the ring
	/// bufferSplit that sellezoParser.DoDecoding reads; a line cut by the end of a read is kept
	/// for the next one.
	/// </summary>
	public class sellezoTCP : IsmcTCP {
		sellezoMenu frm;
		object writeLock = new object();
		static readonly char[] crlf = new char[] { '\r', '\n' };

		private int _portNumber;
		public int portNumber { get { return _portNumber; } set { _portNumber = value; } }
		private string _ipAddress;
		public string ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
		private bool _optimisticConnection;
		public bool optimisticConnection { get { return _optimisticConnection; } set { _optimisticConnection = value; } }

		public TcpClient sClient = new TcpClient();

		/// <summary>
		/// Ring of 1025 slots, each the lines of one read. The writer wraps from slot 1024 to 0
		/// and sets ptrCircular, which the reader clears when it wraps in turn.
		/// </summary>
		public string[][] bufferSplit = new string[1025][];
		public volatile int ptrRead;
		public volatile int ptrWrite;
		public volatile bool ptrCircular;
		public AutoResetEvent doInterpret = new AutoResetEvent(false);

		public sellezoTCP(sellezoMenu fmain, sellezoSyncEvents e) {
			frm = fmain;
			for(int i = 0; i < bufferSplit.Length; i++) bufferSplit[i] = new string[0];
		}

		/// <summary>
		/// Tries a fresh connection; true only when it is connected.
		/// </summary>
		public bool connectToTCPServer() {
			sClient.Close();
			sClient = new TcpClient();
			try {
				sClient.Connect(ipAddress, portNumber);
			}
			catch {
			}
			return sClient.Connected;
		}

		/// <summary>
		/// Returns the number of bytes sent, 0 when the link is down.
		/// </summary>
		public int clientTCPWrite(byte[] bufferWrite) {
			lock(writeLock) {
				try {
					sClient.GetStream().Write(bufferWrite, 0, bufferWrite.Length);
					return bufferWrite.Length;
				}
				catch {
					return 0;
				}
			}
		}

		/// <summary>
		/// Starts receiving on a background thread and returns at once.
		/// </summary>
		public int clientTCPRead() {
			Thread reader = new Thread(ReceiveLines);
			reader.IsBackground = true;
			reader.Start(sClient);
			return 0;
		}

		void ReceiveLines(object client) {
			byte[] buffer = new byte[8192];
			string partial = string.Empty;
			int n;

			try {
				NetworkStream stream = ((TcpClient)client).GetStream();
				while((n = stream.Read(buffer, 0, buffer.Length)) > 0) {
					string data = partial + Encoding.ASCII.GetString(buffer, 0, n);
					int end = data.LastIndexOfAny(crlf) + 1;
					partial = data.Substring(end);
					string[] lines = data.Substring(0, end).Split(crlf, StringSplitOptions.RemoveEmptyEntries);
					if(lines.Length > 0) {
						bufferSplit[ptrWrite] = lines;
						if(ptrWrite + 1 > 1024) {
							ptrWrite = 0;
							ptrCircular = true;
						}
						else
							ptrWrite += 1;
						doInterpret.Set();
					}
				}
			}
			catch {
			}

			// Closed or broken link.
			frm.consolesystemState = statemachineStates.serverdisconnectState;
			frm.refreshControls(frm.connectionstatuspic, "", "OFF");
		}
	}
}
