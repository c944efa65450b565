/*
 * Formats positive integers as list-style labels, either lowercase letters ("a", "b", … "z", "aa")
 * or Roman-numeral strings, and returns the plain decimal string for any value outside the
 * supported range. The Roman path splits the number into decimal digits, then builds each digit
 * from the ONES and FIVES tables in helpers.StringResources, indexed by the digit's power of ten.
 */
using System;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public class NumberConverter
	{
		private const int CONVERT_TO_ALPHA_MIN = 1;
		private const int CONVERT_TO_ALPHA_MAX = 2147483647;

		private const int CONVERT_TO_ROMAN_MIN = 1;
		private const int CONVERT_TO_ROMAN_MAX = 3999;

		private const int ALFA_COUNT = 26;
		private const int ALFA_BASE = 97;

		public static string convertToAlpha(int number)
		{
			string toReturn;
			// Only the lower bound can fail here, since the upper bound equals int.MaxValue; zero
			// and negatives come back as decimal text, e.g. -3 gives "-3".
			if (number < CONVERT_TO_ALPHA_MIN || number > CONVERT_TO_ALPHA_MAX)
			{
				toReturn = number.ToString();
			}
			else
			{
				System.Text.StringBuilder tempBuffer = new System.Text.StringBuilder();
				// Bijective base 26 with no zero digit; subtracting 1 before each step makes 26
				// give "z" and 27 give "aa". For 28: aux = 27 % 26 = 1, which gives 'b', then
				// number = 27 / 26 = 1; next aux = 0, which gives 'a', so the result is "ab".
				while (number > 0)
				{
					int aux = (number - 1) % ALFA_COUNT;
					// 97 is the character code of 'a', so aux 0..25 maps to 'a'..'z'.
					char alpha = (char) (ALFA_BASE + aux);
					tempBuffer.Insert(0, alpha);
					number = (number - 1) / ALFA_COUNT;
				}

				toReturn = tempBuffer.ToString();
			}
			return toReturn;
		}


		public static string convertToRoman(int number)
		{
			string toReturn;
			if (number < CONVERT_TO_ROMAN_MIN || number > CONVERT_TO_ROMAN_MAX)
			{
				toReturn = number.ToString();
			}
			else
			{
				System.Text.StringBuilder tempBuffer = new System.Text.StringBuilder();
				int[] tokens = getDecimalTokens(number);
				for (int i = 0; i < tokens.Length; i++)
				{
					// Weight is the digit's power of ten, counted from the right. For 1994 the
					// tokens are [1,9,9,4] with weights 3,2,1,0.
					appendDigit(tempBuffer, tokens[i], tokens.Length - i - 1);
				}

				toReturn = tempBuffer.ToString();
			}
			return toReturn;
		}

		private static int[] getDecimalTokens(int number)
		{
			// Valid only for positive numbers, which convertToRoman guarantees, because a minus
			// sign would be counted as a digit.
			int size = number.ToString().Length;
			int[] tokens = new int[size];

			int i = 0;
			// Fills the array from the end, so tokens come out most-significant digit first.
			for (int j = tokens.Length - 1; i < tokens.Length; j--)
			{
				tokens[j] = number % 10;
				number = number / 10;
				i++;
			}

			return (tokens);
		}

		private static void appendDigit(System.Text.StringBuilder buffer, int digit, int weight)
		{
			switch (digit)
			{
				case 0:
					break;
				case 1:
					appendOne(buffer, weight);
					break;
				case 2:
					appendOne(buffer, weight);
					appendOne(buffer, weight);
					break;
				case 3:
					appendOne(buffer, weight);
					appendOne(buffer, weight);
					appendOne(buffer, weight);
					break;
				case 4:
					appendOne(buffer, weight);
					appendFive(buffer, weight);
					break;
				case 5:
					appendFive(buffer, weight);
					break;
				case 6:
					appendFive(buffer, weight);
					appendOne(buffer, weight);
					break;
				case 7:
					appendFive(buffer, weight);
					appendOne(buffer, weight);
					appendOne(buffer, weight);
					break;
				case 8:
					appendFive(buffer, weight);
					appendOne(buffer, weight);
					appendOne(buffer, weight);
					appendOne(buffer, weight);
					break;
				// Nine uses the ONES entry one weight higher. A 9 in the thousands place would
				// need ONES[4], which the 3999 cap keeps from happening.
				case 9:
					appendOne(buffer, weight);
					appendOne(buffer, weight + 1);
					break;
			}
		}

		private static void appendOne(System.Text.StringBuilder buffer, int weight)
		{
			// Throws if the weight has no entry in the table, so Roman output can only reach as
			// far as ONES is long.
			if(weight < 0 || weight >= helpers.StringResources.ONES.Length)
			{
				throw new System.ArgumentOutOfRangeException();
			}

			buffer.Append(helpers.StringResources.ONES[weight]);
		}
		
		private static void appendFive(System.Text.StringBuilder buffer, int weight)
		{
			if(weight < 0 || weight >= helpers.StringResources.FIVES.Length)
			{
				throw new System.ArgumentOutOfRangeException();
			}

			buffer.Append(helpers.StringResources.FIVES[weight]);
		}
	}
}
