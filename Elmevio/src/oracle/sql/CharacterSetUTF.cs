/*
 * Converts between strings and UTF-8 bytes of one to three bytes per character, marked as
 * representation 2. Four-byte lead bytes are treated as malformed, so supplementary characters
 * cannot pass through decode or encode. The replacing string path turns the whole result into
 * "???" on any error, while the strict path and decode throw. Bytes from another rep-2 set are
 * reused, and other sources go through a string.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
	[JavaFlags(0)]
	public class CharacterSetUTF : CharacterSet, CharacterRepConstants
	{
		[JavaFlags(0)]
		public CharacterSetUTF(int oracleId):base(oracleId) 
		{
			// CharacterSetByte.convert checks for rep 2 to decode these bytes directly.
			rep = 2;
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
			char[] chars;
			try
			{
				// Any failure replaces the whole text with "???", not just the bad sequence.
				chars = CharacterSet.UTFToJavaChar(bytes, offset, length);
			}
			catch (java.sql.SQLException)
			{
				chars = new char[3];
				chars[0] = '?';
				chars[1] = '?';
				chars[2] = '?';
			}
			string text = StringImpl.createString(chars);
			return text;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toString(sbyte[] bytes, int offset, int length)
		{
			// toString reports malformed input by throwing.
			char[] chars = CharacterSet.UTFToJavaChar(bytes, offset, length);
			return StringImpl.createString(chars);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(string text)
		{
			return CharacterSet.stringToUTF(text);
		}
		
		public override sbyte[] convertWithReplacement(string text)
		{
			return CharacterSet.stringToUTF(text);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int length)
		{
			sbyte[] result;
			// Same rep, so the bytes are reused as they are.
			if (source.rep == 2)
			{
				result = CharacterSet.useOrCopy(bytes, offset, length);
			}
			else
			{
				// Other sources are decoded by their own toString and re-encoded.
				string text = source.toString(bytes, offset, length);
				result = CharacterSet.stringToUTF(text);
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
			// An exhausted walker raises an error.
			if (next >= end)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
			}
			int first = bytes[next++];
			// The mask works on the signed byte's low bits: 0xE2 (-30) & 240 = 224, which is case
			// 14.
			int highBits = first & 240;
			int character;
			int second;
			int third;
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
					// Lead bytes below 0x80 are returned as they are.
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
					// C3 A9 gives 0xE9.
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
					// E2 82 AC gives 0x20AC.
					character = (ushort) ((first & 15) << 12 | (second & 63) << 6 | third & 63); 
					break;
				
				default: 
					// Cases 8 to 11 (stray continuation bytes) and 15 (four-byte leads) end up
					// here. The assignment below only satisfies definite assignment.
					oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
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
			// Packed surrogate pairs from CharacterSetAL32UTF8.decode are above 65535 and are
			// refused.
			if (character > 65535)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
				return ;
			}
			// One unit takes at most three bytes in this form.
			CharacterSet.need(buffer, 3);
			char[] chars = new char[1];
			chars[0] = (char) character; 
			int written = CharacterSet.javaCharsToUTF(chars, 0, 1, buffer.bytes, buffer.next);
			buffer.next += written;
		}
		
		
	}
}
