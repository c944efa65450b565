/*
 * Encodes a byte stream as base64 text and decodes base64 text back into bytes, using one
 * 64-character alphabet and its reverse table, both built in the static constructor.
 * Encoder.copyToBase64 pulls bytes in blocks of 3 × buffer size and turns each block into 4 ×
 * buffer size characters, which it writes in lines of at most LINE_LEN characters. PushDecoder
 * goes the other way: callers push text through write, and it collects 6-bit values until a block
 * is full, writes the decoded bytes to its output stream, and stops after padding. close must be
 * called to flush a partly filled block and to close the stream.
 */
namespace schema.valmetix.common
{
	public partial class Base64
	{
		/// <summary>
		/// Maximum number of characters the write helper puts on one line before a newline.
		/// </summary>
		private static int LINE_LEN;
		/// <summary>
		/// Default block size in 3-byte groups: 19 groups is 57 input bytes and 76 output
		/// characters, so each full block fills exactly one LINE_LEN line.
		/// </summary>
		private static int BUF_SIZE;
		private const  int EOF = -1;
		private static char[] enc;
		/// <summary>
		/// Maps a character code to its 6-bit value, or to -1 for characters outside the alphabet.
		/// </summary>
		private static sbyte[] dec;
		static Base64()
		{
			LINE_LEN = 76;
			BUF_SIZE = 19;
			enc = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/".ToCharArray();
			// The 129 entries cover codes 0 through 128, exactly the range writeChar accepts
			// before it indexes the table. All entries start at -1, and the alphabet then
			// overwrites its own entries.
			dec = new sbyte[129];
			for (int i = 0; i < dec.Length; i++)
				dec[i] = -1;
			for (int i = 0; i < enc.Length; i++)
				dec[enc[i]] = (sbyte)i;
			// Padding decodes as zero bits; writeChar counts it to drop the extra bytes.
			dec['='] = 0;
		}
		public Base64()
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override  string ToString()
		{
			string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return s;
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public partial class Encoder
		{
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			public static  void  copyToBase64(java.io.InputStream  @in, java.io.Writer  @out)
			{
				Encoder.copyToBase64(@in, @out, Base64.BUF_SIZE);
				return ;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			public static  void  copyToBase64(java.io.InputStream  @in, java.io.Writer  @out, int buf_size)
			{
				// Because readBin returns a short count only at end of stream, a full block means
				// more may follow and a short block is the last one. For 5 remaining bytes, iter
				// is 1 and rest is 2, so two zero bytes pad the group and 8 characters are made.
				// Of these, write sends out 4 and outputBase64end adds the last 3 plus one '='.
				// The padded group goes after the newline that write adds, with no newline after
				// it.
				sbyte[] arr;
				arr = new sbyte[3 * buf_size];
				char[] chars;
				chars = new char[4 * buf_size];
				int n;
				@out.write(10);
				while (true)
				{
					n = Encoder.readBin(@in, arr);
					// An exactly full block cannot be the end yet. Input that is a multiple of the
					// block size ends with a 0-byte read, which takes the rest == 0 path and
					// writes only a newline.
					if (n == arr.Length)
					{
						Encoder.bin_to_base64(arr, chars, n);
						Encoder.write(@out, chars, chars.Length);
						continue;
					}
					int iter;
					int rest;
					iter = n / 3;
					rest = n % 3;
					if (rest == 0)
					{
						Encoder.bin_to_base64(arr, chars, 3 * iter);
						Encoder.write(@out, chars, 4 * iter);
					}
					else
					{
						int i;
						// Zeroes the unread tail of the last group so that bytes left from the
						// previous block do not feed into the final characters.
						for (i = n; i < 3 * (iter + 1); i++)
							arr[i] = ((sbyte)0);
						Encoder.bin_to_base64(arr, chars, 3 * (iter + 1));
						// Only the complete groups go through write; the partial group's
						// characters stay at index 4 × iter for outputBase64end.
						Encoder.write(@out, chars, 4 * iter);
						Encoder.outputBase64end(@out, chars, 4 * iter, rest);
					}
					break;
				}
				return ;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			private static  void  write(java.io.Writer  @out, char[] chars, int len)
			{
				// Splits len characters into LINE_LEN pieces, each followed by a newline; the last
				// piece, which may be shorter or empty, also gets one. For len 76 the loop does
				// not run and one line is written; for len 152 the loop writes one line and the
				// code after it writes the second.
				int LINE_LEN;
				LINE_LEN = Base64.LINE_LEN;
				int i;
				for (i = 0; (i < len - LINE_LEN); i += LINE_LEN)
				{
					@out.write(chars, i, LINE_LEN);
					@out.write(10);
				}
				@out.write(chars, i, len - i);
				@out.write(10);
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			private static  int readBin(java.io.InputStream  @in, sbyte[] arr)
			{
				int n;
				int total;
				n = 0;
				total = arr.Length;
				while (n < total)
				{
					int tmp;
					tmp = @in.read(arr, n, total - n);
					if (tmp == -1)
						break;
					n += tmp;
				}
				return n;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			private static  void  outputBase64end(java.io.Writer  @out, char[] chars, int j, int r)
			{
				// j indexes the partial group's first character and r is how many real bytes the
				// group holds. One byte gives 2 characters and "==", two bytes give 3 characters
				// and "=", and any other r writes nothing.
				if (r == 1)
				{
					@out.write(((int)chars[j]));
					@out.write(((int)chars[j + 1]));
					@out.write(((string)"=="));
				}
				else if (r == 2)
				{
					@out.write(((int)chars[j]));
					@out.write(((int)chars[j + 1]));
					@out.write(((int)chars[j + 2]));
					@out.write((int)'=');
				}
				return ;
			}
		private static  void  bin_to_base64(sbyte[] bin, char[] chars, int n)
		{
			// Every 3 bytes give 4 characters of 6 bits each; n is a multiple of 3.
			for (int i = 0, j = 0; i < n; i += 3, j += 4)
			{
				// Masking with 0xff undoes the sign extension of the signed bytes; without it, a
				// byte of -1 would set every bit of b above its own 8.
				int b = ((bin[i] & 0xff) << 16) | ((bin[i + 1] & 0xff) << 8) | (bin[i + 2] & 0xff);
				chars[j] = Base64.enc[(b >> 18) & 63];
				chars[j + 1] = Base64.enc[(b >> 12) & 63];
				chars[j + 2] = Base64.enc[(b >> 6) & 63];
				chars[j + 3] = Base64.enc[b & 63];
			}
		}
			public Encoder()
			{
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			public virtual  object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object o = base.MemberwiseClone();
				return o;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override  string ToString()
			{
				string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return s;
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public partial class PushDecoder
		{
			private readonly java.io.OutputStream  @out;
			/// <summary>
			/// Decoded bytes of one block, 3 for each group of 4 values.
			/// </summary>
			private sbyte[] bin;
			/// <summary>
			/// Holds the 6-bit values of the current block, not characters; nChars counts how many
			/// are filled.
			/// </summary>
			private sbyte[] chars;
			private int nChars;
			/// <summary>
			/// Number of '=' characters in the most recent run; any other alphabet character resets
			/// it to 0. It is also the number of trailing bytes to drop from the last group.
			/// </summary>
			private int r;
			/// <summary>
			/// Set once padding has ended a block or close has run; write then ignores further
			/// input.
			/// </summary>
			private bool  closed;
			private void  initBuf(int buf_size)
			{
				this.bin = new sbyte[3 * buf_size];
				this.chars = new sbyte[4 * buf_size];

				this.nChars = this.r = 0;
				this.closed = false;
			}
			public  PushDecoder(java.io.OutputStream  @out, int buf_size)
			{
				this.@out=@out;
				this.initBuf(buf_size);
			}
			public  PushDecoder(java.io.OutputStream  @out)
			{
				this.@out=@out;
				this.initBuf(Base64.BUF_SIZE);
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			public virtual  void  write(string str)
			{
				if (this.closed)
					return ;
				int i;
				for (i = 0; (i < com.ms.vjsharp.lang.StringImpl.length(str)); i++)
					this.writeChar(com.ms.vjsharp.lang.StringImpl.charAt(str, i));
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			public virtual  void  write(char[] ch, int start, int len)
			{
				if (this.closed)
					return ;
				int i;
				for (i = 0; (i < len); i++)
					this.writeChar(ch[start + i]);
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			private  void  writeChar(char  c)
			{
				// Characters outside the alphabet, such as the newlines between encoded lines, are
				// dropped without being counted, so line breaks do not disturb grouping.
				if (((int)c) > 128 || Base64.dec[((int)c)] == -1)
					return ;
				this.chars[nChars++] =  Base64.dec[(int)c];
				this.r = ((c != '=') ? 0 : (r + 1));
				// Only a full block is decoded here; a partial block waits for more characters or
				// for close.
				if (nChars != this.chars.Length)
					return ;
				this.base64_to_bin();
				// For example, a block ending in two '=' has r of 2, so the last two decoded
				// bytes, which come only from padding, are left out.
				this.@out.write(this.bin, 0, bin.Length - r);
				nChars = 0;
				// Padding marks the end of base64 data, so once a padded block is written the
				// output stream is closed and later writes are ignored.
				if (r > 0)
				{
					this.@out.close();
					closed = true;
				}
				return ;
			}
		private  void  base64_to_bin()
		{
			// Every 4 six-bit values give 3 bytes; nChars is a multiple of 4.
			for (int i = 0, j = 0; i < nChars; i += 4, j += 3)
			{
				int b = (chars[i] << 18) | (chars[i + 1] << 12) | (chars[i + 2] << 6) | chars[i + 3];
				this.bin[j] = unchecked((sbyte)(b >> 16));
				this.bin[j + 1] = unchecked((sbyte)(b >> 8));
				this.bin[j + 2] = unchecked((sbyte)b);
			}
		}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			public virtual  void  close()
			{
				// A partial block is rounded up to whole groups of 4 and decoded, and 3 bytes per
				// group minus r are written: 8 values ending in "==" give 6 - 2 = 4 bytes.
				if (nChars > 0)
				{
					if ((nChars%4) != 0)
						nChars += 4 - (nChars%4);
					this.base64_to_bin();
					this.@out.write(this.bin, 0, (nChars/4)*3 - r);
				}
				// The output stream is closed even when nothing was pending, so this call always
				// closes the caller's stream.
				this.@out.close();
				closed = true;
				return ;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			public virtual  object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object o = base.MemberwiseClone();
				return o;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override  string ToString()
			{
				string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return s;
			}
		}
	}
}
