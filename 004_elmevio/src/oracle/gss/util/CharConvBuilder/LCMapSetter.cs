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

	}
}
