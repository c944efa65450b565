/*
 * Base for Oracle types known by a schema-qualified name. A type gets its name in one of three
 * ways. It may be given at construction, it may be read back during deserialization, or it may be
 * resolved lazily from a parent ADT at a given attribute index. initNames splits the full name at
 * its first dot into schema and simple name. getSchemaName and getSimpleName trigger that lazy
 * resolution the first time they are used. The linearize and unlinearize entry points here only
 * report an error through DBError. Only the full name takes part in serialization, through the
 * custom writeObject and readObject.
 */
using System;
using com.ms.vjsharp.cor;
using java.lang;
namespace oracle.jdbc.oracore {
    [JavaInterfaces("1;java/io/Serializable;")]
    public abstract class OracleNamedType : OracleType, java.io.Serializable
	{
		[NonSerialized, JavaFlags(128)]
	  public oracle.jdbc.@internal.OracleConnection m_conn;
		[NonSerialized, JavaFlags(128)]
	  public bool m_hasName;
		/// <summary>
		/// The only field not marked NonSerialized; writeObject and readObject also handle it
		/// explicitly.
		/// </summary>
		[JavaFlags(0)]
	  public string m_fullName;
		[NonSerialized, JavaFlags(128)]
	  public string m_schemaName;
		[NonSerialized, JavaFlags(128)]
	  public string m_typeName;
		[NonSerialized, JavaFlags(128)]
	  public OracleTypeADT m_parent;
		/// <summary>
		/// Attribute position within m_parent, used to look the name up; deserialization sets it to
		/// -1.
		/// </summary>
		[NonSerialized, JavaFlags(128)]
	  public int m_idx;
		[NonSerialized, JavaFlags(128)]
	  public oracle.sql.TypeDescriptor m_descriptor;
	  
		[JavaFlags(4)]
	  public OracleNamedType() 
	  {
	  }

		public OracleNamedType(string fullName, oracle.jdbc.@internal.OracleConnection connection)
		{
		  // Constructors call the non-virtual-by-contract _setConnection directly rather than the
		  // overridable setConnection.
		  this._setConnection(connection);
		  this.m_fullName = fullName;
		  this.initNames();
		  this.m_hasName = true;
		  this.m_parent = null;
		  this.m_descriptor = null;
		}
	  
		[JavaFlags(4)]
	  public OracleNamedType(OracleTypeADT parent, int index, oracle.jdbc.@internal.OracleConnection connection)
		{
		  this._setConnection(connection);
		  this.m_parent = parent;
		  this.m_idx = index;
		  this.m_hasName = false;
		  this.m_descriptor = null;
		}
	  
	  /// <summary>
	  /// For "HR.POINT_T" this gives schema "HR" and type "POINT_T". Without a dot the whole name
	  /// becomes the type name and m_schemaName keeps whatever value it had before.
	  /// </summary>
	  private void  initNames()
		{
		  int dot = this.m_fullName.IndexOf('.');
		  if (dot >= 0) {
			this.m_schemaName = this.m_fullName.Substring(0, dot);
			this.m_typeName = this.m_fullName.Substring(dot + 1);
			return;
		  }
		  this.m_typeName = this.m_fullName;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getFullName()
		{
		  return this.getFullName(false);
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getFullName(bool retrieve)
		{
		  // The name is fetched from the parent when it was never known or when the caller forces
		  // a refresh. This needs a non-null m_parent, and a null result is reported as error 1.
		  if (retrieve || !this.m_hasName) {
			string name;
			if ((name = this.m_parent.getAttributeType(this.m_idx)) != null) {
			  this.m_fullName = name;
			  this.initNames();
			  this.m_hasName = true;
			} else {
			  oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Unable to resolve name");
			}
		  }
		  return this.m_fullName;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getSchemaName()
		{
		  // An unnamed type resolves its name first so that both name parts are filled in.
		  if (!this.m_hasName) {
			  this.getFullName();
		  }
		  return this.m_schemaName;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getSimpleName()
		{
		  if (!this.m_hasName) {
			  this.getFullName();
		  }
		  return this.m_typeName;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool hasName()
		{
		  return this.m_hasName;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual OracleTypeADT getParent()
		{
		  return this.m_parent;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual void setParent(OracleTypeADT parent)
		{
		  this.m_parent = parent;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getOrder()
		{
		  return this.m_idx;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual void setOrder(int order)
		{
		  this.m_idx = order;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual oracle.jdbc.@internal.OracleConnection getConnection()
		{
		  return this.m_conn;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public override void setConnection(oracle.jdbc.@internal.OracleConnection connection)
		{
		  this._setConnection(connection);
		}
	  
	  public virtual void _setConnection(oracle.jdbc.@internal.OracleConnection connection)
		{
		  this.m_conn = connection;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual oracle.sql.Datum unlinearize(sbyte[] bytes, long offset, oracle.sql.Datum target, int style, java.util.Dictionary map)
		{
		  // Reports error 23 through DBError instead of decoding anything.
		  oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
		  return null;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual oracle.sql.Datum unlinearize(sbyte[] bytes, long offset, oracle.sql.Datum target, long index, int count, int style, java.util.Dictionary map)
		{
		  oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
		  return null;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual sbyte[] linearize(oracle.sql.Datum datum)
		{
		  oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
		  return null;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual oracle.sql.TypeDescriptor getDescriptor()
		{
		  return this.m_descriptor;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual void setDescriptor(oracle.sql.TypeDescriptor descriptor)
		{
		  this.m_descriptor = descriptor;
		}
	  
	  public virtual int getTypeVersion()
		{
		  return 1;
		}
	  
		[JavaThrownExceptions("1;java/io/IOException;")]
	  private void writeObject(java.io.ObjectOutputStream stream)
		{
		  try {
			// getFullName may resolve the name through the parent. Its SQLException is wrapped in
			// an IOException because the serialization hook only declares IOException.
			stream.writeUTF(this.getFullName());
		  } catch (java.sql.SQLException e) {
			java.io.IOException ioException = new java.io.IOException(e.getMessage());
			throw ioException;
		  }
		}
	  
		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
	  private void readObject(java.io.ObjectInputStream stream)
		{
		  // Restores the name from the single UTF string that writeObject wrote. The connection,
		  // parent and descriptor are not restored and must be set again before the type is used
		  // with the database.
		  this.m_fullName = stream.readUTF();
		  this.initNames();
		  this.m_hasName = true;
		  this.m_parent = null;
		  this.m_idx = -1;
		}
	}
}
