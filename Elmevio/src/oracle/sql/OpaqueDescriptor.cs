namespace oracle.sql
{
	using System;
	using oracle.jdbc.oracore;
	using java.sql;
	/// <summary>
	/// A descriptor for one named opaque SQL type on one connection; its type-specific queries go
	/// to m_pickler, which the two constructors taking a name or SQLName build through initPickler,
	/// while the two taking a pickler argument leave it to the base constructor.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class OpaqueDescriptor : TypeDescriptor, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool DEBUG = false;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID = 1013921343538311063L;
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static OpaqueDescriptor createDescriptor(System.String name, java.sql.Connection conn)
		{
			// Null or empty names and a null connection are rejected through DBError before any
			// lookup, so the cache below is never consulted with a missing key or connection.
			if (name == null || com.ms.vjsharp.lang.StringImpl.length(name) == 0 || (System.Object) conn == null)
				oracle.jdbc.dbaccess.DBError.throwSqlException(60, "Invalid arguments");
			
			SQLName sqlName = new SQLName(name, (oracle.jdbc.OracleConnection) conn);
			SQLName sqlNameObj = sqlName;
			// The cache key is the name as SQLName reports it, not the raw argument, so lookup and
			// store below use the same string.
			System.String name_ = sqlNameObj.getName();
			// The connection holds previously built descriptors by name; the cast fails if a
			// descriptor of another kind was stored under this name.
			OpaqueDescriptor createDesc = (OpaqueDescriptor) ((oracle.jdbc.OracleConnection) conn).getDescriptor(name_);
			// On a miss the descriptor is built, which queries the database through initPickler,
			// and then stored, so later calls with the same name on this connection reuse it.
			if (createDesc == null)
			{
				OpaqueDescriptor newOpaqueDescriptor_ = new OpaqueDescriptor(sqlNameObj, 
					conn);
				
				createDesc = newOpaqueDescriptor_;
				((oracle.jdbc.OracleConnection) conn).putDescriptor(name_, createDesc);
			}
			
			return createDesc;
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OpaqueDescriptor(System.String param0, java.sql.Connection param1) : base(param0, param1)
		{
			// Runs after the base constructor, because initPickler reads the name and m_conn that
			// the base sets.
			this.initPickler();
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OpaqueDescriptor(SQLName param0, java.sql.Connection param1) : base(param0, param1)
		{
			this.initPickler();
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OpaqueDescriptor(SQLName param0, OracleTypeOPAQUE param1, java.sql.Connection param2):base(param0, (OracleTypeADT) param1, param2)
		{
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OpaqueDescriptor(OracleTypeADT param0, java.sql.Connection param1):base(param0, param1)
		{
		}
		
		public override int getTypeCode()
		{
			return 2007;
		}

		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getMaxLength()
		{
			// Unbounded types report 0 without asking the pickler for a maximum length.
			long attr = hasUnboundedSize() ? 0 : ((OracleTypeOPAQUE) m_pickler).getMaxLength();
			return attr;
		}

		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isTrustedLibrary()
		{
			// Each of these queries casts m_pickler to OracleTypeOPAQUE and forwards to it, so
			// they depend on the pickler having been built as an opaque type.
			return ((OracleTypeOPAQUE) m_pickler).isTrustedLibrary();
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isModeledInC()
		{
			return ((OracleTypeOPAQUE) m_pickler).isModeledInC();
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool hasUnboundedSize()
		{
			return ((OracleTypeOPAQUE) m_pickler).isUnboundedSized();
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool hasFixedSize()
		{
			return ((OracleTypeOPAQUE) m_pickler).isFixedSized();
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String descType()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			java.lang.StringBuffer sb_ = sb;
			// Starts the text in a fresh buffer at indent level 0.
			System.String msg = descType(sb_, 0);
			return msg;
		}
		
		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaFlags(0), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String descType(java.lang.StringBuffer sb, int offset)
		{
			System.String sp = "";
			// Builds two spaces per level, e.g. offset 2 gives four spaces before the type name.
			for (int i = 0; i < offset; i++)
			{
				java.lang.StringBuffer msg = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(sp));
				sp = msg.append("  ").ToString();
			}
			sb.append(sp);
			sb.append(getTypeName());
			{
				java.lang.StringBuffer msg = new java.lang.StringBuffer(" maxLen=");
				// Appends one line of the form " maxLen=<n> isTrusted=<b> hasUnboundedSize=<b>
				// hasFixedSize=<b>" after the type name.
				sb.append(msg.append(getMaxLength()).append(" isTrusted=").append(isTrustedLibrary()).append(" hasUnboundedSize=").append(hasUnboundedSize()).append(" hasFixedSize=").append(hasFixedSize()).ToString());
			}
			sb.append("\n");
			// The result is the whole buffer, including anything the caller had already put in sb,
			// not only the line added here.
			System.String tmp = sb.ToString();
			return tmp;
		}

		/// <exception cref="java.sql.SQLException">Thrown by certain methods.</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.lang.Class getClass(java.util.Dictionary map)
		{
			// The full name is tried first; with schema S and type T the later keys tried are T,
			// then (only under s_parseAllFormat) "T", "S"."T", "S".T and S."T".
			System.String tdsName = getName();
			java.lang.Class returnType = (java.lang.Class) map.get(tdsName);
			System.String schemaName_ = getSchemaName();
			System.String typeName_ = getTypeName();
			
			// Try Unquoted String first when user name matches the schema name.
			if (returnType == null && com.ms.vjsharp.lang.StringImpl.equals(((oracle.jdbc.OracleConnection) m_conn).getUserName(), 
				schemaName_))
				returnType = (java.lang.Class) map.get(typeName_);
			
			// When all-format parsing is off, only the full name and the bare type name are ever
			// tried.
			if (SQLName.s_parseAllFormat == false)
				return returnType;
			
			java.lang.StringBuffer msg;
			
			// Check Quoted Style Type Name first.
			if (returnType == null && com.ms.vjsharp.lang.StringImpl.equals(((oracle.jdbc.OracleConnection) m_conn).getUserName(), 
				schemaName_))
			{
				// The quoted bare name is tried only when the connection's user name equals the
				// schema name, as with the unquoted one above.
				msg = new java.lang.StringBuffer("\"");
				returnType = (java.lang.Class) map.get(msg.append(typeName_).append("\"").ToString());
			}
			
			// Then check full quoted style name.
			if (returnType == null)
			{
				msg = new java.lang.StringBuffer("\"");
				// Both schema and type quoted, e.g. "S"."T".
				returnType = (java.lang.Class) map.get(msg.append(schemaName_).append("\"").append(".").
					append("\"").append(typeName_).append("\"").ToString());
			}
			
			// Then check semi-quoted style name.		
			if (returnType == null)
			{
				msg = new java.lang.StringBuffer("\"");
				
				// Schema quoted, type bare, e.g. "S".T.
				returnType = (java.lang.Class) map.get(msg.append(schemaName_).append("\"").append(".").
					append(typeName_).ToString());
			}
			
			// Then check semi-quoted style name.		
			if (returnType == null)
			{
				// Schema bare, type quoted, e.g. S."T".
				msg = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(schemaName_));
				returnType = (java.lang.Class) map.get(msg.append(".").append("\"").
					append(typeName_).append("\"").ToString());
			}
			// Null when no key form is found in the map.
			return returnType;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void  writeObject(java.io.ObjectOutputStream param0)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void  readObject(java.io.ObjectInputStream param0)
		{
		}

		/// <summary>
		/// Resolves the named opaque type into its pickler (see OracleTypeADT.init), which then
		/// points back to this descriptor.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private void initPickler()
		{
			// The steps must run in this order: the ADT is created by name, filled from the
			// database through db_access, initialised with the connection, then cleanup yields the
			// concrete type; the cast fails if the named type is not opaque.
			oracle.jdbc.oracore.OracleTypeADT pickler = new oracle.jdbc.oracore.OracleTypeADT(this.getName(), (java.sql.Connection)m_conn);
			((oracle.jdbc.driver.OracleConnection)m_conn).db_access.getOracleTypeADT(pickler);
			pickler.init(m_conn);
			m_pickler = (oracle.jdbc.oracore.OracleTypeOPAQUE)pickler.cleanup();
			// The back link lets the pickler reach this descriptor when it works on values of this
			// type.
			m_pickler.setDescriptor(this);
		}

		/// <summary>
		/// The image of the opaque value: its own bytes when it has them, else the value pickled.
		/// keep leaves the image on the value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] toBytes(OPAQUE opaque, bool keep)
		{
			// An image already on the value is returned as is; linearize runs only when there is
			// none.
			sbyte[] image = ((Datum)opaque).shareBytes();
			if (image == null)
			{
				image = m_pickler.linearize(opaque);
				// Without keep the value is left unchanged, so a later call linearizes it again.
				if (keep)
					((Datum)opaque).setShareBytes(image);
			}
			return image;
		}

		/// <summary>
		/// The value bytes of the opaque: as set, or read out of its image.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object toValue(OPAQUE opaque, bool keep)
		{
			// The image is decoded only when no value is set and an image exists; unlinearize
			// reads it from m_imgOffset and fills the opaque's value.
			if (opaque.m_value == null && ((Datum)opaque).shareBytes() != null)
				m_pickler.unlinearize(((Datum)opaque).shareBytes(), opaque.m_imgOffset, opaque, 1, null);
			// Null when the opaque has neither a value nor an image.
			return opaque.m_value;
		}
	}
}
