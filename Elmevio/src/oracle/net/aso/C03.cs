/*
 * Two-way byte transform with a key size of 40, 56, 128 or 256 bits, resting on three C09 objects.
 * a keys keyCipher from the given material, and initialize draws keySize/8 bytes from keyCipher to
 * key decryptCipher and encryptCipher. b and d encrypt and, when padded, append one zero byte; c
 * and e decrypt and drop that byte, so both ends must agree on padded. The C09 objects exist only
 * after c(array, array2) runs, which only the three-argument constructor does.
 */
using oracle.net.ns;
using java.lang;
using com.ms.vjsharp.lang;
namespace oracle.net.aso
{
	public class C03 : aso.C10
	{
		/// <summary>
		/// Key length in bits; initialize uses keySize/8 bytes.
		/// </summary>
		private int keySize = 40;
		private const int xorMask = 170;
		private bool padded = true;
		private const sbyte separator = 123;
		private C09 encryptCipher;
		private C09 decryptCipher;
		private const int reservedValue = 85;
		private C09 keyCipher;

		public virtual int b()
		{
			return 1;
		}

		/// <summary>
		/// The two keys differ only in their last byte, by XOR with xorMask. With padded set,
		/// decryptCipher gets the flipped byte, and encryptCipher gets the original byte back after
		/// the second XOR; without padded it is the other way round.
		/// </summary>
		private void initialize()
		{
			sbyte[] array = new sbyte[36];
			array[15] = 32;
			array[16] = 32;
			array[17] = 32;
			array[18] = 32;
			array[19] = 32;
			array[20] = 32;
			array[21] = 32;
			array[22] = 32;
			array[23] = 32;
			array[24] = 32;
			array[25] = 32;
			array[26] = 32;
			array[27] = 32;
			array[28] = 32;
			array[29] = 32;
			array[30] = 32;
			array[31] = 32;
			array[32] = 32;
			array[33] = 32;
			array[34] = 32;
			array[35] = 32;
			sbyte[] array2 = array;
			int num = keySize / 8;
			sbyte[] array3 = keyCipher.a(array2, num);
			if (padded)
			{
				array3[num - 1] = (sbyte)(array3[num - 1] ^ xorMask);
			}
			decryptCipher.b(array3, num);

			array3[num - 1] = (sbyte)(array3[num - 1] ^ xorMask);
			encryptCipher.b(array3, num);
		}

		/// <summary>
		/// Any other key size throws C06 100; no ciphers are created here.
		/// </summary>
		public C03(bool flag, int num)
		{
			padded = true;
			keySize = 40;
			int num2 = num;
			if (num2 == 40 || num2 == 56 || num2 == 128 || num2 == 256)
			{
				keySize = num;
			}
			else
			{
				C06 ex = new C06(100);
				throw ex;
			}
			padded = flag;
		}

		/// <summary>
		/// Encrypts the first num bytes, and num past the end throws 104; when padded, five bytes
		/// come back as six, the last one 0.
		/// </summary>
		public virtual sbyte[] b(sbyte[] array, int num)
		{
			if (num > array.Length)
			{
				C06 ex = new C06(104);
				throw ex;
			}
			sbyte[] array2 = encryptCipher.a(array, num);
			if (padded)
			{
				int size = num + 1;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				sbyte[] array3 = new sbyte[size];
				java.lang.System.arraycopy(array2, 0, array3, 0, num);
				array3[num] = 0;
				return array3;
			}
			return array2;
		}

		/// <summary>
		/// When both arguments are null, keyCipher is not keyed and only initialize runs. Otherwise
		/// array must hold at least keySize/8 bytes, else 102. For example, with keySize 56, a
		/// 10-byte array gives bytes 3–9, then 123, then array2, so 4 extra bytes make 12.
		/// </summary>
		public virtual void a(sbyte[] array, sbyte[] array2)
		{
			if (array == null && array2 == null)
			{
				initialize();
				return;
			}

			int keyBytes = keySize / 8;
			if (array.Length < keyBytes)
			{
				C06 ex = new C06(102);
				throw ex;
			}
			int num = 0;
			if (array2 != null)
			{
				num = array2.Length;
			}
			int size = keyBytes + 1 + num;
			if (size <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] array3 = new sbyte[size];
			java.lang.System.arraycopy(array, array.Length - keyBytes, array3, 0, keyBytes);
			array3[keyBytes] = separator;
			if (array2 != null)
			{
				java.lang.System.arraycopy(array2, 0, array3, keyBytes + 1, array2.Length);
			}
			keyCipher.b(array3, array3.Length);
			initialize();
		}

		public virtual void c(sbyte[] array, sbyte[] array2)
		{
			keyCipher = new C09(this);

			encryptCipher = new C09(this);

			decryptCipher = new C09(this);
			a(array, array2);
		}

		public C03()
		{
			padded = true;
			keySize = 40;

		}
		/// <summary>
		/// Same as b, over the whole array.
		/// </summary>
		public virtual sbyte[] d(sbyte[] array)
		{
			sbyte[] array2 = encryptCipher.a(array, array.Length);
			if (padded)
			{
				int size = array.Length + 1;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				sbyte[] array3 = new sbyte[size];
				java.lang.System.arraycopy(array2, 0, array3, 0, array.Length);
				array3[array.Length] = 0;
				return array3;
			}
			return array2;
		}

		/// <summary>
		/// When padded, num counts the trailing pad byte, which is not decrypted: num 6 gives 5
		/// bytes.
		/// </summary>
		public virtual sbyte[] c(sbyte[] array, int num)
		{
			if (num > array.Length)
			{
				C06 ex = new C06(104);
				throw ex;
			}
			if (padded)
			{
				sbyte[] array2 = decryptCipher.a(array, num - 1);
				int size = num - 1;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				sbyte[] array3 = new sbyte[size];
				java.lang.System.arraycopy(array2, 0, array3, 0, num - 1);
				return array3;
			}
			sbyte[] array4;
			array4 = decryptCipher.a(array, num);
			return array4;
		}

		public C03(int num, sbyte[] array, sbyte[] array2)
		{
			padded = true;
			keySize = 40;
			int num2 = num;
			if (num2 == 40 || num2 == 56 || num2 == 128 || num2 == 256)
			{
				keySize = num;
			}
			else
			{
				C06 ex = new C06(100);
				throw ex;
			}
			c(array, array2);
		}
		/// <summary>
		/// Same as c over the whole array; padded input loses its last byte.
		/// </summary>
		public virtual sbyte[] e(sbyte[] array)
		{
			sbyte[] array2;
			if (padded)
			{
				array2 = decryptCipher.a(array, array.Length - 1);
				int size = array.Length - 1;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				sbyte[] array3 = new sbyte[size];
				java.lang.System.arraycopy(array2, 0, array3, 0, array.Length - 1);
				return array3;
			}
			array2 = decryptCipher.a(array, array.Length);
			return array2;
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
