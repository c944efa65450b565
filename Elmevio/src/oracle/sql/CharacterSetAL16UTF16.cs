/*
 * Converts between strings and two-byte big-endian code units, marked as representation 4. A
 * source converts without loss only when it reports itself as Unicode. A byte run from another
 * representation-4 set is reused as is, and any other source is first decoded to a string and then
 * re-encoded. decode and encode handle one 16-bit unit at a time, moving the cursors on a
 * CharacterWalker or CharacterBuffer.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
	[JavaFlags(0)]
	public class CharacterSetAL16UTF16 : CharacterSet, CharacterRepConstants
	{
		[JavaFlags(0)]
		public CharacterSetAL16UTF16(int oracleId):base(oracleId) 
		{
			// convert compares a source's rep against 4 to decide whether the bytes are already in
			// this encoding.
			rep = 4;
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
			// CharacterSetUnknown sets rep to 1024 plus its id, so unknown sets land in this range
			// and are refused.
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
			char[] chars = CharacterSet.AL16UTF16BytesToJavaChars(bytes, offset, length);
			string text = StringImpl.createString(chars);
			return text;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toString(sbyte[] bytes, int offset, int length)
		{
			// Both string conversions share one path, so the strict variant reports no malformed
			// input of its own.
			return toStringWithReplacement(bytes, offset, length);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(string text)
		{
			return CharacterSet.stringToAL16UTF16Bytes(text);
		}
		
		public override sbyte[] convertWithReplacement(string text)
		{
			return CharacterSet.stringToAL16UTF16Bytes(text);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int length)
		{
			sbyte[] result;
			// Equal rep means the bytes already have this layout, so they need no decoding.
			if (source.rep == 4)
			{
				result = CharacterSet.useOrCopy(bytes, offset, length);
			}
			else
			{
				// Any other source is turned into a string by its own toString and then re-encoded
				// as big-endian pairs.
				string text = source.toString(bytes, offset, length);
				result = CharacterSet.stringToAL16UTF16Bytes(text);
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
			// This check rejects a pair that runs past end. With next = 4 and end = 6,
			// the two bytes at 4 and 5 are accepted.
			if (next + 2 > end)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
			}
			// The high byte stays signed here, and the 65280 mask below removes the sign bits;
			// 0xFF, 0x41 gives -1 << 8 = 0xFFFFFF00, masked to 0xFF00, then 0xFF41.
			int high = bytes[next];
			next++;
			int low = bytes[next] & 255;
			next++;
			int character = high << 8 & 65280 | low;
			walker.next = next;
			return character;
		}
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void encode(CharacterBuffer buffer, int character)
		{
			// Packed surrogate pairs such as those that CharacterSetAL32UTF8.decode returns exceed
			// 65535 and are refused here.
			if (character > 65535)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
				return ;
			}
			CharacterSet.need(buffer, 2);
			// High byte first: 0x20AC is written as 0x20, 0xAC.
			buffer.bytes[buffer.next++] = (sbyte) (character >> 8 & 255);
			buffer.bytes[buffer.next++] = (sbyte) (character & 255);
		}
		
		
	}
}
