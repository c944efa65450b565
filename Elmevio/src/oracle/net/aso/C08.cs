/*
 * Encrypts and decrypts byte arrays with a 64-bit block cipher whose 32-word round-key schedules
 * are built from an 8-byte key. f and d(data) encrypt, while b, the three-argument d, e(data) and
 * w decrypt. Each picks a and r, which chain every block to the previous ciphertext through
 * chainBlock, when z is true, and otherwise e and h, which transform each 8-byte block on its own.
 * Both paths pad to a multiple of 8 and add one trailing byte holding the pad count plus one.
 * Setting a key only stores it in W and raises C; the next encrypt or decrypt then calls o to
 * rebuild both schedules.
 */
using System;

namespace oracle.net.aso
{
	
	public class C08 : C10
	{
		// Value lost; no caller determines it.
		private static readonly int[] spBox6;
		// Value lost; no caller determines it.
		private static readonly short[] bitMask;
		/// <summary>
		/// True selects the chained a and r path, false the block-wise e and h path; it also
		/// decides whether o resets chainBlock.
		/// </summary>
		public bool z = true;
		// Value lost; no caller determines it.
		private static readonly int[] spBox2;
		public const int B = 3;
		/// <summary>
		/// Set when a new key is stored in W; the next encrypt or decrypt rebuilds both schedules
		/// through o, which clears it again.
		/// </summary>
		public bool C = false;
		/// <summary>
		/// Holds the last ciphertext block in chained mode, so consecutive a or r calls continue
		/// one chain until o resets it.
		/// </summary>
		private sbyte[] chainBlock = new sbyte[8];
		// Value lost; no caller determines it.
		private static readonly int[] spBox7;
		// Value lost; no caller determines it.
		private static readonly sbyte[] keyShifts;
		/// <summary>
		/// 32-word schedule from v, consumed by i four words per loop pass.
		/// </summary>
		private int[] encryptKeys = null;
		public const sbyte H = 0;
		public const sbyte I = 1;
		// Value lost; no caller determines it.
		private static readonly sbyte[] pc2;
		// Value lost; no caller determines it.
		private static readonly int[] spBox3;
		private int[] decryptKeys = null;
		public const int M = 1;
		public const int N = 2;
		// Value lost; no caller determines it.
		private static readonly sbyte[] pc1;
		// Value lost; no caller determines it.
		private static readonly sbyte[] defaultChainBlock;
		// Value lost; no caller determines it.
		private static readonly int[] spBox8;
		// Value lost; no caller determines it.
		private static readonly int[] spBox5;
		// Value lost; no caller determines it.
		private static readonly int[] spBox4;
		public const int T = 8;
		// Value lost; no caller determines it.
		private static readonly int[] spBox1;
		// Value lost; no caller determines it.
		private static readonly int[] pc2Bits;
		/// <summary>
		/// Current key; o and the key setters copy exactly 8 bytes into it.
		/// </summary>
		public sbyte[] W = new sbyte[8];

		/// <summary>
		/// For length 13, padding is 3 and the 17-byte result ends with 4; the last block copies
		/// length &amp; 7 = 5 data bytes and keeps 3 zeros. The count byte follows the ciphertext
		/// unencrypted. Length 0 gives a 1-byte result holding 1.
		/// </summary>
		public virtual sbyte[] a(sbyte[] data, int length)
		{
			int padding = length % 8 != 0 ? 8 - length % 8 : 0;
			int paddedLength = length + padding;
			sbyte[] result = new sbyte[paddedLength + 1];
			if (C)
			{
				// Rebuilds the schedules for a newly set key before the first block; in chained
				// mode this also restarts the chain.
				o(W, H);
			}
			for (int offset = 0; offset < length; offset += 8)
			{
				sbyte[] block = new sbyte[8];
				if (offset <= length - 8)
				{
					Array.Copy(data, offset, block, 0, 8);
				}
				else
				{
					Array.Copy(data, offset, block, 0, length & 7);
				}
				sbyte[] output = processBlock(block, H);
				Array.Copy(output, 0, result, offset, 8);
			}
			result[paddedLength] = (sbyte) (padding + 1);
			return result;
		}
		
		public virtual sbyte[] b(sbyte[] param0, sbyte[] data, int length)
		{
			if (z)
			{
				return r(data, length);
			}
			return h(W, data, length);
		}
		
		/// <summary>
		/// Builds the encryption schedule directly, leaving W, C and decryptKeys unchanged.
		/// </summary>
		public virtual void  c(sbyte[] key)
		{
			encryptKeys = v(key, H);
		}
		
		public virtual sbyte[] d(sbyte[] param0, sbyte[] data, int length)
		{
			if (z)
			{
				return r(data, length);
			}
			return h(W, data, length);
		}
		
		/// <summary>
		/// Only stores the key and sets C; schedules are built at the next operation. Keys shorter
		/// than 8 bytes raise C06 with 102, and bytes past the eighth are ignored.
		/// </summary>
		public virtual void  c(sbyte[] key, sbyte[] param1)
		{
			if (key.Length < 8)
			{
				throw new C06(102);
			}
			Array.Copy(key, 0, W, 0, 8);
			C = true;
		}
		
		/// <summary>
		/// For length 13 the buffer is 17 zero-filled bytes with result[16] = 4; result.Length / 8
		/// is 2, so 16 bytes are encrypted in place and the count byte stays as written. key is
		/// read only when C is set.
		/// </summary>
		public virtual sbyte[] e(sbyte[] key, sbyte[] data, int length)
		{
			if (C)
			{
				o(key, H);
			}
			sbyte[] block = new sbyte[8];
			int padding = length % 8 != 0 ? 8 - length % 8 : 0;
			sbyte[] result = new sbyte[length + padding + 1];
			Array.Copy(data, 0, result, 0, length);
			int index;
			for (index = length; index < result.Length; index++)
			{
				result[index] = 0;
			}
			result[index - 1] = (sbyte) (padding + 1);
			for (int blockIndex = 0; blockIndex < result.Length / 8; blockIndex++)
			{
				for (int byteIndex = 0; byteIndex < 8; byteIndex++)
				{
					block[byteIndex] = result[blockIndex * 8 + byteIndex];
				}
				encryptBlock(block);
				Array.Copy(block, 0, result, blockIndex * 8, 8);
			}
			return result;
		}
		
		public virtual sbyte[] f(sbyte[] data, int length)
		{
			if (z)
			{
				return a(data, length);
			}
			return e(W, data, length);
		}
		
		/// <summary>
		/// Packs with t, runs the rounds with encryptKeys and writes back with k, so the caller's
		/// array changes in place.
		/// </summary>
		private void  encryptBlock(sbyte[] block)
		{
			int[] halves = new int[2];
			t(block, halves);
			i(halves, encryptKeys);
			k(halves, block);
		}
		
		/// <summary>
		/// For a 17-byte input ending in 4, two blocks are decrypted, the uncovered byte stays 0
		/// and 17 - 4 = 13 bytes are returned. Returns null when length is outside 1 to data.Length
		/// or the count is negative or above length.
		/// </summary>
		public virtual sbyte[] h(sbyte[] key, sbyte[] data, int length)
		{
			if (C)
			{
				o(key, I);
			}
			sbyte[] block = new sbyte[8];
			if (length < 1 || length > data.Length)
			{
				return null;
			}
			int padding = data[length - 1];
			if (padding < 0 || padding > length)
			{
				return null;
			}
			sbyte[] decrypted = new sbyte[length];
			for (int blockIndex = 0; blockIndex < length / 8; blockIndex++)
			{
				for (int byteIndex = 0; byteIndex < 8; byteIndex++)
				{
					block[byteIndex] = data[blockIndex * 8 + byteIndex];
				}
				decryptBlock(block);
				Array.Copy(block, 0, decrypted, blockIndex * 8, 8);
			}
			sbyte[] result = new sbyte[decrypted.Length - padding];
			Array.Copy(decrypted, 0, result, 0, result.Length);
			return result;
		}
		
		/// <summary>
		/// The same code decrypts, because v stores the decryption schedule in reverse round order.
		/// </summary>
		public virtual void  i(int[] block, int[] keys)
		{
			int keyIndex = 0;
			int left = block[0];
			int right = block[1];
			// Each mask step swaps the masked bits between the two words through work; the steps
			// after the loop undo these in reverse order.
			int work = ((int) ((uint) left >> 4) ^ right) & 252645135;
			right ^= work;
			left ^= work << 4;
			work = ((int) ((uint) left >> 16) ^ right) & 65535;
			right ^= work;
			left ^= work << 16;
			work = ((int) ((uint) right >> 2) ^ left) & 858993459;
			left ^= work;
			right ^= work << 2;
			work = ((int) ((uint) right >> 8) ^ left) & 16711935;
			left ^= work;
			right ^= work << 8;
			// This one-bit left rotation of both words is undone by the one-bit right rotations
			// after the loop.
			right = right << 1 | ((int) ((uint) right >> 31) & 1);
			work = (left ^ right) & -1431655766;
			left ^= work;
			right ^= work;
			left = left << 1 | ((int) ((uint) left >> 31) & 1);

			// Each pass runs two half-rounds of two schedule words each, so eight passes use all
			// 32 words; each half-round folds one word into the other.
			for (int round = 0; round < 8; round++)
			{
				// right rotated by 4 feeds spBox1 to spBox4 and unrotated right feeds spBox5 to
				// spBox8, each index taken from the low six bits of a byte, the layout cookKey
				// gives the key words.
				work = right << 28 | (int) ((uint) right >> 4);
				work ^= keys[keyIndex];
				keyIndex++;
				int value = spBox1[work & 63];
				value |= spBox2[(int) ((uint) work >> 8) & 63];
				value |= spBox3[(int) ((uint) work >> 16) & 63];
				value |= spBox4[(int) ((uint) work >> 24) & 63];
				work = right ^ keys[keyIndex];
				keyIndex++;
				value |= spBox5[work & 63];
				value |= spBox6[(int) ((uint) work >> 8) & 63];
				value |= spBox7[(int) ((uint) work >> 16) & 63];
				value |= spBox8[(int) ((uint) work >> 24) & 63];
				left ^= value;
				work = left << 28 | (int) ((uint) left >> 4);
				work ^= keys[keyIndex];
				keyIndex++;
				value = spBox1[work & 63];
				value |= spBox2[(int) ((uint) work >> 8) & 63];
				value |= spBox3[(int) ((uint) work >> 16) & 63];
				value |= spBox4[(int) ((uint) work >> 24) & 63];
				work = left ^ keys[keyIndex];
				keyIndex++;
				value |= spBox5[work & 63];
				value |= spBox6[(int) ((uint) work >> 8) & 63];
				value |= spBox7[(int) ((uint) work >> 16) & 63];
				value |= spBox8[(int) ((uint) work >> 24) & 63];
				right ^= value;
			}
			right = right << 31 | (int) ((uint) right >> 1);
			work = (left ^ right) & -1431655766;
			left ^= work;
			right ^= work;
			left = left << 31 | (int) ((uint) left >> 1);
			work = ((int) ((uint) left >> 8) ^ right) & 16711935;
			right ^= work;
			left ^= work << 8;
			work = ((int) ((uint) left >> 2) ^ right) & 858993459;
			right ^= work;
			left ^= work << 2;
			work = ((int) ((uint) right >> 16) ^ left) & 65535;
			left ^= work;
			right ^= work << 16;
			work = ((int) ((uint) right >> 4) ^ left) & 252645135;
			left ^= work;
			right ^= work << 4;
			// The words are written back swapped, right first.
			block[0] = right;
			block[1] = left;
		}
		
		/// <summary>
		/// Builds a fresh schedule from key on every call without storing it.
		/// </summary>
		private void  encryptBlockWithKey(sbyte[] key, sbyte[] block)
		{
			int[] halves = new int[2];
			t(block, halves);
			i(halves, v(key, H));
			k(halves, block);
		}
		
		public virtual sbyte[] d(sbyte[] data)
		{
			if (z)
			{
				return a(data, data.Length);
			}
			return e(W, data, data.Length);
		}
		
		public virtual sbyte[] e(sbyte[] data)
		{
			if (z)
			{
				return r(data, data.Length);
			}
			return h(W, data, data.Length);
		}
		
		/// <summary>
		/// Inverse of t: each word is written big-endian, so t then k returns the same bytes.
		/// </summary>
		public virtual void  k(int[] halves, sbyte[] output)
		{
			output[0] = (sbyte) (halves[0] >> 24 & 255);
			output[1] = (sbyte) (halves[0] >> 16 & 255);
			output[2] = (sbyte) (halves[0] >> 8 & 255);
			output[3] = (sbyte) (halves[0] & 255);
			output[4] = (sbyte) (halves[1] >> 24 & 255);
			output[5] = (sbyte) (halves[1] >> 16 & 255);
			output[6] = (sbyte) (halves[1] >> 8 & 255);
			output[7] = (sbyte) (halves[1] & 255);
		}

		/// <summary>
		/// Operation 1 ANDs, 2 XORs, 3 copies first and ignores second, which may then be null; any
		/// other value leaves result untouched. Always 8 bytes.
		/// </summary>
		public virtual void  l(sbyte[] result, sbyte[] first, sbyte[] second, int operation)
		{
			if (operation == 1)
			{
				for (int index = 0; index < 8; index++)
				{
					result[index] = (sbyte) (first[index] & second[index]);
				}
				return ;
			}
			if (operation == 2)
			{
				for (int index = 0; index < 8; index++)
				{
					result[index] = (sbyte) (first[index] ^ second[index]);
				}
				return ;
			}
			if (operation == 3)
			{
				for (int index = 0; index < 8; index++)
				{
					result[index] = first[index];
				}
			}
		}
		
		/// <summary>
		/// Moves each pair of raw words into two words whose four bytes each hold one 6-bit group
		/// in their low bits, so i can read them with a shift and &amp; 63. In the first word,
		/// raw[firstIndex] bits 18 to 23 go to 24 to 29 and bits 6 to 11 to 16 to 21, and the
		/// second raw word fills bits 8 to 13 and 0 to 5 the same way.
		/// </summary>
		private int[] cookKey(int[] raw)
		{
			int[] cooked = new int[32];
			int rawIndex = 0;
			int cookedIndex = 0;
			for (int round = 0; round < 16; round++)
			{
				int firstIndex = rawIndex;
				rawIndex++;
				cooked[cookedIndex] = (raw[firstIndex] & 16515072) << 6;
				cooked[cookedIndex] |= (raw[firstIndex] & 4032) << 10;
				cooked[cookedIndex] |= (raw[rawIndex] & 16515072) >> 10;
				cooked[cookedIndex] |= (raw[rawIndex] & 4032) >> 6;
				cookedIndex++;
				cooked[cookedIndex] = (raw[firstIndex] & 258048) << 12;
				cooked[cookedIndex] |= (raw[firstIndex] & 63) << 16;
				cooked[cookedIndex] |= (raw[rawIndex] & 258048) >> 4;
				cooked[cookedIndex] |= raw[rawIndex] & 63;
				cookedIndex++;
				rawIndex++;
			}
			return cooked;
		}

		private sbyte[] processBlock(sbyte[] block, sbyte direction)
		{
			sbyte[] result = new sbyte[8];
			if (direction == H)
			{
				// result becomes chainBlock XOR block, is encrypted in place, and that ciphertext
				// becomes the next chainBlock.
				l(result, chainBlock, block, 2);
				encryptBlock(result);
				l(chainBlock, result, null, 3);
			}
			else
			{
				// The ciphertext is saved first because decryptBlock overwrites block; chainBlock
				// must receive the ciphertext for the next block to decrypt right.
				sbyte[] saved = new sbyte[8];
				l(saved, block, null, 3);
				decryptBlock(block);
				l(result, chainBlock, block, 2);
				l(chainBlock, saved, null, 3);
			}
			return result;
		}
		
		public virtual int b()
		{
			return 8;
		}
		
		/// <summary>
		/// Builds both schedules from W after the copy; clearing C makes later calls reuse them
		/// until a new key is set.
		/// </summary>
		public virtual void  o(sbyte[] key, sbyte direction)
		{
			Array.Copy(key, 0, W, 0, 8);
			encryptKeys = v(W, H);
			decryptKeys = v(W, I);
			if (z)
			{
				l(chainBlock, defaultChainBlock, null, 3);
			}
			C = false;
		}
		
		/// <summary>
		/// Sets C before checking arguments; with both null it keeps the current W and only forces
		/// a rebuild, raising C06 with 102 if W is null.
		/// </summary>
		public virtual void  a(sbyte[] key, sbyte[] param1)
		{
			C = true;
			if (key == null && param1 == null)
			{
				if (W == null)
				{
					throw new C06(102);
				}
				return ;
			}
			if (key.Length < 8)
			{
				throw new C06(102);
			}
			Array.Copy(key, 0, W, 0, 8);
		}
		
		public virtual void  p()
		{
		}
		
		/// <summary>
		/// Like encryptBlock but with decryptKeys, which o or s must have built.
		/// </summary>
		private void  decryptBlock(sbyte[] block)
		{
			int[] halves = new int[2];
			t(block, halves);
			i(halves, decryptKeys);
			k(halves, block);
		}
		
		/// <summary>
		/// Accepts only 8n + 1 bytes whose last byte is 1 to 8. For 17 bytes ending in 4, two
		/// blocks are decrypted and 17 - 4 = 13 bytes returned, since the count includes the
		/// trailing byte. Bad input returns null before any rebuild or chain change.
		/// </summary>
		public virtual sbyte[] r(sbyte[] data, int length)
		{
			if (length < 1 || length > data.Length || (length - 1) % 8 != 0)
			{
				return null;
			}
			int padding = data[length - 1];
			if (padding < 1 || padding > 8)
			{
				return null;
			}
			int resultLength = length - padding;
			sbyte[] decrypted = new sbyte[length - 1];
			length = length - 1;
			if (C)
			{
				o(W, I);
			}
			sbyte[] block;
			for (int offset = 0; offset < length; offset += 8)
			{
				block = new sbyte[8];
				Array.Copy(data, offset, block, 0, 8);
				sbyte[] output = processBlock(block, I);
				Array.Copy(output, 0, decrypted, offset, 8);
			}
			block = new sbyte[resultLength];
			Array.Copy(decrypted, 0, block, 0, resultLength);
			return block;
		}
		
		/// <summary>
		/// Builds only the decryption schedule, bypassing W and C.
		/// </summary>
		public virtual void  s(sbyte[] key)
		{
			decryptKeys = v(key, I);
		}
		
		/// <summary>
		/// &amp; 255 stops sign extension of negative sbyte values when packing big-endian.
		/// </summary>
		public virtual void  t(sbyte[] input, int[] halves)
		{
			halves[0] = (input[0] & 255) << 24;
			halves[0] |= (input[1] & 255) << 16;
			halves[0] |= (input[2] & 255) << 8;
			halves[0] |= input[3] & 255;
			halves[1] = (input[4] & 255) << 24;
			halves[1] |= (input[5] & 255) << 16;
			halves[1] |= (input[6] & 255) << 8;
			halves[1] |= input[7] & 255;
		}
		
		private void  decryptBlockWithKey(sbyte[] key, sbyte[] block)
		{
			int[] halves = new int[2];
			t(block, halves);
			i(halves, v(key, I));
			k(halves, block);
		}
		
		public virtual int[] v(sbyte[] key, sbyte direction)
		{
			sbyte[] keyBits = new sbyte[56];
			sbyte[] rotated = new sbyte[56];
			int[] raw = new int[32];
			int index;
			int bit, target;
			for (index = 0; index < 56; index++)
			{
				bit = pc1[index];
				target = bit & 7;
				keyBits[index] = (sbyte) ((key[bit >> 3] & bitMask[target]) == 0 ? 0 : 1);
			}
			for (int round = 0; round < 16; round++)
			{
				if (direction == I)
				{
					target = (15 - round) << 1;
				}
				else
				{
					target = round << 1;
				}
				int next = target + 1;
				raw[next] = 0;
				raw[target] = 0;
				// Rotates each 28-bit half left by keyShifts[round], wrapping inside its own half.
				for (index = 0; index < 28; index++)
				{
					bit = index + keyShifts[round];
					if (bit < 28)
					{
						rotated[index] = keyBits[bit];
					}
					else
					{
						rotated[index] = keyBits[bit - 28];
					}
				}
				for (index = 28; index < 56; index++)
				{
					bit = index + keyShifts[round];
					if (bit < 56)
					{
						rotated[index] = keyBits[bit];
					}
					else
					{
						rotated[index] = keyBits[bit - 28];
					}
				}
				// The first 24 pc2 positions set bits of raw[target], the next 24 bits of
				// raw[next].
				for (index = 0; index < 24; index++)
				{
					if (rotated[pc2[index]] != 0)
					{
						raw[target] |= pc2Bits[index];
					}
					if (rotated[pc2[index + 24]] != 0)
					{
						raw[next] |= pc2Bits[index];
					}
				}
			}
			return cookKey(raw); //create optimized key table
		}
		
		public C08()
		{
		}
		
		public virtual sbyte[] w(sbyte[] data, int length)
		{
			if (z)
			{
				return r(data, length);
			}
			return h(W, data, length);
		}
		
		public override System.String ToString()
		{
			// Gives the type name, '@' and the hash code in hexadecimal.
			return GetType().FullName + '@' + Convert.ToString(GetHashCode(), 16);
		}
	}
}
