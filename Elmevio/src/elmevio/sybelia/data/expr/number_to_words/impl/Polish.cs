/*
 * Spells a long out as Polish words, with the word for each group's magnitude inflected to match
 * its count. tryConvert uses a fresh instance whose convert walks three-digit groups from the
 * lowest. It passes each group, with that group's six word tables from QUANTITY_DESCR, to
 * printLessThan1000, which routes to the printers for full hundreds, values under 100 and values
 * above 100. Every printer adds words through add in reverse reading order: a magnitude word
 * before its number word, and lower digits before higher ones. getResult reverses the buffer while
 * joining it with spaces, and a null table entry means no word.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.sybelia.data.expr.number_to_words.intf;
using elmevio.sybelia.data.types;
using elmevio.sybelia.common;

namespace elmevio.sybelia.data.expr.number_to_words.impl
{
	[JavaInterfaces("1;elmevio/sybelia/data/expr/number_to_words/intf/NumberToWords;")]
	public class Polish : NumberToWords
	{

		virtual public System.String tryConvert(long n)
		{
			
			// A new instance keeps words left in buffer by earlier calls out of this result; null
			// comes back when convert fails.
			Polish printer = new Polish();
			if (printer.convert(n))
				return printer.getResult();
			return null;
		}
		
		
		private System.String getResult()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			// Walks the buffer from its end because words were added last word first, e.g. a
			// buffer of "tysiące", "dwa", "dwadzieścia" reads "dwadzieścia dwa tysiące".
			for (int i = buffer.size() - 1; i >= 0; --i)
			{
				result.Append(buffer.get(i));
				if (i > 0)
					result.Append(SEPARATOR);
			}
			return result.ToString();
		}
		
		/// <summary>
		/// descTables holds six tables: 0 the magnitude word after a units digit in 21 to 99, 1 and
		/// 2 the number and magnitude words for 1 to 19, 3 the magnitude word for 1 to 19 after a
		/// hundred, 4 the one for full tens and 5 the one for full hundreds.
		/// </summary>
		private void  printLessThan100(int n, System.String[][] descTables)
		{

			SybeliaErr.ensure(n < 100);
			// Full tens include 10, which TENS spells; 0 never arrives here from printLessThan1000
			// because it counts as a full hundred.
			if (isFullTen(n))
			{
				if (descTables[4] != null)
					printFullTen(n, descTables[4]);
			}
			else if (n < 20)
			{
				if (descTables[2] != null && descTables[1] != null)
					printLess20ForLess100(n, descTables[2], descTables[1]);
			}
			else
			{
				// Between 21 and 99 the units digit is added before the tens word, so it reads
				// after it: 34 gives "trzydzieści cztery".
				if (descTables[0] != null)
				{
					printFigure(n % 10, descTables[0]);
					printFullTen(n);
				}
			}
		}
		
		private void  printMoreThan100(int nn, System.String[][] descTables)
		{
			
			SybeliaErr.ensure(nn > 100);
			// nn is above 100 and not a full hundred, so n is 1 to 99; the rest of the group is
			// added first and the hundreds word last, e.g. 215 gives "dwieście piętnaście".
			int n = nn % 100;
			if (isFullTen(n))
			{
				if (descTables[4] == null)
					return ;
				printFullTen(n, descTables[4]);
			}
			else if (n < 20)
			{
				if  (descTables[3] == null)
					return ;
				printLess20ForMore100(n, descTables[3]);
			}
			else
			{
				if (descTables[0] == null)
					return ;
				printFigure(n % 10, descTables[0]);

				printFullTen(n);
			}
			printFullHundred(nn);
		}
		
		private void  printLessThan1000(int n, System.String[][] descTables)
		{
			
			SybeliaErr.ensure(n < 1000);
			// 0 is a full hundred too; HUNDREDS[0] and entry 0 of every slot-5 table are null, so
			// a zero group adds nothing.
			if (isFullHundred(n))
			{
				if (descTables[5] != null)
					printFullHundred(n, descTables[5]);
			}
			else if (n < 100)
			{
				printLessThan100(n, descTables);
			}
			else
			{
				printMoreThan100(n, descTables);
			}
		}
		
		private bool isFullTen(int n)
		{
			
			return (n % 10 == 0);
		}
		
		private bool isFullHundred(int n)
		{
			
			return (n % 100 == 0);
		}
		
		/// <summary>
		/// Takes the number word from LESS_20_FOR_MORE_100 instead of the slot-1 table, so a 1
		/// after a hundred is spelled "jeden" even in groups whose slot 1 leaves it out.
		/// </summary>
		private void  printLess20ForMore100(int n, System.String[] descTable)
		{
			
			SybeliaErr.ensure(n < 20);
			add(descTable[n]);
			add(LESS_20_FOR_MORE_100[n]);
		}
		
		private void  printLess20ForLess100(int n, System.String[] descTable, System.String[] numTable)
		{
			
			SybeliaErr.ensure(n < 20);
			add(descTable[n]);
			add(numTable[n]);
		}
		
		private void  printFigure(int n, System.String[] descTable)
		{
			
			SybeliaErr.ensure(n < 10);
			add(descTable[n]);
			add(FIGURES[n]);
		}
		
		private void  printFullTen(int n, System.String[] descTable)
		{
			
			SybeliaErr.ensure(n < 100);
			add(descTable[n / 10]);
			add(TENS[n / 10]);
		}
		
		private void  printFullTen(int n)
		{
			
			SybeliaErr.ensure(n < 100);
			add(TENS[n / 10]);
		}
		
		private void  printFullHundred(int n, System.String[] descTable)
		{
			
			SybeliaErr.ensure(n < 1000);
			add(descTable[n / 100]);
			add(HUNDREDS[n / 100]);
		}
		
		private void  printFullHundred(int n)
		{
			
			SybeliaErr.ensure(n < 1000);
			add(HUNDREDS[n / 100]);
		}
		
		private void  add(System.String strOrNull)
		{
			
			// Null and empty entries are how the tables drop a word: the units group has no
			// magnitude words, and a thousands count of 1 has no number word.
			if (strOrNull == null)
				return ;
			if (StringImpl.length(strOrNull) == 0)
				return ;
			// buffer is replaced by the array that add returns.
			buffer = buffer.add(strOrNull);
		}
		
		private const System.String SEPARATOR = " ";
		
		private StringArray buffer;
		
		
		private const System.String ZERO = "zero";
		private const System.String MINUS = "minus";
		
		/// <summary>
		/// Both all-null tables have 20 entries, so either can fill any slot, whose indexes run up
		/// to 19.
		/// </summary>
		private static readonly System.String[] EMPTY10 = new System.String[]{null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null};
		private static readonly System.String[] EMPTY20 = new System.String[]{null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null};
		
		private static readonly System.String[] FIGURES = new System.String[]{"zero", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć"};
		
		private static readonly System.String[] FIGURES_DESCR = changePrefix("dzie", FIGURES);

		private static readonly System.String[] LESS_20_FOR_LESS_100 = new System.String[]{"zero", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć", "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście"}
		;
		
		private static readonly System.String[] LESS_20_FOR_LESS_100_DESCR = changePrefix("dzie", LESS_20_FOR_LESS_100);

		private static readonly System.String[] LESS_20_FOR_MORE_100 = new System.String[]{"sto", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć", "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście"}
		;
		
		private static readonly System.String[] LESS_20_FOR_MORE_100_DESCR = changePrefix("stu", LESS_20_FOR_MORE_100);

		/// <summary>
		/// Index 0 is null; a tens digit of 0 never reaches printFullTen, since 0 is handled as a
		/// full hundred.
		/// </summary>
		private static readonly System.String[] TENS = new System.String[]{null, "dziesięć", "dwadzieścia", "trzydzieści", "czterdzieście", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt"}
		;
		
		private static readonly System.String[] TENS_DESCR = changePrefix("dziesię", TENS);
		
		private static readonly System.String[] HUNDREDS = new System.String[]{null, "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset"}
		;
		
		private static readonly System.String[] HUNDREDS_DESCR = changePrefix("dzie", HUNDREDS);
		
		/// <summary>
		/// Tables for the units group: it has no magnitude words, and the words for 1 to 19 sit in
		/// slot 2 while slot 1 is all null, so 7 gives "siedem".
		/// </summary>
		private static readonly System.String[][] BASIC_DESCR = new System.String[][]{EMPTY10, EMPTY20, LESS_20_FOR_LESS_100, EMPTY20, EMPTY10, EMPTY10}
		;
		
		
		
		
		// 1000's
		
		private static readonly System.String[] THS_FIGURES_DESCR = EMPTY10;

		private static readonly System.String[] THS_LESS_20_FOR_LESS_100 = new System.String[]{null, "jeden", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}
		;
		
		private static readonly System.String[] THS_LESS_20_FOR_LESS_100_DESCR = EMPTY20;
		private static readonly System.String[] THS_LESS_20_FOR_MORE_100_DESCR = EMPTY20;
		private static readonly System.String[] THS_TENS_DESCR = EMPTY10;
		
		private static readonly System.String[] THS_HUNDREDS_DESCR = EMPTY10;
		
		/// <summary>
		/// For the thousands group the four tables hold, at index 1, the word for one, the singular
		/// and the two plurals; withSixSlots makes the six tables of printLessThan1000 from them.
		/// </summary>
		private static readonly System.String[][] THS_DESCR = new System.String[][]{new System.String[]{null, "jedna", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "tysiąc", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "tysiące", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "tysięcy", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}}
		;
		
		// 1000 000's
		
		private static readonly System.String[] MLNS_FIGURES_DESCR = EMPTY10;

		private static readonly System.String[] MLNS_LESS_20_FOR_LESS_100 = EMPTY20;

		private static readonly System.String[] MLNS_LESS_20_FOR_LESS_100_DESCR = EMPTY20;
		private static readonly System.String[] MLNS_LESS_20_FOR_MORE_100_DESCR = EMPTY20;
		private static readonly System.String[] MLNS_TENS_DESCR = EMPTY10;
		
		private static readonly System.String[] MLNS_HUNDREDS_DESCR = EMPTY10;
		
		private static readonly System.String[][] MLNS_DESCR = new System.String[][]{new System.String[]{null, "jeden", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "milion", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "miliony", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "milionów", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}}
		;
		
		// 1 000 000 000's
		
		private static readonly System.String[] MRDS_FIGURES_DESCR = EMPTY10;

		private static readonly System.String[] MRDS_LESS_20_FOR_LESS_100 = EMPTY20;

		private static readonly System.String[] MRDS_LESS_20_FOR_LESS_100_DESCR = EMPTY20;
		private static readonly System.String[] MRDS_LESS_20_FOR_MORE_100_DESCR = EMPTY20;
		private static readonly System.String[] MRDS_TENS_DESCR = EMPTY10;
		
		private static readonly System.String[] MRDS_HUNDREDS_DESCR = EMPTY10;
		
		private static readonly System.String[][] MRDS_DESCR = new System.String[][]{new System.String[]{null, "jeden", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "miliard", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "miliardy", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}, new System.String[]{null, "miliardów", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null}}
		;
		
		private static readonly System.String[][] BLNS_DESCR = MLNS_DESCR;
		private static readonly System.String[][] BRDS_DESCR = MRDS_DESCR;
		
		
		// 1e12 and more
		private static readonly System.String[][] TRNS_DESCR = MLNS_DESCR;
		private static readonly System.String[][] TRDS_DESCR = MRDS_DESCR;
		
		/// <summary>
		/// Indexed by the group number from convert, 0 for the units. Static initializers run in
		/// text order, so this must stay below LESS_20_FOR_LESS_100 and the word tables it passes
		/// to withSixSlots, which would otherwise find them still null.
		/// </summary>
		private static readonly System.String[][][] QUANTITY_DESCR = new System.String[][][]{BASIC_DESCR, withSixSlots(THS_DESCR), withSixSlots(MLNS_DESCR), withSixSlots(MRDS_DESCR), withSixSlots(BLNS_DESCR), withSixSlots(BRDS_DESCR), withSixSlots(TRNS_DESCR), withSixSlots(TRDS_DESCR)}
		;

		/// <summary>
		/// A count of 1 takes the singular without "jeden", a count ending in 2 to 4 (not 12 to 14)
		/// the first plural and any other count the second; e.g. 1000 gives "tysiąc", 22000
		/// "dwadzieścia dwa tysiące" and 101000 "sto jeden tysięcy".
		/// </summary>
		private static System.String[][] withSixSlots(System.String[][] tables)
		{
			System.String[] figures = new System.String[10];
			System.String[] tens = new System.String[10];
			System.String[] less20 = new System.String[20];
			System.String[] numbers = copy(null, LESS_20_FOR_LESS_100);
			for (int i = 1; i < 20; ++i)
			{
				// Counts 2 to 4 take the first plural and all others the second; entry 1 serves a
				// 1 after a ten or a hundred, e.g. 21000 gives "dwadzieścia jeden tysięcy".
				less20[i] = (i >= 2 && i <= 4) ? tables[2][1] : tables[3][1];
				if (i < 10)
				{
					figures[i] = less20[i];
					// Full tens and full hundreds always take the second plural, and slots 4 and 5
					// share this one table, e.g. 200000 gives "dwieście tysięcy".
					tens[i] = tables[3][1];
				}
			}
			// A lone 1 gets no number word, only the singular set at index 1 below; because copy
			// makes a new array, LESS_20_FOR_LESS_100 itself is left unchanged.
			numbers[1] = null;
			System.String[] less20ForLess100 = copy(null, less20);
			less20ForLess100[1] = tables[1][1];
			return new System.String[][]{figures, numbers, less20ForLess100, less20, tens, tens};
		}

		
		/// <summary>
		/// Replaces the first two characters of each entry longer than two with prefix, e.g.
		/// "jeden" with "dzie" gives "dzieden"; shorter entries are kept and nulls stay null.
		/// </summary>
		private static System.String[] changePrefix(System.String prefix, System.String[] elems)
		{
			
			System.String[] result = new System.String[elems.Length];
			for (int i = 0; i < elems.Length; ++i)
			{
				System.String elem = elems[i];
				if (elem == null)
					continue;
				SybeliaErr.errN(elem);
				if (StringImpl.length(elem) > 2)
					result[i] = prefix + StringImpl.substring(elem, 2);
				else
					result[i] = elem;
			}
			return result;
		}
		
		/// <summary>
		/// prefix is not read; the result is a new array holding the same entries.
		/// </summary>
		private static System.String[] copy(System.String prefix, System.String[] elems)
		{
			
			System.String[] result = new System.String[elems.Length];
			for (int i = 0; i < elems.Length; ++i)
			{
				result[i] = elems[i];
			}
			return result;
		}

		public Polish()
		{
			// Each instance starts with its own buffer, which convert fills and getResult reads.
			buffer = new StringArray();
		}
		
		
		
		/// <summary>
		/// Returns false, so tryConvert gives null, for the smallest long, whose negation
		/// overflows, and when groups remain after the last table.
		/// </summary>
		private bool convert(long n)
		{
			long m;
			bool sign = false;
			m = n;
			if (m < 0)
			{
				m = - m;
				if (m < 0)
					return false;
				sign = true;
			}
			if (n == 0)
				add(ZERO);
			else
			{
				int j = 0;
				// Each pass prints the lowest remaining group with the tables for its position,
				// e.g. 22000 passes 0 with BASIC_DESCR and then 22 with the thousands tables.
				while (j < QUANTITY_DESCR.Length && m > 0)
				{
					System.String[][] currDescr = QUANTITY_DESCR[j];
					if (currDescr != null)
					{
						printLessThan1000((int) (m % 1000), currDescr);
						++ j;
						m /= 1000;
					}
				}
				if (m > 0)
					return false;
			}
			// MINUS is added last so that getResult puts it first, e.g. -5 gives "minus pięć".
			if (sign)
				add(MINUS);
			return true;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object o = base.MemberwiseClone();
			return o;
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String @string = ObjectImpl.jloToString(this);
			return @string;
		}
	}
}
