/*
 * Fetches a zone's daylight-saving transitions from the server by calling
 * dbms_utility.get_tz_transitions with the zone ID, returning the RAW output that
 * TIMEZONETAB.addTrans decodes and caches.
 */
namespace oracle.sql
{
	using System;

	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using java.io;
	using java.lang;
	using java.sql;
	using oracle.jdbc.driver;

	public class TRANSDUMP
	{
		public TRANSDUMP () 
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static sbyte[] getTransitions(Connection _conn, int _ztid)
            
		{
            String trans = "begin dbms_utility.get_tz_transitions(?,?); end;";
			sbyte[] repr;

            OracleCallableStatement cs = (OracleCallableStatement) _conn.prepareCall(trans);
            
			Integer ztid = new Integer(_ztid);
			NUMBER num_ztid = new NUMBER(ztid.intValue());

			cs.setNUMBER(1,num_ztid);
			// The out parameter must be registered as RAW before execute so getBytes can read it
			// back.
			cs.registerOutParameter(2, OracleTypes.RAW);
			cs.execute();

		    // A SQL NULL result gives null, which updateTable turns into NullPointerException.
		    repr = cs.getBytes(2);
			
			// The statement is closed only on success; an exception from execute or getBytes
			// leaves it open.
			cs.close();

			return repr ;
		}

		[JavaFlags(4227072)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (Object)base.MemberwiseClone();
		}

	}

	 
}
