using System;
using com.ms.vjsharp.cor;
using java.lang;
using oracle.sql;
using Dictionary = java.util.Dictionary;
using DBError = oracle.jdbc.dbaccess.DBError;

namespace oracle.jdbc.oracore {
	/// <summary>
	/// Pickler of an object type (ADT): its type id, version and attributes, and the conversion
	/// of object images to STRUCT values and back. The attributes come from the type's descriptor
	/// (TDS), which the connection's access layer hands over (getOracleTypeADT; the native layer
	/// keeps it behind m_tdoCState). The thin layer fetches none, and neither the way to fetch
	/// it nor its layout is given by any caller, so without attributes every call that needs them
	/// reports an unsupported feature.
	/// </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeADT : OracleNamedType, java.io.Serializable
	{
		/// <summary>
		/// Byte order of 8.0 images: the UnpickleContext of every image is built with it.
		/// </summary>
		// Value lost; no caller determines it.
		public static bool big_endian;

		public sbyte[] m_toid;
		public int m_typeVersion;
		public OracleType[] m_attrTypes;
		public string[] m_attrNames;
		public string[] m_attrTypeNames;
		public int m_opcode;
		public bool m_isFinal = true;
		public bool m_isSubType;
		public bool m_isJavaObject;
		public bool m_isEmbedded;
		[NonSerialized]
		public long m_tdoCState;

		public OracleTypeADT() : base()
		{
		}

		/// <summary>
		/// A type known only by name, as the native layer describes it before its TDO is set.
		/// </summary>
		public OracleTypeADT(string fullName) : base()
		{
			this.m_fullName = fullName;
			this.m_hasName = true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(string fullName, java.sql.Connection connection) : base(fullName, (oracle.jdbc.@internal.OracleConnection)connection)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(OracleTypeADT parent, int index, java.sql.Connection connection) : base(parent, index, (oracle.jdbc.@internal.OracleConnection)connection)
		{
		}

		/// <summary>
		/// A copy sharing the attribute types, so a descriptor can unpickle with it while the
		/// original stays as the embedded type.
		/// </summary>
		public static OracleTypeADT shallow_clone(OracleTypeADT type)
		{
			OracleTypeADT copy = new OracleTypeADT();
			copy.m_conn = type.m_conn;
			copy.m_hasName = type.m_hasName;
			copy.m_fullName = type.m_fullName;
			copy.m_schemaName = type.m_schemaName;
			copy.m_typeName = type.m_typeName;
			copy.m_descriptor = type.m_descriptor;
			copy.m_toid = type.m_toid;
			copy.m_typeVersion = type.m_typeVersion;
			copy.m_attrTypes = type.m_attrTypes;
			copy.m_attrNames = type.m_attrNames;
			copy.m_attrTypeNames = type.m_attrTypeNames;
			copy.m_opcode = type.m_opcode;
			copy.m_isFinal = type.m_isFinal;
			copy.m_isSubType = type.m_isSubType;
			copy.m_isJavaObject = type.m_isJavaObject;
			copy.m_tdoCState = type.m_tdoCState;
			copy.setTypeCode(type.getTypeCode());
			return copy;
		}

		/// <summary>
		/// The name of the most derived type of the object in image; null, so that the declared
		/// type is used, since the image layout that would carry it is not given by any caller.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static string getSubtypeName(oracle.jdbc.OracleConnection conn, sbyte[] image, long offset)
		{
			return null;
		}

		/// <summary>
		/// Takes the type's descriptor from the connection's access layer and reads its
		/// attributes; see the class summary.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void init(oracle.jdbc.@internal.OracleConnection conn)
		{
			this._setConnection(conn);
			if (this.m_attrTypes == null)
				DBError.throwUnsupportedFeatureSqlException();
		}

		/// <summary>
		/// The pickler to keep for the type after init: the type itself.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleNamedType cleanup()
		{
			return this;
		}

		public virtual void setTDO_C_STATE(long state)
		{
			this.m_tdoCState = state;
		}

		public virtual long getTDO_C_STATE()
		{
			return this.m_tdoCState;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] getTOID()
		{
			return this.m_toid;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleType[] getAttrTypes()
		{
			this.needAttributes();
			return this.m_attrTypes;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getNumAttrs()
		{
			this.needAttributes();
			return this.m_attrTypes.Length;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleType getAttrTypeAt(int index)
		{
			this.needAttributes();
			return this.m_attrTypes[index];
		}

		/// <summary>
		/// The name of the 1-based attribute.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeName(int index)
		{
			return this.getAttributeName(index, false);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeName(int index, bool fetch)
		{
			if (this.m_attrNames == null)
				DBError.throwUnsupportedFeatureSqlException();
			return this.m_attrNames[index - 1];
		}

		/// <summary>
		/// The type name of the 1-based attribute, as OracleNamedType.getFullName asks its parent.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeType(int index)
		{
			return this.getAttributeType(index, false);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeType(int index, bool fetch)
		{
			if (this.m_attrTypeNames == null)
				DBError.throwUnsupportedFeatureSqlException();
			return this.m_attrTypeNames[index - 1];
		}

		public virtual bool isFinalType()
		{
			return this.m_isFinal;
		}

		public virtual bool isSubType()
		{
			return this.m_isSubType;
		}

		public virtual bool isJavaObject()
		{
			return this.m_isJavaObject;
		}

		/// <summary>
		/// True for a type met as the attribute of another (it has a parent), whose pickler a
		/// descriptor clones before unpickling with it.
		/// </summary>
		public virtual bool isEmbeddedADT()
		{
			return this.m_parent != null || this.m_isEmbedded;
		}

		/// <summary>
		/// 2002 (java.sql.Types.STRUCT), or 2008 for a Java object type.
		/// </summary>
		public override int getTypeCode()
		{
			return this.m_isJavaObject ? 2008 : 2002;
		}

		public override bool isObjectType()
		{
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual StructDescriptor createStructDescriptor()
		{
			StructDescriptor descriptor = (StructDescriptor)this.m_descriptor;
			if (descriptor == null)
			{
				descriptor = new StructDescriptor(this, (java.sql.Connection)this.m_conn);
				this.m_descriptor = descriptor;
			}
			return descriptor;
		}

		/// <summary>
		/// A STRUCT as it is, null as null; anything else is made a STRUCT of this type.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			if (value == null)
				return null;
			if (value is STRUCT)
				return (STRUCT)value;
			return STRUCT.toSTRUCT(value, (oracle.jdbc.OracleConnection)connection);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle80rec(UnpickleContext context, int format, int style, Dictionary map)
		{
			return this.unpickle80(context, null, format, style, map);
		}

		/// <summary>
		/// The STRUCT of an 8.0 image; needs the attributes (see the class summary).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual STRUCT unpickle80(UnpickleContext context, STRUCT target, int format, int style, Dictionary map)
		{
			this.needAttributes();
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		/// <summary>
		/// The STRUCT of an 8.1 image; needs the attributes (see the class summary).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual STRUCT unpickle81(PickleContext context, STRUCT target, int format, int style, Dictionary map)
		{
			this.needAttributes();
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum unlinearize(sbyte[] bytes, long offset, Datum target, int style, Dictionary map)
		{
			return this._unlinearize(bytes, offset, target, 1L, -1, style, map);
		}

		/// <summary>
		/// As OracleTypeCOLLECTION reads its images: the high bit of the first byte marks an 8.1
		/// image, otherwise it is an 8.0 image in big_endian order.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Datum _unlinearize(sbyte[] bytes, long offset, Datum target, long beginIndex, int count, int style, Dictionary map)
		{
			if (bytes == null)
				return null;
			if ((bytes[0] & 0x80) > 0)
				return this.unpickle81(new PickleContext(bytes, offset), (STRUCT)target, 1, style, map);
			return this.unpickle80(new UnpickleContext(bytes, (int)offset, (bool[])null, (long[])null, big_endian), (STRUCT)target, 1, style, map);
		}

		/// <summary>
		/// The 8.1 image of datum, pickled into a fresh stream (pickle81(PickleContext, Datum)).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] pickle81(Datum datum)
		{
			PickleContext context = new PickleContext();
			context.initStream_pctx();
			this.pickle81(context, datum);
			return context.stream2bytes_pctx();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] linearize(Datum datum)
		{
			this.needAttributes();
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void needAttributes()
		{
			if (this.m_attrTypes == null)
				DBError.throwUnsupportedFeatureSqlException();
		}
	}
}
