/*
 * Converts between strings and UTF-8 bytes that may hold four-byte sequences, marked as
 * representation 6. Each decoding path classifies a lead byte by its top four bits.
 * toStringWithReplacement puts '?' in place of malformed or cut-off sequences, while decode throws
 * on the same input. A four-byte sequence becomes a UTF-16 surrogate pair: two chars in the string
 * path, or one int packed as high << 16 | low in decode. encode accepts that packed form back and
 * writes four bytes.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
	[JavaFlags(0)]
	public class CharacterSetAL32UTF8 : CharacterSet, CharacterRepConstants
	{
		[JavaFlags(0)]
		public CharacterSetAL32UTF8(int oracleId):base(oracleId) 
		{
			// Other sets' convert methods compare against this rep; here, rep 6 takes the copy
			// path.
			rep = 6;
		}
		public override bool isLossyFrom(CharacterSet source)
		{
			if (source.isUnicode())
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		public override bool isConvertibleFrom(CharacterSet source)
		{
			bool convertible;
			if (source.rep > 1024)
			{
				convertible = false;
			}
			else
			{
				convertible = true;
			}
			return convertible;
		}
		
		public override bool isUnicode()
		{
			return true;
		}

		
		public override string toStringWithReplacement(sbyte[] bytes, int offset, int length)
		{
			int index = offset;
			int end = offset + length;
			// The end is clamped so that a length that runs past the array does not index beyond
			// it.
			if (end > bytes.Length)
			{
				end = bytes.Length;
			}
			// The output array is sized in advance from this count, and a negative count is raised
			// as NegativeArraySizeException.
			int charCount = CharacterSet.UTFStringLength(bytes, offset, length);
			if (charCount <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			char[] chars = new char[charCount];
			int count = 0;
			while (index < end)
			{
				int first = bytes[index++];
				// Bytes are signed, but the mask works on the low eight bits, so 0xC3 (-61) & 240
				// gives 192, which is case 12. Lone continuation bytes (cases 8 to 11) fall to
				// default.
				int highBits = first & 240;
				switch (highBits / 16)
				{
					
					case 0: 
					case 1: 
					case 2: 
					case 3: 
					case 4: 
					case 5: 
					case 6: 
					case 7: 
						// Cases 0 to 7 are bytes below 0x80, so the byte is its own character.
						chars[count++] = (char) (first & 255); 
						break;
					
					case 12: 
					case 13:  
						// When the sequence is cut off by end, one '?' is written and the loop
						// stops.
						if (index >= end)
						{
							chars[count++] = '?'; 
							index = end;
						}
						else
						{
							int second = bytes[index++];
							if ((second & 192) != 128)
							{
								chars[count++] = '?'; 
							}
							else
							{
								// C3 A9 gives (3 << 6) | 0x29 = 0xE9.
								chars[count++] = (char) ((first & 31) << 6 | second & 63); 
							}
						} 
						break;
					
					case 14: 
						if (index + 1 >= end)
						{
							chars[count++] = '?'; 
							index = end;
						}
						else
						{
							int second = bytes[index++];
							int third = bytes[index++];
							if ((second & 192) != 128 || (third & 192) != 128)
							{
								chars[count++] = '?'; 
							}
							else
							{
								// E2 82 AC gives (2 << 12) | (2 << 6) | 0x2C = 0x20AC.
								chars[count++] = (char) ((first & 15) << 12 | (second & 63) << 6 | third & 63); 
							}
						} 
						break;
					
					case 15: 
						if (index + 2 >= end)
						{
							chars[count++] = '?'; 
							index = end;
						}
						else
						{
							int second = bytes[index++];
							int third = bytes[index++];
							int fourth = bytes[index++];
							if ((second & 192) != 128 || (third & 192) != 128 || (fourth & 192) != 128)
							{
								chars[count++] = '?'; 
							}
							else
							{
								// The five plane bits minus one become bits 6 to 9 of the high
								// surrogate, which removes the 0x10000 offset. F0 9F 98 80 gives
								// plane 1, then 0, then 0xD800 | (0 << 6) | (0xF << 2) | 1 =
								// 0xD83D.
								chars[count++] = (char) (((((first & 7) << 2 | (second >> 4 & 3) - 1) & 15) << 6 | (second & 15) << 2 | third >> 4 & 3 | 55296)); 
								// The last ten bits go into the low surrogate; for the same bytes
								// this is 0xDC00 | (8 << 6) | 0 = 0xDE00.
								chars[count++] = (char) ((third & 15) << 6 | fourth & 63 | 56320); 
							}
						} 
						break;
					
					default: 
						chars[count++] = '?'; 
					break;
					
				}
			}
			string text = StringImpl.createString(chars);
			return text;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toString(sbyte[] bytes, int offset, int length)
		{
			// The strict string path uses the shared AL32UTF8ToJavaChar helper, not the replacing
			// loop above.
			char[] chars = CharacterSet.AL32UTF8ToJavaChar(bytes, offset, length);
			string text = StringImpl.createString(chars);
			return text;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(string text)
		{
			return CharacterSet.stringToAL32UTF8(text);
		}
		
		public override sbyte[] convertWithReplacement(string text)
		{
			return CharacterSet.stringToAL32UTF8(text);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int length)
		{
			sbyte[] result;
			// A source with the same rep already holds these bytes, so they are reused.
			if (source.rep == 6)
			{
				result = CharacterSet.useOrCopy(bytes, offset, length);
			}
			else
			{
				string text = source.toString(bytes, offset, length);
				result = CharacterSet.stringToAL32UTF8(text);
			}
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public override int decode(CharacterWalker walker)
		{
			sbyte[] bytes = walker.bytes;
			int next = walker.next;
			int end = walker.end;
			// An exhausted walker is an error here, not an empty result.
			if (next >= end)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
			}
			int first = bytes[next++];
			int highBits = first & 240;
			int character;
			int second;
			int third;
			int fourth;
			switch (highBits / 16)
			{
				
				case 0: 
				case 1: 
				case 2: 
				case 3: 
				case 4: 
				case 5: 
				case 6: 
				case 7: 
					// first is below 0x80 in these cases, so no mask is needed.
					character = first; 
					break;
				
				case 12: 
				case 13:  
					if (next >= end)
					{
						oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					}
					second = bytes[next++];
					if ((second & 192) != 128)
					{
						oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					}
					character = (ushort) ((first & 31) << 6 | second & 63); 
					break;
				
				case 14: 
					if (next + 1 >= end)
					{
						oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					}
					second = bytes[next++];
					third = bytes[next++];
					if ((second & 192) != 128 || (third & 192) != 128)
					{
						oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					}
					// The (ushort) cast keeps the result within 0..65535.
					character = (ushort) ((first & 15) << 12 | (second & 63) << 6 | third & 63); 
					break;
				
				case 15: 
					if (next + 2 >= end)
					{
						oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					}
					second = bytes[next++];
					third = bytes[next++];
					fourth = bytes[next++];
					if ((second & 192) != 128 || (third & 192) != 128 || (fourth & 192) != 128)
					{
						oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					}
					// Both surrogates go into one int; F0 9F 98 80 yields 0xD83DDE00.
					character = ((((first & 7) << 2 | (second >> 4 & 3) - 1) & 15) << 6 | (second & 15) << 2 | third >> 4 & 3 | 55296) << 16 | ((third & 15) << 6 | fourth & 63 | 56320); 
					break;
				
				default: 
					oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
				// The assignment keeps the compiler's definite-assignment rule satisfied after the
				// call.
				character = 0; 
				break;
				
			}
			walker.next = next;
			return character;
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public override void encode(CharacterBuffer buffer, int character)
		{
			// encode accepts a single code unit or a surrogate pair packed as high << 16 | low,
			// as returned by decode.
			if ((uint) character > 65535)
			{
				// 0xD83DDE00 splits into high 0xD83D and low 0xDE00.
				int high = character >> 16 & 65535;
				int low = character & 65535;
				// Each half must sit in its surrogate range, 0xD800 to 0xDBFF and 0xDC00 to
				// 0xDFFF.
				if (high < 55296 || high > 56319 || low < 56320 || low > 57343)
				{
					oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
					return ;
				}
				// ((0xD83D - 0xD800) << 10) + (0xDE00 - 0xDC00) + 0x10000 = 0xF400 + 0x200 +
				// 0x10000 = 0x1F600.
				int codePoint = ((high - 55296) << 10) + (low - 56320) + 65536;
				CharacterSet.need(buffer, 4);
				// 0x1F600 is written as F0, 9F, 98, 80.
				buffer.bytes[buffer.next++] = (sbyte) (240 | codePoint >> 18);
				buffer.bytes[buffer.next++] = (sbyte) (128 | codePoint >> 12 & 63);
				buffer.bytes[buffer.next++] = (sbyte) (128 | codePoint >> 6 & 63);
				buffer.bytes[buffer.next++] = (sbyte) (128 | codePoint & 63);
				return ;
			}
			// A single 16-bit unit takes at most three UTF-8 bytes.
			CharacterSet.need(buffer, 3);
			char[] chars = new char[1];
			chars[0] = (char) character; 
			int written = CharacterSet.javaCharsToAL32UTF8(chars, 0, 1, buffer.bytes, buffer.next);
			// The helper returns how many bytes it wrote, and the cursor moves by that amount.
			buffer.next += written;
		}
		
		
	}
}
