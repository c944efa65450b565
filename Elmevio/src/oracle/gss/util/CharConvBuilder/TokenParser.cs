/*
 * Static helpers for reading a keyword-based text file through a Java StreamTokenizer.
 * getTokenizer configures the tokenizer, searchKeyword finds a keyword, and getString, getInteger
 * and getLong read values after it. The skip methods recover from errors by discarding input up to
 * an end of line or a matching close brace. The string constants are the lowercase keywords
 * matched against input.
 */
namespace oracle.gss.util.CharConvBuilder

{
	
	public class TokenParser
	{
		
		/// <summary>
		/// Some state names share a value: ST_BEGINMAPPING and ST_OPENBRACE are both 6, and
		/// ST_ENDMAPPING and ST_ENDBRACE are both 13.
		/// </summary>
		public const int ST_UNKNOWN = -1;
		public const int ST_BEGIN = 0;

		public const int ST_STRING = 1;
		public const int ST_STRINGCONNECTION = 2;

		public const int ST_EQUALSIGN = 3;

		public const int ST_HEXZERO0 = 4;
		public const int ST_HEXNUMBER0 = 5;

		public const int ST_BEGINMAPPING = 6;
		public const int ST_OPENBRACE = 6;

		public const int ST_HEXZERO1 = 7;
		public const int ST_HEXNUMBER1 = 8;

		public const int ST_MAPSEPARATOR = 9;

		/// <summary>
		/// ST_HEXZERO2 equals 10, the token StreamTokenizer returns for an end of line, and the
		/// methods below test it with that meaning.
		/// </summary>
		public const int ST_HEXZERO2 = 10;
		public const int ST_HEXNUMBER2 = 11;

		public const int ST_PAIRSEPARATOR = 12;

		public const int ST_ENDMAPPING = 13;
		public const int ST_ENDBRACE = 13;

		public const int ST_HAVESOURCECP = 14;
		public const int ST_HAVETARGETCP = 15;

		/// <summary>
		/// Delimiter types for error recovery: DT_BRACE skips to the matching close brace, and any
		/// other value skips to the end of the line.
		/// </summary>
		public const int DT_LINE = 1;
		public const int DT_BRACE = 2;
		public static readonly System.String NAME;
		public static readonly System.String ID;
		public static readonly System.String FLAGS;
		public static readonly System.String BASECHAR;
		public static readonly System.String REPLACEMENTCHAR;
		public static readonly System.String MBREPLACEMENTCHAR;
		public static readonly System.String CHARACTERDATA;
		public static readonly System.String XTRAUNICODEMAPPING;
		public static readonly System.String MULTIBYTEEQUIVALENT;
		
		/// <summary>
		/// Prints the current line number to standard error, skips the rest of the broken construct
		/// and always returns 0.
		/// </summary>
		public static int processSyntaxError(java.io.StreamTokenizer tokenizer, int delimiterType)
		{
			java.lang.System.err.println("Syntax error at line " + tokenizer.lineno());
			if (delimiterType == TokenParser.DT_BRACE)
				skipToCloseBrace(tokenizer);
			else
				skipToEol(tokenizer);
			return 0;
		}
		
		/// <summary>
		/// Starts from the current token. If that token is already the delimiter, end of input or
		/// end of line, the result is empty. Otherwise sval pieces are joined until one of those
		/// appears, and that terminator is left as the current token.
		/// </summary>
		public static System.String getString(java.io.StreamTokenizer tokenizer, int delimiter)
		{
			if (tokenizer.ttype == delimiter || tokenizer.ttype == -1 || tokenizer.ttype == TokenParser.ST_HEXZERO2)
				return "";
			System.String result = tokenizer.sval;
			int token;
			while ((token = tokenizer.nextToken()) != -1 && token != TokenParser.ST_HEXZERO2 && token != delimiter)
			{
				result = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) result)).append(tokenizer.sval).ToString();
			}
			return result;
		}
		
		public static int getInteger(java.io.StreamTokenizer tokenizer)
		{
			if (tokenizer.ttype != -2)
			{
				throw new java.lang.NumberFormatException();
			}
			// StreamTokenizer reads "0x1F" as the number 0 followed by the word "x1f", so a zero
			// value means a hex word should follow. For that input, hexToInt returns 31, while a
			// lone 0 with no word after it throws.
			if (tokenizer.nval != 0x0)
				return com.ms.vjsharp.util.Utilities.doubleToInt(tokenizer.nval);

			int token;
			token = tokenizer.nextToken();
			if (token == - 3)
			{
				return TokenParser.hexToInt(tokenizer.sval);
			}
			throw new java.lang.NumberFormatException();
		}
		
		public static int hexToInt(System.String text)
		{
			text = com.ms.vjsharp.lang.StringImpl.toLowerCase(text);
			// 0x78 is 'x'. The text must start with it and have at least one character after it,
			// and that remainder is parsed in base 16.
			if (com.ms.vjsharp.lang.StringImpl.length(text) < 2 || com.ms.vjsharp.lang.StringImpl.indexOf(text, 0x78) != 0)
			{
				throw new java.lang.NumberFormatException();
			}
			return java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(text, 1), 16);
		}
		
		public static long getLong(java.io.StreamTokenizer tokenizer)
		{
			if (tokenizer.ttype != -2)
			{
				throw new java.lang.NumberFormatException();
			}
			if (tokenizer.nval != 0x0)
				return com.ms.vjsharp.util.Utilities.doubleToLong(tokenizer.nval);

			int token;
			token = tokenizer.nextToken();
			if (token == - 3)
			{
				return TokenParser.hexToLong(tokenizer.sval);
			}
			throw new java.lang.NumberFormatException();
		}
		
		public static long hexToLong(System.String text)
		{
			text = com.ms.vjsharp.lang.StringImpl.toLowerCase(text);
			if (com.ms.vjsharp.lang.StringImpl.length(text) < 2 || com.ms.vjsharp.lang.StringImpl.indexOf(text, 0x78) != 0)
			{
				throw new java.lang.NumberFormatException();
			}
			return java.lang.Long.parseLong(com.ms.vjsharp.lang.StringImpl.substring(text, 1), 16);
		}
		
		public static System.String intToHex(int value)
		{
			System.String hex = java.lang.Integer.toHexString(value);
			// The padding is a slice of "0x000" sized by the digit count. For 0x41, the digits are
			// "41", the slice is "0x00" and the result is "0x0041", so values of up to four digits
			// come out as 0x plus four digits.
			return new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) com.ms.vjsharp.lang.StringImpl.substring("0x000", 0, 6 - com.ms.vjsharp.lang.StringImpl.length(hex)))).append(hex).ToString();
		}
		
		public static void skipToEndOfDelimiter(java.io.StreamTokenizer tokenizer, int delimiterType)
		{
			if (delimiterType == TokenParser.DT_BRACE)
			{
				skipToCloseBrace(tokenizer);
				return ;
			}
			skipToEol(tokenizer);
			return ;
		}
		
		public static void skipToEol(java.io.StreamTokenizer tokenizer)
		{
			int token;
			// Newlines are reported as tokens only while this flag is on, so it is set for the
			// scan and cleared afterwards.
			tokenizer.eolIsSignificant(true);
			do 
			{
				token = tokenizer.nextToken();
			}
			while (token != TokenParser.ST_HEXZERO2 && token != - 1);
			tokenizer.eolIsSignificant(false);
		}
		
		public static void skipToCloseBrace(java.io.StreamTokenizer tokenizer)
		{
			// The caller is already inside one open brace. 123 and 125 are '{' and '}', so nested
			// pairs move depth up and down, and the method returns after the brace that closes the
			// first one, or at end of input.
			int depth = 1;
			int token;
			while ((token = tokenizer.nextToken()) != - 1)
			{
				switch (token)
				{
					case 123: 
						depth = 1 + depth;
						break;

					case 125: 
						depth = - 1 + depth;
						if (depth < 1)
						{
							return ;
						}
						break;
				}
			}
		}
		
		public static java.io.StreamTokenizer getTokenizer(java.io.FileInputStream input)
		{
			java.io.InputStreamReader streamReader = new java.io.InputStreamReader(input);
			java.io.BufferedReader bufferedReader = new java.io.BufferedReader(streamReader);
			java.io.StreamTokenizer tokenizer = new java.io.StreamTokenizer(bufferedReader);
			// Text after '#' is a comment, words are lowercased and '"' quotes strings, so input
			// keywords compare against the lowercase constants.
			tokenizer.commentChar(35);
			tokenizer.lowerCaseMode(true);
			tokenizer.quoteChar(34);
			return tokenizer;
		}
		
		public static void printToken(java.io.StreamTokenizer tokenizer, int token)
		{
			switch (token)
			{
				case - 3: 
					java.lang.System.err.println(tokenizer.sval);
					break;

				case - 2: 
					java.lang.System.err.println(new java.lang.StringBuffer("Number ").append(tokenizer.nval).ToString());
					break;

				case TokenParser.ST_HEXZERO2: 
					java.lang.System.err.println("End of line");
					break;

				default: 
					java.lang.System.err.println("Unknown token " + ((char) token));
					break;
			}
		}
		
		public static bool searchKeyword(System.String keyword, java.io.StreamTokenizer tokenizer)
		{
			System.String word = "";
			int token;
			// Only a word token equal to keyword stops the scan, which leaves the tokenizer just
			// past that word. Any other line is skipped whole, and false means end of input was
			// reached.
			while ((token = tokenizer.nextToken()) != - 1)
			{
				if (token == - 3)
				{
					word = "";
					java.lang.StringBuffer buffer = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) word));
					word = buffer.append(tokenizer.sval).ToString();
					if (com.ms.vjsharp.lang.StringImpl.equals(word, (object) keyword))
					{
						return true;
					}
				}
				skipToEol(tokenizer);
			}
			return false;
		}
		
		public TokenParser()
		{
		}
		
		static TokenParser()
		{
			NAME = "name";
			ID = "id";
			FLAGS = "flags";
			BASECHAR = "base_char_set";
			REPLACEMENTCHAR = "default_replacement_char";
			MBREPLACEMENTCHAR = "default_multibyte_replacement_char";
			CHARACTERDATA = "character_data";
			XTRAUNICODEMAPPING = "replacement_chars";
			MULTIBYTEEQUIVALENT = "multi_byte_equivalent";
		}
	}
}
