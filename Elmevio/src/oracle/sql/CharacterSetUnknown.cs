/*
 * Stands in for a character set id that the factory has no converter for. Bytes can move only
 * between sets with the same id, and then they are copied through unchanged. Every strict
 * operation raises error 17056 with this set, while the replacing variants return "???" or an
 * empty array.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
	[JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
	[JavaFlags(0)]
	public class CharacterSetUnknown : CharacterSet, CharacterRepConstants
	{
		[JavaFlags(0)]
		public CharacterSetUnknown(int oracleId):base(oracleId) 
		{
			// Adding 1024 puts every unknown rep above 1024, which other sets' isConvertibleFrom
			// rejects. It also gives each id its own rep; id 5 gives 1029.
			rep = 1024 + oracleId;
		}
		public override bool isLossyFrom(CharacterSet source)
		{
			// Sets are compared by oracle id, not by rep or class.
			if (source.getOracleId() == getOracleId())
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
			if (source.getOracleId() != getOracleId())
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		public override string toStringWithReplacement(sbyte[] bytes, int offset, int length)
		{
			// The input is ignored; the result is always the literal "???".
			return "???";
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toString(sbyte[] bytes, int offset, int length)
		{
			oracle.gss.util.NLSError.throwSQLException(17056, this);
			// The return is reached only if the call above returns normally.
			return null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(string text)
		{
			oracle.gss.util.NLSError.throwSQLException(17056, this);
			return null;
		}
		
		public override sbyte[] convertWithReplacement(string text)
		{
			return new sbyte[0];
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int length)
		{
			if (source.getOracleId() == getOracleId())
			{
				// With a matching id the bytes already fit, so they are passed through without
				// decoding.
				return CharacterSet.useOrCopy(bytes, offset, length);
			}
			oracle.gss.util.NLSError.throwSQLException(17056, this);
			return null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public override int decode(CharacterWalker walker)
		{
			oracle.gss.util.NLSError.throwSQLException(17056, this);
			return '\u0000';
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public override void encode(CharacterBuffer buffer, int character)
		{
			oracle.gss.util.NLSError.throwSQLException(17056, this);
		}
		
		[JavaFlags(8)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void failCharsetUnknown(CharacterSet characterSet)
		{
			oracle.gss.util.NLSError.throwSQLException(17056, characterSet);
		}
	}
}
