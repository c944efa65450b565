/*
 * Pairs a byte array with an offset and a count. ByteBufferBuilder.dispose returns one over its
 * own internal array, so the array is usually longer than count.
 */
namespace elmevio.pdfgenerator.utils
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	
	public class ByteArrayContainer
	{
		public readonly sbyte[] content;
		public readonly int off;
		public readonly int count;
		
		public ByteArrayContainer(sbyte[] content, int off, int count)
		{
			this.content = content;
			this.off = off;
			this.count = count;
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
