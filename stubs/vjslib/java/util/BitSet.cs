// Stand-in for the Visual J# runtime (vjslib): java.util.BitSet, written from the project's callers.
namespace java.util
{
	public class BitSet
	{
		private global::System.Collections.BitArray bits;

		public BitSet() : this(64) { }

		public BitSet(int nbits)
		{
			if (nbits < 0) throw new java.lang.NegativeArraySizeException();
			bits = new global::System.Collections.BitArray(nbits);
		}

		public virtual bool get(int index)
		{
			if (index < 0) throw new java.lang.IndexOutOfBoundsException();
			return index < bits.Length && bits[index];
		}

		/// <summary>Sets a bit, growing the set as needed.</summary>
		public virtual void set(int index)
		{
			if (index < 0) throw new java.lang.IndexOutOfBoundsException();
			if (index >= bits.Length) bits.Length = global::System.Math.Max(index + 1, bits.Length * 2);
			bits[index] = true;
		}

		public virtual void clear(int index)
		{
			if (index < 0) throw new java.lang.IndexOutOfBoundsException();
			if (index < bits.Length) bits[index] = false;
		}
	}
}
