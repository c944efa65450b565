/*
 * Builds the 256-entry byte-to-Unicode table of a one-byte converter. The constructor marks every
 * byte unmapped with -1. If a source converter is given, the constructor passes each of its
 * extracted pairs through set, which stores targets in UTF-16 form. After all pairs are set,
 * finish must run to gather bytes that share a Unicode value into the converter's extra mapping.
 */
namespace oracle.gss.util.CharConvBuilder

{
	
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	
	using CharacterConverter1Byte = oracle.sql.converter.CharacterConverter1Byte;
	
	public class SingleByteMapSetter:MappingSetter
	{
		public SingleByteMapSetter(CharacterConverter sourceConverter, CharacterConverter1Byte converter, int option):base(option)
				{
			m_charConv = converter;
			m_charConv.m_ucsChar = new int[256];
			for (int index = 0; index < 256; index = 1 + index)
			{
				m_charConv.m_ucsChar[index] = - 1;
			}
			if (sourceConverter != null)
			{
				java.util.Vector codepoints = new java.util.Vector(65535, 28671);
				sourceConverter.extractCodepoints(codepoints);
				for (int position = 0; position < codepoints.size(); position = 1 + position)
				{
					int[] pair = (int[]) codepoints.elementAt(position);
					set(pair[0], pair[1]);
				}
			}
		}
		
		public override bool set(int sourceCodePoint, int targetCodePoint)
		{
			// Only bytes 0 to 255 fit the table, so larger source points are reported and rejected
			// with false instead of stored.
			if (sourceCodePoint >= 256)
			{
				java.lang.StringBuffer message = new java.lang.StringBuffer("***** Error: source code point ");
				printErrorMsg(message.append(MappingSetter.intToHex8(sourceCodePoint)).append(" is too big for 1 byte converter").ToString());
				return false;
			}
			// Masking with 0xffffffffL treats the target as an unsigned 32-bit value before it is
			// converted.
			targetCodePoint = (int) oracle.sql.CharacterSet.convertUTF32toUTF16(targetCodePoint & 0xffffffffL);
			m_charConv.m_ucsChar[sourceCodePoint] = targetCodePoint;
			return true;
		}
		
		public override void finish()
		{
			java.util.Hashtable firstSources = new java.util.Hashtable();
			java.util.Hashtable duplicates = new java.util.Hashtable();
			// Bytes are scanned in ascending order, so firstSources keeps the lowest byte for each
			// Unicode value. If bytes 0x20 and 0xA0 both map to U, duplicates gets U mapped to
			// 0x20.
			for (int source = 0; source <= 0xff; source = 1 + source)
			{
				int unicode = m_charConv.m_ucsChar[source];
				if (unicode != - 1)
				{
					if (firstSources.get(new java.lang.Integer(unicode)) == null)
						firstSources.put(new java.lang.Integer(unicode), new java.lang.Integer(source));
					else
						duplicates.put(new java.lang.Integer(unicode), firstSources.get(new java.lang.Integer(unicode)));
				}
			}
			setDuplicateMapping(duplicates);
		}
		
		/// <summary>
		/// The duplicates become the converter's extra Unicode-to-Oracle pairs, so each such
		/// Unicode value goes back to its lowest byte.
		/// </summary>
		public virtual void setDuplicateMapping(java.util.Hashtable duplicates)
		{
			m_charConv.extraUnicodeToOracleMapping = LCMapSetter.toExtraMapping(duplicates);
		}
		
		public CharacterConverter1Byte m_charConv;
	}
}
