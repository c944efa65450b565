/*
 * Big-number arithmetic on arrays of 16-bit words stored in char arrays, lowest word first, used
 * for modular exponentiation. k computes a reciprocal of the modulus once with Newton steps in
 * ComputeReciprocal. It then runs square-and-multiply: each ModSquare or ModMultiply forms a
 * double-length product, and Reduce brings that product back below the modulus by Barrett
 * reduction with the reciprocal. d and r convert between big-endian signed-byte buffers and the
 * word form. The fixed scratch buffers are sized for lengths up to 65 words.
 */
namespace oracle.net.aso
{
    public class C04
    {
        private static void Clear(char[] words, int count)
        {
            int index = 0;
            while(index < count)
                words[index++] = '\0';
        }

        /// <summary>
        /// Splits a product of 2·length words into a quotient and a remainder by modulus. The
        /// estimate multiplies the reciprocal by the product shifted down skipWords words, keeping
        /// only partial products from word lowWords upward. It then reads the quotient from word
        /// productWords − skipWords, so the total shift is productWords words, that is productBits
        /// bits.
        /// </summary>
        private static void BarrettReduce(char[] quotient, char[] remainder, char[] product, char[] modulus, char[] reciprocal, int length)
        {
            char[] quotientProduct = new char[134];
            char[] estimate = new char[134];
            char[] upper = new char[132];
            int modulusBits = BitLength(modulus, length);
            int productBits = 2 * modulusBits;
            // For a 512-bit modulus, productBits = 1024 and alignedBits = 16·((1024+16)/16) =
            // 1040, so productWords = 65, skipWords = (512−2)/16 = 31 and lowWords = 65−31−3 = 31.
            int alignedBits = 16 * ((productBits + 1 + 15) / 16);
            int productWords = alignedBits / 16;
            int skipWords = (modulusBits - 2) / 16;
            int lowWords = productWords - skipWords - 3;
            // A small modulus can make this negative; for example 2 bits gives 1−0−3 = −2, and 0
            // means no partial product is dropped.
            if(lowWords < 0)
                lowWords = 0;
            // Clearing two words past the product means MultiplyHigh's reads of length + 2 words
            // from offset skipWords find zeros beyond the product.
            Clear(upper, (2 * length) + 2);
            Copy(upper, product, 2 * length);
            MultiplyHigh(estimate, reciprocal, upper, skipWords, lowWords, length + 2);
            for(int k = 0; k < length; k++)
                quotient[k] = estimate[k + (productWords - skipWords)];

            // Only the low length words of quotient·modulus and of the difference are formed, so
            // the remainder is taken modulo 2^(16·length).
            MultiplyLow(quotientProduct, quotient, modulus, length);
            Subtract(remainder, product, quotientProduct, 0, length);
            // The estimated quotient can fall short, so each pass subtracts the modulus once and
            // increments the quotient until Compare finds the remainder below the modulus.
            for(; Compare(remainder, modulus, length) >= 0; Increment(quotient, length))
                Subtract(remainder, remainder, modulus, 0, length);

        }

        /// <summary>
        /// Computes the product truncated to its low length words. A row whose carry word would
        /// land at index length or beyond drops that carry, and MultiplyAddDigit is given only the
        /// length − k words that fit.
        /// </summary>
        private static void MultiplyLow(char[] result, char[] left, char[] right, int length)
        {
            Clear(result, length);
            int rightLength = SignificantLength(right, 0, length);
            for(int k = 0; k < length; k++)
                if(rightLength < length - k)
                    result[rightLength + k] = MultiplyAddDigit(result, k, left[k], right, 0, rightLength);
                else
                    MultiplyAddDigit(result, k, left[k], right, 0, length - k);

        }

        /// <summary>
        /// Loads a big-endian byte buffer, with bytes[0] most significant, into words, lowest word
        /// first, taking byte pairs from the end. For example, bytes {0x01, 0x02, 0x03} with
        /// wordCount 2 give one pair, words[0] = 0x0203, and the odd byte gives words[1] = 0x0001.
        /// Leading bytes that do not fit in wordCount words are not read, and spare words are
        /// zeroed.
        /// </summary>
        public static void d(char[] words, int wordCount, sbyte[] bytes, int byteCount)
        {
            ByteBitLength(bytes, byteCount);
            int source = byteCount - 1;
            int target = 0;
            int pairs = wordCount >= byteCount / 2 ? byteCount / 2 : wordCount;
            wordCount -= pairs;
            byteCount -= 2 * pairs;
            for(; pairs-- > 0; source -= 2)
            {
                words[target] = (char)((bytes[source] & 0xFF) + ((bytes[source - 1] & 0xFF) << 8));
                target++;
            }

            // A lone leading byte remains only when byteCount is odd and all pairs fitted; it
            // becomes a word with a zero high byte.
            if(wordCount > 0 && byteCount % 2 == 1)
            {
                words[target] = (char)(bytes[source] & 0xFF);
                source--;
                target++;
                wordCount--;
                byteCount--;
            }
            while(wordCount-- > 0)
                words[target++] = '\0';
        }

        /// <summary>
        /// Computes a signed bit length. The top word's high bit picks the fill (0 or 0xFFFF),
        /// leading fill words are skipped, and bits are counted from the first bit that differs
        /// from the fill. For example, {0x0005, 0x0000} gives top = 0 and bits = 3, so the result
        /// is 3. Input made entirely of fill returns 1.
        /// </summary>
        private static int BitLength(char[] words, int length)
        {
            int fill = (words[length - 1] & 0x8000) <= 0 ? 0 : 0xFFFF;
            int top;
            for(top = length - 1; top >= 0 && words[top] == fill; top--);
            if(top == -1)
                return 1;
            int bits = 16;
            for(int mask = 0x8000; bits >= 0 && (mask & (fill ^ words[top])) == 0; bits--)
                mask >>= 1;

            return 16 * top + bits;
        }

        /// <summary>
        /// Computes result = left − right[rightOffset..] as left + ~right + 1 over length words.
        /// The carry starts at 1 to supply the +1, and the final borrow is dropped, so the value
        /// wraps modulo 2^(16·length). result may be the same array as left, because word k is read
        /// before it is written.
        /// </summary>
        private static void Subtract(char[] result, char[] left, char[] right, int rightOffset, int length)
        {
            int carry = 1;
            for(int k = 0; k < length; k++)
            {
                carry += left[k];
                carry += (right[k + rightOffset] ^ 0xffff) & 0xffff;
                result[k] = (char)carry;
                carry >>= 16;
            }
        }

        /// <summary>
        /// Writes 2^bit across length words; bit must be below 16·length.
        /// </summary>
        private static void SetBit(char[] words, int bit, int length)
        {
            for(int k = 0; k < length; k++)
                words[k] = '\0';

            words[bit / 16] = (char)(1 << bit % 16);
        }

        /// <summary>
        /// Rounds bits + 1 up to a multiple of 16, the same alignment computed inline elsewhere:
        /// 1024 gives 1040, and 1023 gives 1024.
        /// </summary>
        private static int RoundToWords(int bits)
        {
            return 16 * ((bits + 1 + 15) / 16);
        }

        /// <summary>
        /// Adds digit·factor[factorOffset..factorOffset+count) into accumulator starting at offset
        /// and returns the carry word out of the top, which callers store one word past the row. A
        /// zero digit returns 0 at once. In uint, 0xFFFF·0xFFFF plus one word plus a carry is at
        /// most 2^32 − 1, so no bits are lost.
        /// </summary>
        private static char MultiplyAddDigit(char[] accumulator, int offset, char digit, char[] factor, int factorOffset, int count)
        {
            uint carry = 0;
            if(digit <= '\0')
                return '\0';
            uint multiplier = digit;
            for(int k = 0; k < count; k++)
            {
                carry += multiplier * factor[k + factorOffset];
                carry += accumulator[k + offset];
                accumulator[k + offset] = (char)carry;
                carry >>= 16;
            }

            return (char)carry;
        }

        /// <summary>
        /// Schoolbook product into 2·length words. Row k adds left[k]·right at word k and assigns
        /// its carry to word rightLength + k, which no earlier row has written, so plain
        /// assignment, or 0 for a zero digit, is correct.
        /// </summary>
        private static void Multiply(char[] result, char[] left, char[] right, int length)
        {
            Clear(result, 2 * length);
            int rightLength = SignificantLength(right, 0, length);
            for(int k = 0; k < length; k++)
                result[rightLength + k] = MultiplyAddDigit(result, k, left[k], right, 0, rightLength);

        }

        /// <summary>
        /// The 130-word product buffer holds 2·length words only for length up to 65.
        /// </summary>
        private static void ModMultiply(char[] result, char[] left, char[] right, char[] modulus, char[] reciprocal, int length)
        {
            char[] product = new char[130];
            Multiply(product, left, right, length);
            Reduce(result, product, modulus, reciprocal, length);
        }

        private static void ModSquare(char[] result, char[] value, char[] modulus, char[] reciprocal, int length)
        {
            char[] product = new char[130];
            Square(product, value, length);
            Reduce(result, product, modulus, reciprocal, length);
        }

        /// <summary>
        /// Subtracts 1 in place. A word that wraps to 65535 passes the borrow on, and if the borrow
        /// reaches the top word, that word is decremented unconditionally.
        /// </summary>
        private static void Decrement(char[] words, int length)
        {
            int borrow = 1;
            int k;
            for(k = 0; k < length - 1 && borrow != 0; k++)
            {
                words[k] = (char)(words[k] - 1);
                if(words[k] != 65535)
                    borrow = 0;
            }

            if(borrow != 0)
                words[k]--;
        }

        /// <summary>
        /// Returns the smallest b with 2^b ≥ value, for value ≥ 1: 5 gives 3, 1 gives 0, and 529
        /// gives 10.
        /// </summary>
        private static int CeilLog2(int value)
        {
            value--;
            int bits;
            for(bits = 0; value > 0; value >>= 1)
                bits++;

            return bits;
        }

        /// <summary>
        /// The quotient goes into a local buffer and is discarded; only the remainder reaches
        /// result.
        /// </summary>
        private static void Reduce(char[] result, char[] product, char[] modulus, char[] reciprocal, int length)
        {
            char[] quotient = new char[QuotientLength];
            BarrettReduce(quotient, result, product, modulus, reciprocal, length);
        }

        /// <summary>
        /// Adds 1 in place. A word that wraps to 0 keeps the carry, and if the carry reaches the
        /// top word, that word is incremented without further checks.
        /// </summary>
        private static void Increment(char[] words, int length)
        {
            int carry = 1;
            int k;
            for(k = 0; k < length - 1 && carry != 0; k++)
            {
                words[k]++;
                if(words[k] > '\0')
                    carry = 0;
            }

            if(carry != 0)
                words[k]++;
        }

        /// <summary>
        /// Reverses d: writes words into a big-endian byte buffer from its end, low byte first. For
        /// example, words {0x0203, 0x0001} with byteCount 3 give {0x01, 0x02, 0x03}. An odd leading
        /// byte takes only the low byte of its word, and bytes left without a word are zeroed.
        /// </summary>
        public static void r(sbyte[] bytes, int byteCount, char[] words, int wordCount)
        {
            int target = byteCount - 1;
            int source = 0;
            int pairs = wordCount >= byteCount / 2 ? byteCount / 2 : wordCount;
            wordCount -= pairs;
            byteCount -= 2 * pairs;
            while(pairs-- > 0)
            {
                bytes[target--] = (sbyte)(words[source] & 0xFF);
                bytes[target--] = (sbyte)(words[source] >> 8);
                source++;
            }

            if(wordCount > 0 && byteCount % 2 == 1)
            {
                bytes[target--] = (sbyte)(words[source] & 0xFF);
                source++;
                wordCount--;
                byteCount--;
            }
            while(target >= 0)
                bytes[target--] = 0;
        }

        /// <summary>
        /// Approximates 2^productBits / modulus in length + 2 words by Newton steps r ← 2r − r²·m /
        /// 2^productBits, starting from 2^(productBits − modulusBits) + 1. r² is shifted down
        /// skipWords words before multiplying, and the product is read from word productWords −
        /// skipWords, which gives the full productBits shift. For a 512-bit modulus, productBits =
        /// 1040, and 1 + CeilLog2(529) = 11 rounds are run.
        /// </summary>
        private static void ComputeReciprocal(char[] reciprocal, char[] modulus, int length)
        {
            char[] square = new char[134];
            char[] product = new char[136];
            char[] divisor = new char[68];
            int modulusBits = BitLength(modulus, length);
            int productBits = 2 * modulusBits;
            productBits = 16 * ((productBits + 1 + 15) / 16);
            int productWords = productBits / 16;
            int skipWords = (modulusBits - 2) / 16;
            SetBit(reciprocal, productBits - modulusBits, length + 2);
            Increment(reciprocal, length + 2);
            // MultiplyAt reads length + 3 words of divisor, so the words above the modulus must be
            // zero.
            Clear(divisor, length + 3);
            Copy(divisor, modulus, length);
            for(int round = 1 + CeilLog2(productBits - modulusBits + 1); round > 0; round--)
            {
                Square(square, reciprocal, length + 2);
                MultiplyAt(product, divisor, square, skipWords, length + 3);
                Add(reciprocal, reciprocal, reciprocal, length + 2);
                Subtract(reciprocal, reciprocal, product, productWords - skipWords, length + 2);
            }

            // After the Newton steps, r is raised by 1 and then lowered one step at a time until
            // BitLength(r·m − 1) is at most productBits.
            Increment(reciprocal, length + 2);
            while(true)
            {
                Multiply(square, reciprocal, divisor, length + 2);
                Decrement(square, 2 * (length + 2));
                if(BitLength(square, 2 * (length + 2)) <= productBits)
                    break;
                Decrement(reciprocal, length + 2);
            }
        }

        /// <summary>
        /// Bit length of a big-endian byte buffer, or 0 when every byte is zero. For example,
        /// {0x00, 0x05, 0xFF} has 0x05 as its first nonzero byte, giving 3 bits, plus 8 for the one
        /// byte after it, for 11.
        /// </summary>
        private static int ByteBitLength(sbyte[] bytes, int length)
        {
            int first;
            for(first = 0; first < length && bytes[first] == 0; first++);
            if(first == length)
                return 0;
            int top = bytes[first++];
            int bits = 8;
            for(int mask = -128; (top & mask) == 0; mask >>= 1)
                bits--;

            return 8 * (length - first) + bits;
        }

        /// <summary>
        /// Counts words up to and including the highest nonzero word of
        /// words[offset..offset+length); returns 0 when they are all zero.
        /// </summary>
        private static int SignificantLength(char[] words, int offset, int length)
        {
            for(int k = length - 1; k >= 0; k--)
                if(words[k + offset] > '\0')
                    return k + 1;

            return 0;
        }

        /// <summary>
        /// Orders first by Sign, where a set top bit counts as negative, and then compares words
        /// unsigned from the top.
        /// </summary>
        private static int Compare(char[] left, char[] right, int length)
        {
            int leftSign = Sign(left, length);
            int rightSign = Sign(right, length);
            if(leftSign > rightSign)
                return 1;
            if(leftSign < rightSign)
                return -1;
            int k;
            for(k = length - 1; k >= 0 && left[k] == right[k]; k--);
            if(k == -1)
                return 0;
            return left[k] <= right[k] ? -1 : 1;
        }

        /// <summary>
        /// Like Multiply, except that right is read from rightOffset, so it is multiplied after
        /// being shifted down by rightOffset words.
        /// </summary>
        private static void MultiplyAt(char[] result, char[] left, char[] right, int rightOffset, int length)
        {
            Clear(result, 2 * length);
            int rightLength = SignificantLength(right, rightOffset, length);
            for(int k = 0; k < length; k++)
                result[rightLength + k] = MultiplyAddDigit(result, k, left[k], right, rightOffset, rightLength);

        }

        /// <summary>
        /// Adds every cross product value[k]·value[j] with j &gt; k at word k + j, doubles the sum
        /// by adding result to itself, then adds each value[i]² at word 2i and carries through word
        /// 2i + 1. Row k starts at word 2k + 1 with factor index k + 1, so it ends at word k +
        /// valueLength − 1 and stores its carry at k + valueLength.
        /// </summary>
        private static void Square(char[] result, char[] value, int length)
        {
            uint carry = 0;
            Clear(result, 2 * length);
            int valueLength = SignificantLength(value, 0, length);
            if(valueLength <= 0)
                return;
            for(int k = 0; k < valueLength - 1; k++)
                result[valueLength + k] = MultiplyAddDigit(result, 2 * k + 1, value[k], value, k + 1, (valueLength - k) - 1);

            Add(result, result, result, 2 * length);
            int index = 0;
            while(index < valueLength)
            {
                carry += (uint)value[index] * value[index];
                carry += result[2 * index];
                result[2 * index] = (char)carry;
                carry >>= 16;
                carry += result[2 * index + 1];
                result[2 * index + 1] = (char)carry;
                carry >>= 16;
                index++;
            }
            result[2 * index] = (char)carry;
        }

        /// <summary>
        /// Keeps only the terms landing at word skip or above. Row k starts its factor at shift =
        /// max(skip − k, 0), so it adds from word max(k, skip) upward, and start skips rows that
        /// would need a shift of length or more. Dropping the terms below skip makes the result no
        /// larger than the true product.
        /// </summary>
        private static void MultiplyHigh(char[] result, char[] left, char[] right, int rightOffset, int skip, int length)
        {
            Clear(result, 2 * length);
            int rightLength = SignificantLength(right, rightOffset, length);
            int start = skip >= length - 1 ? skip - (length - 1) : 0;
            for(int k = start; k < length; k++)
            {
                int shift = skip >= k ? skip - k : 0;
                result[rightLength + k] = MultiplyAddDigit(result, k + shift, left[k], right, shift + rightOffset, rightLength >= shift ? rightLength - shift : 0);
            }

        }

        /// <summary>
        /// Stores a 16-bit value in word 0 and sign-extends it: if bit 15 is set, the higher words
        /// are filled with 0xFFFF.
        /// </summary>
        private static void SetInt(char[] words, int value, int length)
        {
            char fill = (value & 0x8000) <= 0 ? '\0' : '\uffff';
            words[0] = (char)value;
            for(int k = 1; k < length; k++)
                words[k] = fill;

        }

        private static void Copy(char[] target, char[] source, int length)
        {
            for(int k = 0; k < length; k++)
                target[k] = source[k];

        }

        /// <summary>
        /// result = base ^ exponent mod modulus, all of length 16-bit words, lowest word first:
        /// square-and-multiply over the exponent's bits from the highest, reducing with the
        /// modulus' reciprocal.
        /// </summary>
        public static void k(char[] result, char[] baseWords, char[] exponent, char[] modulus, int length)
        {
            // The reciprocal is computed once and reused by every reduction in the loop.
            char[] reciprocal = new char[length + 2];
            ComputeReciprocal(reciprocal, modulus, length);
            char[] accumulator = new char[length];
            char[] scratch = new char[length];
            SetInt(accumulator, 1, length);
            // An all-zero exponent still gets one pass, because BitLength returns 1 for it; that
            // pass only squares the accumulator.
            for(int bit = BitLength(exponent, length) - 1; bit >= 0; bit--)
            {
                ModSquare(scratch, accumulator, modulus, reciprocal, length);
                Copy(accumulator, scratch, length);
                // Tests one exponent bit; for example, bit 17 is bit 1 of word 1.
                if(((exponent[bit / 16] >> (bit % 16)) & 1) != 0)
                {
                    ModMultiply(scratch, accumulator, baseWords, modulus, reciprocal, length);
                    Copy(accumulator, scratch, length);
                }
            }
            Copy(result, accumulator, length);
        }

        public C04()
        {
        }

        /// <summary>
        /// Returns −1 when the top word's high bit is set, 1 for any other nonzero value, and 0
        /// when all words are zero.
        /// </summary>
        private static int Sign(char[] words, int length)
        {
            if((words[length - 1] & 0x8000) > 0)
                return -1;
            for(int k = length - 1; k >= 0; k--)
                if(words[k] > '\0')
                    return 1;

            return 0;
        }

        /// <summary>
        /// Adds over length words and drops the carry out of the top. result may be the same array
        /// as either input, as Add(x, x, x) does to double x.
        /// </summary>
        private static void Add(char[] result, char[] left, char[] right, int length)
        {
            int carry = 0;
            for(int k = 0; k < length; k++)
            {
                carry += left[k];
                carry += right[k];
                result[k] = (char)carry;
                carry >>= 16;
            }

        }

        /// <summary>
        /// Reduce's quotient buffer size; like the other fixed buffers, it fits lengths up to 65
        /// words.
        /// </summary>
        private const int QuotientLength = 65;
    }
}
