namespace elmevio.pdfgenerator.tttables
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using java.util;
	using ocean.common;
	
	/// <summary>
	/// Kerning pairs keyed in a map; reads go through the monitor field.
	/// </summary>
	public class Kern
	{
		private readonly HashMap kernPairs;
		private readonly Monitor @lock;
		
		/// <summary>
		/// Reads the horizontal format-0 subtables of raw 'kern' table bytes: each pair of glyph
		/// indices (left, right) maps to its adjustment, scaled from font units to 1/1000 em like
		/// the widths of Hmtx. Other formats and vertical or cross-stream subtables are skipped.
		/// </summary>
		public Kern(sbyte[] contents, int unitsPerEm)
		{
			@lock = new Monitor();
			kernPairs = new HashMap();
			zalvoza.ocean.common.RandomAccessArrayReader reader = new zalvoza.ocean.common.RandomAccessArrayReader(contents);
			reader.readUnsignedShort();
			int nTables = reader.readUnsignedShort();
			int pos = 4;
			for (int t = 0; t < nTables; t++)
			{
				if (!reader.seek(pos))
				{
					return;
				}
				reader.readUnsignedShort();
				int length = reader.readUnsignedShort();
				int coverage = reader.readUnsignedShort();
				int format = coverage >> 8;
				bool horizontal = (coverage & 0x1) != 0;
				bool crossStream = (coverage & 0x4) != 0;
				if (format == 0 && horizontal && !crossStream)
				{
					int nPairs = reader.readUnsignedShort();
					reader.skipBytes(6);
					for (int i = 0; i < nPairs; i++)
					{
						int left = reader.readUnsignedShort();
						int right = reader.readUnsignedShort();
						int value = reader.readShort();
						if (value != 0)
						{
							kernPairs.put(key(left, right), (value * 1000) / unitsPerEm);
						}
					}
				}
				if (length <= 0)
				{
					return;
				}
				pos += length;
			}
		}
		
		private static object key(int left, int right)
		{
			return (object) ((left << 16) | right);
		}
		
		/// <summary>
		/// The adjustment between two glyph indices in 1/1000 em; 0 for a pair the font does not kern.
		/// </summary>
		public virtual int getKerning(char glIndFirst, char glIndSecond)
		{
			lock (@lock)
			{
				object v = kernPairs.get(key(glIndFirst, glIndSecond));
				return v == null ? 0 : (int) v;
			}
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
