/*
 * Abstract base for one bound column. It holds the TTIoac type and a row depth, both set once in
 * the constructor. marshalType sends only the type description, while subclasses supply marshal
 * and unmarshal for the values. print writes the depth and then the type to OracleLog.
 */
namespace oracle.jdbc.ttc7
{
	using System;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using StringBuffer = java.lang.StringBuffer;
	
	public abstract class TTCColumn
	{
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int rowsDepth;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public TTIoac type;
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void  marshal();
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract bool  unmarshal();
		/// <summary>
		/// type must not be null, because marshalType and print call into it without a check.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public TTCColumn(TTIoac param0, int param1)
		{
			type = param0;
			rowsDepth = param1;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void  marshalType()
		{
			type.marshal();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  print(int on, int funcCall, int option)
		{
			OracleLog.print(this, on, funcCall, option, "           ---- Enter: TTCColumn.print --- ");
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("             TTCColumn.rowsDepth   = ")).append(rowsDepth).ToString());
			// The type dump is written between the enter and exit lines, so nested output stays
			// grouped.
			type.print(on, funcCall, option);
			OracleLog.print(this, on, funcCall, option, "           ---- Exit: TTCColumn.print --- ");
		}
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override System.String ToString()
		{
			return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
