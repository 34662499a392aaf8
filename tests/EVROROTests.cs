using EVRORO;
using Xunit;

namespace Tests
{
    public class EVROROTests
    {
        // Data field: bits 10..28 (InitialBit is the exclusive upper bit).
        private static group DataGroup(bool signed)
        {
            group g = new group(0);
            g.InitialBit = 29;
            g.NBits = 19;
            g.SignBit = signed;
            return g;
        }

        [Fact]
        public void EncodingPlacesLabelSdiSsmAndGroup()
        {
            atg429 word = new atg429();
            word.LabelWord = "203";
            word.SDI = 1;
            word.SSM = 3;
            group g = DataGroup(false);
            g.ValueGroup = 5;
            word.DiscreteGroups.Add(g);

            word.EncodingArincDWord();

            // label 203 octal mirrored = 0xC1, SDI at bit 8, data 5 at bit 10, SSM at bit 29;
            // eight ones, so odd parity (the default) sets bit 31.
            Assert.Equal(0xE00015C1u, word.TxArincWord);
        }

        [Fact]
        public void CalculateArincWordSetsParityBitForOddAndEven()
        {
            atg429 word = new atg429();
            // 0x600015C1 has 8 ones: odd parity (1) sets bit 31, even parity (0) leaves it clear.
            Assert.Equal(0xE00015C1u, word.CalculateArincWord(0x600015C1, 1));
            Assert.Equal(0x600015C1u, word.CalculateArincWord(0x600015C1, 0));
            // 0x600015C0 has 7 ones: even parity sets bit 31.
            Assert.Equal(0xE00015C0u, word.CalculateArincWord(0x600015C0, 0));
        }

        [Fact]
        public void DecodingSplitsFieldsAndSignedGroup()
        {
            atg429 word = new atg429();
            word.DiscreteGroups.Add(DataGroup(true));
            word.RxArincWord = 0xFFFFF9C1;

            word.DecodingArincDWord();

            Assert.Equal("203", word.LabelWord);
            Assert.Equal(1, word.SDI);
            Assert.Equal(0x7FFFEu, word.DataWord);
            Assert.Equal(3, word.SSM);
            Assert.Equal(1, word.Parity);
            Assert.Equal(-2, word.GetValueGroup(29));
        }

        [Fact]
        public void EngUnitValueOfBnrGroup()
        {
            atg429 word = new atg429();
            bgroup bnr = new bgroup(0);
            bnr.DataType = edatatype.bnr;
            bnr.SigBits = 15;
            bnr.Resolution = 0.5;

            word.DataWord = 0x10000;
            Assert.Equal(4096, word.GetEngUnitValue(bnr));
            // sign bit (bit 20 of data and SDI) set: two's complement magnitude, negated.
            word.DataWord = 0x7C000;
            Assert.Equal(-1024, word.GetEngUnitValue(bnr));
        }

        [Fact]
        public void EngUnitValueOfBcdGroup()
        {
            atg429 word = new atg429();
            bgroup bcd = new bgroup(0);
            bcd.DataType = edatatype.bcd;
            bcd.SigBits = 3;
            word.DataWord = 0x12345;

            Assert.Equal(123, word.GetEngUnitValue(bcd));
            // SSM 3 means minus for BCD.
            word.SSM = 3;
            Assert.Equal(-123, word.GetEngUnitValue(bcd));
        }

        [Fact]
        public void GroupValueAndResolutionByInitialBit()
        {
            atg429 word = new atg429();
            word.DiscreteGroups.Add(DataGroup(false));

            word.SetValueGroup(29, 7.5);
            word.SetResolutionGroup(29, 0.25);

            Assert.Equal(7.5, word.GetValueGroup(29));
            Assert.Equal(0.25, word.GetResolutionGroup(29));
            Assert.Equal(-999999, word.GetValueGroup(11));
            Assert.Equal(-999999, word.GetResolutionGroup(11));
        }
    }
}
