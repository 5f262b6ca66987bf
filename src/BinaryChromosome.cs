/*
 * Converts numbers to and from fixed-width strings of '0' and '1' characters, and breeds two such
 * strings bit by bit. The float CreateChromosome scales a value from the _min.._max range onto
 * 0..2^_precision-1, and PrintBitArray writes the result's bits most significant first.
 * DecodeChromosome reads a string back as an integer, which BinaryValueToDouble maps onto a range.
 * UniformCrossOver draws its mask from the clock-seeded _random field.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
namespace GeneticOperators
{
    public class BinaryChromosome
    {

        int _precision;
        int _max;
        int _min;
        Random _random = new Random((int)(DateTime.Now.Ticks % Int32.MaxValue));
        public BinaryChromosome(int Precision, int Max, int Min)
        {
            _precision = Precision;
            _max = Max;
            _min = Min;

        }
        public double BinaryValueToDouble(int Cmin, int Cmax, int Lenght, int Binary, int Precision)
        {
            // For Cmin 0, Cmax 10, Lenght 4 and Binary 15 this gives 0 + 15/15 * 10 = 10.
            return Math.Round(Cmin + (Binary / (Math.Pow(2, Lenght) - 1)) * (Cmax - Cmin), Precision);
        }

        public string CreateChromosome(float x)
        {
            double value = ((double)x - _min) / (_max - _min);
            // With _min 0, _max 10 and _precision 4, x = 5 gives 0.5 * 15 = 7.5, which rounds to 8
            // and prints as "1000".
            value = Math.Round(value * (Math.Pow(2, _precision) - 1));

            byte[] bytes = BitConverter.GetBytes((long)value);
            BitArray bits = new BitArray(bytes);
            // Cutting the length keeps the lowest _precision bits on a little-endian host.
            bits.Length = _precision;

            return PrintBitArray(bits);

        }

        public int DecodeChromosome(string Chromosome)
        {
            // The first character carries the highest power, so "101" decodes to 4 + 1 = 5.
            int exponent = Chromosome.Length - 1;
            int x = 0;
            foreach (var item in Chromosome)
            {
                if (item == '0')
                {
                    exponent--;
                    continue;
                }

                x += Convert.ToInt32(Math.Pow(2, exponent));
                exponent--;
            }
            return x;
        }


        public string CreateChromosome(int x)
        {

            string binarynummer = "";
            do
            {
                if (x % 2 == 1)
                    binarynummer = "1" + binarynummer;
                else
                    binarynummer = "0" + binarynummer;
                x = x / 2;

            } while (x >= 1);
            // Short results get leading zeros, and longer ones keep their first _precision
            // characters: with _precision 3, 13 ("1101") becomes "110".
            if (binarynummer.Length < _precision)
            {
                for (int i = binarynummer.Length; i < _precision; i++)
                    binarynummer = "0" + binarynummer;
            }
            else
                binarynummer = binarynummer.Substring(0, _precision);
            return binarynummer;
        }

        public string PrintBitArray(BitArray ba)
        {
            string result = "";

            for (int i = ba.Count - 1; i >= 0; --i)
            {
                result += Convert.ToInt16(ba[i]);
            }

            return result;
        }

        private bool GetBooleanValue(char c)
        {
            if (c == '0') return false;
            else return true;
        }
        public string UniformCrossOver(string ParentAChromsome, string ParentBChromsome)
        {
            bool[] arrayParentA = new bool[ParentAChromsome.Length];
            bool[] arrayParentB = new bool[ParentBChromsome.Length];
            // Strings are stored reversed so that index 0 holds the last character, matching
            // PrintBitArray's output order.
            for (int i = 0; i < ParentAChromsome.Length; i++)
            {
                arrayParentA[ParentAChromsome.Length - 1 - i] = GetBooleanValue(ParentAChromsome[i]);
                arrayParentB[ParentBChromsome.Length - 1 - i] = GetBooleanValue(ParentBChromsome[i]);
            }
            BitArray bitarray1 = new BitArray(arrayParentA);
            BitArray bitArray2 = new BitArray(arrayParentB);

            BitArray maskBitArray = new BitArray(bitarray1.Count);
            for (int i = 0; i < bitarray1.Count; i++)
            {
                maskBitArray[i] = Convert.ToBoolean(_random.Next(2));

            }
            // Xor and And change the array they are called on, so this copy keeps bitarray1 intact
            // until its own And below.
            BitArray tempBitArray = new BitArray(bitarray1);

            tempBitArray.Xor(bitArray2);
            tempBitArray.And(maskBitArray);
            BitArray ParentA_And_ParentB = new BitArray(bitarray1.And(bitArray2));
            // Where the parents agree, the child takes their bit, and where they differ, the mask
            // decides: A=1100, B=1010 and mask 0100 give 1000 OR 0100 = 1100.
            BitArray offspringBitArray = ParentA_And_ParentB.Or(tempBitArray);
            return PrintBitArray(offspringBitArray);

        }
    }
}
