/*
 * Runs a decoding loop on its own thread that drains the split replies a sellezoTCP object stores
 * in a ring of slots. It reads at ptrRead until it meets ptrWrite, and sleeps on doInterpret when
 * there is nothing to read. Each reply token is routed to an Analyze method according to the tab
 * page and subpage names currently held in constGlobal. Those methods split a token of the form
 * KEY = VALUE at the first '=' and report CMD_FAILED replies. They treat the TX_NAMES, RX_NAMES,
 * USB and UUT keys alike, then update the panel of the visible page. The test executive variant
 * also checks trigger replies against the form's trigger fields and sets its result and triggerok.
 * RequestStop ends the loop by setting the stop flag and signalling the same event.
 */
namespace sellezo {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for sellezoParser.
	/// </summary>
	internal class sellezoParser {
		/// <summary>
		/// Shared with the receiving side: its bufferSplit slots, read and write indexes, circular
		/// flag and doInterpret event are read and changed here.
		/// </summary>
		sellezoTCP conversation;
		sellezoMenu frm;
		sellezoSyncEvents _syncEvents;
		/// <summary>
		/// Volatile so the decoding thread sees a stop request written by another thread on its
		/// next loop test.
		/// </summary>
		volatile bool _shouldStop;

		/// <summary>
		/// Il costruttore passa al parser gli handles degli eventi di sincronizzazione tra i threads.
		/// </summary>
		/// <param name="fmain"></param>
		/// <param name="e"></param>
		public sellezoParser(sellezoMenu fmain, sellezoSyncEvents e) {
			// Recupera un riferimento all'oggetto sellezoTCP contenente il buffer e le regole di gestione concorrenza.
			conversation = fmain.conversationHandle;
			frm = fmain;
			_syncEvents = e;
		}

		/// <summary>
		/// Reverses the bit order of a byte in place: bit i moves to bit 7-i. For example 0x01
		/// becomes 0x80, and 0x06 (00000110) becomes 0x60 (01100000).
		/// </summary>
		private static void Mirror429Label(ref byte label) {
			byte tmp=0;

			for(byte i=0; i<8; i++) {
				tmp |= (byte)(((label >> i) & 0x01) << (7-i));
			}

			label = tmp;
		}

		/// <summary>
		/// Interpretazione dei risultati dei comandi indirizzati al slave selezionato, risultati relativi alla receiver ARINC
		/// modalita' Summary.
		/// </summary>
		/// <param name="msg"></param>
		private void Analyze429RxSummaryMessage(string msg) {
			string s, value;
			int pos=0;

			try {
				// A token with no '=' or starting with '=' gives pos of -1 or 0 and is ignored
				// without any report.
				if((pos=msg.IndexOf('='))>0){
					s=msg.Substring(0, pos).TrimEnd(' ').ToUpper();
					// For "usb = on " the key becomes "USB" and the value "ON "; only the spaces
					// around the '=' are trimmed.
					value=msg.Substring(pos+1).TrimStart(' ').ToUpper();

					// Compares just the first ten characters, so "CMD_FAILED 3" also counts as a
					// failure, while a shorter value such as "CMD" does not.
					if(string.Compare(value, 0, "CMD_FAILED", 0, ("CMD_FAILED").Length)==0){
						frm.ShowErrorIndicator(frm.connectionstatuspic, msg, "Commands Failed", false);
						return;
					}

					switch(s){
						case "TX_NAMES":
							frm.AddNewTxChannel(value);
							break;
						case "RX_NAMES":
							frm.AddNewRxChannel(value);
							break;
						case "USB":
							frm.refreshControls(frm.usbstatuspic, s, value);
							break;
						case "UUT":
							// Any value containing PASS, such as "PASSED", lights the loopback
							// LED; every other value, including "FAIL", turns it off.
							value=(value.Contains("PASS")==true) ? "ON" : "OFF";
							frm.refreshControls(frm.uutloopbackled, s, value);
							break;
						default:
							// Only summary keys that mention BUFFER, ENABLE, SPEED or PARITY reach
							// the summary panel; other keys are dropped.
							if(s.Contains("BUFFER") || s.Contains("ENABLE") || s.Contains("SPEED") || s.Contains("PARITY")){
								frm.refreshControls(frm.splitRxSummary1, s, value);
							}
							break;
					}
				}
			}
			catch(Exception ex) {
				// Exceptions thrown while parsing or by the form's update methods end up here and
				// are reported with true as the last argument, unlike the CMD_FAILED path.
				frm.ShowErrorIndicator(frm.connectionstatuspic, "ARINC 429 Receiver Interpret :" + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// Interpretazione dei risultati dei comandi indirizzati al slave selezionato, risultati relativi alla receiver ARINC
		/// modalita' trap.
		/// </summary>
		/// <param name="msg"></param>
		private void Analyze429RxTrapMessage(string msg) {
			string s, value;
			int pos=0;

			try {
				if((pos=msg.IndexOf('='))>0){
					s=msg.Substring(0, pos).TrimEnd(' ').ToUpper();
					value=msg.Substring(pos+1).TrimStart(' ').ToUpper();

					if(string.Compare(value, 0, "CMD_FAILED", 0, ("CMD_FAILED").Length)==0){
						frm.ShowErrorIndicator(frm.connectionstatuspic, msg, "Commands Failed", false);
						return;
					}

					switch(s){
						case "TX_NAMES":
							frm.AddNewTxChannel(value);
							break;
						case "RX_NAMES":
							frm.AddNewRxChannel(value);
							break;
						case "USB":
							frm.refreshControls(frm.usbstatuspic, s, value);
							break;
						case "UUT":
							value=(value.Contains("PASS")==true) ? "ON" : "OFF";
							frm.refreshControls(frm.uutloopbackled, s, value);
							break;
						default:
							// In trap mode every key except those mentioning BUFFER is passed to
							// the trap panel.
							if(!s.Contains("BUFFER")){
								frm.refreshControls(frm.splitRxTrap1, s, value);
							}
							break;
					}
				}
			}
			catch(Exception ex) {
				frm.ShowErrorIndicator(frm.connectionstatuspic, "ARINC 429 Receiver MultiLabel Trap Interpret :" + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// Interpretazione dei risultati dei comandi indirizzati al slave selezionato, risultati relativi alla transmitter ARINC.
		/// </summary>
		/// <param name="msg"></param>
		private void Analyze429TxMessage(string msg) {
			string s, value;
			int pos=0;

			try {
				if((pos=msg.IndexOf('='))>0){
					s=msg.Substring(0, pos).TrimEnd(' ').ToUpper();
					value=msg.Substring(pos+1).TrimStart(' ').ToUpper();

					if(string.Compare(value, 0, "CMD_FAILED", 0, ("CMD_FAILED").Length)==0){
						frm.ShowErrorIndicator(frm.connectionstatuspic, msg, "Commands Failed", false);
						return;
					}

					switch(s){
						case "TX_NAMES":
							frm.AddNewTxChannel(value);
							break;
						case "RX_NAMES":
							frm.AddNewRxChannel(value);
							break;
						case "USB":
							frm.refreshControls(frm.usbstatuspic, s, value);
							break;
						case "UUT":
							value=(value.Contains("PASS")==true) ? "ON" : "OFF";
							frm.refreshControls(frm.uutloopbackled, s, value);
							break;
						default:
							// Keys mentioning BLK or BUFFER are left out, so block and buffer
							// replies never reach the single-word transmit panel.
							if(!s.Contains("BLK") && !s.Contains("BUFFER")){
								frm.refreshControls(frm.splitTxSingle1, s, value);
							}
							break;
					}
				}
			}
			catch(Exception ex) {
				frm.ShowErrorIndicator(frm.connectionstatuspic, "ARINC 429 Transmitter Interpret :" + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// Interpretazione dei risultati dei comandi indirizzati al slave selezionato, risultati relativi alla transmitter ARINC.
		/// </summary>
		/// <param name="msg"></param>
		private void Analyze429TxBlkMessage(string msg) {
			string s, value;
			int pos=0;

			try {
				if((pos=msg.IndexOf('='))>0){
					s=msg.Substring(0, pos).TrimEnd(' ').ToUpper();
					value=msg.Substring(pos+1).TrimStart(' ').ToUpper();

					if(string.Compare(value, 0, "CMD_FAILED", 0, ("CMD_FAILED").Length)==0){
						frm.ShowErrorIndicator(frm.connectionstatuspic, msg, "Commands Failed", false);
						return;
					}

					switch(s){
						case "TX_NAMES":
							frm.AddNewTxChannel(value);
							break;
						case "RX_NAMES":
							frm.AddNewRxChannel(value);
							break;
						case "USB":
							frm.refreshControls(frm.usbstatuspic, s, value);
							break;
						case "UUT":
							value=(value.Contains("PASS")==true) ? "ON" : "OFF";
							frm.refreshControls(frm.uutloopbackled, s, value);
							break;
						default:
							// The block panel receives only keys mentioning BLK, ENABLE, SPEED or
							// PARITY.
							if(s.Contains("BLK") || s.Contains("ENABLE") || s.Contains("SPEED") || s.Contains("PARITY")){
								frm.refreshControls(frm.splitTxBlk1, s, value);
							}
							break;
					}
				}
			}
			catch(Exception ex) {
				frm.ShowErrorIndicator(frm.connectionstatuspic, "ARINC 429 Transmitter Block Interpret :" + ex.Message, "Commands Failed", true);
			}
		}

	
		/// <summary>
		/// Interpretazione dei risultati dei comandi indirizzati al slave selezionato, risultati relativi allo stato dell'hardware USB.
		/// </summary>
		/// <param name="msg"></param>
		private void AnalyzeHardwareStatusMessage(string msg) {
			string s, value;
			int pos=0;

			try {
				if((pos=msg.IndexOf('='))>0){
					s=msg.Substring(0, pos).TrimEnd(' ').ToUpper();
					value=msg.Substring(pos+1).TrimStart(' ').ToUpper();

					if(string.Compare(value, 0, "CMD_FAILED", 0, ("CMD_FAILED").Length)==0){
						frm.ShowErrorIndicator(frm.connectionstatuspic, msg, "Commands Failed", false);
						return;
					}

					// Only the four shared keys are acted on here; any other key is ignored.
					switch(s){
						case "TX_NAMES":
							frm.AddNewTxChannel(value);
							break;
						case "RX_NAMES":
							frm.AddNewRxChannel(value);
							break;
						case "USB":
							frm.refreshControls(frm.usbstatuspic, s, value);
							break;
						case "UUT":
							value=(value.Contains("PASS")==true) ? "ON" : "OFF";
							frm.refreshControls(frm.uutloopbackled, s, value);
							break;
					}
				}
			}
			catch(Exception ex) {
				frm.ShowErrorIndicator(frm.connectionstatuspic, "Hardware Status Interpret :" + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// Interpretazione dei risultati dei comandi indirizzati al slave selezionato, risultati relativi alla testing phase.
		/// </summary>
		/// <param name="msg"></param>
		private void AnalyzeTestExecutiveMessage(string msg) {
			int pos, rate;
			string[] fields;
			byte arinclabel, arinclabelMirrored;
			uint arincdata;
			string s, value;
			bool tstlabel = true, tstdata=true, tstrate = true;

			try {
				if((pos=msg.IndexOf('='))>0){
					s=msg.Substring(0, pos).TrimEnd(' ').ToUpper();
					value=msg.Substring(pos+1).TrimStart(' ').ToUpper();

					if(string.Compare(value, 0, "CMD_FAILED", 0, ("CMD_FAILED").Length)==0){
						frm.ShowErrorIndicator(frm.connectionstatuspic, msg, "Commands Failed", false);
						return;
					}

					// Trigger checks run only for a reply whose key equals the command the form is
					// waiting on.
					if(frm.triggercmd==s){
						//	RX Discrete Valued.
						if(frm.triggertest==typetest.discrete) {
							frm.resultdiscrete = value;
							// A mismatch leaves triggertestresult as it was; triggerok is still
							// set, to show a reply came.
							if(frm.triggervalue == frm.resultdiscrete) {
								frm.triggertestresult = testresult.Passed;
							}
							frm.triggerok=true;
						}
						if(frm.triggertest==typetest.arinc429){
							fields=value.Split(',');
							// The value is read as "label, 0xDATA, RATE M...", e.g. "203,
							// 0X1A2B3C, 100 MS". The octal label 203 gives 131; a label above 377
							// octal overflows a byte and lands in the catch, as does a reply with
							// fewer than three fields.
							arinclabelMirrored=arinclabel=System.Convert.ToByte(fields[0],8);
							// Parses the hex digits after the 'X', here 0x1A2B3C; with no 'X',
							// IndexOf returns -1, so the whole trimmed field is parsed as hex.
							arincdata=System.Convert.ToUInt32(fields[1].Substring(fields[1].ToUpper().IndexOf('X')+1).TrimStart(' '), 16);
							// Keeps the text up to two characters before 'M': in " 100 MS", 'M'
							// sits at index 5, so the substring is " 100" and the rate is 100.
							rate=System.Convert.ToInt32(fields[2].Substring(0, fields[2].ToUpper().IndexOf('M')-1).TrimStart(' '));

							// An unseen label gets a placeholder entry holding its raw octal text,
							// so the decode below always has an object to write into.
							if(frm.hash429Labels[arinclabel]==null){
								frm.hash429Labels[arinclabel]=new EVRORO.atg429();
								frm.hash429Labels[arinclabel].LabelWord=fields[0];
								frm.hash429Labels[arinclabel].LabelName="Label not defined";
								frm.hash429Labels[arinclabel].LabelUnit="";
							}

							frm.hash429Labels[arinclabel].Mirror429Label(ref arinclabelMirrored);
							// The label byte, rewritten in place by the entry's Mirror429Label,
							// fills the low 8 bits, and the data is shifted above it; with data
							// 0x1A2B3C the upper bits become 0x1A2B3C00. Data wider than 24 bits
							// loses its top bits in the shift.
							frm.hash429Labels[arinclabel].RxArincWord=arinclabelMirrored | (arincdata << 8);
							frm.hash429Labels[arinclabel].DecodingArincDWord();

							// Only a reply for the trigger label decides the result; other labels
							// on the trigger command still update the label table but leave
							// triggerok unchanged.
							if(frm.triggerlabel==fields[0].Trim()){
								// The compare uses the unpadded text, but the stored result is
								// padded to three digits, e.g. "17" becomes "017".
								frm.resultlabel=fields[0].Trim().PadLeft(3, '0');

								//	Quando triggerdata != VUOTO, aggiorna tstdata col risultato del test.
								if(frm.triggermask!=string.Empty && frm.triggerpattern!=string.Empty){
									frm.resultdata=System.Convert.ToString(arincdata, 16).PadLeft(6, '0');
									// Passes when the masked data equals the pattern: mask FF0000,
									// pattern 1A0000 and data 0x1A2B3C give 0x1A0000, a pass.
									tstdata=((arincdata & System.Convert.ToInt32(frm.triggermask, 16)) == System.Convert.ToInt32(frm.triggerpattern, 16))?true:false;
								}

								//	Confronta il rate.
								if(frm.triggerrateleft!=0 && frm.triggerrateright!=0){
									frm.resultrate=System.Convert.ToString(rate);
									// The bounds are inclusive: with 90 and 110, a rate of 100 or
									// 110 passes and 111 fails.
									tstrate=(rate<frm.triggerrateleft || rate>frm.triggerrateright)?false:true;
								}
								
								// tstlabel is never cleared, so the result is Passed unless an
								// enabled data or rate check failed.
								frm.triggertestresult=  ((tstlabel==true) && (tstdata!=false) && (tstrate!=false)) ? testresult.Passed : testresult.Failed;
								frm.triggerok=true;
							}
						}
					}

					// The shared keys are handled even after a trigger reply, so one token can do
					// both.
					switch(s){
						case "TX_NAMES":
							frm.AddNewTxChannel(value);
							break;
						case "RX_NAMES":
							frm.AddNewRxChannel(value);
							break;
						case "USB":
							frm.refreshControls(frm.usbstatuspic, s, value);
							break;
						case "UUT":
							value=(value.Contains("PASS")==true) ? "ON" : "OFF";
							frm.refreshControls(frm.uutloopbackled, s, value);
							break;
					}
				}
			}
			catch(Exception e) {
				// Any parse error in the trigger reply, such as a bad octal label or a missing
				// field, is shown as a syntax error.
				frm.ShowErrorIndicator(frm.connectionstatuspic, "Test Executive : Syntax Error ( " + e.Message + " )", "Commands Failed", false);
			}
		}

		/// <summary>
		/// Il thread del decodificatore gira in attesa che arrivino buffers da interpretare, quando arrivano
		/// esso li analizza alla ricerca di errori di sintassi impostando lo stato della sotto finestra in relazione al risultato.
		/// </summary>
		public void DoDecoding() {
			string[] s = new string[8192];

			try {
				while(!_shouldStop) {
					// Data is waiting when the indexes differ and ptrRead is still inside the
					// 0..1024 slot range; otherwise the thread waits.
					if(conversation.ptrRead != conversation.ptrWrite && conversation.ptrRead <= 1024) {
						int numtoken = conversation.bufferSplit[conversation.ptrRead].GetLength(0);

						s = conversation.bufferSplit[conversation.ptrRead];
						for(int count = 0; count < numtoken; count++) {
							string readMsg = s[count];

							//	Rete <-> ARINC_429.
							if(constGlobal.TabPageNameSelected==frm.tabPage429.Name.ToString() && constGlobal.TabSubPageNameSelected==frm.tabPageTxSingle.Name.ToString()) {
								Analyze429TxMessage(readMsg);
							}
							if(constGlobal.TabPageNameSelected==frm.tabPage429.Name.ToString() && constGlobal.TabSubPageNameSelected==frm.tabPageTxBlock.Name.ToString()) {
								Analyze429TxBlkMessage(readMsg);
							}
							if(constGlobal.TabPageNameSelected==frm.tabPage429.Name.ToString() && constGlobal.TabSubPageNameSelected==frm.tabPageMultiLabelTrap.Name.ToString()) {
								Analyze429RxTrapMessage(readMsg);
							}
							if(constGlobal.TabPageNameSelected==frm.tabPage429.Name.ToString() && constGlobal.TabSubPageNameSelected==frm.tabPageRxSummary.Name.ToString()) {
								Analyze429RxSummaryMessage(readMsg);
							}

							//	Rete <-> LIVE CONTROL
							if(constGlobal.TabPageNameSelected==frm.tabPageLogFails.Name.ToString() || constGlobal.TabPageNameSelected==frm.tabPageLbls.Name.ToString()) {
								AnalyzeHardwareStatusMessage(readMsg);
							}

							//	Rete <-> Test Executive
							if(constGlobal.TabPageNameSelected==frm.tabPageTestExecutive.Name.ToString()) {
								AnalyzeTestExecutiveMessage(readMsg);
							}
						}

						// When the circular flag is set and the reader is ahead of the writer, the
						// reader wraps after slot 1024. For example, ptrRead 1024 and ptrWrite 5
						// give ptrRead 0 and clear the flag; in every other case it simply
						// advances by one.
						if(conversation.ptrCircular==true) {
							if(conversation.ptrRead>conversation.ptrWrite) {
								if(conversation.ptrRead+1>1024) {
									conversation.ptrRead=0;
									conversation.ptrCircular=false;
								}
								else {
									conversation.ptrRead+=1;
								}
							}
							else
								conversation.ptrRead+=1;
						}
						else
							conversation.ptrRead+=1;
					}
					else {
						// Blocks until the receiving side or RequestStop signals doInterpret.
						conversation.doInterpret.WaitOne();

						// A read index pushed past 1024 is reset to slot 0 only after a wake-up,
						// because the test above sends that case to this wait.
						if(conversation.ptrRead>1024) {
							conversation.ptrRead=0;
						}
					}
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Metodo pubblico in grado di far terminare il thread parser.
		/// </summary>
		public void RequestStop() {
			// The flag is set before the signal wakes a thread waiting in DoDecoding, so the woken
			// thread sees it and ends.
			_shouldStop=true;
			conversation.doInterpret.Set();
		}
	}
}
