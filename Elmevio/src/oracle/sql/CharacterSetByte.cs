/*
 * Treats each byte as one character code from 0 to 255, marked as representation 1. Strings are
 * decoded through the platform's ASCII decoder. Encoding keeps chars up to 255 and treats higher
 * chars as errors, or as a replacement byte in the replacing variant. The shared static
 * charsToBytes does that narrowing for convert and for the conversion from other character sets.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
	[JavaFlags(0)]
	public class CharacterSetByte : CharacterSet, CharacterRepConstants
	{
		[JavaFlags(0)]
		public CharacterSetByte(int oracleId):base(oracleId) 
		{
			rep = 1;
		}
		public override bool isLossyFrom(CharacterSet source)
		{
			// Only another rep-1 set shares this byte meaning, so every other source counts as
			// lossy.
			if (source.rep == 1)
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
			if (source.rep > 1024)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private string toString(sbyte[] bytes, int offset, int length, char replacement)
		{
			try
			{
				// The bytes go to the runtime's "ASCII" decoder, and a missing encoding is
				// reported as SQLException.
				string text = StringImpl.createString(bytes, offset, length, "ASCII");
				return text;
			}
			catch (java.io.UnsupportedEncodingException)
			{
				java.sql.SQLException exception = new java.sql.SQLException("ascii not supported");
				throw exception;
			}
		}
		
		public override string toStringWithReplacement(sbyte[] bytes, int offset, int length)
		{
			try
			{
				// The SQLException is rethrown as java.lang.Error, so this method declares no
				// checked exception.
				return toString(bytes, offset, length, '?');
			}
			catch (java.sql.SQLException)
			{
				java.lang.Error error = new java.lang.Error("CharacterSetByte.toString");
				throw error;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toString(sbyte[] bytes, int offset, int length)
		{
			return toString(bytes, offset, length, '\0');
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(string text)
		{
			int length = StringImpl.length(text);
			char[] chars = new char[length];
			StringImpl.getChars(text, 0, length, chars, 0);
			// A replacement of 0 makes charsToBytes raise an error on the first char above 255.
			return charsToBytes(chars, 0); 
		}
		
		public override sbyte[] convertWithReplacement(string text)
		{
			int length = StringImpl.length(text);
			char[] chars = new char[length];
			StringImpl.getChars(text, 0, length, chars, 0);
			try
			{
				// 63 is '?', so chars above 255 become '?' instead of raising an error. If an
				// SQLException still occurs, an empty array is returned.
				return charsToBytes(chars, 63); 
			}
			catch (java.sql.SQLException)
			{
				return new sbyte[0];
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int length)
		{
			sbyte[] result;
			if (source.rep == 1)
			{
				result = CharacterSet.useOrCopy(bytes, offset, length);
			}
			else if (source.rep == 2)
			{
				// UTF (rep 2) bytes are decoded straight to chars, without building a string
				// first.
				char[] chars = CharacterSet.UTFToJavaChar(bytes, offset, length);
				result = charsToBytes(chars, 0); 
			}
			else
			{
				string text = source.toString(bytes, offset, length);
				char[] chars = StringImpl.toCharArray(text);
				result = charsToBytes(chars, 0); 
			}
			return result;
		}
		
		[JavaFlags(0)]
		public override int decode(CharacterWalker walker)
		{
			// The mask gives an unsigned code: byte 0xE9, stored as -23, becomes 233.
			int character = walker.bytes[walker.next] & 255;
			walker.next++;
			return character;
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public override void encode(CharacterBuffer buffer, int character)
		{
			CharacterSet.need(buffer, 1);
			// A character of 256 or above writes nothing and leaves next unchanged.
			if (character < 256)
			{
				buffer.bytes[buffer.next] = (sbyte) character;
				buffer.next++;
			}
		}
		
		[JavaFlags(8)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static sbyte[] charsToBytes(char[] chars, sbyte replacement)
		{
			sbyte[] result = new sbyte[chars.Length];
			for (int i = 0; i < chars.Length; i++)
			{
				// Chars 128 to 255 pass through as the same bits in a signed byte; 'é' 0xE9 is
				// stored as -23.
				if (chars[i] > 255)
				{
					result[i] = replacement;
					if (replacement == 0)
					{
						// The error names the ISO Latin-1 set, id 31, which the factory builds.
						CharacterSet latin1 = CharacterSet.factory.make(31);
						oracle.gss.util.NLSError.throwSQLException(17055, latin1);
					}
				}
				else
				{
					result[i] = (sbyte) chars[i];
				}
			}
			return result;
		}
	}
}
