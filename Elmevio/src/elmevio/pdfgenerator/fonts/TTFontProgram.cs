/*
 * Builds a reduced TrueType font program and writes it as a deflated PDF stream object. write
 * calls generateFontProgram, which copies a fixed set of tables from the source font and rebuilds
 * loca and glyf so they hold only the glyphs the font items use, plus their composite components
 * and glyph 0. getCharsToEmbed collects and sorts those glyph indexes, and generateLocaAndGlyf
 * walks the original loca against that sorted list. All reads go through the shared reader, which
 * is closed once the program has been assembled. When fsType is 2, an empty stream with zero
 * lengths is written and a warning is logged.
 */
using elmevio.log.fact;
using elmevio.log.types;
using elmevio.pdfgenerator.fonts.types;
using elmevio.pdfgenerator.tttables;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using ocean.common;
using java.lang;
using java.util;

namespace elmevio.pdfgenerator.fonts
{
	public partial class TTFontProgram
	{
		/// <summary>
		/// Tables copied byte for byte from the source font, in this directory order; loca and glyf
		/// are appended after them, so the directory holds this count plus two entries.
		/// </summary>
		private static readonly System.String[] TT_PROG_TABLES = new System.String[]{"cvt ", "fpgm", "head", "hhea", "hmtx", "maxp", "prep"};
		
		/// <summary>
		/// Flag bits of a composite glyph's component record in the TrueType glyf format; they
		/// decide how many argument and transform bytes follow each component index.
		/// </summary>
		private const int ARG_1_AND_2_ARE_WORDS = 1;

		private const int WE_HAVE_A_SCALE = 8;
		private const int MORE_COMPONENTS = 32;
		private const int WE_HAVE_AN_X_AND_Y_SCALE = 64;

		private const int WE_HAVE_A_TWO_BY_TWO = 128;

		/// <summary>
		/// Shared by the table copies, glyph copies and composite parsing; generateFontProgram
		/// closes it after the last read.
		/// </summary>
		private readonly RandomAccessFileReader /*!*/ reader;
		private readonly HashMap /*!*/ tableEntries;
		private readonly OS_2 /*!*/ os_2;
		/// <summary>
		/// Offsets are relative to the glyf table, so glyfTableOffset, the table's file position,
		/// is added before each seek.
		/// </summary>
		private readonly Loca /*!*/ loca;
		private readonly int glyfTableOffset;

		public TTFontProgram(RandomAccessFileReader reader, HashMap tableEntries, OS_2 os_2, Loca loca, int glyfTableOffset)
		{
			Err.errN(reader);

			this.reader = reader;
			this.tableEntries = tableEntries;
			this.os_2 = os_2;
			this.loca = loca;
			this.glyfTableOffset = glyfTableOffset;
		}


		/// <summary>
		/// Takes the object number before building anything, so the same number goes into the
		/// object header and into the per-object encryption call.
		/// </summary>
		public virtual SimpleReference write(RefNumberGenerator /*!*/ refNumGen, TextFileWriter /*!*/ writer, FontItem[] /*!*/ fontItems, Encryptor encrOrNull)
		{
			int reference = refNumGen.getRefNumber();

			ByteArrayContainer /*!*/ ba = generateFontProgram(fontItems);

			ByteBufferBuilder /*!*/ dataBuilder = new ByteBufferBuilder(64*1024);

			int outSize = ZipDeflater.countBufferSize(ba.count);
			sbyte[] /*!*/ outBuf = new sbyte[outSize];

			ZipDeflater zipDeflater = new ZipDeflater();
			int outLen = zipDeflater.deflate(ba, outBuf);

			// Length1 is the uncompressed program size and Length is the deflated size as it will
			// be after encryption; both become 0 for fsType 2 to match the empty stream body.
			dataBuilder.append(reference + " 0 obj\n").append("<</Length " + (os_2.getFsType() == 2 ? 0 : TextUtils.countEncBytes(outLen, encrOrNull)) + "\n").append("/Length1 " + (os_2.getFsType() == 2 ? 0 : ba.count) + "\n").append("/Filter /FlateDecode\n").append(">>\n").
				append("stream\n");

			if (os_2.getFsType() == 2)
			{
				ElmevioLogFact.getInstance().log(WarningMsgType.createPdfGeneration(), "Unable to embed font program due licence rights");
			}
			else
			{
				TextUtils.writeEncBytes(outBuf, outLen, dataBuilder, encrOrNull, reference, 0);
			}

			dataBuilder.append("\nendstream\n").append("endobj\n");

			zipDeflater.end();

			// The returned start offset is paired with the object number in the reference.
			int objStart = writer.write(dataBuilder.dispose());
			SimpleReference retVal = new SimpleReference(reference, objStart);
			return retVal;
		}

		private ByteArrayContainer /*!*/ generateFontProgram(FontItem[] /*!*/ fontItems)
		{
			ByteBufferBuilder /*!*/ header = new ByteBufferBuilder(128 * 1024);
			ByteBufferBuilder /*!*/ contents = new ByteBufferBuilder(128 * 1024);

			int numOfTables = TTFontProgram.TT_PROG_TABLES.Length;
			int numOfTablesNew = numOfTables + 2;
			TTFontProgram.Ranges ranges = new TTFontProgram.Ranges(numOfTablesNew);

			// Offset table: version 1.0, the table count and the binary-search fields; for 9
			// tables these are 9, 128, 3, 16.
			header.appendInt(0x00010000).appendShort(numOfTablesNew).appendShort(ranges.searchRange).appendShort(ranges.entrySelector).appendShort(ranges.rangeShift);

			// 12 bytes of offset table plus 16 per directory entry, so 156 for 9 tables; each
			// table's offset is this plus its position in contents.
			int headerSize = 12 + 16 * numOfTablesNew;

			TTFontReader fontReader = new TTFontReader();

			int i;
			for (i = 0; i < numOfTables; i++)
			{
				System.String /*!*/ tableName = TTFontProgram.TT_PROG_TABLES[i];
				TTFontReader.TableEntry tableEntry = (TTFontReader.TableEntry) tableEntries.get(tableName);

				// A table missing from the source font still gets an entry, with a zero checksum
				// and length, and adds no bytes.
				header.append(tableName).appendInt((tableEntry != null) ? tableEntry.checkSum : 0).appendInt((headerSize + contents.getOffset())).appendInt((tableEntry != null) ? tableEntry.length : 0);

				if (tableEntry != null)
				{
					sbyte[] /*!*/ tableContents = fontReader.readTableContents(reader, tableEntries, tableName);

					contents.append(tableContents);
					// Keeps the next table on a 4-byte boundary; the directory length stays
					// unpadded.
					pad(contents);
				}
			}

			BuffersPair locaAndGlyfBuffers = generateLocaAndGlyf(fontItems);

			addTable(header, contents, headerSize, "loca", locaAndGlyfBuffers.first);
			addTable(header, contents, headerSize, "glyf", locaAndGlyfBuffers.second);

			reader.close();

			ByteArrayContainer endBuffer = header.append(contents).dispose();

			return endBuffer;
		}

		/// <summary>
		/// Checksums are computed here because these tables are rebuilt; both bodies arrive already
		/// padded, so the checksum covers every byte.
		/// </summary>
		private static void addTable(ByteBufferBuilder /*!*/ header, ByteBufferBuilder /*!*/ contents, int headerSize, System.String /*!*/ tableName, ByteArrayContainer /*!*/ tableBody)
		{
			int offset = (headerSize + contents.getOffset());

			header.append(tableName).appendInt(generateCheckSum(tableBody)).appendInt(offset).appendInt(tableBody.count);
			contents.append(tableBody);
		}

		/// <summary>
		/// Returns loca first and glyf second. Every original glyph index keeps a loca entry, but
		/// only selected glyphs get bytes; an unselected glyph gets the same offset as the next,
		/// which makes it empty.
		/// </summary>
		private BuffersPair generateLocaAndGlyf(FontItem[] /*!*/ fontItems)
		{
			Integer[] /*!*/ charsToEmbed = getCharsToEmbed(fontItems);

			ByteBufferBuilder /*!*/ locaBuffer = new ByteBufferBuilder(4 * 1024);
			ByteBufferBuilder /*!*/ glyfBuffer = new ByteBufferBuilder(128 * 1024);

			int charsToEmbedIdx = 0;

			int i;
			for (i = 0; i < loca.size(); i++)
			{
				if (loca.hasShortOffsets())
				{
					// Short-format loca stores offsets divided by two; copied lengths are
					// differences of original even offsets, so halving loses nothing.
					locaBuffer.appendShort(glyfBuffer.getOffset() / 2);
				}
				else
				{
					locaBuffer.appendInt(glyfBuffer.getOffset());
				}
				// charsToEmbed is ascending, so one forward pointer matches each selected index as
				// the loop reaches it.
				if ((charsToEmbedIdx < charsToEmbed.Length) && (i == charsToEmbed[charsToEmbedIdx].intValue()))
				{
					int glyphOffset = loca.getOffset(i);
					int nextGlyphOffset = loca.getOffset((i + 1));

					int glyfLen = (nextGlyphOffset - glyphOffset);
					// A zero length, such as a glyph with no outline, still advances the pointer
					// but copies nothing.
					if (glyfLen > 0)
					{
						sbyte[] /*!*/ buf = new sbyte[glyfLen];

						reader.seek((glyfTableOffset + glyphOffset));
						reader.readBytes(buf, 0, glyfLen);

						glyfBuffer.append(buf);
					}
					charsToEmbedIdx++;
				}
			}

			pad(locaBuffer);
			pad(glyfBuffer);

			BuffersPair p = new BuffersPair(locaBuffer.dispose(), glyfBuffer.dispose());
			return p;
		}

		/// <summary>
		/// Sums the body as big-endian 32-bit words: bytes 00 00 00 01 00 00 00 02 give 3. Bytes
		/// past the last whole word are ignored, and the cast drops any carry above 32 bits.
		/// </summary>
		private static int generateCheckSum(ByteArrayContainer /*!*/ bb)
		{
			long sum = 0;

			int limit = bb.count / 4;

			zalvoza.ocean.common.RandomAccessArrayReader dis = new zalvoza.ocean.common.RandomAccessArrayReader(bb.content);
			dis.skipBytes(bb.off);

			int i;
			for (i = 0; i < limit; i++)
			{
				sum += dis.readInt();
			}

			int checkSum = (int) sum;
			return checkSum;
		}

		private GlyphIndexes createGlyphIndexes(FontItem[] items)
		{
			GlyphIndexes retVal = GlyphIndexes.EMPTY;
			for (int i = 0; i < items.Length; i++)
			{
				FontItem item = items[i];
				Err.errN(item);

				retVal = retVal.add(item.glyphIndex);
			}
			return retVal;
		}

		private Integer[] /*!*/ getCharsToEmbed(FontItem[] /*!*/ fontItems)
		{
			HashSet /*!*/ indexesPrepare = new HashSet();
			// Glyph 0 is always kept, whatever the items use.
			indexesPrepare.add(new Integer(0));

			GlyphIndexes /*!*/ indexes = createGlyphIndexes(fontItems);

			int i;
			for (i = 0; i < indexes.size(); i++)
			{
				int glyphIdx = indexes.get(i);

				Integer o = new Integer(glyphIdx);
				if (!indexesPrepare.contains(o))
				{
					indexesPrepare.add(o);
				}

				int glyphOffset = loca.getOffset(glyphIdx);
				int nextGlyphOffset = loca.getOffset((glyphIdx + 1));

				// An empty glyph has no header to read, so only glyphs with bytes are checked for
				// components.
				if (glyphOffset != nextGlyphOffset)
				{
					reader.seek((glyfTableOffset + glyphOffset));
					int numContours = reader.readShort();

					// A negative contour count marks a composite glyph; the 8 skipped bytes are
					// its bounding box.
					if (numContours < 0)
					{
						reader.skipBytes(8);

						int flags = 0;

						do
						{
							flags = reader.readUnsignedShort();
							// Each component index joins both the output set and indexes, and the
							// loop re-reads indexes.size(), so the grown collection bounds it.
							int glyphIndexCurrent = reader.readUnsignedShort();

							if (indexes.find(glyphIndexCurrent) < 0)
							{
								indexes = indexes.add(glyphIndexCurrent);
							}

							o = new Integer(glyphIndexCurrent);
							if (!indexesPrepare.contains(o))
							{
								indexesPrepare.add(o);
							}

							// Skips the two offset arguments, which are words or bytes depending
							// on this flag.
							if ((flags & ARG_1_AND_2_ARE_WORDS) != 0)
							{
								reader.skipBytes(4);
							}
							else
							{
								reader.skipBytes(2);
							}

							// Skips at most one transform: 2 bytes for one scale, 4 for x and y
							// scales, 8 for a 2x2 matrix.
							if ((flags & WE_HAVE_A_SCALE) != 0)
							{
								reader.skipBytes(2);
							}
							else if ((flags & WE_HAVE_AN_X_AND_Y_SCALE) != 0)
							{
								reader.skipBytes(4);
							}
							else if ((flags & WE_HAVE_A_TWO_BY_TWO) != 0)
							{
								reader.skipBytes(8);
							}
						}
						while ((flags & MORE_COMPONENTS) != 0);
					}
				}
			}

			int numOfIndexes = indexesPrepare.size();

			Integer[] /*!*/ indexesSelected = (Integer[]) indexesPrepare.toArray(new Integer[numOfIndexes]);

			// Sorted ascending for the single forward walk in generateLocaAndGlyf.
			Sorter.sort(indexesSelected, new MyIntegerComparator());

			return indexesSelected;
		}

		private class MyIntegerComparator : FullComparator
		{
			public virtual int compare(System.Object o1, System.Object o2)
			{
				int retVal;

				if (!(o1 is Integer) || !(o1 is Integer))
				{
					retVal = 0;
				}
				else
				{
					int i1 = ((Integer) o1).intValue();
					int i2 = ((Integer) o2).intValue();
					retVal = (i1 - i2);
				}

				return retVal;
			}
		}

		/// <summary>
		/// Appends zero bytes up to the next multiple of 4: an offset of 10 gets 2 bytes, giving
		/// 12; an offset of 12 gets none.
		/// </summary>
		private static void pad(ByteBufferBuilder /*!*/ sbb)
		{
			int rest = 0;

			rest = (sbb.getOffset() % 4);

			if (rest != 0)
			{
				int i;
				for (i = 0; i < (4 - rest); i++)
				{
					sbb.append((sbyte) 0);
				}
			}
		}

		private class BuffersPair
		{
			public readonly ByteArrayContainer /*!*/ first;
			public readonly ByteArrayContainer /*!*/ second;

			public BuffersPair(ByteArrayContainer first, ByteArrayContainer second)
			{
				this.first = first;
				this.second = second;
			}
		}

		private partial class Ranges
		{
			public readonly int searchRange;
			public readonly int entrySelector;
			public readonly int rangeShift;

			/// <summary>
			/// The binary-search fields of the table directory: the largest power of two not above
			/// numTables, times 16; its base-2 logarithm; and the remaining table bytes.
			/// </summary>
			public Ranges(int numTables)
			{
				// For 9 tables the loop stops at pow 8 and log 3, giving a searchRange of 128 and
				// a rangeShift of 144 - 128 = 16.
				int pow = 1;
				int log = 0;
				while (pow * 2 <= numTables)
				{
					pow *= 2;
					log++;
				}
				searchRange = pow * 16;
				entrySelector = log;
				rangeShift = numTables * 16 - searchRange;
			}
		}
	}
}
