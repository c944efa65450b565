/*
 * Stream cipher with the same steps as RC4. b builds a 256-entry permutation from the key and
 * resets both indices; each call to a XORs input with keystream bytes and saves the indices, so
 * the stream continues across calls. b must run before a.
 */
namespace oracle.net.aso
{
    public class C09
    {
        private int stateX;
        private int stateY;
        private readonly C03 parameters;
        private sbyte[] state;
        private readonly char stateSize;

        public virtual sbyte[] a(sbyte[] input, int length)
        {
            var output = new sbyte[length];
            int x = stateX;
            int y = stateY;
            for(int l = 0; l < length; l++)
            {
                x = (x + 1) & 255;
                // Table entries are signed, but every index sum is masked with & 255, so a
                // negative entry acts as its value mod 256.
                int sx = state[x];
                y = (y + sx) & 255;
                int sy = state[y];
                state[x] = (sbyte)(sy & 255);
                state[y] = (sbyte)(sx & 255);
                int t = (sx + sy) & 255;
                output[l] = (sbyte)((input[l] ^ state[t]) & 255);
            }

            stateX = x;
            stateY = y;
            return output;
        }

        public virtual void b(sbyte[] key, int keyLength)
        {
            for(int h = 0; h < 256; h++)
                state[h] = (sbyte)h;

            stateY = 0;
            stateX = 0;
            int k = 0;
            int swap = 0;
            int keyIndex = 0;
            while(k < 256)
            {
                int current = state[k];
                // The key is reused cyclically across the 256 steps.
                if(keyIndex == keyLength)
                    keyIndex = 0;
                swap = (swap + current + key[keyIndex]) & 255;
                state[k] = state[swap];
                state[swap] = (sbyte)current;
                k++;
                keyIndex++;
            }

        }

        public C09(C03 c03Param)
        {
            parameters = c03Param;
            stateSize = (char)256;
            state = new sbyte[256];
        }
    }
}
