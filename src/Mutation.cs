/*
 * Flips one chromosome character: '0' becomes '1', and anything else becomes '0'.
 */
namespace GeneticOperators
{
    public class Mutation
    {
        public static char MutateBit(char c)
        {
            if (c == '0')
                return '1';
            else
                return '0';
        }

    }
}
