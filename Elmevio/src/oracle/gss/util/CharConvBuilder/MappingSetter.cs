/*
 * Base for the objects that receive parsed code-point pairs through set, with finish as an
 * optional closing step, plus hex formatting helpers used in their error messages.
 */
using System;

namespace oracle.gss.util.CharConvBuilder
{
	using oracle.sql;
	using oracle.sql.converter;

	public abstract class MappingSetter
	{
		public const int LINELENGTH = 80;
		public const int ORACHARMASK = 256 - 1;
		public const int UCSCHARWIDTH = 16;
		public const int ORACHARWIDTH = 16;
		
		public const int BYTEWIDTH = 8;
		public const int HIBYTEMASK = (256 - 1) << BYTEWIDTH;
		
		public const int LOWBYTEMASK = 256 - 1;
		public const int INVALID_ORA_CHAR = - 1;
		
		public int m_charConvID = 0;
		
		public abstract bool set(int ucsval, int oraval);
		
		public MappingSetter(int charConvID)
		{
			m_charConvID = charConvID;
		}
		
		public virtual void  finish()
		{
		}

		public virtual void  printErrorMsg(String msg)
		{
			System.Console.Error.WriteLine(msg);
		}
		
		public static String intToHex(int num)
		{
			String token = Convert.ToString(num,16);
			// Pads to "0x" plus four digits: 65 gives "41", then "0x00" + "41" = "0x0041"; more
			// than four digits, including any negative num, makes Substring throw.
			return "0x0000".Substring(0, (6 - token.Length)) + token;
		}
		
		public static String intToHex8(int num)
		{
			String token = Convert.ToString(num,16);
			return "0x00000000".Substring(0, (10 - token.Length)) + token;
		}
	}
}
