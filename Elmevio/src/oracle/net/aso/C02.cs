using com.ms.vjsharp.cor;

namespace oracle.net.aso
{
	[JavaInterfaces("1;oracle/net/aso/C10;")]
	public class C02:C08, C10
	{
		// Value lost; no caller determines it.
		private static readonly sbyte[] _OUTPUT_PERMUTATION_BYTES;
		// Value lost; no caller determines it.
		private static readonly sbyte[] _SECOND_KEY_BYTES;
		// Value lost; no caller determines it.
		private static readonly sbyte[] _INPUT_PERMUTATION_BYTES;
		// Value lost; no caller determines it.
		private static readonly sbyte[] _FIRST_KEY_BYTES;

		/// <summary>
		/// b - Gets the block size
		/// 
		///   @return int
		/// </summary>
		public override int b()
		{
			return 8;
		}

		public virtual void a()
		{
		}

		/// <summary>
		/// b : transforms a 64 bit block in place
		/// 
		///   @param block - 64 bit block of data
		/// </summary>
		public virtual void b(sbyte[] block)
		{
			// Runs the block through two subkey sets that share the same permuted input, then
			// merges both outputs and applies the output permutation. The block is overwritten in
			// place.
			sbyte[] permuted = new sbyte[8];
			sbyte[] secondOutput = new sbyte[8];
			sbyte[] firstOutput = new sbyte[8];
			int[] subKeys = new int[32];
			l(permuted, block, _INPUT_PERMUTATION_BYTES, 1);
			subKeys = v(_FIRST_KEY_BYTES, (sbyte)0);
			processBlock(subKeys, permuted, firstOutput);
			subKeys = v(_SECOND_KEY_BYTES, (sbyte)0);
			processBlock(subKeys, permuted, secondOutput);
			l(permuted, firstOutput, secondOutput, 2);
			l(block, permuted, _OUTPUT_PERMUTATION_BYTES, 1);
		}

		public override sbyte[] f(sbyte[] data, int length)
		{
			// When C is set, W is pushed through o with mode 0 before the base call processes the
			// data.
			if(C)
			{
				o(W, (sbyte)0);
			}

			return base.f(data, length);
		}

		/// <summary>
		/// processBlock - runs a 64 bit block through the given subkeys
		/// 
		///   @param subKeys - subkeys for the rounds
		///   @param input - 64 bit input block
		///   @param output - 64 bit output block
		/// </summary>
		private void processBlock(int[] subKeys, sbyte[] input, sbyte[] output)
		{
			int[] halves = new int[2];
			t(input, halves);
			i(halves, subKeys);
			k(halves, output);
		}

		[JavaThrownExceptions("1;oracle/net/aso/C06;")]
		public override void a(sbyte[] first, sbyte[] second)
		{
			base.a(first, second);
		}

		[JavaThrownExceptions("1;oracle/net/aso/C06;")]
		public override void c(sbyte[] first, sbyte[] second)
		{
			base.c(first, second);
		}

		public C02()
		{
		}

		public override void o(sbyte[] data, sbyte mode)
		{
			// Copies only the first 8 bytes of data into W and transforms them before handing W to
			// the base class.
			java.lang.System.arraycopy(data, 0, W, 0, 8);
			b(W);
			base.o(W, mode);
		}

		public override sbyte[] e(sbyte[] data)
		{
			// Same as in f, but o runs with mode 1.
			if(C)
			{
				o(W, (sbyte)1);
			}

			return base.e(data);
		}
	} //end of class C02

} //end of namespace oracle.net.aso
