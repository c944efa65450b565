using javax.sql;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.jdbc.xa
{
	/// <summary>
	/// XA data source base; getNativeXA and setNativeXA are synchronized so the mode flag is read
	/// and written under the instance lock.
	/// </summary>
	public abstract class OracleXADataSource : oracle.jdbc.pool.OracleConnectionPoolDataSource, javax.sql.XADataSource
	{
		[JavaFlags(4)]
		public bool m_nativeXA;

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleXADataSource():base()
		{
			// Thin XA is the default until setNativeXA(true) is called.
			this.m_nativeXA = false;
			this.m_dataSourceName = "OracleXADataSource";
		}
		
		/// <summary> 
		/// Returns an OracleXAConnection implementing XA Connection.
		/// overrides connectionpool/OracleConnectionPoolDataSource.getPooledConnection() method
		/// if username and password are provided, a physical connection is established and returned
		/// Otherwise, a logical connection is returned.
		/// </summary>
		/// <returns> OracleXAConnection
		/// </returns>
		/// <throws>  SQLException </throws>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract XAConnection getXAConnection();

		/// <summary> 
		/// Returns an OracleXAConnection implementing XA Connection.
		/// overrides connectionpool/OracleConnectionPoolDataSource.getPooledConnection() method
		/// if username and password are provided, a physical connection is established and returned
		/// Otherwise, a logical connection is returned.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract XAConnection getXAConnection(string user, string password);
		
		/// <summary> 
		/// Set Thin/Native XA implementation
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  setNativeXA(bool param)
		{
			this.m_nativeXA = param;
		}
		
		/// <summary> 
		/// Get Thin/Native XA implementation
		/// </summary>
		/// <returns> false if Thin XA is used, else true
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual bool getNativeXA()
		{
			return this.m_nativeXA;
		}
	}
}
