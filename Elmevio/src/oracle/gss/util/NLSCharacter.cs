namespace oracle.gss.util
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class NLSCharacter
	{
		[JavaFlags(24)]
		public const short WIDTH_MASK = 255;

		[JavaFlags(24)]
		public const short FLAG_FIXEDWIDTH = 256;

		[JavaFlags(24)]
		public const short WIDTH_SIZE = (short)8;

		public const int ST_BADCODESET = 0;

		public static XmlValidate xmlValidate;

		// The rows (character set id, width) were lost and no caller determines them; the table
		// is empty, so getRatio answers 1 for equal ids and 0 for any other pair.
		private static readonly short[][] m_maxCharWidth = new short[0][];

		[JavaFlags(0)]
		public NLSCharacter() : base()
		{
		}

		/// <summary>
		/// Returns how many bytes in the second character set one character of the first may need,
		/// by looking both IDs up in m_maxCharWidth. Returns 1 when the IDs are equal or the first
		/// set's width is 1, and 0 when either ID is absent from the table.
		/// </summary>
		public static int getRatio(int param0, int param1)
		{
			int num = -1;
			int num1 = 0;
			// Binary search, so m_maxCharWidth must stay sorted ascending by the low 16 bits of
			// column 0.
			int num2 = (int)m_maxCharWidth.Length - 1;
			if (param1 == param0)
			{
				return 1;
			}
			while (num1 <= num2)
			{
				int num3 = (num1 + num2) / 2;
				if (param0 < (m_maxCharWidth[num3][0] & 65535))
				{
					num2 = num3 - 1;
				}
				else if (param0 <= (m_maxCharWidth[num3][0] & 65535))
				{
					num = num3;
					break;
				}
				else
				{
					num1 = num3 + 1;
				}
			}
			if (num < 0)
			{
				return 0;
			}
			int num4 = -1;
			int num5 = 0;
			int num6 = (int)m_maxCharWidth.Length - 1;
			while (num5 <= num6)
			{
				int num7 = (num5 + num6) / 2;
				if (param1 < (m_maxCharWidth[num7][0] & 65535))
				{
					num6 = num7 - 1;
				}
				else if (param1 <= (m_maxCharWidth[num7][0] & 65535))
				{
					num4 = num7;
					break;
				}
				else
				{
					num5 = num7 + 1;
				}
			}
			if (num4 < 0)
			{
				return 0;
			}
			// The low 8 bits of column 1 hold a width (WIDTH_MASK).
			int num8 = (int)m_maxCharWidth[num][1] & 255;
			if (num8 == 1)
			{
				return 1;
			}
			else if ((int)m_maxCharWidth[num4][1] >> 8 == 0)
			{
				return num8;
			}
			else
			{
				int num9 = (int)m_maxCharWidth[num4][1] & 255;
				// Rounds the quotient up. For example, widths 3 and 2 give 3 / 2 = 1 with
				// remainder 1, so the result is 2.
				int num10 = num8 / num9;
				if (num8 % num9 != 0)
				{
					num10++;
				}
				return num10;
			}
		}

		[Obsolete((string)null, false)]
		public static string XmlToSqlName(string param0)
		{
			// The shared XmlValidate is created on first use by any of these three wrappers.
			if (NLSCharacter.xmlValidate == null)
			{
				NLSCharacter.xmlValidate = new XmlValidate();
			}
			return NLSCharacter.xmlValidate.XmlToSqlName(param0);
		}

		[Obsolete((string)null, false)]
		public static string SqlToXmlName(string param0)
		{
			if (NLSCharacter.xmlValidate == null)
			{
				NLSCharacter.xmlValidate = new XmlValidate();
			}
			// Defaults the mode argument to 1.
			return NLSCharacter.xmlValidate.SqlToXmlName(param0, (short)1);
		}

		[Obsolete((string)null, false)]
		public static string SqlToXmlName(string param0, short param1)
		{
			if (NLSCharacter.xmlValidate == null)
			{
				NLSCharacter.xmlValidate = new XmlValidate();
			}
			return NLSCharacter.xmlValidate.SqlToXmlName(param0, param1);
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
