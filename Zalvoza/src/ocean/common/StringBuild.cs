/*
 * Builds a string in a char array that doubles in size whenever an append needs more room, with n
 * counting the chars in use. dispose turns the first n chars into a string and drops the array, so
 * each builder yields one result.
 */
using com.ms.vjsharp.cor;
namespace ocean.common
{
	public partial class StringBuild
	{
		private const int DEF_SIZE = 32;
		private char[] buf;
		private int n;
		public StringBuild()
			: this(32)
		{
		}
		public StringBuild(int size)
		{
			this.n = 0;
			Err.ensure(size > 0);
			int num = size; if (num >= 0)
			{
			}
			else
			{
				throw new java.lang.NegativeArraySizeException();
			}
			this.buf = new char[num];
		}
		public virtual void append(string s)
		{
			Err.errN(s);
			Err.errN(this.buf);
			int num = com.ms.vjsharp.lang.StringImpl.length(s);
			int newSize = this.n + num;
			this.grow(newSize);
			com.ms.vjsharp.lang.StringImpl.getChars(s, 0, num, this.buf, this.n);
			this.n = newSize;
		}
		public virtual string dispose()
		{
			Err.errN(this.buf);
			string value = com.ms.vjsharp.lang.StringImpl.createString(this.buf, 0, this.n);
			// buf becomes null, so any later append or dispose gets a null buffer at its Err.errN
			// check.
			this.buf = null;
			return value;
		}
		public virtual void append(char c)
		{
			Err.errN(this.buf);
			int newSize = this.n + 1;
			this.grow(newSize);
			this.buf[this.n] = c;
			this.n = newSize;
		}
		/// <summary>
		/// Doubles the buffer until it holds size chars, keeping the first n.
		/// </summary>
		private void grow(int size)
		{
			if (size <= this.buf.Length)
				return;
			// For example, a 32-char buffer with n at 30 and a 5-char append needs 35, so it
			// doubles once to 64 and copies the 30 chars; a length of 0 would never grow, because
			// 0 doubled stays 0.
			int newLength = this.buf.Length;
			while (newLength < size)
				newLength *= 2;
			char[] newBuf = new char[newLength];
			global::System.Array.Copy(this.buf, newBuf, this.n);
			this.buf = newBuf;
		}
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
