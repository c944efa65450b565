/*
 * Finds the block assigned to one keyword in a definition file and passes each of its entries to a
 * MappingSetter. parseMapping walks the top-level assignments with the same name-building state
 * machine as the other parsers, skipping scalar values and blocks under other names.
 * buildMappingTable reads the matching block, taking each number through readValue. After the
 * stream ends, the setter's finish runs only if a matching block was read through its brace and
 * every entry was accepted. m_tokenizer is shared with the caller, so parsing starts wherever it
 * already stands.
 */
using System;
namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	
	public partial class MappingParser:TokenParser
	{
		private const bool DEBUG = false;
		public System.String m_keyword;
		public java.io.StreamTokenizer m_tokenizer;
		public MappingSetter m_setter;
		
		public MappingParser(System.String keyword, java.io.StreamTokenizer tokenizer, MappingSetter mappingSetter) : base()
		{
			m_keyword = keyword;
			m_tokenizer = tokenizer;
			m_setter = mappingSetter;
		}
		
		/// <exception cref="IOException"/>
		virtual public bool parseMapping()
		{
			int finished = 0;
			int state = 0;
			System.String tokenValue = "";
			int depth = 1;
			while (m_tokenizer.nextToken() != -1)
			{
				switch (state)
				{
					
					case 0:  case 2: 
						// 34 is the character code of '"', the token type of a quoted string.
						if ((m_tokenizer.ttype == java.io.StreamTokenizer.TT_WORD) || (m_tokenizer.ttype == 34))
						{
							tokenValue = tokenValue + m_tokenizer.sval;
							state = 1;
							depth = 1;
						}
						else
						{
							StreamTokenizer st = m_tokenizer;
							java.lang.System.err.println("Syntax error at line " + st.lineno());
							if (depth == 2)
								TokenParser.skipToCloseBrace(st);
							else
								TokenParser.skipToEol(st);
							state = 0;
							tokenValue = System.String.Empty;
						}
						break;
					
					case 1: 
						switch (m_tokenizer.ttype)
						{
							
							case StreamTokenizer.TT_WORD: 
							case '\"': 
							{
								StreamTokenizer st = m_tokenizer;
								if (depth == 2)
									TokenParser.skipToCloseBrace(st);
								else
									TokenParser.skipToEol(st);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							}
							
							case '_': 
								tokenValue = tokenValue + (char) m_tokenizer.ttype;
								state = 2;
								break;
							
							case '=': 
								state = 3;
								break;
							
							default: 
							{
								StreamTokenizer st = m_tokenizer;
								java.lang.System.err.println("Syntax error at line " + st.lineno());
								if (depth == 2)
									TokenParser.skipToCloseBrace(st);
								else
									TokenParser.skipToEol(st);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							}
						}
						break;
					
					case 3: 
						switch (m_tokenizer.ttype)
						{
							
							// A scalar value is never a mapping, even under the keyword, so the
							// rest of the line is skipped.
							case '\"': 
							case StreamTokenizer.TT_WORD: 
							case StreamTokenizer.TT_NUMBER: 
							{
								StreamTokenizer st = m_tokenizer;
								if (depth == 2)
									TokenParser.skipToCloseBrace(st);
								else
									TokenParser.skipToEol(st);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							}
							
							case '{': 
							{
								depth = 2;
								// A match sets finished but does not end the loop, so a later
								// block with the same keyword is also fed to the setter before
								// finish.
								if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, m_keyword) == 0)
								{
									// A false result returns at once, and finish is never called.
									if (buildMappingTable(m_tokenizer, depth) == false)
										return false;
									finished = 1;
								}
								else
								{
									StreamTokenizer st = m_tokenizer;
									if (depth == 2)
										TokenParser.skipToCloseBrace(st);
									else
										TokenParser.skipToEol(st);
								}
								state = 0;
								tokenValue = System.String.Empty;
								break;
							}

							default: 
							{
								StreamTokenizer st = m_tokenizer;
								java.lang.System.err.println("Syntax error at line " + st.lineno());
								if (depth == 2)
									TokenParser.skipToCloseBrace(st);
								else
									TokenParser.skipToEol(st);
								state = 0;
								tokenValue = System.String.Empty;
								break;
							}
						}
						break;
					
					default: 
					{
						StreamTokenizer st = m_tokenizer;
						java.lang.System.err.println("Syntax error at line " + st.lineno());
						if (depth == 2)
							TokenParser.skipToCloseBrace(st);
						else
							TokenParser.skipToEol(st);
						state = 0;
						tokenValue = System.String.Empty;
						break;
					}
				}
			}
			if (finished != 0)
				m_setter.finish();
			// Also returns true when the keyword never appeared; the setter is then left without
			// finish.
			return true;
		}

		/// <summary>
		/// Reads the entries of the block up to its closing brace: each entry is two numbers,
		/// decimal or 0x hex, handed to the setter in the order they stand. A setter that refuses
		/// an entry, or anything but a number, ends the table with false.
		/// </summary>
		/// <exception cref="IOException"/>
		virtual public bool buildMappingTable(java.io.StreamTokenizer tokenizer, int depth)
		{
			while (tokenizer.nextToken() != -1)
			{
				if (tokenizer.ttype == '}')
					return true;
				if (tokenizer.ttype == StreamTokenizer.TT_EOL || tokenizer.ttype == ',')
					continue;
				int first = readValue(tokenizer);
				tokenizer.nextToken();
				// Entries may be written as "a b", "a, b" or "a: b", and line ends and commas
				// between entries are skipped.
				if (tokenizer.ttype == ',' || tokenizer.ttype == ':')
					tokenizer.nextToken();
				int second = readValue(tokenizer);
				// The setter decides which number is which and may refuse an entry, for example
				// one needing a fifth lead code in LCMapSetter.
				if (!m_setter.set(first, second))
					return false;
			}
			java.lang.System.err.println("Missing '}' at line " + tokenizer.lineno());
			return false;
		}

		/// <exception cref="IOException"/>
		virtual public int readValue(java.io.StreamTokenizer tokenizer)
		{
			// Subclasses can override this to read values in another form; buildMappingTable reads
			// every number through it.
			return TokenParser.getInteger(tokenizer);
		}
	}
}
