/*
 * Base for descriptors of named database types; each holds the type's SQLName, a pickler
 * (OracleNamedType) and the physical connection found under the caller's connection. The name may
 * be given up front or derived lazily from the pickler's full name on first request.
 * getTypeDescriptor looks a name up in the connection's descriptor cache. On a miss it reads the
 * type's metadata into an OracleTypeADT and builds a Struct, Array or Opaque descriptor from its
 * type code. Serialization carries the name and pickler but not the connection, which
 * setConnection restores.
 */
using java.lang;
namespace oracle.sql
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.@internal;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;

public abstract class TypeDescriptor : java.io.Serializable
{
	[JavaFlags(24)]
	public const long serialVersionUID = (long) 2022598722047823723L;
    // Value lost; no caller determines it.
    public static bool DEBUG_SERIALIZATION;

	[JavaFlags(0)]
    public SQLName m_sqlName;
	[JavaFlags(0)]
    public OracleNamedType m_pickler;
	/// <summary>
	/// Not serialized; after deserialization it is null until setConnection is called.
	/// </summary>
	[JavaFlags(128)]
    [System.NonSerialized]
    public oracle.jdbc.@internal.OracleConnection m_conn;
    
	[JavaFlags(4)]
	public TypeDescriptor()
	{
	}

	/// <summary>
	/// The connection is set first because the SQLName built next reads it through
	/// getInternalConnection; a null name or connection is reported through DBError with code 60.
	/// </summary>
	[JavaFlags(4)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public TypeDescriptor(String name, Connection conn)
	{
		if (name == null || conn == null)
			DBError.throwSqlException(60, "Invalid arguments");
		this.setPhysicalConnectionOf(conn);
		this.m_sqlName = new SQLName(name, (oracle.jdbc.OracleConnection)this.getInternalConnection());
	}

	[JavaFlags(4)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public TypeDescriptor(SQLName sqlName, Connection conn)
	{
		if (sqlName == null || conn == null)
			DBError.throwSqlException(60, "Invalid arguments");
		this.m_sqlName = sqlName;
		this.setPhysicalConnectionOf(conn);
	}

	/// <summary>
	/// setDescriptor links the pickler back to this descriptor.
	/// </summary>
	[JavaFlags(4)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public TypeDescriptor(SQLName sqlName, OracleTypeADT pickler, Connection conn)
	{
		if (sqlName == null || pickler == null || conn == null)
			DBError.throwSqlException(60, "Invalid arguments");
		this.m_sqlName = sqlName;
		this.setPhysicalConnectionOf(conn);
		this.m_pickler = pickler;
		this.m_pickler.setDescriptor(this);
	}

	/// <summary>
	/// Leaves m_sqlName null; getName or getSQLName builds it from the pickler on first use.
	/// </summary>
	[JavaFlags(4)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public TypeDescriptor(OracleTypeADT pickler, Connection conn)
	{
		if (pickler == null || conn == null)
			DBError.throwSqlException(60, "Invalid arguments");
		this.setPhysicalConnectionOf(conn);
		this.m_sqlName = null;
		this.m_pickler = pickler;
		this.m_pickler.setDescriptor(this);
	}

	/// <summary>
	/// Synchronized on this instance, like getSQLName, so the lazy name creation in the two does
	/// not run at the same time.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getName()
	{
		if (this.m_sqlName == null)
			this.initSQLName();
		{
			String name = this.m_sqlName.getName();
			return name;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual SQLName getSQLName()
	{
		if (this.m_sqlName == null)
			this.initSQLName();
		return this.m_sqlName;
	}

	/// <summary>
	/// Needs both the pickler and a connection, otherwise DBError is called with code 1; after
	/// deserialization the connection is absent until setConnection.
	/// </summary>
	[JavaFlags(0)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void initSQLName()
	{
		if (this.m_pickler == null || this.getInternalConnection() == null)
			DBError.throwSqlException(1, null);
		this.m_sqlName = new SQLName(this.m_pickler.getFullName(), (oracle.jdbc.OracleConnection)this.getInternalConnection());
	}

	/// <summary>
	/// Goes through getSQLName, as getTypeName does, and so may trigger the lazy name creation.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getSchemaName()
	{
		{
			String schemaName = this.getSQLName().getSchema();
			return schemaName;
		}
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getTypeName()
	{
		{
			String typeName = this.getSQLName().getSimpleName();
			return typeName;
		}
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public abstract int getTypeCode();

	public virtual OracleNamedType getPickler()
	{
		return this.m_pickler;
	}

	/// <summary>
	/// Holds the physical connection found within the connection passed in, which need not be that
	/// connection itself.
	/// </summary>
	public virtual oracle.jdbc.@internal.OracleConnection getInternalConnection()
	{
		return this.m_conn;
	}

	public virtual void setPhysicalConnectionOf(Connection conn)
	{
		this.m_conn = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
	}

	/// <summary>
	/// The descriptor of the type named typeName, from the connection's cache or made and cached.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static TypeDescriptor getTypeDescriptor(String typeName, oracle.jdbc.OracleConnection conn)
	{
		return getTypeDescriptor(typeName, conn, null, 0L);
	}

	/// <summary>
	/// With an object image the descriptor is that of the image's own subtype; without one (null)
	/// that of typeName.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static TypeDescriptor getTypeDescriptor(String typeName, oracle.jdbc.OracleConnection conn, sbyte[] image, long offset)
	{
        Object obj = null;
		// A subtype name read from the image takes precedence; if none is found, typeName is used,
		// and the chosen name is also the cache key.
		String temp_name = image == null ? null : getSubtypeName(conn, image, offset);
		if (temp_name == null)
			temp_name = typeName;
		TypeDescriptor ret_val = (TypeDescriptor)conn.getDescriptor(temp_name);
		if (ret_val == null)
		{
			SQLName name = new SQLName(temp_name, conn);
			// On a cache miss the pickler is filled from the database, initialised on the
			// connection, and reduced by cleanup to the named type whose code picks the subclass.
			OracleTypeADT pickler = new OracleTypeADT(temp_name, (Connection)conn);
			((oracle.jdbc.driver.OracleConnection)conn).db_access.getOracleTypeADT(pickler);
			pickler.init((oracle.jdbc.@internal.OracleConnection)(oracle.jdbc.driver.OracleConnection)conn);
			OracleNamedType intern_pickler = pickler.cleanup();
			// Codes 2002 and 2008 give a StructDescriptor, 2003 an ArrayDescriptor and 2007 an
			// OpaqueDescriptor; any other code goes to DBError with code 1.
			switch (intern_pickler.getTypeCode())
			{
				case 2002:
				case 2008:
					ret_val = new StructDescriptor(name, (OracleTypeADT)intern_pickler, (Connection)conn);
					break;
				case 2003:
					ret_val = new ArrayDescriptor(name, (OracleTypeCOLLECTION)intern_pickler, (Connection)conn);
					break;
				case 2007:
					ret_val = new OpaqueDescriptor(name, (OracleTypeOPAQUE)intern_pickler, (Connection)conn);
					break;
				default:
					DBError.throwSqlException(1, null);
                    break;
			}
			// Cached under the chosen name, so later requests for it return this same instance.
			conn.putDescriptor(temp_name, ret_val);
		}
		return ret_val;
	}

	/// <summary>
	/// The base answer is false for every name; subclasses may override it.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool isInHierarchyOf(String name)
	{
		return false;
	}

	/// <summary>
	/// Creates the name before writing, because the connection needed to derive it is not
	/// serialized. A SQLException is rethrown as IOException with the same message, the only
	/// checked type declared here. The name is written before the pickler, the order readObject
	/// reads them in.
	/// </summary>
	[JavaThrownExceptions("1;java/io/IOException;")]
	private void writeObject(ObjectOutputStream stream)
	{
		try
		{
            if (this.m_sqlName == null)
                this.initSQLName();
        }
		catch (SQLException e)
		{
            IOException ioe = new IOException(e.getMessage());
            throw  ioe;
		}
        stream.writeObject(m_sqlName);
        stream.writeObject(m_pickler);
	}

	[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
	private void readObject(ObjectInputStream stream)
	{
        this.m_sqlName = (SQLName)stream.readObject();
        this.m_pickler = (OracleNamedType)stream.readObject();
	}

	/// <summary>
	/// Reattaches this descriptor and its pickler to the physical connection of conn; m_pickler
	/// must be non-null here.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setConnection(Connection conn)
	{
		this.setPhysicalConnectionOf(conn);
		this.m_pickler.setConnection(this.getInternalConnection());
	}

	/// <summary>
	/// A null or empty image or a null connection goes to DBError with code 68; otherwise
	/// OracleTypeADT reads the name from the image at offset.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static String getSubtypeName(oracle.jdbc.OracleConnection conn, sbyte[] image, long offset)
	{
		if (image == null || image.Length == 0 || conn == null)
			DBError.throwSqlException(68, null);
		{
			String subtypeName = OracleTypeADT.getSubtypeName(conn, image, offset);
			return subtypeName;
		}
	}

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return (Object)base.MemberwiseClone();
	}

	[JavaFlags(4227072)]
	public override String ToString()
	{
		return ObjectImpl.jloToString(this);
	}
}

}
