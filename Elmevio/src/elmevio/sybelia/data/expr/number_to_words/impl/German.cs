/*
 * Spells a long out as German words written together without spaces. tryConvert handles zero and
 * the sign. convertPositive splits the magnitude into three-digit groups from the lowest and
 * prepends the words convertLessThanThousand makes for each; the group index it passes picks the
 * scale word. The last two digits of a group come from convertTeen, which builds them from
 * convertDigit and convertXTen.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.sybelia.data.expr.number_to_words.intf;
using elmevio.sybelia.common;

namespace elmevio.sybelia.data.expr.number_to_words.impl
{
	[JavaInterfaces("1;elmevio/sybelia/data/expr/number_to_words/intf/NumberToWords;")]
	public class German : NumberToWords
	{

		virtual public System.String tryConvert(long num)
		{
			
			if (0 == num)
			{
				return "Null";
			}
			if (0 > num)
			{
				// Negating the smallest long overflows and stays negative, so that value gives
				// null; any other negative recurses on its magnitude, e.g. -7 gives "minus
				// sieben".
				num = - num;
				if (0 > num)
					return null;
				return "minus " + tryConvert(num);
			}
			return convertPositive(num);
		}
		private static System.String convertPositive(long num)
		{
			
			System.String res = "";
			int tmp = 0;
			for (; 0 != num; num /= 1000)
			{
				// tmp counts groups from 0 for the units, e.g. 2500 gives "zweitausend" in front
				// of "fünfhundert".
				res = convertLessThanThousand((int) (num % 1000), tmp++) + res;
			}
			return StringImpl.trim(res);
		}
		private static System.String convertLessThanThousand(int zahl, int thousands)
		{
			
			System.String einerResult = convertTeen(zahl % 100);
			// A zero group adds nothing, not even a scale word, so 1000000 gives "million".
			if (0 == zahl)
				return einerResult;
			// A count of exactly 1 above the units group is replaced by the singular scale word,
			// so 1000 gives "tausend"; other counts get the plural appended, e.g. 3 thousands
			// gives "dreitausend".
			if (thousands > 0 && 1 == zahl)
			{
				einerResult = SINGULAR[thousands];
				SybeliaErr.errN(einerResult);
			}
			else
			{
				System.String pluralName = PLURAL[thousands];
				SybeliaErr.errN(pluralName);
				einerResult += pluralName;
			}
			if (zahl > 99)
			{
				// convertDigit spells 1 as "ein", so 101 gives "einhunderteins".
				einerResult = convertDigit(zahl / 100) + "hundert" + einerResult;
			}
			return einerResult;
		}
		private static System.String convertDigit(int curEiner)
		{

			// Takes 0 to 9; 0 gives "" and any other value throws java.lang.Error.
			switch (curEiner)
			{
				case 0:
					return "";
				case 1:
					return "ein";
				case 2:
					return "zwei";
				case 3:
					return "drei";
				case 4:
					return "vier";
				case 5:
					return "fünf";
				case 6:
					return "sechs";
				case 7:
					return "sieben";
				case 8:
					return "acht";
				case 9:
					return "neun";
			}
			throw new java.lang.Error();
		}
		private static System.String convertTeen(int arg)
		{
			
			if (arg < 20)
			{
				switch (arg)
				{
					case 0:
						return "";
					case 1:
						return "eins";
					case 2:
						return "zwei";
					case 3:
						return "drei";
					case 4:
						return "vier";
					case 5:
						return "fünf";
					case 6:
						return "sechs";
					case 7:
						return "sieben";
					case 8:
						return "acht";
					case 9:
						return "neun";
					case 10:
						return "zehn";
					case 11:
						return "elf";
					case 12:
						return "zwölf";
					case 13:
						return "dreizehn";
					case 14:
						return "vierzehn";
					case 15:
						return "fünfzehn";
					case 16:
						return "sechzehn";
					case 17:
						return "siebzehn";
					case 18:
						return "achtzehn";
					case 19:
						return "neunzehn";
				}
				throw new java.lang.Error();
			}
			// Above 19 the units digit comes first, joined by "und", e.g. 45 gives
			// "fünfundvierzig"; a full ten such as 40 is just "vierzig".
			int zehnerdigit = arg % 10;
			System.String einerString = convertDigit(zehnerdigit);
			if (0 != zehnerdigit)
			{
				einerString += "und";
			}
			return einerString + convertXTen(arg);
		}
		private static System.String convertXTen(int arg)
		{
			
			switch (arg / 10)
			{
				case 2:
					return "zwanzig";
				case 3:
					return "dreißig";
				case 4:
					return "vierzig";
				case 5:
					return "fünfzig";
				case 6:
					return "sechzig";
				case 7:
					return "siebzig";
				case 8:
					return "achtzig";
				case 9:
					return "neunzig";
			}
			throw new java.lang.Error();
		}
		
		/// <summary>
		/// Indexed by the group number from convertPositive; entry 0 is empty, so the units group
		/// gets no scale word.
		/// </summary>
		private static readonly System.String[] PLURAL = new System.String[]{"", "tausend", "millionen", "milliarden", "billionen", "billiarden"};
		
		private static readonly System.String[] SINGULAR = new System.String[]{"", "tausend", "million", "milliarde", "billion", "billiarde"};
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object o = base.MemberwiseClone();
			return o;
		}
		public German()
		{
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String @string = ObjectImpl.jloToString(this);
			return @string;
		}
	}
}
