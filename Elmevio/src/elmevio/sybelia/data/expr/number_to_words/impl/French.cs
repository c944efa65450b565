/*
 * Spells a long out as French words by three-digit groups, lowest first. tryConvert resets soFar
 * and the two plural flags. It then passes the words for each non-zero group, made by
 * convertLessThanOneThousand, with the group index to addNothingOrThousandOrMillionsEtc, which
 * prepends them and the scale word to soFar. An "s" can only be appended at the very end of the
 * result, so pluralPossible tracks whether the last word could still take it and pluralForm
 * whether it does.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.sybelia.data.expr.number_to_words.intf;
using elmevio.sybelia.common;

namespace elmevio.sybelia.data.expr.number_to_words.impl
{

	
	[JavaInterfaces("1;elmevio/sybelia/data/expr/number_to_words/intf/NumberToWords;")]
	public class French : NumberToWords
	{

		virtual public System.String tryConvert(long number)
		{
			
			if (0 == number)
				return "zero";
			System.String prefix = "";
			if (number < 0)
			{
				number = -number;
				// Negating the smallest long overflows back to a negative value, so that input
				// gives null.
				if (number < 0)
					return null;
				prefix = "moins";
			}
			// Every table word begins with a space, so soFar is trimmed once at the end and
			// "moins" joins it through that space, e.g. -5 gives "moins cinq".
			soFar = "";
			
			pluralPossible = true;
			pluralForm = false;
			int place = 0;
			long n = number;
			do 
			{
				int n1000 = (int) (n % 1000);
				// Zero groups get no scale word, e.g. 1000005 gives "un million cinq".
				if (n1000 != 0)
				{
					System.String s = convertLessThanOneThousand(n1000);
					addNothingOrThousandOrMillionsEtc(s, place);
				}
				++ place;
				n /= 1000;
			}
			while (n > 0);
			System.String result = StringImpl.trim(prefix + soFar);
			// E.g. 200 gives "deux cents" and 3000000 "trois millions", while 2000 stays "deux
			// mille".
			return pluralForm?result + "s":result;
		}
		
		private static System.String convertLessThanOneThousand(int number)
		{
			
			System.String soFar;
			// Values 0..19 come straight from numNames; tensNames repeats "soixante" and
			// "quatre-vingt", so after tens 7 and 9 the units are taken from 10..19, e.g. 75 gives
			// "soixante quinze".
			if (number % 100 < 20)
			{
				soFar = numNames[number % 100];
				SybeliaErr.errN(soFar);
				number /= 100;
			}
			else
			{
				soFar = numNames[number % 10 + (number / 10 % 10 == 7 || number / 10 % 10 == 9 ? 10 : 0)];
				SybeliaErr.errN(soFar);
				number /= 10;

				System.String tensName = tensNames[number % 10];
				SybeliaErr.errN(tensName);
				soFar = tensName + soFar;
				number /= 10;
			}
			if (number == 0)
				return soFar;
			// A hundreds digit of 1 gives "cent" with no number word before it, e.g. 101 gives "
			// cent un" while 300 gives " trois cent".
			if (number == 1)
				return " cent" + soFar;
			System.String hundredsName = numNames[number];
			SybeliaErr.errN(hundredsName);
			return (hundredsName + " cent") + soFar;
		}

		private void  addNothingOrThousandOrMillionsEtc(System.String s, int place)
		{

			// Group 0 adds the empty scale word; for a count of "un" before "mille" the scale word
			// is still added but the count is dropped, so 1000 gives "mille".
			soFar = majorNames[place] + soFar;
			// "mille" never takes the plural and ends the word that lower groups could pluralize.
			if (place == 1)
				pluralPossible = false;
			
			// special case for "one" and the group of magnitude (thousand)
			if (StringImpl.equals(StringImpl.trim(s), "un") && place == 1)
				return ;


			if(place == 0)
			{
				// A units group ending in "cent" after a multiplier, as in " deux cent", makes the
				// plural; "cent" alone or any other ending clears pluralPossible for every higher
				// group.
				if(StringImpl.endsWith(StringImpl.trim(s), "cent") && ! StringImpl.startsWith(StringImpl.trim(s), "cent"))
				{
					pluralForm = true;
				}
				else
					pluralPossible = false;
			}
			// While pluralPossible holds, a group whose words don't start with "un" sets
			// pluralForm, and one whose words do clears pluralPossible for the groups above it.
			if(place > 0 && pluralPossible)
			{
				if(! StringImpl.startsWith(StringImpl.trim(s), "un"))
				{
					pluralForm = true;
				}
				else
					pluralPossible = false;
			}


			soFar = s + soFar;
		}

		
		// **********************************************************************
		// local constants
		// **********************************************************************
		
		// names of powers of 1000
		private static readonly System.String[] majorNames = new System.String[]{"", " mille", " million", " milliard", " billion", " billiard", " trillion", " trilliard", " quadrillion", " quadrilliard", " quintillion", " quintilliard", " sextillion", " sextilliard", " septillion", " septilliard"};

		
		private static readonly System.String[] tensNames = new System.String[]{"", " dix", " vingt", " trente", " quarante", " cinquante", " soixante", 
			" soixante", " quatre-vingt", " quatre-vingt"}
		;
		
		private static readonly System.String[] numNames = new System.String[]{"", " un", " deux", " trois", " quatre", " cinq", " six", 
			" sept", " huit", " neuf", " dix", " onze", " douze", " treize", 
			" quatorze", " quinze", " seize", " dix-sept", " dix-huit", " dix-neuf"}
		;

		/// <summary>
		/// Working state of one tryConvert call, read and written by
		/// addNothingOrThousandOrMillionsEtc.
		/// </summary>
		private System.String soFar;
		private bool pluralPossible;
		private bool pluralForm;
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object o = base.MemberwiseClone();
			return o;
		}
		public French()
		{
			soFar = "";
			pluralPossible = true;
			pluralForm = false;
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String @string = ObjectImpl.jloToString(this);
			return @string;
		}
	}
}
