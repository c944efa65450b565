/*
 * Works out a numeric type for a character set from its description file. The constructor scans
 * top-level assignments, hands a character_data block to parseCharInfo and a flags block to
 * parseFlagInfo, and reads base_char_set as a number. parseCharInfo records the widest code, the
 * multibyte widths and up to MAXLEADCODE distinct lead codes, while parseFlagInfo sets the ascii,
 * fixed, ebcdic, shift and unicode flags. After the whole stream is read, these results pick
 * typeID, which stays -1 when there are too many lead codes, when the set is unicode, or when no
 * type fits. The implicit base constructor leaves the CharDataParser fields at their defaults.
 */
using System;
namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	
	public partial class DataTypeParser:CharDataParser
	{
		private const bool DEBUG = false;
		
		private long INTEGERMASK = (long) (- 1);
		private long HIGHBYTEMASK = (long) (- 65536);
		/// <summary>
		/// Capacity of LeadCode; a fifth distinct lead code sets tooManyLeadCode instead of being
		/// stored.
		/// </summary>
		private int MAXLEADCODE = 4;
		private char[] LeadCode;
		private int maxByte;
		/// <summary>
		/// parseCharInfo sets this false when two multibyte codes differ in width; the type choice
		/// below reads isFIXEDWIDTH, which comes from the flags block.
		/// </summary>
		private bool fixedWidth;
		private bool tooManyLeadCode;
		private bool isEBCDICBASED, isASCIIBASED;
		private bool isFIXEDWIDTH;
		private bool isSHIFT;
		private bool isUNICODE;
		private bool isSPECIALRANGE;
		public int baseCharID;
		public int typeID;
		
		/// <exception cref="IOException"/>
		public DataTypeParser(FileInputStream @in)
		{
			this.LeadCode = new char[MAXLEADCODE];
			
			StreamTokenizer tokenizer = TokenParser.getTokenizer(@in);
			int state = 0;
			System.String tokenValue = "";
			int depth = 1;
			maxByte = 0;
			fixedWidth = true;
			isEBCDICBASED = false;
			isASCIIBASED = false;
			isFIXEDWIDTH = false;
			isSHIFT = false;
			isUNICODE = false;
			isSPECIALRANGE = false;
			tooManyLeadCode = false;
			// -1 means no type, and it is the result whenever one of the checks after the loop
			// returns early.
			this.typeID = - 1;
			this.baseCharID = - 1;
			for (int i = 0; i < MAXLEADCODE; i++)
				LeadCode[i] = (char) (0);
			while (tokenizer.nextToken() != - 1)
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
							// A stray token here is dropped with no error message and no skipping.
							tokenValue = System.String.Empty;
						}
						break;
					
					case 1: 
						switch (tokenizer.ttype)
						{
							
							case '_': 
								tokenValue = tokenValue + (char) tokenizer.ttype;
								state = 2;
								break;
							
							case '=': 
								state = 3;
								break;
							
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
							
							case '{': 
								if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "character_data") == 0)
									parseCharInfo(tokenizer, depth);
								else if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "flags") == 0)
									parseFlagInfo(tokenizer, depth);
								else
								{
									depth = 2;
									if (depth == 2)
										TokenParser.skipToCloseBrace(tokenizer);
									else
										TokenParser.skipToEol(tokenizer);
								}

								state = 0;
								tokenValue = System.String.Empty;
								break;
							
							default: 
								if (com.ms.vjsharp.lang.StringImpl.compareTo(tokenValue, "base_char_set") == 0)
								{
									// getInteger is given the tokenizer while it sits on the value
									// token.
									this.baseCharID = TokenParser.getInteger(tokenizer);
									state = 0;
									tokenValue = System.String.Empty;
								}
								else
								{
									if (depth == 2)
										TokenParser.skipToCloseBrace(tokenizer);
									else
										TokenParser.skipToEol(tokenizer);
									state = 0;
									tokenValue = System.String.Empty;
								}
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

			if (tooManyLeadCode)
			{
				java.lang.System.err.println("Ginstall can not support character sets with");
				java.lang.System.err.println("more than " + MAXLEADCODE + " lead codes");
				this.typeID = - 1;
				return ;
			}

			// A unicode set keeps typeID -1 whatever its widths.
			if (isUNICODE)
				return ;

			// A set whose widest code is 0xA4A1 has maxByte 2; with no shift, fixed or
			// special-range flag it gets type 1.
			switch (maxByte)
			{
				
				case 1: 
					this.typeID = 0;
					break;
				
				case 2:  
					if (isSHIFT)
						this.typeID = 7;
					else if (isFIXEDWIDTH)
						this.typeID = 6;
					else if (isSPECIALRANGE)
						this.typeID = 4;
					else
						this.typeID = 1;
					break;
				
				// A fixed-width three-byte set matches no branch and keeps typeID -1.
				case 3:  
					if (!isFIXEDWIDTH)
						this.typeID = 2;
					break;
				
				case 4:  
					if (isFIXEDWIDTH)
						this.typeID = 3;
					else
						this.typeID = 5;
					break;
				
				// Also reached with maxByte 0, when no character_data entries were read, so that
				// case prints the same message.
				default: 
					java.lang.System.err.println("Ginstall can not support character sets with");
					java.lang.System.err.println("characters longer than 4 bytes");
					this.typeID = - 1;
					break;
				
			}
		}
		
		/// <summary>
		/// Reads the mapping entries of the character_data block up to its closing brace, as
		/// MappingParser does (two numbers per entry, the code first), noting the widest code in
		/// bytes, whether all codes above one byte share one width, and the distinct lead codes
		/// (the bits above the low 16) of codes wider than two bytes.
		/// </summary>
		/// <exception cref="IOException"/>
		private bool parseCharInfo(StreamTokenizer tokenizer, int depth)
		{
			// Width of the first code above one byte; each later multibyte code is compared with
			// it.
			int multiByteWidth = 0;
			int leadCount = 0;
			// isSPECIALRANGE is not set here: the test that marks a special-range set was lost and
			// no caller determines it, so such sets are not recognised.
			while (tokenizer.nextToken() != - 1)
			{
				if (tokenizer.ttype == '}')
					return true;
				if (tokenizer.ttype == StreamTokenizer.TT_EOL || tokenizer.ttype == ',')
					continue;
				int code = TokenParser.getInteger(tokenizer);
				tokenizer.nextToken();
				if (tokenizer.ttype == ',' || tokenizer.ttype == ':')
					tokenizer.nextToken();
				// The second number of the entry is read only to move past it.
				TokenParser.getInteger(tokenizer);
				int width = 1;
				// Width is the position of the highest nonzero byte: 0x41 gives 1, 0xA4A1 gives 2,
				// and 0x8EA2A1A1 gives 4.
				if ((code & unchecked((int) 0xFF000000)) != 0)
					width = 4;
				else if ((code & 0x00FF0000) != 0)
					width = 3;
				else if ((code & 0x0000FF00) != 0)
					width = 2;
				if (width > maxByte)
					maxByte = width;
				if (width > 1)
				{
					if (multiByteWidth == 0)
						multiByteWidth = width;
					else if (multiByteWidth != width)
						fixedWidth = false;
				}
				if (width > 2)
				{
					// These are the bits above the low 16, e.g. 0x8EA2 for 0x8EA2A1A1; a
					// three-byte code gives a lead code of one byte.
					char lead = (char) ((code >> 16) & 0xFFFF);
					bool known = false;
					for (int i = 0; i < leadCount; i++)
						if (LeadCode[i] == lead)
							known = true;
					if (!known)
					{
						// A lead code seen before is not counted again, so only distinct values
						// fill the four slots.
						if (leadCount < MAXLEADCODE)
							LeadCode[leadCount++] = lead;
						else
							tooManyLeadCode = true;
					}
				}
			}
			java.lang.System.err.println("Missing '}' at line " + tokenizer.lineno());
			return false;
		}
		
		/// <exception cref="IOException"/>
		private bool parseFlagInfo(StreamTokenizer tokenizer, int depth)
		{

			System.String tokenValue = null;
			
			while (tokenizer.nextToken() != - 1)
			{
				switch (tokenizer.ttype)
				{
					
					case StreamTokenizer.TT_WORD: 
						// Only the first word of the block is examined. getString reads up to '}',
						// and each flag is set when its name occurs anywhere in that text, so
						// "fixed_width" sets isFIXEDWIDTH.
						tokenValue = TokenParser.getString(tokenizer, '}');
						if (com.ms.vjsharp.lang.StringImpl.indexOf(tokenValue, "ascii") != - 1)
							isASCIIBASED = true;
						if (com.ms.vjsharp.lang.StringImpl.indexOf(tokenValue, "fixed") != - 1)
							isFIXEDWIDTH = true;
						if (com.ms.vjsharp.lang.StringImpl.indexOf(tokenValue, "ebcdic") != - 1)
							isEBCDICBASED = true;
						if (com.ms.vjsharp.lang.StringImpl.indexOf(tokenValue, "shift") != - 1)
							isSHIFT = true;
						if (com.ms.vjsharp.lang.StringImpl.indexOf(tokenValue, "unicode") != - 1)
							isUNICODE = true;

						return true;
					
					case '}': 
						return true;
					
					// Tokens other than words are passed over until a word or the closing brace.
					default: 
						break;
					
				}
			}
			// Reached when the stream ends before a word or closing brace.
			return false;
		}
	}
}
