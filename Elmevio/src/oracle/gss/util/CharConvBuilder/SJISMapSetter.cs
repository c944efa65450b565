/*
 * Loads lookup tables and duplicate mappings into the CharacterConverterSJIS it holds. Two level
 * arrays are copied into fresh arrays on that converter, and duplicates become its extra
 * Unicode-to-Oracle pairs.
 */
namespace oracle.gss.util.CharConvBuilder

{
	
	using CharacterConverterSJIS = oracle.sql.converter.CharacterConverterSJIS;
	
	public class SJISMapSetter:MultiByte12MapSetter
	{
		public SJISMapSetter(CharacterConverterSJIS converter, int firstOption, int secondOption, int thirdOption):base(firstOption, secondOption, thirdOption)
				{
			m_charConv = converter;
		}
		
		/// <summary>
		/// Each element is copied into a new array, so later changes to the caller's array do not
		/// reach the converter.
		/// </summary>
		public override void  setArray2(int[] values)
		{
			int length = values.Length;
			m_charConv.m_ucsCharLevel2 = new int[length];
			for (int index = 0; index < length; index = 1 + index)
			{
				m_charConv.m_ucsCharLevel2[index] = values[index];
			}
		}
		
		public override void  setArray(char[] values)
		{
			int length = values.Length;
			m_charConv.m_ucsCharLevel1 = new char[length];
			for (int index = 0; index < length; index = 1 + index)
			{
				m_charConv.m_ucsCharLevel1[index] = values[index];
			}
		}
		
		public override void  setDuplicateMapping(java.util.Hashtable duplicates)
		{
			m_charConv.extraUnicodeToOracleMapping = LCMapSetter.toExtraMapping(duplicates);
		}
		
		public CharacterConverterSJIS m_charConv;
	}
}
