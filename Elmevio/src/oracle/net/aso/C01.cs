/*
 * Holds a generator, a prime, their bit sizes and a private key, with the number work passed to
 * C04. The constructors take the generator and prime as given, or choose them from static tables
 * by key size. g draws a random private key and returns a public value computed from it. a takes
 * the peer's public value and returns a secret computed with that same private key and prime.
 * primeWords, privateKey and wordCount are filled by g, so g must run before a.
 */
namespace oracle.net.aso
{
	public class C01
	{
		// Value lost; no caller determines it.
		private static readonly System.Int16[] keySizeLow;
		private int suppliedGeneratorLength;
		private int secretLength;
		// Value lost; no caller determines it.
		private static readonly System.Int16[] privateKeyBitsTable;
		private char[] privateKey;
		// Value lost; no caller determines it.
		private static readonly System.Int16[] keySizeHigh;
		private int publicValueLength;
		private char[] primeWords;
		private sbyte[] prime;
		private System.Int16 primeBits;
		private sbyte[] sharedSecret;
		/// <summary>
		/// Each word buffer holds 65 chars; a 1024-bit prime needs 1024/16+1 = 65.
		/// </summary>
		private const int WordBufferLength = 65;
		private sbyte[] publicValue;
		// Value lost; no caller determines it.
		private static readonly System.Int16[] primeBitsTable;
		// Value lost; no caller determines it.
		private static readonly sbyte[][] defaultPrimes;
		private int wordCount;
		private sbyte[] suppliedGenerator;
		// Value lost; no caller determines it.
		private static readonly sbyte[][] defaultGenerators;
		private sbyte[] suppliedPrime;
		private int suppliedPrimeLength;
		private System.Int16 privateKeyBits;
		private sbyte[] generator;
		
		public virtual sbyte[] a(sbyte[] peerPublicValue, int peerPublicValueLength)
		{
			computeSharedSecret(peerPublicValue, peerPublicValueLength);
			return sharedSecret;
		}
		private void  generatePublicValue()
		{
			char[] generatorWords;
			generatorWords = new char[WordBufferLength];
			char[] result;
			result = new char[WordBufferLength];
			sbyte[] privateKeyBytes;
			// Holds at most 128 random bytes, which allows privateKeyBits up to 1024.
			privateKeyBytes = new sbyte[128];
			int privateKeyLength;
			// Bits are rounded up to whole bytes: 160 bits give 20 bytes, and 161 give 21.
			privateKeyLength = (privateKeyBits + 7) / 8;
			int primeLength;
			primeLength = (primeBits + 7) / 8;
			publicValueLength = primeLength;
			wordCount = primeBits / 16 + 1;
			publicValue = new sbyte[publicValueLength];
			C00 random;
			random = new C00();
			random.c(privateKeyBytes, privateKeyLength);
			// Clears the unused high bits of the first byte. With 161 bits in 21 bytes, 255 is
			// shifted right by 7 and one bit is kept; a whole number of bytes shifts by 0 and
			// keeps all eight.
			privateKeyBytes[0] = (sbyte) (privateKeyBytes[0] & 255 >> 8 * privateKeyLength - privateKeyBits);
			C04.d(generatorWords, wordCount, generator, primeLength);
			C04.d(privateKey, wordCount, privateKeyBytes, privateKeyLength);
			C04.d(primeWords, wordCount, prime, primeLength);
			C04.k(result, generatorWords, privateKey, primeWords, wordCount);
			C04.r(publicValue, publicValueLength, result, wordCount);
		}
		
		public C01(sbyte[] generatorBytes, sbyte[] primeBytes, int keySize)
		{
			primeWords = new char[WordBufferLength];
			privateKey = new char[WordBufferLength];
			init(generatorBytes, primeBytes, keySize);
		}
		/// <summary>
		/// The first keySizeLow..keySizeHigh range that holds keySize picks the bit sizes and
		/// default arrays at the same index. With no match, nothing is set.
		/// </summary>
		private void  selectParameters(int keySize)
		{
			for (int index = 0; index < keySizeLow.Length; index = 1 + index)
			{
				if (keySize >= keySizeLow[index] && keySize <= keySizeHigh[index])
				{
					privateKeyBits = privateKeyBitsTable[index];
					primeBits = primeBitsTable[index];
					generator = new sbyte[(primeBits + 7) / 8];
					prime = new sbyte[(primeBits + 7) / 8];
					// Supplied values are used only when both are long enough, and only their
					// first (primeBits+7)/8 bytes are copied: an 80-byte prime with primeBits 512
					// gives its first 64 bytes.
					if (suppliedGeneratorLength * 8 >= primeBits && suppliedPrimeLength * 8 >= primeBits)
					{
						System.Array.Copy(suppliedGenerator, 0, generator, 0, generator.Length);
						System.Array.Copy(suppliedPrime, 0, prime, 0, prime.Length);
					}
					else
					{
						System.Array.Copy(defaultGenerators[index], 0, generator, 0, generator.Length);
						System.Array.Copy(defaultPrimes[index], 0, prime, 0, prime.Length);
					}
					break;
				}
			}
		}
		
		public C01(int keySize)
		{
			primeWords = new char[WordBufferLength];
			privateKey = new char[WordBufferLength];
			init(null, null, keySize);
		}
		
		public C01(sbyte[] generatorBytes, sbyte[] primeBytes, System.Int16 privateKeyBitCount, System.Int16 primeBitCount)
		{
			primeWords = new char[WordBufferLength];
			privateKey = new char[WordBufferLength];
			// When both arrays are given, they are kept without copying and the bit counts are
			// taken as passed. If either is null, the tables are used with key size 40.
			if (generatorBytes != null && primeBytes != null)
			{
				generator = generatorBytes;
				prime = primeBytes;
				primeBits = primeBitCount;
				privateKeyBits = privateKeyBitCount;
			}
			else
				init(generatorBytes, primeBytes, 40);
		}
		
		private void  fillRandom(sbyte[] buffer, int count)
		{
			C00 random;
			random = new C00();
			random.c(buffer, count);
		}
		/// <summary>
		/// Uses privateKey, primeWords and wordCount as left by the last generatePublicValue; the
		/// secret has the same length as the public value.
		/// </summary>
		private void  computeSharedSecret(sbyte[] peerPublicValue, int peerPublicValueLength)
		{
			char[] peerWords;
			peerWords = new char[WordBufferLength];
			char[] result;
			result = new char[WordBufferLength];
			secretLength = publicValueLength;
			sharedSecret = new sbyte[secretLength];
			C04.d(peerWords, wordCount, peerPublicValue, peerPublicValueLength);
			C04.k(result, peerWords, privateKey, primeWords, wordCount);
			C04.r(sharedSecret, secretLength, result, wordCount);
		}
		private void  init(sbyte[] generatorBytes, sbyte[] primeBytes, int keySize)
		{
			suppliedGenerator = generatorBytes;
			if (generatorBytes != null)
				suppliedGeneratorLength = generatorBytes.Length;
			else
				suppliedGeneratorLength = 0;
			suppliedPrime = primeBytes;
			if (primeBytes != null)
				suppliedPrimeLength = primeBytes.Length;
			else
				suppliedPrimeLength = 0;
			selectParameters(keySize);
		}
		
		/// <summary>
		/// Each call draws a fresh private key, which replaces the one that a later call to a will
		/// use.
		/// </summary>
		public virtual sbyte[] g()
		{
			generatePublicValue();
			return publicValue;
		}
	}
}
