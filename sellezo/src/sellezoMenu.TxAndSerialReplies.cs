/*
 * Applies text replies, each a command name plus a value, to the form's ARINC 429 transmitter, 429
 * block transmitter and RS-232 panels. Each handler walks its own list of panel controls and acts
 * only on panels that claim the command name. It then removes that panel's selected channel name
 * and one separator from the front of the command and dispatches on what remains. ARINC 429 label
 * records are rebuilt into a 32-bit word through the shared hash429Labels table and written into
 * the panel's DataSet table. Existing rows are overwritten first, using a per-panel row cursor and
 * a count of rows still available, and new rows are appended once that count runs out. A record
 * for label 0 instead calls the panel's leftover-row removal, and any exception is passed to
 * ShowErrorIndicator.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;
using ATGUI;
using EVRORO;
using ATGRS232;
using ATG422;
using ATG429RX;
using ATG429TX;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;


namespace sellezo
{
	public partial class sellezoMenu : System.Windows.Forms.Form
		{

		/// <summary>
		/// Handles replies for single-label 429 transmitter panels. When the whole command name
		/// equals the panel's selected channel, the value is one label record to show in the table.
		/// Any other matching name is a channel setting such as ENABLE, PARITY or SPEED.
		/// </summary>
		private void IdentifyTxCommand(string cmdname, string rcvdvalue)
		{
			string[] arlabel_attrib = new string[3];   //spliting label fields into an array of vars
			byte mylabel, labelrcvd;					//variable for storing 429 label
			uint mylabeldata;							//variable for storing label data
			int mydelayparam;							//variable for storing label delay
			// Stays 0.0 when the label has no default group, so column 32 then shows 0.
			double mydblparameter=0.0;                  //variable for storing value in ENG. unit

			
			// The first parse, index or conversion error leaves the foreach, so panels later in
			// the list are not handled for this reply.
			try 
			{

				foreach (UCtrlTx429 myUCtrl in myUCtrlTx429)
				{
					if (myUCtrl.IsMyTx429Control(cmdname))
					{
						// A command name with nothing after the channel name is treated as a label
						// record rather than a setting.
						if (myUCtrl.ListChannelCtrl.SelectedItem.ToString()==cmdname)        //a batch of labels to be updated          
						{
							// While refresh is off, label records are dropped and the row cursor
							// and count are left unchanged.
							if (myUCtrl.TxDgdViewRefreshData)
							{
								// Expected fields are octal label, hex data, delay with a unit,
								// and an active flag; the fourth field is read further down.
								arlabel_attrib = rcvdvalue.Split(',');
								// Parsed as octal, so "310" gives 200. Text above 377 overflows a
								// byte and throws. labelrcvd is a separate copy because
								// Mirror429Label changes it by ref, while mylabel stays the
								// unchanged table key.
								labelrcvd =mylabel = System.Convert.ToByte(arlabel_attrib[0],8);	 //convert the number of the selected label into a byte value base 8 octal                   
								// Takes the text after the first X, so "0x1A2B" gives 0x1A2B. With
								// no X, IndexOf returns -1, the start becomes 0 and the whole
								// field is parsed as hex.
								mylabeldata = System.Convert.ToUInt32((arlabel_attrib[1].Substring(arlabel_attrib[1].ToUpper().IndexOf('X')+1)).TrimStart(' '), 16);  //convert the user entered data into a byte array by base 16
								// Keeps the text before the first M and also drops the one
								// character just before it. So " 100 ms" gives " 100", which is
								// trimmed to 100. A field with no M gives a negative length and
								// throws.
								mydelayparam = System.Convert.ToInt32((arlabel_attrib[2].Substring(0, arlabel_attrib[2].ToUpper().IndexOf('M') - 1)).TrimStart(' '));	
							
								// Label 0 is not shown as a row. It ends the batch by removing
								// leftover rows and does not advance the cursor.
								if (mylabel == 0)
								{
									RemoveLeftOverTxRows(myUCtrl);
								}	
								else
								{
									// Labels missing from the table get a placeholder entry, so
									// every later line can dereference hash429Labels[mylabel].
									if (hash429Labels[mylabel]== null) 
									{
										hash429Labels[mylabel] = new atg429(); 
										
										// LabelWord keeps the octal text exactly as received. It
										// is shown padded to three digits in columns 4 and 30.
										hash429Labels[mylabel].LabelWord = arlabel_attrib[0];
										
										hash429Labels[mylabel].LabelName = "Label not defined";
										hash429Labels[mylabel].LabelUnit = "";
									}

									// Construct 429 ARINC word
									hash429Labels[mylabel].Mirror429Label(ref labelrcvd);
									// The mirrored label fills the low 8 bits and the data sits
									// above it. For example, data 0x1234 with label byte 0xC8
									// gives 0x1234C8.
									hash429Labels[mylabel].RxArincWord = labelrcvd | (mylabeldata << 8);
									hash429Labels[mylabel].DecodingArincDWord();

									// Convert.ToByte turns the switch state into 1 or 0. Only bit
									// 31 of the calculated word is kept as the parity value.
									hash429Labels[mylabel].Parity = (byte)((hash429Labels[mylabel].CalculateArincWord(hash429Labels[mylabel].RxArincWord, System.Convert.ToByte(myUCtrl.ParitySwitch.SwitchCtrl.Value))>>31) & (0x1));	// force ODD parity if set
									
									bgroup mybgroup = new bgroup();
									// GetDefaultGroup fills mybgroup by ref. Its result also
									// chooses where the name and unit columns get their text
									// below.
									bool boolmybgroup = hash429Labels[mylabel].GetDefaultGroup (ref mybgroup);
									if (boolmybgroup)
									{
										mydblparameter= hash429Labels[mylabel].GetEngUnitValue(mybgroup);
									}
									
									// TxDgdViewCountRows counts existing rows still free to
									// overwrite. Rows are reused first, so a repeated batch does
									// not grow the table.
									if (myUCtrl.TxDgdViewCountRows > 0)
									{
										if (myUCtrl.TxDgdViewIndexCRow < 0)
										{
											myUCtrl.TxDgdViewIndexCRow = 0;
										}
										// A cursor past the last row wraps to row 0 instead of
										// indexing out of range.
										if (myUCtrl.TxDgdViewIndexCRow >= myUCtrl.Tx429Table.Tables[0].Rows.Count)
										{
											myUCtrl.TxDgdViewIndexCRow = 0;
										}
										
										// Editing this DataRow updates the table in place, so no
										// Rows.Add is needed on this path.
										DataRow rownew = myUCtrl.Tx429Table.Tables[0].Rows[myUCtrl.TxDgdViewIndexCRow];
										
										// Columns 0 to 3 hold parity, SSM, DataWord and SDI as
										// zero-padded binary strings of 1, 2, 19 and 2 digits.
										// Column 4 holds the label and column 5 the delay.
										rownew[0] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
										rownew[1] = Convert.ToString(hash429Labels[mylabel].SSM, 2).PadLeft(2, '0');
										rownew[2] = Convert.ToString(hash429Labels[mylabel].DataWord, 2).PadLeft(19, '0');
										rownew[3] = Convert.ToString(hash429Labels[mylabel].SDI, 2).PadLeft(2, '0');
										rownew[4] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0');
										rownew[5] = mydelayparam.ToString();
										
										// Columns 6 to 29 repeat the word one bit per column:
										// parity, two SSM bits, DataWord bits 18 down to 0, then
										// two SDI bits.
										rownew[6] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
										rownew[7] = Convert.ToString(hash429Labels[mylabel].SSM >> 1, 2);
										rownew[8] = Convert.ToString(hash429Labels[mylabel].SSM & 1, 2);
										// Bit 18 is not masked, so this shows a single digit only
										// while DataWord fits in 19 bits.
										rownew[9] = Convert.ToString(hash429Labels[mylabel].DataWord >> 18, 2);
										rownew[10] = Convert.ToString((hash429Labels[mylabel].DataWord >> 17) & 1, 2);
										rownew[11] = Convert.ToString((hash429Labels[mylabel].DataWord >> 16) & 1, 2);
										rownew[12] = Convert.ToString((hash429Labels[mylabel].DataWord >> 15) & 1, 2);
										rownew[13] = Convert.ToString((hash429Labels[mylabel].DataWord >> 14) & 1, 2);
										rownew[14] = Convert.ToString((hash429Labels[mylabel].DataWord >> 13) & 1, 2);
										rownew[15] = Convert.ToString((hash429Labels[mylabel].DataWord >> 12) & 1, 2);
										rownew[16] = Convert.ToString((hash429Labels[mylabel].DataWord >> 11) & 1, 2);
										rownew[17] = Convert.ToString((hash429Labels[mylabel].DataWord >> 10) & 1, 2);
										rownew[18] = Convert.ToString((hash429Labels[mylabel].DataWord >> 9) & 1, 2);
										rownew[19] = Convert.ToString((hash429Labels[mylabel].DataWord >> 8) & 1, 2);
										rownew[20] = Convert.ToString((hash429Labels[mylabel].DataWord >> 7) & 1, 2);
										rownew[21] = Convert.ToString((hash429Labels[mylabel].DataWord >> 6) & 1, 2);
										rownew[22] = Convert.ToString((hash429Labels[mylabel].DataWord >> 5) & 1, 2);
										rownew[23] = Convert.ToString((hash429Labels[mylabel].DataWord >> 4) & 1, 2);
										rownew[24] = Convert.ToString((hash429Labels[mylabel].DataWord >> 3) & 1, 2);
										rownew[25] = Convert.ToString((hash429Labels[mylabel].DataWord >> 2) & 1, 2);
										rownew[26] = Convert.ToString((hash429Labels[mylabel].DataWord >> 1) & 1, 2);
										rownew[27] = Convert.ToString(hash429Labels[mylabel].DataWord & 1, 2);
										rownew[28] = Convert.ToString(hash429Labels[mylabel].SDI >> 1, 2);
										rownew[29] = Convert.ToString(hash429Labels[mylabel].SDI & 1, 2);


										// Column 30 joins the label with the group's parameter
										// name when there is a group, and otherwise with the label
										// entry's own name.
										if (boolmybgroup)
										{
											rownew[30] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ mybgroup.ParameterName ;
											rownew[31] = mybgroup.Units;
										}	
										else
										{
											rownew[30] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ hash429Labels[mylabel].LabelName ;
											rownew[31] = hash429Labels[mylabel].LabelUnit;
										}
										
										rownew[32] = Convert.ToString(mydblparameter);
										
										// Packs SDI into bits 0-1, DataWord into bits 2-20 and SSM
										// into bits 21-22, which needs at most six hex digits. For
										// example, SSM 3, DataWord 0 and SDI 1 give 0x600001,
										// shown as "600001".
										uint hexdata = (uint)(hash429Labels[mylabel].SDI | hash429Labels[mylabel].DataWord << 2 | hash429Labels[mylabel].SSM << 21);
										rownew[33] = Convert.ToString(hexdata,16).PadLeft(6, '0').ToUpper();

										// A record with only three fields throws here and goes to
										// the catch. Column 34 is false only when the fourth field
										// contains INACTIVE.
										if (arlabel_attrib[3].Contains("INACTIVE"))
										{
											rownew[34] = false;
										}	
										else 
										{
											rownew[34] = true;
										}
										// One fewer existing row is left to reuse; at 0, later
										// records are appended.
										myUCtrl.TxDgdViewCountRows -- ;
									}	
									else 
									{
										// Append path: the row is filled completely before
										// Rows.Add puts it into the table.
										DataRow rownew = myUCtrl.Tx429Table.Tables[0].NewRow();
										
										rownew[0] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
										rownew[1] = Convert.ToString(hash429Labels[mylabel].SSM, 2).PadLeft(2, '0');
										rownew[2] = Convert.ToString(hash429Labels[mylabel].DataWord, 2).PadLeft(19, '0');
										rownew[3] = Convert.ToString(hash429Labels[mylabel].SDI, 2).PadLeft(2, '0');
										rownew[4] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0');
										rownew[5] = mydelayparam.ToString();
										
										rownew[6] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
										rownew[7] = Convert.ToString(hash429Labels[mylabel].SSM >> 1, 2);
										rownew[8] = Convert.ToString(hash429Labels[mylabel].SSM & 1, 2);
										rownew[9] = Convert.ToString(hash429Labels[mylabel].DataWord >> 18, 2);
										rownew[10] = Convert.ToString((hash429Labels[mylabel].DataWord >> 17) & 1, 2);
										rownew[11] = Convert.ToString((hash429Labels[mylabel].DataWord >> 16) & 1, 2);
										rownew[12] = Convert.ToString((hash429Labels[mylabel].DataWord >> 15) & 1, 2);
										rownew[13] = Convert.ToString((hash429Labels[mylabel].DataWord >> 14) & 1, 2);
										rownew[14] = Convert.ToString((hash429Labels[mylabel].DataWord >> 13) & 1, 2);
										rownew[15] = Convert.ToString((hash429Labels[mylabel].DataWord >> 12) & 1, 2);
										rownew[16] = Convert.ToString((hash429Labels[mylabel].DataWord >> 11) & 1, 2);
										rownew[17] = Convert.ToString((hash429Labels[mylabel].DataWord >> 10) & 1, 2);
										rownew[18] = Convert.ToString((hash429Labels[mylabel].DataWord >> 9) & 1, 2);
										rownew[19] = Convert.ToString((hash429Labels[mylabel].DataWord >> 8) & 1, 2);
										rownew[20] = Convert.ToString((hash429Labels[mylabel].DataWord >> 7) & 1, 2);
										rownew[21] = Convert.ToString((hash429Labels[mylabel].DataWord >> 6) & 1, 2);
										rownew[22] = Convert.ToString((hash429Labels[mylabel].DataWord >> 5) & 1, 2);
										rownew[23] = Convert.ToString((hash429Labels[mylabel].DataWord >> 4) & 1, 2);
										rownew[24] = Convert.ToString((hash429Labels[mylabel].DataWord >> 3) & 1, 2);
										rownew[25] = Convert.ToString((hash429Labels[mylabel].DataWord >> 2) & 1, 2);
										rownew[26] = Convert.ToString((hash429Labels[mylabel].DataWord >> 1) & 1, 2);
										rownew[27] = Convert.ToString(hash429Labels[mylabel].DataWord & 1, 2);
										rownew[28] = Convert.ToString(hash429Labels[mylabel].SDI >> 1, 2);
										rownew[29] = Convert.ToString(hash429Labels[mylabel].SDI & 1, 2);

										if (boolmybgroup)
										{
											rownew[30] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ mybgroup.ParameterName ;
											rownew[31] = mybgroup.Units;
										}	
										else
										{
											rownew[30] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ hash429Labels[mylabel].LabelName ;
											rownew[31] = hash429Labels[mylabel].LabelUnit;
										}
										
										rownew[32] = Convert.ToString(mydblparameter);
										
										uint hexdata = (uint)(hash429Labels[mylabel].SDI | hash429Labels[mylabel].DataWord << 2 | hash429Labels[mylabel].SSM << 21);
										rownew[33] = Convert.ToString(hexdata,16).PadLeft(6, '0').ToUpper();

										if (arlabel_attrib[3].Contains("INACTIVE"))
										{
											rownew[34] = false;
										}	
										else 
										{
											rownew[34] = true;
										}
										
										myUCtrl.Tx429Table.Tables[0].Rows.Add(rownew);
									}
									// The cursor advances after both the overwrite and the append
									// path, so the next record goes to the following row.
									myUCtrl.TxDgdViewIndexCRow ++;
								}	
							}	
					
						}	
						else
						{
							int len = (myUCtrl.ListChannelCtrl.SelectedItem.ToString()).Length;
							// Drops the selected channel name and one separator. With a
							// three-character selection, "CH1.SPEED" becomes "SPEED". A name
							// shorter than that throws.
							string cmdstrippedname = cmdname.Remove(0,len+1);
							// Setting names not listed here are ignored without error.
							switch (cmdstrippedname)
							{
								case "ENABLE" :
									// The match is exact and case-sensitive, and any value other
									// than TRUE unchecks the box.
									myUCtrl.EnableChannelCheckBox.Checked = rcvdvalue =="TRUE"? true:false;
									break;
								case "PARITY" :
									myUCtrl.ParitySwitch.SwitchCtrl.Value = rcvdvalue =="ODD"? true:false;
									break;
								case "SPEED" :
									myUCtrl.BitRateSwitch.SwitchCtrl.Value = rcvdvalue =="HIGH"? true:false;
									break;
							}
						}
						
					}
				}//foreach

			}
			catch (System.Exception exc)
			{
				ShowErrorIndicator(connectionstatuspic, "ARINC 429 Transmitter : "+ exc.Message  , "Commands Failed", true) ;
			}
		}

		/// <summary>
		/// Handles replies for 429 block transmitter panels. In this version label records arrive
		/// only under the BLK setting name, not under the bare channel name.
		/// </summary>
		private void IdentifyTxBlkCommand(string cmdname, string rcvdvalue)
		{
			string[] arlabel_attrib = new string[3];   //spliting label fields into an array of vars
			byte mylabel, labelrcvd;					//variable for storing 429 label
			uint mylabeldata;							//variable for storing label data
			int mydelayparam;							//variable for storing label delay
			double mydblparameter=0.0;                  //variable for storing value in ENG. unit

			
			try 
			{
				foreach (UCtrlTx429BLK myUCtrl in myUCtrlTx429Blk)
				{
					if (myUCtrl.IsMyTx429BlkControl(cmdname))
					{
						// Every matching command is stripped here, because this handler has no
						// whole-name label case.
						int len = (myUCtrl.TxBlkListChannelCtrl.SelectedItem.ToString()).Length;
						string cmdstrippedname = cmdname.Remove(0,len+1);
						switch (cmdstrippedname)
						{
							case "ENABLE" :
								myUCtrl.TxBlkEnableChannelCheckBox.Checked = rcvdvalue =="TRUE"? true:false;
								break;
							case "PARITY" :
								myUCtrl.TxBlkParitySwitch.SwitchCtrl.Value = rcvdvalue =="ODD"? true:false;
								break;
							case "SPEED" :
								myUCtrl.TxBlkBitRateSwitch.SwitchCtrl.Value = rcvdvalue =="HIGH"? true:false;
								break;
							case "BLK" :
								// BLK records are dropped while the block panel's refresh is off.
								if (myUCtrl.TxBlkDgdViewRefreshData)
								{
									arlabel_attrib = rcvdvalue.Split(',');
									labelrcvd =mylabel = System.Convert.ToByte(arlabel_attrib[0],8);	 //convert the number of the selected label into a byte value base 8 octal                   
									mylabeldata = System.Convert.ToUInt32((arlabel_attrib[1].Substring(arlabel_attrib[1].ToUpper().IndexOf('X')+1)).TrimStart(' '), 16);  //convert the user entered data into a byte array by base 16
									// Unlike the single-label handler, the delay field must be a
									// plain integer with no unit text.
									mydelayparam = System.Convert.ToInt32(arlabel_attrib[2]);	
							
									if (mylabel == 0)
									{
										// When a label 0 record carries data above 1, its delay
										// field sets the block rate control before the leftover
										// rows are removed.
										if (mylabeldata > 1)
										{
											myUCtrl.TxBlkRateNumericCtrl.Value= mydelayparam;
										}
										
										RemoveLeftOverTxBlkRows(myUCtrl);
									}	
									else
									{
										if (hash429Labels[mylabel]== null) 
										{
											hash429Labels[mylabel] = new atg429(); 
										
											hash429Labels[mylabel].LabelWord = arlabel_attrib[0];
										
											hash429Labels[mylabel].LabelName = "Label not defined";
											hash429Labels[mylabel].LabelUnit = "";
										}

										// Construct 429 ARINC word
										hash429Labels[mylabel].Mirror429Label(ref labelrcvd);
										hash429Labels[mylabel].RxArincWord = labelrcvd | (mylabeldata << 8);
										hash429Labels[mylabel].DecodingArincDWord();

										// Parity comes from the block panel's own parity switch.
										hash429Labels[mylabel].Parity = (byte)((hash429Labels[mylabel].CalculateArincWord(hash429Labels[mylabel].RxArincWord, System.Convert.ToByte(myUCtrl.TxBlkParitySwitch.SwitchCtrl.Value))>>31) & (0x1));	// force ODD parity if set
									
										bgroup mybgroup = new bgroup();
										bool boolmybgroup = hash429Labels[mylabel].GetDefaultGroup (ref mybgroup);
										if (boolmybgroup)
										{
											mydblparameter= hash429Labels[mylabel].GetEngUnitValue(mybgroup);
										}
									
										// Uses the same reuse-then-append scheme with the block
										// panel's own cursor and count.
										if (myUCtrl.TxBlkDgdViewCountRows > 0)
										{
											if (myUCtrl.TxBlkDgdViewIndexCRow < 0)
											{
												myUCtrl.TxBlkDgdViewIndexCRow = 0;
											}
											if (myUCtrl.TxBlkDgdViewIndexCRow >= myUCtrl.Tx429Table.Tables[0].Rows.Count)
											{
												myUCtrl.TxBlkDgdViewIndexCRow = 0;
											}
										
											DataRow rownew = myUCtrl.Tx429Table.Tables[0].Rows[myUCtrl.TxBlkDgdViewIndexCRow];
										
											// The block layout has no delay in column 5, so the
											// bit columns start at 5. The name, unit, engineering
											// value, hex and delay columns follow at 29 to 33, and
											// there is no active column.
											rownew[0] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
											rownew[1] = Convert.ToString(hash429Labels[mylabel].SSM, 2).PadLeft(2, '0');
											rownew[2] = Convert.ToString(hash429Labels[mylabel].DataWord, 2).PadLeft(19, '0');
											rownew[3] = Convert.ToString(hash429Labels[mylabel].SDI, 2).PadLeft(2, '0');
											rownew[4] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0');
																						
											rownew[5] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
											rownew[6] = Convert.ToString(hash429Labels[mylabel].SSM >> 1, 2);
											rownew[7] = Convert.ToString(hash429Labels[mylabel].SSM & 1, 2);
											rownew[8] = Convert.ToString(hash429Labels[mylabel].DataWord >> 18, 2);
											rownew[9] = Convert.ToString((hash429Labels[mylabel].DataWord >> 17) & 1, 2);
											rownew[10] = Convert.ToString((hash429Labels[mylabel].DataWord >> 16) & 1, 2);
											rownew[11] = Convert.ToString((hash429Labels[mylabel].DataWord >> 15) & 1, 2);
											rownew[12] = Convert.ToString((hash429Labels[mylabel].DataWord >> 14) & 1, 2);
											rownew[13] = Convert.ToString((hash429Labels[mylabel].DataWord >> 13) & 1, 2);
											rownew[14] = Convert.ToString((hash429Labels[mylabel].DataWord >> 12) & 1, 2);
											rownew[15] = Convert.ToString((hash429Labels[mylabel].DataWord >> 11) & 1, 2);
											rownew[16] = Convert.ToString((hash429Labels[mylabel].DataWord >> 10) & 1, 2);
											rownew[17] = Convert.ToString((hash429Labels[mylabel].DataWord >> 9) & 1, 2);
											rownew[18] = Convert.ToString((hash429Labels[mylabel].DataWord >> 8) & 1, 2);
											rownew[19] = Convert.ToString((hash429Labels[mylabel].DataWord >> 7) & 1, 2);
											rownew[20] = Convert.ToString((hash429Labels[mylabel].DataWord >> 6) & 1, 2);
											rownew[21] = Convert.ToString((hash429Labels[mylabel].DataWord >> 5) & 1, 2);
											rownew[22] = Convert.ToString((hash429Labels[mylabel].DataWord >> 4) & 1, 2);
											rownew[23] = Convert.ToString((hash429Labels[mylabel].DataWord >> 3) & 1, 2);
											rownew[24] = Convert.ToString((hash429Labels[mylabel].DataWord >> 2) & 1, 2);
											rownew[25] = Convert.ToString((hash429Labels[mylabel].DataWord >> 1) & 1, 2);
											rownew[26] = Convert.ToString(hash429Labels[mylabel].DataWord & 1, 2);
											rownew[27] = Convert.ToString(hash429Labels[mylabel].SDI >> 1, 2);
											rownew[28] = Convert.ToString(hash429Labels[mylabel].SDI & 1, 2);


											if (boolmybgroup)
											{
												rownew[29] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ mybgroup.ParameterName ;
												rownew[30] = mybgroup.Units;
											}	
											else
											{
												rownew[29] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ hash429Labels[mylabel].LabelName ;
												rownew[30] = hash429Labels[mylabel].LabelUnit;
											}
										
											rownew[31] = Convert.ToString(mydblparameter);
										
											uint hexdata = (uint)(hash429Labels[mylabel].SDI | hash429Labels[mylabel].DataWord << 2 | hash429Labels[mylabel].SSM << 21);
											rownew[32] = Convert.ToString(hexdata,16).PadLeft(6, '0').ToUpper();

											// The delay goes in the last column and is stored as
											// text.
											rownew[33] = mydelayparam.ToString();
											
											// Counts down the block panel's reusable rows, the
											// same way as in the single-label handler.
											myUCtrl.TxBlkDgdViewCountRows -- ;
										}	
										else 
										{
											DataRow rownew = myUCtrl.Tx429Table.Tables[0].NewRow();
										
											rownew[0] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
											rownew[1] = Convert.ToString(hash429Labels[mylabel].SSM, 2).PadLeft(2, '0');
											rownew[2] = Convert.ToString(hash429Labels[mylabel].DataWord, 2).PadLeft(19, '0');
											rownew[3] = Convert.ToString(hash429Labels[mylabel].SDI, 2).PadLeft(2, '0');
											rownew[4] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0');
										
											rownew[5] = Convert.ToString(hash429Labels[mylabel].Parity, 2);
											rownew[6] = Convert.ToString(hash429Labels[mylabel].SSM >> 1, 2);
											rownew[7] = Convert.ToString(hash429Labels[mylabel].SSM & 1, 2);
											rownew[8] = Convert.ToString(hash429Labels[mylabel].DataWord >> 18, 2);
											rownew[9] = Convert.ToString((hash429Labels[mylabel].DataWord >> 17) & 1, 2);
											rownew[10] = Convert.ToString((hash429Labels[mylabel].DataWord >> 16) & 1, 2);
											rownew[11] = Convert.ToString((hash429Labels[mylabel].DataWord >> 15) & 1, 2);
											rownew[12] = Convert.ToString((hash429Labels[mylabel].DataWord >> 14) & 1, 2);
											rownew[13] = Convert.ToString((hash429Labels[mylabel].DataWord >> 13) & 1, 2);
											rownew[14] = Convert.ToString((hash429Labels[mylabel].DataWord >> 12) & 1, 2);
											rownew[15] = Convert.ToString((hash429Labels[mylabel].DataWord >> 11) & 1, 2);
											rownew[16] = Convert.ToString((hash429Labels[mylabel].DataWord >> 10) & 1, 2);
											rownew[17] = Convert.ToString((hash429Labels[mylabel].DataWord >> 9) & 1, 2);
											rownew[18] = Convert.ToString((hash429Labels[mylabel].DataWord >> 8) & 1, 2);
											rownew[19] = Convert.ToString((hash429Labels[mylabel].DataWord >> 7) & 1, 2);
											rownew[20] = Convert.ToString((hash429Labels[mylabel].DataWord >> 6) & 1, 2);
											rownew[21] = Convert.ToString((hash429Labels[mylabel].DataWord >> 5) & 1, 2);
											rownew[22] = Convert.ToString((hash429Labels[mylabel].DataWord >> 4) & 1, 2);
											rownew[23] = Convert.ToString((hash429Labels[mylabel].DataWord >> 3) & 1, 2);
											rownew[24] = Convert.ToString((hash429Labels[mylabel].DataWord >> 2) & 1, 2);
											rownew[25] = Convert.ToString((hash429Labels[mylabel].DataWord >> 1) & 1, 2);
											rownew[26] = Convert.ToString(hash429Labels[mylabel].DataWord & 1, 2);
											rownew[27] = Convert.ToString(hash429Labels[mylabel].SDI >> 1, 2);
											rownew[28] = Convert.ToString(hash429Labels[mylabel].SDI & 1, 2);

											if (boolmybgroup)
											{
												rownew[29] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ mybgroup.ParameterName ;
												rownew[30] = mybgroup.Units;
											}	
											else
											{
												rownew[29] = hash429Labels[mylabel].LabelWord.PadLeft(3, '0') +'-'+ hash429Labels[mylabel].LabelName ;
												rownew[30] = hash429Labels[mylabel].LabelUnit;
											}
										
											rownew[31] = Convert.ToString(mydblparameter);
										
											uint hexdata = (uint)(hash429Labels[mylabel].SDI | hash429Labels[mylabel].DataWord << 2 | hash429Labels[mylabel].SSM << 21);
											rownew[32] = Convert.ToString(hexdata,16).PadLeft(6, '0').ToUpper();

											rownew[33] = mydelayparam.ToString();
											
											myUCtrl.Tx429Table.Tables[0].Rows.Add(rownew);
										}
										// Advances the block cursor whether the row was reused or
										// appended.
										myUCtrl.TxBlkDgdViewIndexCRow ++;
									}	
								}
								break;
						}	
					}
				}//foreach

			}
			catch (System.Exception exc)
			{
				// Errors are logged to the failure log only, because writetolog is true.
				ShowErrorIndicator(connectionstatuspic, "ARINC 429 Transmitter Blocks :" + exc.Message  , "Commands Failed", true) ;
			}
		}

		/// <summary>
		/// Applies RS-232 transmitter replies: SPEED selects a speed entry and TXT appends text to
		/// the panel's character box.
		/// </summary>
		private void IdentifyTxRS232Command(string cmdname, string rcvdvalue)
		{

			try 
			{
				foreach (UCtrlTxRs232 myUCtrl in myUCtrlTxRS232)
				{
					if (myUCtrl.IsMyTxRS232Control(cmdname))
					{
						int len = (myUCtrl.ListChannelCtrl.SelectedItem.ToString()).Length;
						string cmdstrippedname = cmdname.Remove(0,len+1);
						switch (cmdstrippedname)
						{
							case "SPEED" :
								// The reply text itself is used as the list item to select.
								myUCtrl.ListSpeedCtrl.SelectedItem =rcvdvalue ;
								break;
							case "TXT" :
								// Text is appended only while the box does not have focus, so it
								// does not change under the user's typing. A reply that arrives
								// while the box has focus is dropped, not queued.
								if (!myUCtrl.TextBoxCharacters.ContainsFocus)
								{
									myUCtrl.TextBoxCharacters.Text += rcvdvalue;
									myUCtrl.TextBoxCharacters.Text+="\r\n";
								}		
								break;
						}	
					}
				}//foreach

			}
			catch (System.Exception exc)
			{
				ShowErrorIndicator(connectionstatuspic, "ARINC 429 Transmitter Blocks :" + exc.Message  , "Commands Failed", true) ;
			}
		}

		/// <summary>
		/// Applies RS-232 receiver replies: SPEED selects a speed, ENABLE sets the buffer size
		/// value, and TXT appends received text and logs it.
		/// </summary>
		private void IdentifyRxRS232Command(string cmdname, string rcvdvalue)
		{

			try 
			{
				foreach (UCtrlRxRs232 myUCtrl in myUCtrlRxRS232)
				{
					if (myUCtrl.IsMyRxRS232Control(cmdname))
					{
						int len = (myUCtrl.ListChannelCtrl.SelectedItem.ToString()).Length;
						string cmdstrippedname = cmdname.Remove(0,len+1);
						switch (cmdstrippedname)
						{
							case "SPEED" :
								myUCtrl.ListSpeedCtrl.SelectedItem =rcvdvalue ;
								break;

							case "ENABLE" :
								// Parsed as an unsigned integer, so a negative or non-numeric
								// reply throws and goes to the catch.
								myUCtrl.NumericSizeBuffer.Value = System.Convert.ToUInt32(rcvdvalue);
								break;

							case "TXT" :
								// Replies containing BUFFER EMPTY are not shown or logged, and
								// nothing is shown while the refresh switch is off.
								if(!rcvdvalue.Contains("BUFFER EMPTY") && myUCtrl.RefreshDataSwitch.SwitchCtrl.Value)
								{	
									myUCtrl.TextBoxCharacters.Text += rcvdvalue;
									myUCtrl.TextBoxCharacters.Text+="\r\n";
									// The log line holds the command name and this value, as the
									// receiver summary log does.
									if ((myUCtrl.RxLogFileHandle != null) && (myUCtrl.RxLogFileHandle.BaseStream != null))
									{	
										myUCtrl.RxLogFileHandle.WriteLine(cmdname + ","+ rcvdvalue);
									}	
								}
								break;
						}	
					}
				}//foreach

			}
			catch (System.Exception exc)
			{
				ShowErrorIndicator(connectionstatuspic, "ARINC 429 Transmitter Blocks :" + exc.Message  , "Commands Failed", true) ;
			}
		}

		/// <summary>
		/// Reports a failure from any thread. ctrl is used only to decide whether to marshal the
		/// call. Every call in this file passes writetolog true, so these failures go to the log
		/// file only.
		/// </summary>
		public void ShowErrorIndicator(Control ctrl, string msg, string strvalue, bool writetolog)
		{	
			string mymsg;

			if (ctrl.InvokeRequired)
			{
				// BeginInvoke queues the same call on the form's UI thread and returns at once
				// without waiting for it to run.
				ShowErrorIndicatorDelegate mydelegate = new ShowErrorIndicatorDelegate(ShowErrorIndicator);
				BeginInvoke(mydelegate,new object[] {ctrl,  msg, strvalue, writetolog});
			}
			else
			{
				if (writetolog)
				{	
					// Prefixes the message with the current short date and long time, in the
					// format of the current culture.
					mymsg = System.DateTime.Now.ToShortDateString()+", "+System.DateTime.Now.ToLongTimeString()+" "+msg;               
					// The line is written only while the fail log writer still has a stream.
					if (sw_mylogfails.BaseStream != null)
					{
						sw_mylogfails.WriteLine(mymsg);
					}			
				}	
				else
				{
					// The error icon is always set on connectionstatuspic, whatever control was
					// passed in, and the message is added to the on-screen fail list.
					errorIndicator.SetError(connectionstatuspic, strvalue);	
					lstLogFails.Items.Add(msg);
				}
			}
		}

	}	
}
