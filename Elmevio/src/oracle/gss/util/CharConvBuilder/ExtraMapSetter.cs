/*
 * Gathers extra Unicode-to-Oracle pairs into m_mapStore: first those the two converters already
 * hold, then each pair passed to set, stored as {UTF-16 form of cp, oraChar}.
 */
namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	using java.util;
	using oracle.sql;
	using oracle.sql.converter;
	
	public class ExtraMapSetter:MappingSetter
	{
		public Vector m_mapStore;
		public CharacterConverter m_charConv;
		
		public ExtraMapSetter(CharacterConverter cnvtr1, CharacterConverter cnvtr2, int maxCharWidth):base(maxCharWidth)
		{
			m_charConv = cnvtr2;
			m_mapStore = new java.util.Vector();
			if (cnvtr1 != null)
				cnvtr1.extractExtraMappings(m_mapStore);
			if (cnvtr2.extraUnicodeToOracleMapping != null)
				cnvtr2.extractExtraMappings(m_mapStore);
		}
		
		/// <exception cref="IOException"/>
		override public bool set(int cp, int oraChar)
		{
			int[] el = new int[2];
			// Masking with a long constant widens cp to its unsigned 32-bit value before
			// conversion, so a negative int is not sign-extended.
			cp = (int) (CharacterSet.convertUTF32toUTF16(cp & 0x00000000FFFFFFFF));
			el[0] = cp;
			el[1] = oraChar;
			m_mapStore.addElement(el);
			return true;
		}
	}
}
