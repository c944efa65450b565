/*
 * Base for a set of bound columns that is sent and received row by row. It holds the column array
 * and a depth given at construction. marshalTypes sends every column's type, and subclasses supply
 * the per-row marshal, unmarshal and next. Counters for marshaled rows, unmarshaled rows and the
 * current unmarshaled column live here, so subclasses and callers share them. isLastCol reads the
 * column counter against the column count, and print dumps each column and the counters to
 * OracleLog.
 */
namespace oracle.jdbc.ttc7
{
	using System;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using StringBuffer = java.lang.StringBuffer;
	
	public abstract class TTCDataSet
	{
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public TTCColumn[] columns;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int depth;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int marshaledRows;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int unmarshaledRows;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int unmarshaledCols;
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void  marshalRow();
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		public abstract bool  unmarshalRow();
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract bool  next();
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public TTCDataSet(TTCColumn[] param0, int param1)
		{
			TTCColumn[] cols;
			if (param0 != null)
			{
				cols = param0;
			}
			else
			{
				cols = new TTCColumn[0];
			}
			// A null column list becomes an empty array, so the loops and columns.Length always
			// have something to work on.
			this.columns = cols;
			depth = param1;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  marshalTypes()
		{
			// The types of all columns go out in column order before any row data.
			for (int n = 0; n < columns.Length; n = 1 + n)
			{
				columns[n].marshalType();
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual int numberOfColumns()
		{
			return columns.Length;
		}
		
		/// <summary>
		/// Plain increment with no upper bound; no method here resets it.
		/// </summary>
		public virtual void  incrementeUnmarshaledRows()
		{
			unmarshaledRows++;
		}
		
		public virtual void  incrementUnmarshaledcols()
		{
			unmarshaledCols++;
		}
		
		/// <summary>
		/// Compares the column cursor with the last index, so the counter has to be reset for each
		/// row by whoever advances it; with no columns this is never true.
		/// </summary>
		public virtual bool  isLastCol()
		{
			bool rv = ((unmarshaledCols == (columns.Length - 1))?true:false);
			return rv;
		}
		
		/// <summary>
		/// The column dump comes before the counters, and unmarshaledCols is not part of the
		/// output.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  print(int on, int funcCall, int option)
		{
			OracleLog.print(this, on, funcCall, option, "   ---- Enter: TTCDataSet.print --- ");
			OracleLog.print(this, on, funcCall, option, "     +++ Beginning of Columns Info +++++++ ");
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("         columns.length = ")).append(columns.Length).ToString());
			for (int n = 0; n < columns.Length; n = 1 + n)
			{
				OracleLog.print(this, on, funcCall, option, (new StringBuffer("Column # ")).append(n).ToString());
				columns[n].print(on, funcCall, option);
			}
			OracleLog.print(this, on, funcCall, option, "     +++ End of Columns Info +++++++ ");
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("     TTCDataSet.depth          =")).append(depth).ToString());
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("     TTCDataSet.marshaledRows  =")).append(marshaledRows).ToString());
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("     TTCDataSet.unmarshaledRows=")).append(unmarshaledRows).ToString());
			OracleLog.print(this, on, funcCall, option, "   ---- Exit: TTCDataSet.print --- ");
		}
		
		/// <summary>
		/// The default reads nothing and returns false, whatever row and column are passed.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual bool  unmarshalRow(int row, int col)
		{
			return false;
		}
		
		/// <summary>
		/// Empty by default, so on a subclass that does not override it, the call changes no state.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  processIndicator()
		{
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
