/*
 * Fills a CharacterConverterZHTEUC's Unicode lookup tables. The constructor preloads all code
 * points held by an existing converter through set. LCMapSetter.buildMapping then calls the four
 * overrides, which copy the level-1 and level-2 arrays, the lead-code table and the duplicate
 * mappings into m_charConv.
 */
namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	using java.util;
	using oracle.sql.converter;
	
	public partial class ZHTEUCMapSetter:LCMapSetter
	{
		public CharacterConverterZHTEUC m_charConv;
		
		/// <exception cref="IOException"/>
		public ZHTEUCMapSetter(CharacterConverter cnvtr, CharacterConverterZHTEUC cnvtr2, int maxCharWidth, int ucsReplacement) : base(maxCharWidth, ucsReplacement)
		{
			m_charConv = cnvtr2;
			if (cnvtr != null)
			{
				Vector extraMap = new Vector(65535, 28671);
				Vector store = extraMap;
				// Each pair goes through LCMapSetter.set, so pairs beyond four lead codes are
				// reported and left out; the result is not checked.
				cnvtr.extractCodepoints(store);
				for (int i = 0; i < store.size(); ++i)
				{
					int[] el = (int[]) store.elementAt(i);
					set(el[0], el[1]);
				}
			}
		}
		
		public override void setArray2(int[] intArr2)
		{
			int len = intArr2.Length;
			m_charConv.m_ucsCharLevel2 = new int[len];
			for (int i = 0; i < len; ++i)
				m_charConv.m_ucsCharLevel2[i] = intArr2[i];
		}
		
		public override void setArray(char[] charArr)
		{
			int len = charArr.Length;
			m_charConv.m_ucsCharLevel1 = new char[len];
			for (int i = 0; i < len; ++i)
				m_charConv.m_ucsCharLevel1[i] = charArr[i];
		}

		/// <summary>
		/// Lead codes other than 0 are stored with their level-1 row offsets; lead code 0 takes the
		/// first rows.
		/// </summary>
		public override void setLCTable()
		{
			m_charConv.m_ucsCharLeadingCode = getLeadingCodeTable();
		}

		public override void setDuplicateMapping(Hashtable hashTbl)
		{
			// Null when no Unicode value had more than one source.
			m_charConv.extraUnicodeToOracleMapping = toExtraMapping(hashTbl);
		}
	}
}
