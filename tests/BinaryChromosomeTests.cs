/*
 * Checks each operator on one shared eight-bit chromosome, using fixed inputs whose expected
 * strings and numbers can be worked out by hand.
 */
using System.Collections;
using Xunit;
namespace GeneticOperators
{
    public class BinaryChromosomeTests
    {
        BinaryChromosome _chromosome = new BinaryChromosome(8, 5, -5);

        [Fact]
        public void CreateChromosomeFromIntPadsOrKeepsLeadingPrecisionBits()
        {
            Assert.Equal("00000101", _chromosome.CreateChromosome(5));
            // 300 needs nine bits, 100101100; the expected string keeps the leading eight and
            // drops the last.
            Assert.Equal("10010110", _chromosome.CreateChromosome(300));
        }

        [Fact]
        public void DecodeChromosomeGivesTheInteger()
        {
            Assert.Equal(5, _chromosome.DecodeChromosome("00000101"));
        }

        [Fact]
        public void BinaryValueToDoubleMapsIntoTheRange()
        {
            // With 255 steps over the span of ten, -5 + 128 × 10 / 255 ≈ 0.0196, which rounds to
            // 0.02.
            Assert.Equal(0.02, _chromosome.BinaryValueToDouble(-5, 5, 8, 128, 3));
        }

        [Fact]
        public void CreateChromosomeFromFloatRoundTripsWithinOneStep()
        {
            string chromosome = _chromosome.CreateChromosome(-2.5f);
            Assert.Equal("01000000", chromosome);
            // 01000000 is 64, and -5 + 640 / 255 ≈ -2.490, one step short of -2.5.
            Assert.Equal(-2.49, _chromosome.BinaryValueToDouble(-5, 5, 8, _chromosome.DecodeChromosome(chromosome), 2));
        }

        [Fact]
        public void UniformCrossOverKeepsBitsWhereParentsAgree()
        {
            Assert.Equal("11110000", _chromosome.UniformCrossOver("11110000", "11110000"));
            // The parents agree on the first two and last two bits, so only the middle four may
            // vary.
            Assert.Matches("^11[01]{4}00$", _chromosome.UniformCrossOver("11110000", "11001100"));
        }

        [Fact]
        public void MutateBitFlipsTheBit()
        {
            Assert.Equal('1', Mutation.MutateBit('0'));
            Assert.Equal('0', Mutation.MutateBit('1'));
        }

        [Fact]
        public void PrintBitArrayWritesMostSignificantBitFirst()
        {
            // Index 0 of the array ends up as the last character.
            Assert.Equal("001", _chromosome.PrintBitArray(new BitArray(new[] { true, false, false })));
        }
    }
}
