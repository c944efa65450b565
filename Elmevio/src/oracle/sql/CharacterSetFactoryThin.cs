/*
 * Maps an id to a CharacterSet by checking, in order, the fixed Unicode ids, then
 * CharacterSetWithConverter, and finally CharacterSetUnknown. Each call builds a new object for
 * the fixed ids.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaFlags(0)]
	public class CharacterSetFactoryThin : CharacterSetFactory
	{
		
		
		
		public override oracle.sql.CharacterSet make(int oracleId)
		{
			// -1 is the default id, and it resolves to ISO Latin-1.
			if (oracleId == -1)
			{
				oracleId = 31;
			}
			if (oracleId == 2000)
			{
				CharacterSetAL16UTF16 al16utf16 = new CharacterSetAL16UTF16(oracleId);
				return al16utf16;
			}
			// 870 and 871 are the factory's UNICODE_1 and UNICODE_2 ids, and both use
			// CharacterSetUTF.
			if (oracleId == 870 || oracleId == 871)
			{
				CharacterSetUTF utf = new CharacterSetUTF(oracleId);
				return utf;
			}
			if (oracleId == 873)
			{
				CharacterSetAL32UTF8 al32utf8 = new CharacterSetAL32UTF8(oracleId);
				return al32utf8;
			}
			if (oracleId == 872)
			{
				CharacterSetUTFE utfe = new CharacterSetUTFE(oracleId);
				return utfe;
			}
			if (oracleId == 2002)
			{
				CharacterSetAL16UTF16LE al16utf16le = new CharacterSetAL16UTF16LE(oracleId);
				return al16utf16le;
			}
			// The fixed ids above never reach this lookup. A null result means no converter
			// exists, and the id falls through to CharacterSetUnknown.
			CharacterSet withConverter = CharacterSetWithConverter.getInstance(oracleId);
            if (withConverter != null)
			{
				return withConverter;
			}
			CharacterSetUnknown unknown = new CharacterSetUnknown(oracleId);
			return unknown;
		}
		
		[JavaFlags(0)]
		public CharacterSetFactoryThin()
		{
		}
	}
}
