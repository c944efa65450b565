/*
 * Reads a fixed set of fields from raw 'OS/2' table bytes at fixed byte offsets, all at once in
 * the constructor, and keeps them for the getters. Which fields come from the bytes depends on the
 * version number read first. Nothing is read after construction.
 */
namespace elmevio.pdfgenerator.tttables
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using zalvoza.ocean.common;
	
	public class OS_2
	{
		
		
		/// <summary>
		/// The share of the em used as cap height when the table's version stores none.
		/// </summary>
		private const double CAP_SCALE_FACTOR = 0.7;
		
		
		private readonly RandomAccessArrayReader reader;
		private readonly int fsType;
		private readonly int typoAscender;
		private readonly int typoDescender;
		private readonly int codePageRange1;
		private readonly int codePageRange2;
		private readonly int capHeight;
		
		
		/// <summary>
		/// Seeks to the given byte offset and reads a signed 16-bit value there.
		/// </summary>
		private int readShort(int offset)
		{
			reader.seek(offset);
			int result = reader.readShort();
			return result;
		}
		
		public OS_2(sbyte[] contents, int unitsPerEm)
		{
			
			reader = new RandomAccessArrayReader(contents);
			int version = this.readShort(0);
			fsType = this.readShort(8);
			typoAscender = this.readShort(68);
			typoDescender = this.readShort(70);
			// Version 0 tables have no code-page ranges, so both are 0. Later versions read two
			// 32-bit values starting at byte 78.
			if (version == 0)
			{
				codePageRange1 = 0;
				codePageRange2 = 0;
			}
			else
			{
				reader.seek(78);
				codePageRange1 = reader.readInt();
				codePageRange2 = reader.readInt();
			}
			// Only versions above 1 store a cap height, at byte 88. Otherwise it is estimated from
			// the em size, e.g. 0.7 × 1000 units per em gives 700.
			if (version > 1)
			{
				capHeight = this.readShort(88);
			}
			else
			{
				capHeight = Utilities.doubleToInt(CAP_SCALE_FACTOR * unitsPerEm);
			}
		}
		
		
		public virtual int getFsType()
		{
			int result = fsType;
			return result;
		}
		
		public virtual int getTypoAscender()
		{
			int result = typoAscender;
			return result;
		}
		
		public virtual int getTypoDescender()
		{
			int result = typoDescender;
			return result;
		}
		
		public virtual int getCodePageRange1()
		{
			int result = codePageRange1;
			return result;
		}
		
		public virtual int getCodePageRange2()
		{
			int result = codePageRange2;
			return result;
		}
		
		public virtual int getCapHeight()
		{
			int result = capHeight;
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
