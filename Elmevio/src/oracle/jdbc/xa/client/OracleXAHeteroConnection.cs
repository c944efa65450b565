/*
 * Extends the client XA connection with a resource manager id and an XA close string.
 * getXAResource passes the id to a heterogeneous resource, and the close callback reads both
 * values back through getRmid and getXaCloseString after the connection closes. All of these
 * accessors lock this object, so a resource built in getXAResource sees the id most recently set.
 */
using System;
using com.ms.vjsharp.util;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using javax.transaction.xa;

namespace oracle.jdbc.xa.client
{
	public class OracleXAHeteroConnection : OracleXAConnection
	{
		/// <summary>
		/// Stays -1 until setRmid is called, and that -1 is what the resource and the close call
		/// receive.
		/// </summary>
		private int m_rmid = -1;

		private string m_xaCloseString;

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// ** Constructor ** 
		/// ----------------------------------------------------------------------- 
		/// </summary>

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAHeteroConnection() :
			base()
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAHeteroConnection(java.sql.Connection physicalCon) :
			base(physicalCon)
		{
		}

		/// <summary>
		/// 
		/// ----------------------------------------------------------------------- 
		/// ** getXAResource **
		///
		/// Gets a backing XA resource for this connection.
		/// ---------------------------------------------------------------------- 
		///</summary>
		public override javax.transaction.xa.XAResource getXAResource()
		{
			lock (this)
			{
				try
				{
					// As in the parent, a fresh resource replaces the held one on each call, and a
					// constructor failure yields null.
					m_xarsrc = new OracleXAHeteroResource(m_physicalConn);
					((OracleXAHeteroResource)m_xarsrc).setRmid(m_rmid);
					if (m_logicalHandle != null)
					{
						((oracle.jdbc.xa.OracleXAResource)m_xarsrc).setLogicalConnection(m_logicalHandle);
					}
				}
				catch (javax.transaction.xa.XAException e)
				{
					m_xarsrc = null;
				}
				
				return m_xarsrc;
			}
		}

		public virtual  void  setRmid(int rmid)
		{
			lock (this)
			{
				m_rmid = rmid;
			}
		}

		public virtual int getRmid()
		{
			lock (this)
			{
				return m_rmid;
			}
		}

		public virtual void setXaCloseString(String xaCloseString)
		{
			lock (this)
			{
				m_xaCloseString = xaCloseString;
			}
		}

		public virtual String getXaCloseString()
		{
			lock (this)
			{
				return m_xaCloseString;
			}
		}
	}
}
