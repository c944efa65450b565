using System;
using oracle.jdbc.dbaccess;
namespace oracle.sql
{
    /// <summary>
    /// The type name is written out when serialized; the descriptor is NonSerialized and is rebuilt
    /// on demand from the name.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("3;oracle/jdbc2/Ref;java/io/Serializable;java/lang/Cloneable;")]
	public class REF: DatumWithConnection, oracle.jdbc2.Ref, java.io.Serializable, ICloneable
	{
		// REF have to be serializable.
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool DEBUG = false;
		/**
		 * Canonical form.
		 */
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID =1328446996944583167L;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string m_typename;
        
		/**
		 * Extra info (a descriptor of the referenced object type)
		 */
		[NonSerialized][com.ms.vjsharp.cor.JavaFlags(128)]
		public StructDescriptor m_descriptor;
        
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getBaseTypeName()
		{
			if(m_typename==null)
			{
				if(m_descriptor!=null)
				{
					m_typename=m_descriptor.getName();
				}
				else
				{
					DBError.throwSqlException(52, null);
				}
			}
			return m_typename;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public REF(string param0, java.sql.Connection param1, sbyte[] param2) : base (param2)
		{
			if(param1==null||param0==null)
				DBError.throwSqlException(68, null);
                
			this.m_typename=param0;
			this.m_descriptor=null;
			setPhysicalConnectionOf(param1);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public REF(StructDescriptor param0, java.sql.Connection param1, sbyte[] param2) : base (param2)
		{
			if(param1==null||param0==null)
				DBError.throwSqlException(68, null);
                
			this.m_descriptor=param0;
			setPhysicalConnectionOf(param1);
		}

		/// <summary>
		/// The object the reference points to, read from the server by dereferencing it; null for
		/// a dangling reference.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual STRUCT getSTRUCT()
		{
			oracle.jdbc.driver.OraclePreparedStatement statement = (oracle.jdbc.driver.OraclePreparedStatement)this.getConnection().prepareStatement("SELECT DEREF(?) FROM DUAL");
			try
			{
				statement.setOracleObject(1, this);
				oracle.jdbc.OracleResultSet rows = (oracle.jdbc.OracleResultSet)statement.executeQuery();
				STRUCT result = rows.next() ? (STRUCT)rows.getOracleObject(1) : null;
				rows.close();
				return result;
			}
			finally
			{
				statement.close();
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object getValue(java.util.Dictionary param0)
		{
			STRUCT st = getSTRUCT();
			return (st==null) ? null : st.toJdbc(param0);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object getValue()
		{
			STRUCT st = getSTRUCT();
			return (st==null)? null : st.toJdbc();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual StructDescriptor getDescriptor()
		{
			if(m_descriptor==null)
			{
				m_descriptor=StructDescriptor.createDescriptor(m_typename, getInternalConnection());
			}
			return m_descriptor;
		}
        
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSQLTypeName()
		{
			string tmpBaseTypeName = this.getBaseTypeName();
			return (tmpBaseTypeName);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object getObject()
		{
			DBError.throwSqlException(23, null);
			return null;//unreachable
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setObject(object param0)
		{
			DBError.throwSqlException(23, null);
		}
        
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object toJdbc()
		{
			return this;
		}

		public override bool isConvertibleTo(java.lang.Class param0)
		{
			return false;
		}

		public override object makeJdbcArray(int param0)
		{
			return new REF[param0];
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public override object MemberwiseClone()
		{
			try
			{
				return new REF(this.getBaseTypeName(), (java.sql.Connection)getInternalConnection(), this.getBytes());

			}catch (java.sql.SQLException e){
				java.lang.CloneNotSupportedException cnse = new java.lang.CloneNotSupportedException(e.getMessage());
				throw cnse;
			}
		}
		// Assume the address doesn't change, we can compute a fix hash code.
		public override int GetHashCode()
		{
			sbyte[] raw = this.shareBytes();
			int hash = 0;
			if((raw[2] & 0x05) == 0x05)
			{
				for(int i=0; i<4; i++){
					// Big-endian accumulation: bytes 01 02 03 04 give 0x01020304. The int may
					// overflow into a negative value.
					hash *= 256;
					hash += (raw[8+i]&0xFF);
				}
			}
			else if((raw[2] & 0x03) == 0x03)
			{
				for(int i=0; i<4 && i<raw.Length; i++){
					hash *= 256;
					hash += (raw[6+i]&0xFF);
				}
			}
			else if((raw[2] & 0x02) == 0x02)
			{
				for(int i=0; i<4; i++)
				{
					hash *= 256;
					hash += (raw[8+i]&0xFF);
				}
			}
			return hash;
		}        
		/*
		Method for serialization
		*/
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(java.io.ObjectOutputStream param0)
		{
			param0.writeObject(this.shareBytes());
			try
			{
				// getBaseTypeName can need the descriptor, so a SQLException is wrapped as
				// IOException with its error code kept in the message.
				param0.writeUTF(getBaseTypeName());
			}
			catch (java.sql.SQLException e)
			{
				java.io.IOException ioe = new java.io.IOException(System.Convert.ToString("SQLException ORA-")
					+ e.getErrorCode() + " " + e.getMessage());
				throw ioe;
			}
		}
		/*
		Method for deserialization
		*/
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(java.io.ObjectInputStream param0)
		{
			this.setBytes((sbyte[]) param0.readObject());
			m_typename = param0.readUTF();
		}

		/**
		 * returns a Java Connection instance that corresponds to the connection on
		 * which this oracle.sql.REF instance is created.
		 *
		 * In other words, the Connection instance obtained through this method
		 * can be downcast to an oracle.jdbc.driver.OracleConnection instance safely.
		 */
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.sql.Connection getJavaSqlConnection()
		{
			return base.getJavaSqlConnection();
		}
		/**
		 * returns an OracleConnection instance that corresponds to the connection on
		 * which this oracle.sql.REF instance is created. 
		 */
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.driver.OracleConnection getConnection()
		{
			return base.getConnection();
		}
		/// <summary>
		/// Creates and returns a copy of this object.  The precise meaning
		/// of "copy" may depend on the class of the object. The general
		/// intent is that, for any object <tt>x</tt>, the expression:
		/// <blockquote>
		/// <pre>
		/// x.clone() != x</pre></blockquote>
		/// will be true, and that the expression:
		/// <blockquote>
		/// <pre>
		/// x.clone().getClass() == x.getClass()</pre></blockquote>
		/// will be <tt>true</tt>, but these are not absolute requirements.
		/// While it is typically the case that:
		/// <blockquote>
		/// <pre>
		/// x.clone().equals(x)</pre></blockquote>
		/// will be <tt>true</tt>, this is not an absolute requirement.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}//public class REF: DatumWithConnection, oracle.jdbc2.Ref, java.io.Serializable, ICloneable
}
// EOF
