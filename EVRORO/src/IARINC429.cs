/*
 * Declares the fields of an ARINC 429 word as properties, each with a description attribute: the
 * label in octal, its name and unit, SDI, data, SSM, parity and the rate in milliseconds.
 */
using ComponentModel = System.ComponentModel;

namespace EVRORO
{
	/// Interface to support the ARINC 429 format
    interface IARINC429
    {
		[ComponentModel.Description("Gets or Sets the label, expressed in octal.")]
        string LabelWord { get; set; }

		[ComponentModel.Description("Gets or Sets the label name.")]
        string LabelName { get; set; }

		[ComponentModel.Description("Gets or Sets the label unit.")]
        string LabelUnit { get; set; }

		/// <summary>
		/// atg429 decodes SDI from the two bits just above the 8-bit label, so its values run from
		/// 0 to 3.
		/// </summary>
		[ComponentModel.Description("Gets or Sets the Source Destination Identifiers, expressed in decimal.")]
		byte SDI { get; set; }

		[ComponentModel.Description("Gets or Sets the data, expressed in decimal.")]
		ulong DataWord { get; set; }

		[ComponentModel.Description("Gets or Sets the Sign Status Matrix, expressed in decimal.")]
		byte SSM { get; set; }

		[ComponentModel.Description("Gets or Sets the Parity, expressed in decimal.")]
		byte Parity { get; set; }

		[ComponentModel.Description("Gets or Sets the Rate (ms), expressed in decimal.")]
		uint Rate { get; set; }
    }
}
