using System;
namespace oracle.sql
{
	#region ROWID Class
	public class ROWID : Datum
	{
		public ROWID() : base()
		{
        
		}

		public ROWID(sbyte[] bytes) : base(bytes)
		{
		}


		/// <summary>
		/// An array for the JDBC form of ROWID values, which is the ROWID itself.
		/// </summary>
		public override object makeJdbcArray(int arraySize)
		{
			return new ROWID[arraySize];
		}

		public override object toJdbc() //throws SQLException
		{
			return this;
		}

		public override bool isConvertibleTo(java.lang.Class param0)
		{
			string name = param0.getName();
			if ( com.ms.vjsharp.lang.StringImpl.compareTo(name, "java.lang.String") == 0 )
				return true;

			return false;
		}
        
		public override string stringValue()
		{
			// Use a tmpBytes to avoid setBytes(null) bug 642152
			sbyte[] tmpBytes=getBytes();

			string s = com.ms.vjsharp.lang.StringImpl.createString(tmpBytes, 0, 0, tmpBytes.Length);

			string ss= s;
            
			return ss;
		}
		// End of Method stringValue()
	}
    #endregion
}

// EOF
