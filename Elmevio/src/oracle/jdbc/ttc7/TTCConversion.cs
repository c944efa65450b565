/*
 * Extends DBConversion with values fixed at construction: a version number, getRatio results for
 * both orders of param0 and param1, and a max character size. The getters only return these stored
 * values. findAccessCharSet is a static mapping of character set numbers. StringToNetworkRep hands
 * strings to the base class's character byte conversion.
 */
namespace oracle.jdbc.ttc7
{
	using System;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;
	using NLSCharacter = oracle.gss.util.NLSCharacter;
	
	public class TTCConversion:DBConversion
	{
		private int isServerCSMultiByte;
		private short m_oraVersion;
		private int m_c2sNlsRatio;
		private int m_s2cNlsRatio;
		private int m_sMaxCharSize;
		/// <summary>
		/// param2 is kept only as the version and is not passed to the base constructor, which gets
		/// param0, param1 and param3.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public TTCConversion(short param0, short param1, short param2, short param3):base(param0, param1, param3)
		{
			m_oraVersion = param2;
			m_c2sNlsRatio = NLSCharacter.getRatio(param0, param1);
			m_s2cNlsRatio = NLSCharacter.getRatio(param1, param0);
			m_sMaxCharSize = NLSCharacter.getRatio(param0, (short) (1));
			// The ratio from the server set to set 1 is kept here as well, and a value other than
			// 1 is what marks the server as multibyte.
			isServerCSMultiByte = NLSCharacter.getRatio(param0, (short) (1));
		}
		
		public virtual short getOraVersion()
		{
			return m_oraVersion;
		}
		
		/// <summary>
		/// This check and getMaxCharSize come from the same getRatio call, so a max size of 1 means
		/// false and a value such as 3 means true.
		/// </summary>
		public virtual bool isServerMultiByte()
		{
			bool rv = ((isServerCSMultiByte != 1)?true:false);
			return rv;
		}
		
		public virtual int getNLSRATIO()
		{
			return m_c2sNlsRatio;
		}
		
		public virtual int getServer2ClientNlsRatio()
		{
			return m_s2cNlsRatio;
		}
		
		public virtual int getMaxCharSize()
		{
			return m_sMaxCharSize;
		}
		
		/// <summary>
		/// Character sets 1, 31 and 873 map to themselves; any other set is chosen by param1, so 2
		/// with 8000 gives 870 and 2 with 8030 gives 871.
		/// </summary>
		public static short findAccessCharSet(short param0, short param1)
		{
			int ret = 0;
			int charSet = param0;
			switch (charSet)
			{
				
				case 1:  case 31:  case 873: 
					ret = param0;
					break;
				
				default: 
					ret = (param1 < 8030)?870:871;
					break;
				
			}
			return (short) ret;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] StringToNetworkRep(System.String param0)
		{
			return ((DBConversion) this).StringToCharBytes(param0);
		}
	}
}
