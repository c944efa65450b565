/*
 * Reads the tables of a TrueType font file through a RandomAccessFileReader. readTableEntries
 * parses the table directory into a HashMap from four-character tag to TableEntry, and every other
 * reader looks its table up in that map, seeks to the recorded offset and hands the raw bytes to a
 * table class. The reader's position is shared and moved by each call, so each method seeks before
 * it reads. Head must be read before OS/2, hmtx, kern and loca, and hhea before post and hmtx,
 * because their parsing takes values from those two tables.
 */
using System;
using elmevio.log.fact;
using elmevio.log.types;
using elmevio.pdfgenerator.tttables;
using elmevio.pdfgenerator.utils;
using ocean.common;
using java.io;
using java.lang;
using java.util;

namespace elmevio.pdfgenerator.fonts
{
	public class TTFontReader
	{
		/// <summary>
		/// Location of one table in the file, as given by its directory record.
		/// </summary>
		public class TableEntry
		{
			public readonly int checkSum;
			public readonly int offset;
			public readonly int length;

			private readonly int hashCode;

			public TableEntry(int checkSum, int offset, int length)
			{
				this.checkSum = checkSum;
				this.offset = offset;
				this.length = length;
				// The hash uses only offset and length, matching Equals, which ignores the
				// checksum; offset 0x100 with length 0x20 gives 0x120.
				this.hashCode = (offset ^ length);
			}

			public override int GetHashCode()
			{
				int retVal = this.hashCode;
				return retVal;
			}

			public override System.Boolean Equals(System.Object obj)
			{
				bool retVal;

				if (!(obj is TTFontReader.TableEntry))
				{
					retVal = false;
				}
				else
				{
					TTFontReader.TableEntry te = (TTFontReader.TableEntry) obj;
					retVal = ((this.offset == te.offset) && (this.length == te.length));
				}

				return retVal;
			}
		}

		public class FontNameEntry
		{
			public readonly int platformID;
			public readonly int platformSpecificID;
			public readonly int languageID;
			public readonly System.String name;

			public FontNameEntry(int platformID, int platformSpecificID, int languageID, System.String name)
			{
				this.platformID = platformID;
				this.platformSpecificID = platformSpecificID;
				this.languageID = languageID;
				this.name = name;
			}
		}

		public class FontNames
		{
			public readonly System.String fontName;
			public readonly FontNameEntry[] famName;
			public readonly FontNameEntry[] fullName;

			public FontNames(System.String fontName, FontNameEntry[] famName, FontNameEntry[] fullName)
			{
				this.fontName = fontName;
				this.famName = famName;
				this.fullName = fullName;
			}
		}

		private const int NAME_RECORD_SIZE = 12;

		private const int NAME_ID_FAMILY_NAME = 1;
		private const int NAME_ID_FULL_NAME = 4;
		private const int NAME_ID_FONT_NAME = 6;

		/// <summary>
		/// Platforms 0 and 3, and platform 2 with specific ID 1, are read with readStringUnicode;
		/// every other record is read with readString.
		/// </summary>
		private System.Boolean checkUnicode(int platformID, int platformSpecificID)
		{
			bool retVal =
				((platformID == 0) || (platformID == 3) || ((platformID == 2) && (platformSpecificID == 1)));
			return retVal;
		}

		public virtual HashMap readTableEntries(RandomAccessFileReader reader)
		{
			HashMap retVal = new HashMap();

			// Expects the reader at the numTables field, just after the 4-byte sfnt version; the
			// caller must position it there.
			int numOfDirs = reader.readUnsignedShort();

			// Skips searchRange, entrySelector and rangeShift, three unsigned shorts this code
			// does not use.
			reader.skipBytes(6);

			int i;
			for (i = 0; i < numOfDirs; i++)
			{
				System.String /*!*/ tag = com.ms.vjsharp.lang.StringImpl.createString(reader.readBytes(4));

				int checkSum = reader.readInt();
				int offset = reader.readInt();
				int length = reader.readInt();

				TableEntry /*!*/ te = new TableEntry(checkSum, offset, length);

				// A repeated tag overwrites the earlier entry, so the last record for a tag wins.
				retVal.put(tag, te);
			}

			return retVal;
		}

		private sbyte[] readTableContentsInner(RandomAccessFileReader reader, HashMap tableEntries, System.String /*!*/ tableName)
		{
			sbyte[] retVal;

			TableEntry te = (TableEntry) tableEntries.get(tableName);
			if (te == null)
			{
				retVal = null;
			}
			else
			{
				// Reads exactly the length bytes from the directory entry; a missing tag gives
				// null rather than an empty array.
				reader.seek(te.offset);

				int bufLen = te.length;

				sbyte[] /*!*/ tableBody = new sbyte[bufLen];
				reader.readBytes(tableBody, 0, te.length);

				retVal = tableBody;
			}

			return retVal;
		}

		public virtual sbyte[] readTableContents(RandomAccessFileReader reader, HashMap tableEntries, System.String tableName)
		{
			sbyte[] retVal = readTableContentsInner(reader, tableEntries, tableName);

			return retVal;
		}

		public virtual FontNames readNames(RandomAccessFileReader reader, HashMap tableEntries)
		{
			FontNames retVal;

			TableEntry te = (TableEntry) tableEntries.get("name");
			if (te == null)
			{
				Err.info("Missing table 'name'");

				retVal = null;
			}
			else
			{
				// Name table header: the format is skipped, then count and storage offset are
				// read; the storage offset is relative to the table, so it is made absolute here.
				reader.seek(te.offset);

				reader.skipBytes(2);
				int numOfRecords = reader.readUnsignedShort();

				int storageOffset = (te.offset + (reader.readUnsignedShort()));

				// Each name record is 12 bytes, so 3 records give 36 bytes, read in one block
				// before any string is fetched.
				int nameRecordsLen = (numOfRecords * NAME_RECORD_SIZE);

				sbyte[] /*!*/ nameRecords = new sbyte[nameRecordsLen];
				if (!reader.readBytes(nameRecords, 0, nameRecordsLen))
				{
					Err.info("Reading nameRecords failed");

					retVal = null;
				}
				else
				{
				// The records are parsed from this in-memory copy because the string reads below
				// seek the file reader elsewhere, which would otherwise lose the place in the
				// record list.
				zalvoza.ocean.common.RandomAccessArrayReader /*!*/ bais = new zalvoza.ocean.common.RandomAccessArrayReader(nameRecords);

					System.String fullName = null;

					FontNameEntry[] famNames = null;
					FontNameEntry[] fullNames = null;

					ArrayList /*!*/ nameList = new ArrayList();
					ArrayList /*!*/ fullNameList = new ArrayList();

					int i;
					for (i = 0; i < numOfRecords; i++)
					{
						int platID = bais.readShort();
						int platSpecCode = bais.readShort();
						int lang = bais.readShort();
						int nameId = bais.readShort();
						int nameLength = bais.readShort();
						int nameOffset = bais.readShort();

						System.String /*!*/ txt = null;

						// Each string lives at storage offset plus record offset; with a storage
						// offset of 500 and a name offset of 20, the reader seeks to 520.
						reader.seek((storageOffset + nameOffset));

						if (checkUnicode(platID, platSpecCode))
						{
							txt = reader.readStringUnicode(nameLength);
						}
						else
						{
							txt = reader.readString(nameLength);
						}

						// Name ID 6 is kept as a single string, so if several records carry it the
						// last one read wins, and it stays null if none does; IDs 4 and 1 keep
						// every record with its platform and language.
						if (nameId == NAME_ID_FONT_NAME)
						{
							fullName = txt;
						}
						else if (nameId == NAME_ID_FULL_NAME)
						{
							fullNameList.add(new FontNameEntry(platID, platSpecCode, lang, txt));
						}
						else if (nameId == NAME_ID_FAMILY_NAME)
						{
							nameList.add(new FontNameEntry(platID, platSpecCode, lang, txt));
						}
					}

					{
						// The lists become arrays that are empty, not null, when no matching
						// records exist.
						int arrLen = nameList.size();
						ArrayList arrList = nameList;
						famNames = (FontNameEntry[]) arrList.toArray(new FontNameEntry[arrLen]);
					}

					{
						int arrLen = fullNameList.size();
						ArrayList arrList = fullNameList;
						fullNames = (FontNameEntry[]) arrList.toArray(new FontNameEntry[arrLen]);
					}

					retVal = new FontNames(fullName, famNames, fullNames);
				}
			}

			return retVal;
		}

		public virtual Head readHead(RandomAccessFileReader reader, HashMap tableEntries)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "head");
			if (data == null)
			{
				Err.info("Missing table 'head'");
				return null;
			}

			Head retVal = new Head(data);
			return retVal;
		}

		public virtual Hhea readHhea(RandomAccessFileReader reader, HashMap tableEntries)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "hhea");
			if (data == null)
			{
				Err.info("Missing table 'hhea'");
				return null;
			}

			Hhea retVal = new Hhea(data);
			return retVal;
		}

		/// <summary>
		/// Needs the head table for units per em, so head must be read first.
		/// </summary>
		public virtual OS_2 readOS_2(RandomAccessFileReader reader, HashMap tableEntries, Head /*!*/ head)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "OS/2");
			if (data == null)
			{
				Err.info("Missing table 'OS/2'");
				return null;
			}

			OS_2 retVal = new OS_2(data, head.getUnitsPerEm());
			return retVal;
		}

		public virtual Post readPost(RandomAccessFileReader reader, HashMap tableEntries, Hhea /*!*/ hhea)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "post");

			// Caret slope rise and run come from hhea; no missing-table message is logged here,
			// and Post gets whatever readTableContentsInner returned.
			Post retVal = new Post(data, hhea.getCaretSlopeRise(), hhea.getCaretSlopeRun());
			return retVal;
		}

		public virtual Hmtx readHmtx(RandomAccessFileReader reader, HashMap tableEntries, Head /*!*/ head, Hhea /*!*/ hhea)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "hmtx");
			if (data == null)
			{
				Err.info("Missing table 'hmtx'");
				return null;
			}

			Hmtx retVal = new Hmtx(data, hhea.getNumOfLongHorMetrics(), head.getUnitsPerEm());
			return retVal;
		}

		public virtual Cmap readCmap(RandomAccessFileReader reader, HashMap tableEntries)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "cmap");
			if (data == null)
			{
				Err.info("Missing table 'cmap'");
				return null;
			}

			Cmap retVal = Cmap.create(data);
			return retVal;
		}

		public virtual Kern readKern(RandomAccessFileReader reader, HashMap tableEntries, Head head)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "kern");
			if (data == null)
			{
				// A missing kern table is silent and yields null, unlike the tables above, which
				// log before returning null.
				return null;
			}
			Kern retVal = new Kern(data, head.getUnitsPerEm());
			return retVal;
		}

		public virtual Loca readLoca(RandomAccessFileReader reader, HashMap tableEntries, Head /*!*/ head)
		{
			sbyte[] data = readTableContentsInner(reader, tableEntries, "loca");
			if (data == null)
			{
				Err.info("Missing table 'loca'");
				return null;
			}

			// indexToLocFormat 0 selects short offsets, passed as true; any other value passes
			// false.
			Loca retVal = new Loca(data, (head.getIndexToLocFormat() == 0) ? true : false);
			return retVal;
		}

		/// <summary>
		/// Only the glyf offset is returned, not its bytes; a missing table logs and returns 0.
		/// </summary>
		public virtual int readGlyfTableOffset(HashMap tableEntries)
		{
			TableEntry te = (TableEntry) tableEntries.get("glyf");
			if (te == null)
			{
				Err.info("Missing table 'glyf'");
				return 0;
			}
			int retVal = te.offset;
			return retVal;
		}
	}
}
