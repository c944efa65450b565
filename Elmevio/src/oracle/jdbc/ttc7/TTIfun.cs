/*
 * Writes the header of a function-call message: the message code, then a function code byte, then
 * a sequence number byte.
 */
using com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{
	[JavaInterfaces("1;oracle/jdbc/ttc7/FunCodes;")]
	public class TTIfun : TTIMsg, FunCodes
	{
		[JavaFlags(4)]
		public sbyte funCode;

		[JavaFlags(4)]
		public sbyte seqNumber;

		[JavaFlags(4)]
		public TTIoer oer;

		public TTIfun(sbyte msgType, int seqN) : base(msgType)
		{
			// seqN is narrowed to a signed byte, so values above 127 wrap; for example, 200
			// becomes -56.
			seqNumber = (sbyte)seqN;
		}

		public TTIfun(sbyte msgType, int seqN, sbyte fCode) : base(msgType)
		{
			funCode = fCode;
			seqNumber = (sbyte)seqN;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		[JavaFlags(4)]
		public virtual void marshalFunHeader()
		{
			marshalTTCcode();
			meg.marshalUB1(funCode);
			meg.marshalUB1(seqNumber);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		[JavaFlags(4)]
		public virtual void marshal()
		{
			marshalFunHeader();
		}
	}
}
