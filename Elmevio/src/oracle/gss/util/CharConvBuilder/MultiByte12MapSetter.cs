/*
 * Collects code/Unicode pairs for a CharacterConverter12Byte and, on finish, packs them into its
 * two-level lookup tables. The constructor preloads pairs extracted from a benchmark converter,
 * and each set call then appends one pair after a range check and a UTF-32 to UTF-16 conversion.
 * buildMapping groups the pairs by high byte into 256-cell blocks. It writes the block offsets and
 * the joined blocks into the converter, and turns Unicode values reached from more than one code
 * into its extra mapping.
 */
namespace oracle.gss.util.CharConvBuilder
{
	using java.util;
	using oracle.sql;
	using oracle.sql.converter;

	public partial class MultiByte12MapSetter:MappingSetter
	{
		public const int ENTRYWIDTH = 18;
		public const int MAXCHARVALUE = 65535;
		
		public int m_ucsReplacement = 0;
		
		public Vector mapStore = new Vector();
		
		public CharacterConverter12Byte m_charConv;
		
		public MultiByte12MapSetter(CharacterConverter benchmark, CharacterConverter12Byte charConv, int charConvID, int ucsCharReplacement):base(charConvID)
		{
			m_ucsReplacement = ucsCharReplacement;
			if (benchmark != null)
			{
				Vector v = new Vector(MappingSetter.ORACHARMASK+1, ORACHARMASK);
				benchmark.extractCodepoints(v);
				// Benchmark pairs go in first, so a later set for the same code overwrites its
				// level-2 cell in buildMapping.
				for (int i = 0; i < v.size(); i++)
				{
					int[] pair = (int[]) v.elementAt(i);
					set(pair[0], pair[1]);
				}
			}
			m_charConv = charConv;
		}
		
		/// <summary>
		/// m_charConv stays unset here; the table setters need it, so finish requires the other
		/// constructor.
		/// </summary>
		public MultiByte12MapSetter(int charConv, int charConvID, int ucsCharReplacement):base(charConvID)
		{
			m_ucsReplacement = ucsCharReplacement;
		}
		
		public override bool set(int code, int ucs)
		{
			if (code > MAXCHARVALUE)
			{
				printErrorMsg("***** Error: source code point " + MappingSetter.intToHex8(code) + " is too big for 1-2 byte converter");
				return false;
			}
			// The 0xffffffffL mask passes ucs as an unsigned 32-bit value.
			ucs = (int) CharacterSet.convertUTF32toUTF16((long) ucs & 0xffffffffL);
			int[] entry = new int[]{code, ucs};
			mapStore.addElement(entry);
			return true;
		}
		
		public override void  finish()
		{
			buildMapping();
		}

		/// <summary>
		/// Builds the Oracle-to-Unicode tables from the stored pairs: one level-1 entry per high
		/// byte, 0xFFFF where no code with that high byte is mapped; each used high byte gets a
		/// 256-cell block in level 2 whose unmapped cells are -1. A Unicode value reached from
		/// several codes goes back to the first of them, handed to setDuplicateMapping.
		/// </summary>
		public virtual void  buildMapping()
		{
			char[] level1 = new char[256];
			for (int i = 0; i < 256; i++)
				level1[i] = (char) 0xFFFF;
			Vector blocks = new Vector();
			Hashtable firstSource = new Hashtable();
			Hashtable duplicates = new Hashtable();
			for (int j = 0; j < mapStore.size(); j++)
			{
				int[] el = (int[]) mapStore.elementAt(j);
				// Example: code 0x8140 has row 0x81; if it is the first row seen, level1[0x81]
				// becomes 0 and its low byte 0x40 picks the cell in block 0, while a later row
				// 0x82 gets offset 256.
				int row = el[0] >> 8 & 255;
				if (level1[row] == 0xFFFF)
				{
					// Offsets top out at 255*256 = 65280, so they never equal the 0xFFFF marker.
					level1[row] = (char) (blocks.size() * 256);
					int[] block = new int[256];
					for (int k = 0; k < 256; k++)
						block[k] = - 1;
					blocks.addElement(block);
				}
				((int[]) blocks.elementAt(level1[row] / 256))[el[0] & 255] = el[1];
				java.lang.Integer unicode = new java.lang.Integer(el[1]);
				if (firstSource.get(unicode) == null)
					firstSource.put(unicode, new java.lang.Integer(el[0]));
				else if (duplicates.get(unicode) == null)
					duplicates.put(unicode, firstSource.get(unicode));
			}
			int[] level2 = new int[blocks.size() * 256];
			for (int b = 0; b < blocks.size(); b++)
				java.lang.System.arraycopy((global::System.Array) blocks.elementAt(b), 0, (global::System.Array) level2, b * 256, 256);
			setArray(level1);
			setArray2(level2);
			setDuplicateMapping(duplicates);
		}

		/// <summary>
		/// The duplicates become the converter's extra Unicode-to-Oracle pairs.
		/// </summary>
		public virtual void  setDuplicateMapping(Hashtable duplicates)
		{
			m_charConv.extraUnicodeToOracleMapping = LCMapSetter.toExtraMapping(duplicates);
		}

		public virtual void  setArray2(int[] array)
		{
			int arrayLen = array.Length;
			// Fresh arrays replace the converter's tables; the caller's arrays are not kept.
			m_charConv.m_ucsCharLevel2 = new int[arrayLen];
			for (int i = 0; i < arrayLen; i++)
				m_charConv.m_ucsCharLevel2[i] = array[i];
		}

		public virtual void  setArray(char[] array)
		{
			int arrayLen = array.Length;
			m_charConv.m_ucsCharLevel1 = new char[arrayLen];
			for (int i = 0; i < arrayLen; i++)
				m_charConv.m_ucsCharLevel1[i] = array[i];
		}
	}
}
