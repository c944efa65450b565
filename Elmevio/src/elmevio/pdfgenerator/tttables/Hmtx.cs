/*
 * Reads glyph advance widths from raw 'hmtx' table bytes, where each stored entry takes four bytes
 * and begins with the width. It scales them from font units either to 1/1000 em or to 1/65536 em.
 */
namespace elmevio.pdfgenerator.tttables
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using ocean.common;
	using zalvoza.ocean.common;
	using Monitor = ocean.common.Monitor;
	
	public class Hmtx
	{
		private readonly RandomAccessArrayReader reader;
		private readonly int length;
		private readonly int unitsPerEm;
		private readonly Monitor @lock;
		
		public Hmtx(sbyte[] contents, int length, int unitsPerEm)
		{
			this.@lock = new Monitor();
			reader = new RandomAccessArrayReader(contents);
			this.length = length;
			this.unitsPerEm = unitsPerEm;
		}
		
		private int readWidth(int ind)
		{
			// The reader's position is shared between calls, so the seek and the read must stay
			// together under the lock.
			lock (@lock)
			{
				// Indices past the stored count fall back to the last entry, so an out-of-range glyph
				// gets the last stored advance width.
				if (ind >= length)
				{
					ind = length - 1;
				}
				
				reader.seek(ind * 4);
				int result = reader.readShort();
				return result;
			}
		}
		
		public virtual int getWidth(int ind)
		{
			// E.g. a stored width of 1024 with unitsPerEm 2048 gives 1024000 / 2048 = 500.
			int result = (readWidth(ind) * 1000) / unitsPerEm;
			return result;
		}
		
		public virtual int getPtWidth(int ind)
		{
			// The same width of 1024 at 2048 units per em gives 1024 × 65536 / 2048 = 32768.
			int result = Utilities.doubleToInt((readWidth(ind) * 65536.0) / unitsPerEm);
			return result;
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
