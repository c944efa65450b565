namespace oracle.gss.util.CharConvBuilder
{
	using java.io ;
	using java.lang ;
	using java.util ;
	using oracle.sql ;
	using oracle.sql.converter ; 

	abstract public partial class LCMapSetter : MappingSetter
	{
		/// <summary>
		/// Stores mappings in per-lead-code lists; the lead code is the high 16 bits of the code
		/// point.
		/// </summary>
		public const int ENTRYWIDTH = 18 ;
		public const int MAXCHARVALUE = 0xFFFF ;
		public const int LCWIDTH = 16 ;
		public const int LCSHIFT = 16 ;
		public const int LCMASK = 0xFFFF ;
		public const int INVALIDLC = 0xFFFF ;
		public int m_l1BlockSize = 256 ;
		public int m_ucsReplacement = 0 ;
		/// <summary>
		/// At most four lead codes; INVALIDLC marks unused slots, and one list in m_mapStores goes
		/// with each slot.
		/// </summary>
		public char[] m_leadingCode = new char[] { (char)INVALIDLC, (char)INVALIDLC, (char)INVALIDLC, (char)INVALIDLC } ;
		public int m_lcCount = 0 ;
		public Vector[] m_mapStores ;

		abstract public void setArray2( int[] intArr2 ) ;
		abstract public void setArray( char[] charArr ) ;
		abstract public void setLCTable() ;
		abstract public void setDuplicateMapping( Hashtable hashTbl ) ; 

		public LCMapSetter( int maxCharWidth, int ucsReplacement) : base(maxCharWidth)
		{
			m_ucsReplacement = ucsReplacement ;
			m_mapStores = new Vector[m_leadingCode.Length] ;
		}

		/// <exception cref="IOException"/>
		public override bool set(int cp, int oraChar)
		{ 
			// For example, cp 0x8EA2A1A1 gives lead code 0x8EA2 and goes into that code's list.
			int leadingCode = ((cp >> LCSHIFT) & LCMASK) ;
			int code = -1 ;
			int i ;

			for (i = 0 ; i < m_lcCount ; i++)
			{
				if (leadingCode == m_leadingCode[i])
				{
					code = i ;
					break ;
				}
			}

			if (code == -1)
			{
				// A new lead code takes the next free slot; a fifth distinct one is reported and
				// the mapping is dropped.
				if (i < m_leadingCode.Length)
				{
					m_leadingCode[i] = (char)leadingCode ;
					code = i ;
					m_lcCount = i + 1 ;
				}
				else
				{
					printErrorMsg( "***** Error: too many leading codes: " + MappingSetter.intToHex8( leadingCode ) ) ;
					return false ;
				}
			}

			
			Vector thisStore = m_mapStores[code] ;
			if (thisStore == null)
			{
				thisStore = new java.util.Vector();
				m_mapStores[code] = thisStore;
			}
			
			// Here the Oracle value, not cp, is converted to UTF-16; cp keeps its lead code for
			// grouping.
			oraChar = (int) (CharacterSet.convertUTF32toUTF16(oraChar & 0x00000000FFFFFFFF));
			int[] el = new int[2];
			el[0] = cp;
			el[1] = oraChar;
			thisStore.addElement(el);
			return true;
		}

		/// <summary>
		/// Tables are built from the stored lists before base finishing.
		/// </summary>
		public override void finish()
		{
			buildMapping() ;
			base.finish() ;
		}

		/// <summary>
		/// Builds the Oracle-to-Unicode tables from the stored mappings. Each lead code gets 256
		/// level-1 rows (one per high byte of the low 16 bits), the codes without a lead code (lead
		/// code 0) first; each used row gets a 256-cell block in level 2, unmapped cells -1, unused
		/// rows 0xFFFF. setLCTable then records every other lead code with the offset of its rows.
		/// A Unicode value that several Oracle codes map to goes back to the first of them, handed
		/// to setDuplicateMapping.
		/// </summary>
		public virtual void buildMapping()
		{
			m_lcOffsets = new int[m_lcCount];
			int next = 0;
			for (int pass = 0; pass < 2; pass++)
			{
				for (int i = 0; i < m_lcCount; i++)
				{
					if ((m_leadingCode[i] == 0) == (pass == 0))
					{
						m_lcOffsets[i] = next;
						next += 256;
					}
				}
			}
			char[] level1 = new char[next];
			for (int i = 0; i < level1.Length; i++)
				level1[i] = (char)0xFFFF;
			Vector blocks = new Vector();
			Hashtable firstSource = new Hashtable();
			Hashtable duplicates = new Hashtable();
			for (int i = 0; i < m_lcCount; i++)
			{
				Vector store = m_mapStores[i];
				if (store == null)
					continue;
				for (int j = 0; j < store.size(); j++)
				{
					int[] el = (int[])store.elementAt(j);
					int row = m_lcOffsets[i] + (el[0] >> 8 & 255);
					if (level1[row] == 0xFFFF)
					{
						level1[row] = (char)(blocks.size() * 256);
						int[] block = new int[256];
						for (int k = 0; k < 256; k++)
							block[k] = -1;
						blocks.addElement(block);
					}
					((int[])blocks.elementAt(level1[row] / 256))[el[0] & 255] = el[1];
					java.lang.Integer unicode = new java.lang.Integer(el[1]);
					if (firstSource.get(unicode) == null)
						firstSource.put(unicode, new java.lang.Integer(el[0]));
					else if (duplicates.get(unicode) == null)
						duplicates.put(unicode, firstSource.get(unicode));
				}
			}
			int[] level2 = new int[blocks.size() * 256];
			for (int b = 0; b < blocks.size(); b++)
				java.lang.System.arraycopy((global::System.Array)blocks.elementAt(b), 0, (global::System.Array)level2, b * 256, 256);
			setArray(level1);
			setArray2(level2);
			setLCTable();
			setDuplicateMapping(duplicates);
		}

		/// <summary>
		/// The lead codes other than 0 with the offsets of their level-1 rows, as the converters'
		/// m_ucsCharLeadingCode holds them.
		/// </summary>
		public virtual int[][] getLeadingCodeTable()
		{
			int count = 0;
			for (int i = 0; i < m_lcCount; i++)
				if (m_leadingCode[i] != 0)
					count++;
			int[][] table = new int[count][];
			count = 0;
			for (int i = 0; i < m_lcCount; i++)
				if (m_leadingCode[i] != 0)
					table[count++] = new int[] { m_leadingCode[i], m_lcOffsets[i] };
			return table;
		}

		/// <summary>
		/// The duplicates as {unicode, oracle} pairs, as the converters' extra mappings hold them;
		/// null when there are none.
		/// </summary>
		public static int[][] toExtraMapping(Hashtable duplicates)
		{
			if (duplicates.size() == 0)
				return null;
			int[][] mapping = new int[duplicates.size()][];
			int n = 0;
			for (Enumeration e = duplicates.keys(); e.hasMoreElements(); )
			{
				java.lang.Integer unicode = (java.lang.Integer)e.nextElement();
				mapping[n++] = new int[] { unicode.intValue(), ((java.lang.Integer)duplicates.get(unicode)).intValue() };
			}
			return mapping;
		}

		private int[] m_lcOffsets = new int[0];
	}
}
