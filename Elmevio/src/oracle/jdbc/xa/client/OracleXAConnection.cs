/*
 * Hands out the XA resource for a physical connection. Each getXAResource call, under the object's
 * lock, builds a fresh client resource that replaces the one held before, and links the logical
 * handle when one exists.
 */
using System.Runtime.CompilerServices;

using oracle.jdbc.xa;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.xa.client
{
	/// <summary>
  ///   **OracleXAConnection
  /// 
	///    Represents a XA Connection.
	/// </summary>
	public class OracleXAConnection : oracle.jdbc.xa.OracleXAConnection
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAConnection() : base()
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAConnection(java.sql.Connection physicalCon) : 
			base(physicalCon)
		{
		}

		/// <summary>
		///  
		/// -----------------------------------------------
		/// * getXAResource *
		///  -----------------------------------------------
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override javax.transaction.xa.XAResource getXAResource()
		{
			try
			{
				m_xarsrc = new OracleXAResource(m_physicalConn);
				if (m_logicalHandle != null)
				{
					((oracle.jdbc.xa.OracleXAResource)m_xarsrc).setLogicalConnection(m_logicalHandle);
				}
			}
			catch (javax.transaction.xa.XAException e)
			{
				// The resource constructor throws when the connection is null or its version
				// number is below 8160, so callers get null here instead of an exception.
				m_xarsrc = null;
			}
			
			return m_xarsrc;
		}
	}
}
