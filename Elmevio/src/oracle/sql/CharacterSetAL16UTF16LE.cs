/*
 * Converts between strings and two-byte little-endian code units, marked as representation 5. It
 * mirrors the big-endian set in its checks and conversion paths, and differs only in byte order. A
 * source counts as lossless only if it is Unicode, and unknown sets above rep 1024 are refused.
 * Bytes from another representation-5 set are reused directly, and anything else goes through a
 * string. decode and encode move one 16-bit unit through the walker and buffer cursors.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaFlags(0)]
    [JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
    public class CharacterSetAL16UTF16LE : CharacterSet, CharacterRepConstants
	{
		[JavaFlags(0)]
		public CharacterSetAL16UTF16LE(int oracleId):base(oracleId) 
		{
			// convert compares a source's rep against 5 to choose the direct copy path.
			rep = 5;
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
			// Unknown sets carry a rep above 1024 and cannot be converted into this one.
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
			char[] chars = CharacterSet.AL16UTF16LEBytesToJavaChars(bytes, offset, length);
			string text = StringImpl.createString(chars);
			return text;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toString(sbyte[] bytes, int offset, int length)
		{
			return toStringWithReplacement(bytes, offset, length);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(string text)
		{
			return CharacterSet.stringToAL16UTF16LEBytes(text);
		}
		
		public override sbyte[] convertWithReplacement(string text)
		{
			return CharacterSet.stringToAL16UTF16LEBytes(text);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int length)
		{
			sbyte[] result;
			// Same rep means the same little-endian layout, so the bytes are reused without
			// decoding.
			if (source.rep == 5)
			{
				result = CharacterSet.useOrCopy(bytes, offset, length);
			}
			else
			{
				// Other sources are decoded by their own toString, which may throw, and then
				// re-encoded.
				string text = source.toString(bytes, offset, length);
				result = CharacterSet.stringToAL16UTF16LEBytes(text);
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
			// A pair that runs past end is rejected here.
			if (next + 2 > end)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
			}
			// The first byte is masked to 0..255 because it is ORed in unshifted, and a
			// sign-extended negative value would set every upper bit.
			int low = bytes[next] & 255;
			next++;
			int high = bytes[next];
			next++;
			// The second byte read here is placed in the high half.
			int character = high << 8 & 65280 | low;
			walker.next = next;
			return character;
		}
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void encode(CharacterBuffer buffer, int character)
		{
			// Values above 65535, including packed surrogate pairs, cannot fit one two-byte unit.
			if (character > 65535)
			{
				oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
				return ;
			}
			CharacterSet.need(buffer, 2);
			// The low byte is written first here.
			buffer.bytes[buffer.next++] = (sbyte) (character & 255);
			// 0x20AC is written as 0xAC, then 0x20.
			buffer.bytes[buffer.next++] = (sbyte) (character >> 8 & 255);
		}
		
		
	}
}
