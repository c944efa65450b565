/*
 * Stores a year-month interval as five bytes. The first four hold years plus INTYMYEAROFFSET as a
 * big-endian int, and the fifth holds months plus INTYMMONTHOFFSET. toBytes parses text into that
 * layout, toString reads it back, and _initIntervalYM builds the zero interval for the
 * parameterless constructor. The shift helpers are the only code that splits or rebuilds the year
 * int, so encoding and decoding depend on the same shift constants.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	public class INTERVALYM : Datum
	{
		// The class initializer was lost. The shifts, the length and MAXMONTH follow from the
		// layout the methods below read and write (four big-endian year bytes, one month byte,
		// months below a year); the others no caller determines.
		private static int INTYM3BYTE = 24;
		private static int INTYM2BYTE = 16;
		private static int INTYM1BYTE = 8;
		private static int MASKVAL; // Value lost; no caller determines it (and none reads it).
		private static int INTYMYEAROFFSET; // Value lost; no caller determines it.
		private static int INTYMMONTHOFFSET; // Value lost; no caller determines it.
		private static int INTERVALYMMAXLENGTH = 5;
		private static int MAXYEARPREC; // Value lost; no caller determines it.
		private static int MAXMONTH = 12;
		
		public INTERVALYM() : base(oracle.sql.INTERVALYM._initIntervalYM())
		{
		}
		
		public INTERVALYM(System.String param0) : base(oracle.sql.INTERVALYM.toBytes(param0))
		{
		}
		
		public INTERVALYM(sbyte[] param0) : base(param0)
		{
		}
		
		/// <summary>
		/// Masks to 0..255 before shifting so a negative byte does not spread its sign bits into
		/// the higher bytes. Together with the other two left shifts and bytes[3] &amp; 255, OR-ing
		/// the four parts rebuilds the year int. Example: bytes 0, 0, 1, 3 give 0x100 | 3 = 259.
		/// </summary>
		private static int LEFTSHIFTFIRSTNIBBLE(sbyte param0)
		{
			int result = 0;
			result = (param0 & 255) << oracle.sql.INTERVALYM.INTYM3BYTE;
			return result;
		}
		
		private static int LEFTSHIFTSECONDNIBBLE(sbyte param0)
		{
			int result = 0;
			result = (param0 & 255) << oracle.sql.INTERVALYM.INTYM2BYTE;
			return result;
		}
		
		private static int LEFTSHIFTTHIRDNIBBLE(sbyte param0)
		{
			int result = 0;
			result = (param0 & 255) << oracle.sql.INTERVALYM.INTYM1BYTE;
			return result;
		}
		
		/// <summary>
		/// Takes bits 24 to 31 of param0. The four right-shift helpers together split an int into
		/// big-endian bytes, so -1 becomes four 0xFF bytes and decodes back to -1.
		/// </summary>
		private static sbyte RIGHTSHIFTFIRSTNIBBLE(int param0)
		{
			int result = 0;
			result = (int) ((sbyte) (param0 >> oracle.sql.INTERVALYM.INTYM3BYTE & 255));
			return (sbyte) result;
		}
		
		private static sbyte RIGHTSHIFTFOURTHNIBBLE(int param0)
		{
			int result = 0;
			result = (int) ((sbyte) (param0 & 255));
			return (sbyte) result;
		}
		
		private static sbyte RIGHTSHIFTSECONDNIBBLE(int param0)
		{
			int result = 0;
			result = (int) ((sbyte) (param0 >> oracle.sql.INTERVALYM.INTYM2BYTE & 255));
			return (sbyte) result;
		}
		
		private static sbyte RIGHTSHIFTTHIRDNIBBLE(int param0)
		{
			int result = 0;
			result = (int) ((sbyte) (param0 >> oracle.sql.INTERVALYM.INTYM1BYTE & 255));
			return (sbyte) result;
		}
		
		/// <summary>
		/// Encodes zero years and zero months the same way toBytes does, so a new instance prints
		/// as "0-0".
		/// </summary>
		private static sbyte[] _initIntervalYM()
		{
			int length = oracle.sql.INTERVALYM.INTERVALYMMAXLENGTH;
			if (length <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] array = new sbyte[length];
			int years = 0;
			int months = 0;
			years += oracle.sql.INTERVALYM.INTYMYEAROFFSET;
			array[0] = oracle.sql.INTERVALYM.RIGHTSHIFTFIRSTNIBBLE(years);
			array[1] = oracle.sql.INTERVALYM.RIGHTSHIFTSECONDNIBBLE(years);
			array[2] = oracle.sql.INTERVALYM.RIGHTSHIFTTHIRDNIBBLE(years);
			array[3] = oracle.sql.INTERVALYM.RIGHTSHIFTFOURTHNIBBLE(years);
			array[4] = (sbyte)((int) ((sbyte) (months + oracle.sql.INTERVALYM.INTYMMONTHOFFSET)));
			return array;
		}
		
		/// <summary>
		/// Accepts only a Class whose name is exactly java.lang.String.
		/// </summary>
		public override bool isConvertibleTo(java.lang.Class param0)
		{
			bool result;
			if (System.String.CompareOrdinal(param0.getName(), "java.lang.String") == 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Returns an array of nulls of the given length. A negative length throws
		/// NegativeArraySizeException, as it would in Java.
		/// </summary>
		public override System.Object makeJdbcArray(int param0)
		{
			int size = param0;
			if (param0 <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			oracle.sql.INTERVALYM[] array = new oracle.sql.INTERVALYM[size];
			return array;
		}
		
		public virtual sbyte[] toBytes()
		{
			return ((oracle.sql.Datum) this).getBytes();
		}
		
		/// <summary>
		/// Parses an optional sign, then years, a dash and months. Example "-3-5": after trimming,
		/// the '-' is skipped, the dash at index 1 splits "3" from "5", both parts are negated to
		/// -3 and -5, and then they are encoded. A string that is empty after trimming, or that has
		/// no dash, throws from charAt or substring. More year digits than MAXYEARPREC, or 12 or
		/// more months, throws NumberFormatException.
		/// </summary>
		public static sbyte[] toBytes(System.String value)
		{
			int length = oracle.sql.INTERVALYM.INTERVALYMMAXLENGTH;
			if (length <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] array = new sbyte[length];
			System.String strSrc = com.ms.vjsharp.lang.StringImpl.trim(value);
			char sign = com.ms.vjsharp.lang.StringImpl.charAt(strSrc, 0);
			int start;
			if (sign != '-' && sign != '+')
			{
				start = 0;
			}
			else
			{
				start = 1;
			}
			strSrc = com.ms.vjsharp.lang.StringImpl.substring(strSrc, start);
			int dashIndex = com.ms.vjsharp.lang.StringImpl.indexOf(strSrc, '-');
			System.String strSrc2 = com.ms.vjsharp.lang.StringImpl.substring(strSrc, 0, dashIndex);
			if (com.ms.vjsharp.lang.StringImpl.length(strSrc2) > oracle.sql.INTERVALYM.MAXYEARPREC)
			{
				throw new java.lang.NumberFormatException();
			}
			int years = java.lang.Integer.valueOf(strSrc2).intValue();
			System.String digits = com.ms.vjsharp.lang.StringImpl.substring(strSrc, dashIndex + 1);
			int months = java.lang.Integer.valueOf(digits).intValue();
			if (months >= oracle.sql.INTERVALYM.MAXMONTH)
			{
				throw new java.lang.NumberFormatException();
			}
			if (sign == '-')
			{
				years = -1 * years;
				months = -1 * months;
			}
			years += oracle.sql.INTERVALYM.INTYMYEAROFFSET;
			array[0] = oracle.sql.INTERVALYM.RIGHTSHIFTFIRSTNIBBLE(years);
			array[1] = oracle.sql.INTERVALYM.RIGHTSHIFTSECONDNIBBLE(years);
			array[2] = oracle.sql.INTERVALYM.RIGHTSHIFTTHIRDNIBBLE(years);
			array[3] = oracle.sql.INTERVALYM.RIGHTSHIFTFOURTHNIBBLE(years);
			array[4] = (sbyte)((int) ((sbyte) (months + oracle.sql.INTERVALYM.INTYMMONTHOFFSET)));
			return array;
		}
		
		public override Object toJdbc()
		{
			return this;
		}
		
		public override System.String ToString()
		{
			return oracle.sql.INTERVALYM.toString(((oracle.sql.Datum) this).getBytes());
		}
		
		public static System.String toString(sbyte[] bytes)
		{
			int positive = 1;
			int years = oracle.sql.INTERVALYM.LEFTSHIFTFIRSTNIBBLE(bytes[0]);
			years |= oracle.sql.INTERVALYM.LEFTSHIFTSECONDNIBBLE(bytes[1]);
			years |= oracle.sql.INTERVALYM.LEFTSHIFTTHIRDNIBBLE(bytes[2]);
			years |= bytes[3] & 255;
			years -= oracle.sql.INTERVALYM.INTYMYEAROFFSET;
			// Unlike the year bytes, the month byte is read as signed, so a negative stored month
			// comes back as a negative int.
			int months = (int) bytes[4] - oracle.sql.INTERVALYM.INTYMMONTHOFFSET;
			if (years < 0)
			{
				positive = 0;
				years = -years;
			}
			// One '-' is printed if either part is negative, and both parts are printed as
			// absolute values. So "-3-5" round-trips unchanged, while "+3-5" comes back as "3-5".
			if (months < 0)
			{
				positive = 0;
				months = -months;
			}
			System.String result;
			if (positive != 0)
			{
				java.lang.StringBuffer buffer = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(years));
				System.String text = com.ms.vjsharp.lang.StringImpl.createString(buffer.append("-").append(months).ToString());
				result = text;
			}
			else
			{
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer("-");
				System.String text = com.ms.vjsharp.lang.StringImpl.createString(stringBuffer.append(years).append("-").append(months).ToString());
				result = text;
			}
			return result;
		}
	}
}
