/*
 * A byte-array output stream that reports how many bytes it holds and rewrites earlier bytes in
 * place. PickleContext uses it to fill in length placeholders after the data has been written.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;

namespace oracle.jdbc.oracore
{
	public class PickleOutputStream : ByteArrayOutputStream
	{
		public PickleOutputStream()
		{
		}

		public PickleOutputStream(int size)
			: base(size)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual int offset()
		{
			return count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void overwrite(int dest_off, sbyte[] b, int src_off, int len)
		{
			if (src_off < 0 || src_off > b.Length || len < 0 || src_off + len > b.Length || src_off + len < 0 || dest_off + len > buf.Length)
			{
				IndexOutOfBoundsException _exception = new IndexOutOfBoundsException();
				throw _exception;
			}
			// Copies into buf without touching count, so it only replaces bytes and never extends
			// the stream.
			if (len == 0)
			{
				return;
			}
			for (int i = 0; i < len; i++)
			{
				buf[dest_off + i] = b[src_off + i];
			}
		}
	}
}
