/*
 * Looks up glyph data offsets in raw 'loca' table bytes. The constructor's flag chooses between
 * 2-byte entries, which store half the offset, and 4-byte entries, which store it whole.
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
	
	public class Loca
	{
		private readonly RandomAccessArrayReader reader;
		private readonly bool shortOffsets;
		private readonly int bytesPerEntry;
		private readonly int entryCount;
		private readonly Monitor @lock;
		
		public Loca(sbyte[] contents, bool shortOffsets)
		{
			this.@lock = new Monitor();
			reader = new RandomAccessArrayReader(contents);
			this.shortOffsets = shortOffsets;
			if (shortOffsets)
			{
				bytesPerEntry = 2;
			}
			else
			{
				bytesPerEntry = 4;
			}
			// Counts only whole entries, e.g. 10 bytes hold 5 short entries or 2 long ones, and
			// the last 2 bytes are ignored.
			entryCount = contents.Length / bytesPerEntry;
		}
		
		
		public virtual int getOffset(int index)
		{
			lock (@lock)
			{
				// An index past the last entry gives offset 0 without reading.
				if (index >= entryCount)
				{
					return 0;
				}
				reader.seek(index * bytesPerEntry);
				if (shortOffsets)
				{
					// Short entries hold the offset halved, so a stored 288 gives 576.
					return 2 * reader.readUnsignedShort();
				}
				return reader.readInt();
			}
		}
		
		public virtual bool hasShortOffsets()
		{
			bool result = shortOffsets;
			return result;
		}
		
		public virtual int size()
		{
			int result = entryCount;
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
