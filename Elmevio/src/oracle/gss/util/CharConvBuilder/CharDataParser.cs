/*
 * Reads a character-set description file token by token and keeps the set's name, numeric id,
 * default single-byte and multibyte replacement characters, and whether a replacement_chars block
 * is present. The stream constructor runs a small state machine. A name is built from words joined
 * by '_', and '=' moves on to the value. The value is stored only for the five recognised names;
 * everything else on that line, or inside a braced block, is skipped. Reading stops once
 * checkAllData sees all five values set, or at end of stream. The getters then return what was
 * collected, with zero or null for anything not found.
 */
using System;
namespace oracle.gss.util.CharConvBuilder
{
	using com.ms.vjsharp.util;
	using java.io;
	
	
	public class CharDataParser:TokenParser
	{
		  private const bool DEBUG = false;


		public System.String m_charSetName;
		public int m_charSetId;
		/// <summary>
		/// getUcsReplacement returns this value for every character set; it is not read from the
		/// file.
		/// </summary>
		public const int DEFAULT_UCS_REPLACEMENT = 0xFFFD;
		public int m_oraCharReplacement;
		public int m_defaultMultibyteReplacementChar;
		public bool m_haveExtraUnicodeMapping;
		
		public CharDataParser():base()
		{
			m_charSetName = null;
			m_charSetId = 0;
			m_oraCharReplacement = 0;
			m_defaultMultibyteReplacementChar = 0;
			m_haveExtraUnicodeMapping = false;
		}
		
		/// <exception cref="IOException"/>
		public CharDataParser(FileInputStream @in):this()
		{
			// state 0 expects the first word of a name, 1 follows a complete word, 2 follows '_'
			// and expects the next word, and 3 follows '=' and expects the value. tokenValue holds
			// the name built so far: "default", "_", "replacement" gives "default_replacement".
			StreamTokenizer tokenizer = TokenParser.getTokenizer(@in);
			int finished = 0;
			int state = 0;
			System.String tokenValue = "";
			int depth = 1;
			// nextToken is called before finished is tested, so one token past the last needed
			// value is read before the loop ends.
			while ((tokenizer.nextToken() != - 1) && finished == 0)
			{
				switch (state)
				{
					case 0:  case 2: 
						if (tokenizer.ttype == StreamTokenizer.TT_WORD || tokenizer.ttype == '\"')
						{
							tokenValue = tokenValue + tokenizer.sval;
							state = 1;
							depth = 1;
						}
						else
						{
							java.lang.System.err.println("Syntax error at line " + tokenizer.lineno());
							if (depth == 2)
								TokenParser.skipToCloseBrace(tokenizer);
							else
								TokenParser.skipToEol(tokenizer);
							state = 0;
							tokenValue = System.String.Empty;
						}
						break;
					
					case 1: 
						switch (tokenizer.ttype)
						{
							
							case '_': 
								tokenValue = tokenValue + ((char) tokenizer.ttype);
								state = 2;
								break;
							
							case '=': 
								state = 3;
								break;
							
							// Two words in a row without '=' between them are not an assignment,
							// so the rest of the line is dropped without an error message.
							case StreamTokenizer.TT_WORD: 
								if (depth == 2)
									TokenParser.skipToCloseBrace(tokenizer);
								else
									TokenParser.skipToEol(tokenizer);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							
							default: 
								java.lang.System.err.println("Syntax error at line " + tokenizer.lineno());
								if (depth == 2)
									TokenParser.skipToCloseBrace(tokenizer);
								else
									TokenParser.skipToEol(tokenizer);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							
						}
						break;
					
					case 3: 
						switch (tokenizer.ttype)
						{
							
							case StreamTokenizer.TT_WORD: 
							case '\"': 
								// Only "name" takes a word or quoted value; other names with such
								// values are skipped to end of line.
								if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "name") == 0)
								{
									m_charSetName = tokenizer.sval;
									finished = (checkAllData() == true)?1:0;
								}

								TokenParser.skipToEol(tokenizer);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							
							case StreamTokenizer.TT_NUMBER: 
								int temp = Utilities.doubleToInt(tokenizer.nval);
								
								if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "id") == 0)
								{
									m_charSetId = temp;
									finished = (checkAllData() == true)?1:0;
								}
								else if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "default_replacement_char") == 0)
								{
									// When the number reads as 0, the value comes from
									// TokenParser.getInteger on the tokenizer instead.
									m_oraCharReplacement = (temp != 0)?temp:TokenParser.getInteger(tokenizer);
									finished = (checkAllData() == true)?1:0;
								}
								else if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "default_multibyte_replacement_char") == 0)
								{
									m_defaultMultibyteReplacementChar = (temp != 0)?temp:TokenParser.getInteger(tokenizer);
									finished = (checkAllData() == true)?1:0;
								}
								
								TokenParser.skipToEol(tokenizer);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							
							// The block's contents are skipped and only the presence of a
							// replacement_chars block is recorded. checkAllData needs that flag
							// before reading can stop early, but it is not checked here, so the
							// early stop can only happen at a later value.
							case '{': 
								if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "replacement_chars") == 0)
									m_haveExtraUnicodeMapping = true;
								depth = 2;
								if (depth == 2)
									TokenParser.skipToCloseBrace(tokenizer);
								else
									TokenParser.skipToEol(tokenizer);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							
							default: 
								java.lang.System.err.println("Syntax error at line " + tokenizer.lineno());
								if (depth == 2)
									TokenParser.skipToCloseBrace(tokenizer);
								else
									TokenParser.skipToEol(tokenizer);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							
						}
						break;
					
					default: 
						java.lang.System.err.println("Syntax error at line " + tokenizer.lineno());
						if (depth == 2)
							TokenParser.skipToCloseBrace(tokenizer);
						else
							TokenParser.skipToEol(tokenizer);
						state = 0;
						tokenValue = System.String.Empty;
						break;
					
				}
				
			}
		}
		
		/// <summary>
		/// True only when the name is non-null, the id and both replacement characters are nonzero,
		/// and the replacement_chars block has been seen. A file that gives id 0 is therefore read
		/// to end of stream.
		/// </summary>
		virtual public bool checkAllData()
		{
			if ((m_charSetName == null) || (m_charSetId == 0) 
				|| (m_oraCharReplacement == 0) || (m_defaultMultibyteReplacementChar == 0) 
				|| (m_haveExtraUnicodeMapping != true))
				return false;
			else
				return true;
		}
		
		virtual public System.String getCharSetName()
		{
			return m_charSetName;
		}
		
		virtual public int getCharSetId()
		{
			return m_charSetId;
		}
		
		virtual public System.String getCharSetIdHex()
		{
			// Java's Integer.toHexString gives lowercase digits without leading zeros, so id 871
			// gives "367".
			return java.lang.Integer.toHexString(m_charSetId);
		}
		
		virtual public int getUcsReplacement()
		{
			return DEFAULT_UCS_REPLACEMENT;
		}
		
		virtual public int getOraCharReplacement()
		{
			return m_oraCharReplacement;
		}
		
		/// <summary>
		/// Falls back to the single-byte replacement when no default_multibyte_replacement_char was
		/// read, or it was 0.
		/// </summary>
		virtual public int get2ByteOraCharReplacement()
		{
			if (m_defaultMultibyteReplacementChar == 0)
				return m_oraCharReplacement;
			else
				return m_defaultMultibyteReplacementChar;
		}
		
		virtual public bool haveExtraUnicodeMapping()
		{
			return m_haveExtraUnicodeMapping;
		}
	}
}
