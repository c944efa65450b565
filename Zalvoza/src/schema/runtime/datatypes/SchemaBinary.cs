/*
 * Holds an immutable run of signed bytes. The factories either adopt a fresh array or copy the
 * caller's array, and readers get clones or copies into their own buffers. joinAll concatenates
 * several blobs into one new array. Equality compares contents byte by byte. The hash is a byte
 * sum computed once and cached in a field, with 0 reserved to mean not yet computed. writeDbg and
 * writeTo send a short summary or the raw bytes to a Java stream.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using schema.runtime.err;

namespace schema.runtime.datatypes
{
	public class SchemaBinary
	{
		[JavaFlags(25)]
		public static SchemaBinary create(ByteArrayOutputStream baos)
		{
			// toByteArray already returns a new array, so it is adopted without a second copy.
			SchemaBinary schemaBinary = new SchemaBinary(baos.toByteArray(), false);
			return schemaBinary;
		}

		[JavaFlags(25)]
		public static SchemaBinary create(SByte[] array)
		{
			// Goes through the copying constructor, so later changes to the caller's array do not
			// reach this blob.
			SchemaBinary schemaBinary = new SchemaBinary(array);
			return schemaBinary;
		}

		public virtual SByte[] @get()
		{
			// Returns a clone so callers cannot change the stored bytes.
			SByte[] result = (SByte[])this.blobData.Clone();
			return result;
		}

		public virtual int getLength()
		{
			int result = this.blobData.Length;
			return result;
		}

		/// <summary>
		/// The first pass sums the lengths to size the result, and the second copies each blob at
		/// the running offset. For example, lengths 2 and 3 give a 5-byte array with the second
		/// blob starting at offset 2. An empty input array yields a zero-length blob.
		/// </summary>
		public static SchemaBinary joinAll(SchemaBinary[] arr)
		{
			int i = 0;
			for (int j = 0; j < arr.Length; j++)
			{
				i = i + arr[j].getLength();
			}
			SByte[] data = new SByte[i];
			int offset = 0;
			for (int j = 0; j < arr.Length; j++)
			{
				int length = arr[j].getLength();
				arr[j].read(0, data, offset, length);
				offset += length;
			}
			// data is a local array no one else holds, so it is adopted without copying.
			SchemaBinary schemaBinary = new SchemaBinary(data, false);
			return schemaBinary;
		}

		private SchemaBinary(SByte[] blobData, bool copy)
		{
			// Only the non-copying form is allowed here; copy must be false or ensure fails.
			SchemaException.ensure(!copy);
			this.blobData = blobData;
		}

		private SchemaBinary(SByte[] data, int ofs, int len)
		{
			this.blobData = new SByte[len];
			global::System.Array.Copy(data, ofs, this.blobData, 0, len);
		}

		private SchemaBinary(SByte[] data) : this(data, 0, data.Length)
		{
		}

		private bool dataEquals(SByte[] data)
		{
			bool result;
			if (data.Length != this.blobData.Length)
			{
				result = false;
			}
			else
			{
				for (int i = 0; i < data.Length; i++)
				{
					if (data[i] != this.blobData[i])
					{
						result = false;
						return result;
					}
				}
				result = true;
			}
			return result;
		}

		public override bool Equals(Object objOrNull)
		{
			bool result;
			// True for the same reference, or for another SchemaBinary whose bytes match in length
			// and order.
			if (objOrNull != this && (objOrNull == null || !(objOrNull is SchemaBinary) || !this.eq((SchemaBinary)objOrNull)))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual bool eq(SchemaBinary binary)
		{
			bool result = this.dataEquals(binary.blobData);
			return result;
		}

		public override int GetHashCode()
		{
			// The hash is the sum of the signed byte values. For example, {1, -1} sums to 0 and is
			// stored as 257, so 0 is never cached and always means not yet computed.
			if (this.hash == 0)
			{
				int num = 0;
				for (int i = 0; i < this.blobData.Length; i++)
				{
					num += (int)this.blobData[i];
				}
				this.hash = ((num != 0) ? num : 257);
			}
			int result = this.hash;
			return result;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void writeDbg(Writer @out)
		{
			// At most the first ten bytes are listed, and longer blobs get a trailing " ...". A
			// 12-byte blob prints its length 12, then ten comma-separated values, then " ...", all
			// between [[ and ]].
			int num = 10;
			if (this.blobData.Length < 10)
			{
				num = this.blobData.Length;
			}
			string text = StringImpl.createString();
			if (num > 0)
			{
				text = StringImpl.valueOf((int)this.blobData[0]);
			}
			for (int i = 1; i < num; i++)
			{
				text = new StringBuffer().append(text).append(new StringBuffer().append(", ").append((int)this.blobData[i]).ToString()).ToString();
			}
			if (num < this.blobData.Length)
			{
				text = new StringBuffer().append(text).append(" ...").ToString();
			}
			@out.write(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("[[").append(this.blobData.Length).ToString()).append("|").ToString()).append(text).ToString()).append("]]").ToString());
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void writeTo(OutputStream @out)
		{
			@out.write(this.blobData);
		}

		private void read(int blobOff, SByte[] data, int off, int len)
		{
			global::System.Array.Copy(this.blobData, blobOff, data, off, len);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			Object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = ObjectImpl.jloToString(this);
			return result;
		}

		/// <summary>
		/// Shared empty blob.
		/// </summary>
		public static readonly SchemaBinary ZERO = new SchemaBinary(new SByte[0], false);

		/// <summary>
		/// get returns a clone of this array, and read copies out of it.
		/// </summary>
		private readonly SByte[] blobData;

		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private int hash;
	}
}
