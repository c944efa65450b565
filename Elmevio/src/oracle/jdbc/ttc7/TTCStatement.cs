/*
 * Wraps a server cursor number, rejecting any value below 1 with error 442, and keeps a header
 * flag that starts true, is cleared by headerRead, is set again by headerReset and is reported by
 * isHeader.
 */
namespace oracle.jdbc.ttc7
{
	using DBStatement = oracle.jdbc.dbaccess.DBStatement;
	using DBError = oracle.jdbc.dbaccess.DBError;
	
	public class TTCStatement:DBStatement
	{
		private bool LongHeader;
		public int cursor;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public TTCStatement(int param0)
		{
			if (param0 < 1)
			{
				DBError.throwSqlException(442, null);
			}
			cursor = param0;
			LongHeader = true;
		}
		
		public virtual int getCursor()
		{
			return cursor;
		}
		
		public virtual void  headerRead()
		{
			LongHeader = false;
		}
		
		public virtual void  headerReset()
		{
			LongHeader = true;
		}
		
		public virtual bool  isHeader()
		{
			return LongHeader;
		}
	}
}
