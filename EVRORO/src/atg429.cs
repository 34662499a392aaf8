using System;
using System.Collections;
using ComponentModel = System.ComponentModel;

namespace EVRORO
{
    
	/// Class to manage the ARINC word 
    public class atg429
    {
		public const int maxGroups = 10; //-> maximum number of allowed groups

        private string _LabelWord; //octal
        private string _LabelName;
        private string _LabelUnit;
        private byte _SDI; //decimal
        private uint _DataWord; //hex
        private byte _SSM; //decimal
        private byte _Parity; //decimal
        private uint _Rate; //decimal
        private ArrayList _DiscreteGroups; //--> now all common groups are becoming Discrete Groups
        private ArrayList _BCDBNRGroups;
        private string _CommandToSend;
        private uint _RxArincWord;
        private uint _TxArincWord;
        ArrayList l = new ArrayList();
		
        public atg429()
        {
            _DiscreteGroups = new ArrayList();
            _BCDBNRGroups = new ArrayList();
            _Parity = 1;
            _SDI = 0;
            _SSM = 0;
            _DataWord = 0; //hex
        }

		[ComponentModel.Description("Gets or Sets the label, expressed in octal.")]
        public string LabelWord
        {
            get { return _LabelWord; }
            set { _LabelWord = value; }
        }

		[ComponentModel.Description("Gets or Sets the label name.")]
        public string LabelName
        {
            get { return _LabelName; }
            set { _LabelName = value; }
        }

		[ComponentModel.Description("Gets or Sets the label unit.")]
        public string LabelUnit
        {
            get { return _LabelUnit; }
            set { _LabelUnit = value; }
        }

		[ComponentModel.Description("Gets or Sets the Source Destination Identifiers, expressed in decimal.")]
        public byte SDI
        {
            get { return _SDI; }
            set { _SDI = value; }
        }

		[ComponentModel.Description("Gets or Sets the Sign Status Matrix, expressed in decimal.")]
        public byte SSM
        {
            get { return _SSM; }
            set { _SSM = value; }
        }

		[ComponentModel.Description("Gets or Sets the data, expressed in decimal.")]
        public uint DataWord
        {
            get { return _DataWord; }
            set { _DataWord = value; }
        }

		[ComponentModel.Description("Gets or Sets the Parity, expressed in decimal.")]
        public byte Parity
        {
            get { return _Parity; }
            set { _Parity = value; }
        }

		[ComponentModel.Description("Gets or Sets the Rate (ms), expressed in decimal.")]
        public uint Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }

		[ComponentModel.Description("Gets or Sets the Discrete Groups.")]
        public ArrayList DiscreteGroups
        {
            get { return _DiscreteGroups; }
            set { _DiscreteGroups = value; }
        }
		
		[ComponentModel.Description("Gets or Sets the BNR and BCD Groups.")]
        public ArrayList BCDBNRGroups
        {
            get { return _BCDBNRGroups; }
            set { _BCDBNRGroups = value; }
        }

        public string CommandToSend
        {
            get { return _CommandToSend; }
            set { _CommandToSend = value; }
        }

		[ComponentModel.Description("Gets or Sets the receiver arinc word.")]
        public uint RxArincWord
        {
            get { return _RxArincWord; }
            set { _RxArincWord = value; }
        }

		[ComponentModel.Description("Gets or Sets the transmitter arinc word.")]
        public uint TxArincWord
        {
            get { return _TxArincWord; }
            set { _TxArincWord = value; }
        }

		/// Method that mirrors the ARINC label (octal)
		/// ARINC label (octal) 
        public void Mirror429Label(ref byte label)
        {
            byte l1 = 0, i;

            for (i = 0; i < 8; i++)
                l1 = (byte)(l1 | ((label >> i & 1) << (7 - i)));

            label = l1;
        }

		/// Method to calculate the ARINC word 
		/// Data ARINC word (without parity nor Sign/Matrix) 
		/// Sets the odd (0) or even (1) parity
        public uint CalculateArincWord(uint data, byte parity)
        {
            // Parity is computed on the mirrored word so that bit 0 during the calculation is the
            // parity bit. The second mirror restores the original bit order, leaving parity in bit
            // 31.
            uint ArincWord = data;
            Mirror429DWord(ref ArincWord);
            CalculateParity(ref ArincWord, parity);
            Mirror429DWord(ref ArincWord);
            return ArincWord;
        }

		/// To get a sequential AND value (i.e. number of bits -> 32, then And value -> 0xFFFFFFFF)
		/// number of bits
		/// value of comparison
		private static uint GetAndValue(byte numbits)
		{
			uint r;

			// Recursive mask builder: 3 bits gives 7 and 32 bits gives 0xFFFFFFFF. A numbits value
			// of 0 never reaches 1 and recurses without end.
			if (numbits == 1)
				r = 1;
			else
				r = (2 * GetAndValue((byte)(numbits - 1))) + 1;

			return r;
		}

        private static void DecodingGroup(ref group myGroup, uint value)
		{
			int ret = 0;
			// comp2 holds the complement of the whole field, up to 32 bits.
			uint comp2 = 0;
			// InitialBit is the exclusive upper bit of the field; with InitialBit 29 and NBits 3
			// the field is bits 26..28. InitialBit must be at least NBits, otherwise the byte
			// wraps around.
			byte shiftbits = (byte)(myGroup.InitialBit - myGroup.NBits);
			uint and = GetAndValue(myGroup.NBits);
			uint val = (value >> shiftbits) & and;
			if (myGroup.SignBit)
			    // Negative value (2's complement method)
			    if (((val >> (myGroup.NBits - 1)) & 1) == 1)
			    {
				    comp2 = ~val & and;
				    // Example with 3 bits: val 0b110 gives comp2 0b001 and ret -2.
				    ret = -1 * (int)(comp2 + 1);
			    }
			    else
				    ret = (int)val;
			else
				ret = (int)val;

			myGroup.ValueGroup = ret * myGroup.Resolution;
		}

		/// Method that associates each field with its bits
        public void DecodingArincDWord()
		{
			// DECODING THE ARINC DWORD
			uint receiveddwarinc = RxArincWord;     // reading the value of the 32 bits
			// Label bits arrive bit-reversed in the low byte, so they are mirrored before being
			// shown in octal.
			byte arincLabel = (byte)(receiveddwarinc & 0xFF);
			Mirror429Label(ref arincLabel);
			LabelWord = System.Convert.ToString(arincLabel, 8);
			SDI = (byte)((receiveddwarinc >>  8) & 0x3);
			// Bits 10..28 hold the 19 data bits; the SSM occupies bits 29..30 and parity bit 31.
			DataWord = (receiveddwarinc >> 10) & 0x7FFFF; //-> considering 19 bits, more than practical in 32 bits
			SSM  =  (byte)((receiveddwarinc >> 29) & 0x3);	
			Parity = (byte)((receiveddwarinc >> 31) & 0x1);	

			// to get the variables produced by the individual fields

			// decoding all the DISCRETE GROUPS
			group mygroup;
			if (DiscreteGroups.Count != 0)
			{
				for (int i = 0; i < DiscreteGroups.Count; i++)
				{
					mygroup = (group)DiscreteGroups[i];

					//to calculate the field value
                    DecodingGroup(ref mygroup, receiveddwarinc);

					// group is a struct, so the modified copy must be written back or the decoded
					// value is lost.
					DiscreteGroups[i] = mygroup;
				}
			}
		}

		/// Method to calculate the parity, depending on the type of parity
        private static void CalculateParity(ref uint arincdword, byte parity)
        {
            byte i, acum;
            // The shift drops the parity position, so only the other 31 bits are counted.
            uint paritycode = (arincdword >> 1);

            acum = 0;
            for (i = 0; i < 31; i++)
                if (((paritycode >> i) & 1) != 0)
                    acum += 1;

            // With parity 1, an odd count of ones leaves the parity bit clear; otherwise it is
            // set. This makes the total count of ones odd for parity 1 and even for parity 0.
            if (((acum & 1) != 0 && parity == 1) || ((acum & 1) == 0 && parity == 0))
            {
                arincdword = arincdword & 0xFFFFFFFE;
            }
            else
                arincdword = arincdword | 0x1;
        }

		/// Method used to mirror the 32-bit ARINC 429 Word
		/// Reference for the arinc word
        private static void Mirror429DWord(ref uint arincdword)
        {
            byte i;
            uint arincdwordmirror = 0;
            for (i = 0; i < 32; i++)
            {
                //mirror logic
                arincdwordmirror |= ((arincdword >> i) & 1) << (31 - i);
            }
            arincdword = arincdwordmirror;
        }

		/// Method used to access the discrete, BNR and BCD bits of the ARINC WORD and
		/// to get the final value
		/// Group where to get the value
		/// Arinc dword
		private static void EncodingGroup(group myGroup, ref uint arincdword)
		{
			uint value;
			uint and = GetAndValue(myGroup.NBits);
			byte add;

			if ((myGroup.ValueGroup < 0) && myGroup.SignBit)
			{
				// The magnitude is negated by two's complement inside the field mask; for example
				// -2 in 3 bits becomes 0b110. Values outside the Int32 range throw
				// OverflowException.
				value = (uint)Convert.ToInt32((myGroup.ValueGroup * -1) / myGroup.Resolution);	
				value = (~value + 1) & and;
			}
			else
				value = (uint)Convert.ToInt32(myGroup.ValueGroup / myGroup.Resolution) & and;
			
			// to generate the complement of the shifting bits
			add = (byte)(32 - (myGroup.InitialBit - myGroup.NBits));
			// The three ORed terms are the bits below the field, the new field value (masked to the
			// field), and the bits from InitialBit upward. The field must not already contain bits,
			// because the new value is ORed in and the old value is not cleared. The shift by add
			// is a shift by 32 when the field starts at bit 0, and C# masks that count to 0, so the
			// low part is not cleared.
			arincdword = ((arincdword << add) >> add) | (value << (myGroup.InitialBit - myGroup.NBits)) | ((arincdword >> myGroup.InitialBit) << (myGroup.InitialBit));
		}

		/// This is the method where the encoding of the ARINC429 file is done
		/// by calculating the ARINC WORD and Arinc Parity automatically
        public void EncodingArincDWord()
		{
			// ENCODING THE ARINC DWORD
			uint arincdword = 0x0;     // reading the value of the 32 bits		
			uint parity = 0x0;

			// 1st ) to store the label and bits 9-10
			// the 8 left-most bits of the arinc dword are the arinc LABEL. Reversed, of course!
			byte arinclabel = Convert.ToByte(LabelWord, 8);
			Mirror429Label(ref arinclabel);
			// The parity argument is 0 and is shifted into bit 10, which lies inside the data
			// area, so it adds nothing. Parity bit 31 is set last, from the Parity mode.
			arincdword = (uint)(arinclabel | (SDI << 8) | (parity << 10) | (SSM << 29));

			// 2nd) To process all the DISCRETE GROUPS
			group mygroup;
			if (DiscreteGroups.Count != 0)
			{
				for (int i = 0; i < DiscreteGroups.Count; i++)
				{
					mygroup = (group)DiscreteGroups[i];
					// Groups are ORed in list order, so overlapping groups combine their bits.
					EncodingGroup(mygroup, ref arincdword);
				}
			}

			TxArincWord = CalculateArincWord(arincdword, Parity);
		}

		/// Method that gets the value of a group of discrete fields
		/// Start bit of the group of discrete fields
		/// value of the group
		public double GetValueGroup(byte initialbit)
		{
			// If no group starts at initialbit, -999999 is returned; the first match wins when
			// InitialBit values repeat.
			double g = -999999;
			if (this.DiscreteGroups.Count != 0)
			{
				for (int i = 0; i < this.DiscreteGroups.Count; i++)
				{
					group mygroup = (group)this.DiscreteGroups[i];
					if (mygroup.InitialBit == initialbit)
					{
						g = mygroup.ValueGroup;
						break;
					}
				}
			}
			return g;
		}

		/// Method that gets the resolution of a group of discrete fields
		/// Start bit of the group of discrete fields
		/// Resolution of the group
		public double  GetResolutionGroup(byte initialbit)
		{
			double g = -999999;
			if (this.DiscreteGroups.Count != 0)
			{
				for (int i = 0; i < DiscreteGroups.Count; i++)
				{
					group mygroup = (group)DiscreteGroups[i];
					if (mygroup.InitialBit == initialbit)
					{
						g = mygroup.Resolution;
						break;
					}
				}
			}
			return g;
		}

		/// Method that sets the value of a group of discrete fields
		/// Start bit of the group of discrete fields
		/// Value to set
		public void  SetValueGroup(byte initialbit, double value)
		{
			if (this.DiscreteGroups.Count != 0)
			{
				for (int i = 0; i < this.DiscreteGroups.Count; i++)
				{
					group mygroup = (group)this.DiscreteGroups[i];
					if (mygroup.InitialBit == initialbit)
					{
						mygroup.ValueGroup = value;
						DiscreteGroups[i] = mygroup;
						break;
					}
				}
			}
		}

		/// Method that sets the resolution of a group of discrete fields
		/// Start bit of the group of discrete fields
		/// Resolution to set
		public void SetResolutionGroup(byte initialbit, double value)
		{
			if (this.DiscreteGroups.Count != 0)
			{
				for (int i = 0; i < this.DiscreteGroups.Count; i++)
				{
					group mygroup = (group)this.DiscreteGroups[i];
					if (mygroup.InitialBit == initialbit)
					{
						mygroup.Resolution = value;
						this.DiscreteGroups[i] = mygroup;
						break;
					}
				}
			}
		}

        private double GetBNREngUnitValue(bgroup myGroup)
		{
			double ret;

			// SDI is placed below the data so BNR fields can extend into bits 8..9. The result is
			// 21 bits, and bit 20, the top data bit, is treated as the sign.
			uint BNRGroup = (DataWord << 2) | SDI; //--> get together the 19 bits of DataWord and the bits of SDI
			byte SignDigit = (byte)((BNRGroup >> 20) & 1);
			BNRGroup = (BNRGroup & 0xFFFFF) >> (20 - myGroup.SigBits); 
			if (SignDigit == 1)
				BNRGroup = (~BNRGroup + 1) & (0xFFFFFFFF >> (32 - myGroup.SigBits));
			
			ret = BNRGroup * myGroup.Resolution;
			if (SignDigit == 1) //--> negative value
				ret = -1 * ret;

			return ret;
		}

        private uint BCDtoReal(uint value, byte sigbits)
		{
			uint ret;

			if (sigbits <= 5) //--> if 5 or less significant bits, we are inside one single ARINC field
			{
				// Example with sigbits 3: the value is shifted right by 8 so the 3 most
				// significant digits reach the bottom. Each nibble is one decimal digit, and
				// nibbles above 9 are not rejected.
				value = value >> ((5 - sigbits) * 4); //--> 1st shift the corresponding bits to the left
				ret = (value & 15) + ((value >> 4) & 15) * 10 + ((value >> 8) & 15) * 100 + ((value >> 12) & 15) * 1000 + ((value >> 16) & 15) * 10000;
			}
			else //--> we are inside two ARINC fields
				ret = (value & 15) + ((value >> 4) & 15) * 10 + ((value >> 8) & 15) * 100 + ((value >> 12) & 15) * 1000 + ((value >> 16) & 15) * 10000 + ((value >> 20) & 15) * 100000;

			return ret;
		}

        private double GetBCDEngUnitValue(bgroup myGroup)
		{
			uint BCDGroup = 0;

			if (myGroup.SigBits <= 5)
				BCDGroup = DataWord; //--> this variable has already considerd the shifting (decoding part calculated it)
			else
				BCDGroup = (DataWord << 2) | SDI; //--> get together the 19 bits of DataWord and the 2 bits of SDI
		
			BCDGroup = BCDtoReal(BCDGroup, myGroup.SigBits); //--> only the significant bits
			double ret = BCDGroup * myGroup.Resolution;
			// For BCD, the sign comes from SSM value 3 and not from a data bit.
			if (SSM == 3) //--> negative value
				ret = -1 * ret;

			return ret;
		}

        public bool GetDefaultGroup(ref bgroup rgroup)
        {
            bool ret = false;
            // The first group flagged DefaultEqptID is returned; rgroup is untouched when none is
            // flagged.
            foreach (bgroup myGroup in BCDBNRGroups)
                if (myGroup.DefaultEqptID)
                {
                    rgroup = myGroup;
                    ret = true;
                    break;
                }

            return ret;
        }

        public double GetEngUnitValue(bgroup myGroup)
        {
            double ret = 0;

            // The discrete type falls through and yields 0.
            switch (myGroup.DataType)
            {
                case edatatype.bcd:
                    ret = GetBCDEngUnitValue(myGroup);
                    break;
                case edatatype.bnr:
                    ret = GetBNREngUnitValue(myGroup);
                    break;
            }

            return ret;
        }
    }
}
