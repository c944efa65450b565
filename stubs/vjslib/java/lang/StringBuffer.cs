// Stand-in for the Visual J# runtime (vjslib): java.lang.StringBuffer, written from the project's callers.
// Backed by System.Text.StringBuilder; values are appended as Java's String.valueOf writes them.
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace java.lang
{
	public sealed class StringBuffer
	{
		private readonly global::System.Text.StringBuilder sb;

		public StringBuffer() { sb = new global::System.Text.StringBuilder(16); }

		public StringBuffer(int capacity)
		{
			if (capacity < 0) throw new NegativeArraySizeException();
			sb = new global::System.Text.StringBuilder(capacity);
		}

		public StringBuffer(string s)
		{
			if (s == null) throw new NullPointerException();
			sb = new global::System.Text.StringBuilder(s, s.Length + 16);
		}

		public StringBuffer append(string s) { lock (sb) sb.Append(s ?? "null"); return this; }
		public StringBuffer append(object o) { string s = StringImpl.valueOf(o); lock (sb) sb.Append(s); return this; }
		/// <summary>
		/// A null array appends nothing here, while Java's StringBuffer throws
		/// NullPointerException.
		/// </summary>
		public StringBuffer append(char[] s) { lock (sb) sb.Append(s); return this; }
		/// <summary>
		/// A bad offset or length surfaces as .NET's ArgumentOutOfRangeException, not Java's
		/// StringIndexOutOfBoundsException.
		/// </summary>
		public StringBuffer append(char[] s, int offset, int len) { lock (sb) sb.Append(s, offset, len); return this; }
		public StringBuffer append(bool b) { lock (sb) sb.Append(b ? "true" : "false"); return this; }
		public StringBuffer append(char c) { lock (sb) sb.Append(c); return this; }
		public StringBuffer append(int i) { lock (sb) sb.Append(Integer.toString(i)); return this; }
		public StringBuffer append(long l) { lock (sb) sb.Append(Long.toString(l)); return this; }
		public StringBuffer append(float f) { lock (sb) sb.Append(Float.toString(f)); return this; }
		public StringBuffer append(double d) { lock (sb) sb.Append(Double.toString(d)); return this; }

		public int length() { lock (sb) return sb.Length; }

		/// <summary>Truncates, or pads with '\0' up to newLength.</summary>
		public void setLength(int newLength)
		{
			if (newLength < 0) throw new StringIndexOutOfBoundsException(newLength.ToString());
			lock (sb) sb.Length = newLength;
		}

		public void ensureCapacity(int minimumCapacity) { lock (sb) if (minimumCapacity > sb.Capacity) sb.EnsureCapacity(global::System.Math.Max(minimumCapacity, sb.Capacity * 2 + 2)); }

		public char charAt(int index)
		{
			lock (sb)
			{
				if (index < 0 || index >= sb.Length) throw new StringIndexOutOfBoundsException(index.ToString());
				return sb[index];
			}
		}

		public string toString() { return ToString(); }

		public override string ToString() { lock (sb) return sb.ToString(); }
	}
}
