/*
 * Looks up per-character-set width data and derives how many target characters one source
 * character may need. getRatio runs two binary searches over the shared m_maxCharWidth table,
 * which must stay sorted by id, and combines the two rows' width bytes. The XML/SQL name helpers
 * all delegate to one static XmlValidate that is created on first use.
 */
namespace oracle.gss.util
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class NLSCharacter
	{
		/// <summary>
		/// Low byte of a table width entry holds the maximum bytes per character.
		/// </summary>
		[JavaFlags(24)]
		public const short WIDTH_MASK = 255;

		/// <summary>
		/// Bit set in a width entry when the set is fixed-width; getRatio tests it with the value
		/// shifted right by WIDTH_SIZE.
		/// </summary>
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
		/// Binary-searches both ids, comparing them against the unsigned low 16 bits of column 0.
		/// An id not found yields 0. A source width of 1 yields 1. A target that is not fixed-width
		/// yields the source width. Otherwise the result is the source width divided by the target
		/// width, rounded up: 3 over 2 gives 1 with remainder 1, so 2.
		/// </summary>
		public static int getRatio(int param0, int param1)
		{
			int sourceIndex = -1;
			int sourceLow = 0;
			int sourceHigh = (int)m_maxCharWidth.Length - 1;
			if (param1 == param0)
			{
				return 1;
			}
			while (sourceLow <= sourceHigh)
			{
				int mid = (sourceLow + sourceHigh) / 2;
				if (param0 < (m_maxCharWidth[mid][0] & 65535))
				{
					sourceHigh = mid - 1;
				}
				else if (param0 <= (m_maxCharWidth[mid][0] & 65535))
				{
					sourceIndex = mid;
					break;
				}
				else
				{
					sourceLow = mid + 1;
				}
			}
			if (sourceIndex < 0)
			{
				return 0;
			}
			int targetIndex = -1;
			int targetLow = 0;
			int targetHigh = (int)m_maxCharWidth.Length - 1;
			while (targetLow <= targetHigh)
			{
				int mid = (targetLow + targetHigh) / 2;
				if (param1 < (m_maxCharWidth[mid][0] & 65535))
				{
					targetHigh = mid - 1;
				}
				else if (param1 <= (m_maxCharWidth[mid][0] & 65535))
				{
					targetIndex = mid;
					break;
				}
				else
				{
					targetLow = mid + 1;
				}
			}
			if (targetIndex < 0)
			{
				return 0;
			}
			int sourceWidth = (int)m_maxCharWidth[sourceIndex][1] & WIDTH_MASK;
			if (sourceWidth == 1)
			{
				return 1;
			}
			else if ((int)m_maxCharWidth[targetIndex][1] >> 8 == 0)
			{
				return sourceWidth;
			}
			else
			{
				int targetWidth = (int)m_maxCharWidth[targetIndex][1] & WIDTH_MASK;
				int ratio = sourceWidth / targetWidth;
				if (sourceWidth % targetWidth != 0)
				{
					ratio++;
				}
				return ratio;
			}
		}

		/// <summary>
		/// The first call to any of the three name methods creates the shared XmlValidate, and all
		/// later calls reuse it.
		/// </summary>
		[Obsolete((string)null, false)]
		public static string XmlToSqlName(string xmlName)
		{
			if (NLSCharacter.xmlValidate == null)
			{
				NLSCharacter.xmlValidate = new XmlValidate();
			}
			return NLSCharacter.xmlValidate.XmlToSqlName(xmlName);
		}

		[Obsolete((string)null, false)]
		public static string SqlToXmlName(string param0)
		{
			if (NLSCharacter.xmlValidate == null)
			{
				NLSCharacter.xmlValidate = new XmlValidate();
			}
			// Uses escape mode 1 when the caller gives none.
			return NLSCharacter.xmlValidate.SqlToXmlName(param0, (short)1);
		}

		[Obsolete((string)null, false)]
		public static string SqlToXmlName(string sqlName, short escapeMode)
		{
			if (NLSCharacter.xmlValidate == null)
			{
				NLSCharacter.xmlValidate = new XmlValidate();
			}
			return NLSCharacter.xmlValidate.SqlToXmlName(sqlName, escapeMode);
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
