using System; 
using System.Windows.Forms;
using NationalInstruments.UI;
using ATGUI;

namespace ATG429RX
{
  // Event handler delegates for executer

  // event handler delegate for control cmd_Reset
  public delegate void  cmdReset_OnClick( object sender, EventArgs e, object container );

  // event handler delegate for control chk_Enable
  public delegate void  chkEnable_OnCheckedChanged( object sender, EventArgs e, object container );

  // event handler delegate for control cbo_LChannel
  public delegate void  cboLChannel_OnSelectedIndexChannel( object sender, EventArgs e, object container );
 
  // event handler delegate for control swh_BitRate
  public delegate void swhBitRate_OnStateChamged(object sender, ActionEventArgs e, object container );

  // event handler delegate for control swh_Parity
  public delegate void swhParity_OnStateChanged( object sender, ActionEventArgs e, object container );

  // event handler delegate for control swh_Refresh
  public delegate void swhRefresh_OnStateChamged(object sender, ActionEventArgs e, object container );

  // event handler delegate for control opt_Fields
  public delegate void optFields_OnCheckedChanged(object sender, EventArgs e, object container );

  // event handler delegate for control opt_Hex
  public delegate void optHex_OnCheckedChanged(object sender, EventArgs e, object container );

  // event handler delegate for control opt_EngUnits
  public delegate void optEngUnits_OnCheckedChanged(object sender, EventArgs e, object container );

  // event handler delegate for control opt_Binary
  public delegate void optBinary_OnCheckedChanged(object sender, EventArgs e, object container );

  /// <summary>
  /// Values are fixed explicitly so code that casts a format to int keeps the same numbers if
  /// members are reordered.
  /// </summary>
  public enum rxdataformat {fields=0, hex=1, engunits=2, binary=3}  // Data format options.

  /// <summary>
  /// Values are zero-based positions in the fields view, so reordering members changes which
  /// position each field maps to.
  /// </summary>
  public enum rxfieldscols {paritycol=0, ssmcol=1, datacol=2, sdicol=3, labelcol=4, ratecol=5} // Fields data format view of received data.

  public enum rxhexcols {paritycol=0, datacol=1, labelcol=2, ratecol=3} // Hex data format view of received data.

  /// <summary>
  /// The engineering view puts label first and parity late, unlike the fields and hex orderings, so
  /// the same name has a different value in each enum.
  /// </summary>
  public enum rxengcols {labelcol=0, datacol=1, unitscol=2, ssmcol=3, paritycol=4, ratecol=5} // Engineering Units data format view of received data.

  /// <summary>
  /// Bit columns run from high bit to low, so each value is 32 minus the bit number (bit9col=23),
  /// and labelcol follows at 24. Only bits 32 down to 9 get columns.
  /// </summary>
  public enum rxbincols {bit32col=0, bit31col=1, bit30col=2, bit29col=3, bit28col=4, bit27col=5, bit26col=6, bit25col=7, bit24col=8, bit23col=9, bit22col=10, bit21col=11, bit20col=12, bit19col=13, bit18col=14, bit17col=15, bit16col=16, bit15col=17, bit14col=18, bit13col=19, bit12col=20, bit11col=21, bit10col=22, bit9col=23, labelcol=24, ratecol=25} // Binary data format view of received data

  /// <summary>
  /// The first six values match rxfieldscols, and bit columns follow at 38 minus the bit number
  /// (bit32col=6, bit9col=29), so moving any member shifts every later value.
  /// </summary>
  public enum formatcols {paritycol=0, ssmcol=1, datacol=2, sdicol=3, labelcol=4, ratecol=5, bit32col=6, bit31col=7, bit30col=8, bit29col=9, bit28col=10, bit27col=11, bit26col=12, bit25col=13, bit24col=14, bit23col=15, bit22col=16, bit21col=17, bit20col=18, bit19col=19, bit18col=20, bit17col=21, bit16col=22, bit15col=23, bit14col=24, bit13col=25, bit12col=26, bit11col=27, bit10col=28, bit9col=29, labelname=30, units=31, dataeng=32, datahex=33, datarcvd=34} // received data format enumeration

}
