/*
 * Adds to Datum a connection found on demand. getPhysicalConnection fills the field on first use
 * from the driver's default connection, and the other connection getters all go through it.
 * setPhysicalConnectionOf replaces the field with the physical connection found inside a given
 * connection.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	public abstract class DatumWithConnection : Datum
	{
		private oracle.jdbc.@internal.OracleConnection physicalConnection;
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public DatumWithConnection(sbyte[] param0) : base(param0)
		{
		}
		
		[JavaFlags(0)]
		public virtual oracle.jdbc.@internal.OracleConnection getPhysicalConnection()
		{
			// If defaultConnection throws SQLException, the exception is swallowed, the field
			// stays null and null is returned. The next call then tries again.
			if (this.physicalConnection == null)
			{
				try
				{
					this.physicalConnection = (oracle.jdbc.@internal.OracleConnection)new oracle.jdbc.driver.OracleDriver().defaultConnection();
				}
				catch (java.sql.SQLException)
				{
				}
			}
			return this.physicalConnection;
		}
		
		public DatumWithConnection()
		{
		}
		
		/// <summary>
		/// Raises through DBError.throwSqlException with code 68. The TypeDescriptor overload below
		/// uses code 61 and passes no message.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void  assertNotNull(java.sql.Connection param0)
		{
			if (param0 == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "Connection is null");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void  assertNotNull(oracle.sql.TypeDescriptor param0)
		{
			if (param0 == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(61, null);
			}
		}
		
		public virtual void  setPhysicalConnectionOf(java.sql.Connection conn)
		{
			this.physicalConnection = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Connection getJavaSqlConnection()
		{
			// Returns the same wrapper object as getOracleConnection, typed as
			// java.sql.Connection.
			return this.getPhysicalConnection().getWrapper();
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.OracleConnection getOracleConnection()
		{
			return this.getPhysicalConnection().getWrapper();
		}
		
		/// <summary>
		/// The physical connection as the driver's connection class, as the LOB and array types
		/// use it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.driver.OracleConnection getConnection()
		{
			return (oracle.jdbc.driver.OracleConnection)this.getPhysicalConnection();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.@internal.OracleConnection getInternalConnection()
		{
			return this.getPhysicalConnection();
		}
	}
}
