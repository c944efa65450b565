/*
 * Builds a growing byte array from chars, bytes, arrays, decimal numbers and big-endian 16- and
 * 32-bit values, each append returning the builder for chaining. Appends that write bytes first
 * call ensureCapacity, which moves the data to a larger array when the new bytes would fill the
 * current one. dispose hands out the internal array itself, and any later append that reaches
 * ensureCapacity is stopped by its Err.ensure check.
 */
namespace elmevio.pdfgenerator.utils
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using ocean.common;
	
	public class ByteBufferBuilder
	{
		private void  InitBlock()
		{
			disposed = false;
		}
		
		private const int DEFAULT_CAPACITY = 2048;
		private const int RATIO = 2;
		
		private int capacity;
		private int size;
		private sbyte[] contents;
		private bool disposed;
		
		public ByteBufferBuilder(int capacity)
		{
			InitBlock();
			size = 0;
			this.capacity = capacity;
			if (capacity < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			contents = new sbyte[capacity];
		}
		
		public ByteBufferBuilder()
		{
			InitBlock();
			size = 0;
			capacity = DEFAULT_CAPACITY;
			if (capacity < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			contents = new sbyte[capacity];
		}
		
		private void  ensureCapacity(int vol)
		{
			Err.ensure(!disposed);
			// Grows when the new bytes would reach capacity, not only exceed it. E.g. capacity
			// 2048, size 2000 and vol 100: 2100 ≥ 2048, and doubling once gives 4096 > 2100, so
			// the 2000 bytes are copied into a 4096-byte array. A capacity of 0 becomes 1 first,
			// so the doubling loop can advance.
			if (size + vol >= capacity)
			{
				int newCapacity = RATIO * capacity;
				if (newCapacity == 0)
				{
					newCapacity = 1;
				}
				while (newCapacity <= size + vol)
				{
					newCapacity *= RATIO;
				}
				int initCapacity = newCapacity;
				if (initCapacity < 0)
				{
					throw new java.lang.NegativeArraySizeException();
				}
			    sbyte[] tmp = new sbyte[initCapacity];
				if (size > 0)
				{
					java.lang.System.arraycopy(contents, 0, tmp, 0, size);
				}
				capacity = newCapacity;
				contents = tmp;
			}
		}
		
		public virtual ByteBufferBuilder append(char c)
		{
			ensureCapacity(1);
            // Only the low byte of the char is kept, e.g. 'A' stores 65 and U+00E9 stores 0xE9
            // (-23 as sbyte).
            contents[size++] = (sbyte)c;
			return this;
		}
		
		public virtual ByteBufferBuilder append(sbyte b)
		{
			ensureCapacity(1);
            contents[size++] = b;
			return this;
		}
		
		public virtual ByteBufferBuilder append(sbyte[] bb)
		{
			if (bb.Length > 0)
			{
				ensureCapacity(bb.Length);
				java.lang.System.arraycopy(bb, 0, contents, size, bb.Length);
				size += bb.Length;
			}
			return this;
		}
		
		public virtual ByteBufferBuilder append(sbyte[] bb, int len)
		{
			// Copies the first len bytes. Nothing is appended when the array is empty or len is 0,
			// negative or longer than the array.
			if (bb.Length > 0 && len > 0 && len <= bb.Length)
			{
				ensureCapacity(len);
				java.lang.System.arraycopy(bb, 0, contents, size, len);
				size += len;
			}
			return this;
		}
		
		public virtual ByteBufferBuilder append(System.String str)
		{
			int len = StringImpl.length(str);
			if (len == 0)
			{
				return this;
			}
			ensureCapacity(len);
			// Reserves one byte per char, since StringImpl.getBytes writes the low byte of each
			// char as Java's String.getBytes(int, int, byte[], int) does.
			StringImpl.getBytes(str, 0, len, contents, size);
			size += len;
			return this;
		}
		
		public virtual int getOffset()
		{
			int result = size;
			return result;
		}
		
		public virtual ByteArrayContainer dispose()
		{
			// E.g. after 5 appended bytes, the container holds the default 2048-byte array with
			// off 0 and count 5.
			ByteArrayContainer result = new ByteArrayContainer(contents, 0, size);
			disposed = true;
			return result;
		}
		
		public virtual ByteBufferBuilder append(ByteBufferBuilder v)
		{
			// Copies the first v.size bytes straight from v's array.
			ByteBufferBuilder result = append(v.contents, v.size);
			return result;
		}
		
		public virtual ByteBufferBuilder append(ByteArrayContainer b)
		{
			ByteBufferBuilder result = append(b.content, b.count);
			return result;
		}
		
		public virtual ByteBufferBuilder append(int v)
		{
			// Appends the decimal text, e.g. -42 appends the three bytes '-', '4', '2'.
			System.String str = java.lang.Integer.toString(v);
			ByteBufferBuilder result;
			if (str == null)
			{
				result = this;
			}
			else
			{
				result = append(str);
			}
			return result;
		}
		
		/// <summary>
		/// Four bytes, high byte first, as the font tables store them.
		/// </summary>
		public virtual ByteBufferBuilder appendInt(int v)
		{
			ensureCapacity(4);
			// E.g. 0x01020304 appends the bytes 01 02 03 04.
			contents[size++] = (sbyte)(v >> 24);
			contents[size++] = (sbyte)(v >> 16);
			contents[size++] = (sbyte)(v >> 8);
			contents[size++] = (sbyte)v;
			return this;
		}
		
		/// <summary>
		/// The low two bytes of v, high byte first.
		/// </summary>
		public virtual ByteBufferBuilder appendShort(int v)
		{
			ensureCapacity(2);
			// E.g. 0x12345 appends 0x23 0x45, and the higher bits are dropped.
			contents[size++] = (sbyte)(v >> 8);
			contents[size++] = (sbyte)v;
			return this;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object t = base.MemberwiseClone();
			return t;
		}
		
		public override System.String ToString()
		{
			System.String s = ObjectImpl.jloToString(this);
			return s;
		}
	}
}
