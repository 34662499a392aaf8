using System;
namespace EVRORO 
{
	/// Structure with the information of a discrete GROUP
    public struct group
    {
        public string NameGroup;
        public byte NBits; //number of bits
        public byte InitialBit;
        /// <summary>
        /// ListControls and ApiVariable are reference types, so copies of a group share them even
        /// though the struct itself is copied.
        /// </summary>
        public System.Collections.ArrayList ListControls; //list of checkbox names on which the group is based
        public object ApiVariable;
        public double Resolution;
        public double ValueGroup;
        public bool SignBit;
        /// <summary>
        /// The byte parameter is never read; it exists only because a struct constructor in this
        /// language version must take at least one parameter.
        /// </summary>
        public group(byte n)
        {
            NameGroup = "";
            NBits = 0;
            InitialBit = 0;
            ListControls = new System.Collections.ArrayList();
            ApiVariable = new Object();
            Resolution = 1L;
            // -999999 marks a group that has not yet been decoded or set; GetValueGroup returns
            // the same marker when no group matches.
            ValueGroup = -999999L;
            SignBit = false;
        }
    }
	/// Structure with the information about the BNR or BCD arinc fields
	public struct bgroup
	{
		public string ParameterName;
		public edatatype DataType; //--> either BCD or BNR
		public string EqptID;
		public bool DefaultEqptID;
		public string Units;
		public double MinRange;
		public double MaxRange;
		/// <summary>
		/// SigBits must be 1..20 for BNR, because the decoder shifts by 20 minus SigBits and masks
		/// with 32 minus SigBits.
		/// </summary>
		public byte SigBits; //--> significant bits
		public double Resolution;
		public double ValueGroup;
		/// Structure with the information of a BCD OR BNR GROUP
		public bgroup(byte n)
		{
			ParameterName = "";
		    DataType = edatatype.bnr;
		    EqptID = "";
		    DefaultEqptID = false;
            Units = "";
            MinRange = 0L;
            MaxRange = 0L;
            SigBits = 0;
            Resolution = 1L;
            ValueGroup = -999999L;
		}
	}
}
