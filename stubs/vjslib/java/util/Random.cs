// Stand-in for the Visual J# runtime (vjslib): java.util.Random, written from the project's callers.
// Hands on to System.Random; a seeded generator repeats its sequence within this runtime.
namespace java.util
{
	public class Random
	{
		private readonly global::System.Random rnd;

		public Random() { rnd = new global::System.Random(); }

		public Random(long seed) { rnd = new global::System.Random((int)(seed ^ (long)((ulong)seed >> 32))); }

		/// <summary>Any int, every value equally likely.</summary>
		public virtual int nextInt()
		{
			byte[] b = new byte[4];
			lock (rnd) rnd.NextBytes(b);
			return global::System.BitConverter.ToInt32(b, 0);
		}

		/// <summary>An int in [0, n).</summary>
		public virtual int nextInt(int n)
		{
			if (n <= 0) throw new java.lang.IllegalArgumentException("n must be positive");
			lock (rnd) return rnd.Next(n);
		}

	}
}
