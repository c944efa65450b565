/*
 * Wraps a database object-type value that is tied to a connection, holding its descriptor and
 * either attribute datums or a raw byte image with an offset and length. Both constructors check
 * the connection, the descriptor and whether the descriptor's connection accepts sharing with the
 * supplied one, then bind that connection to the descriptor and to this datum. Reading attributes,
 * bytes and Oracle datums is handed to the StructDescriptor, together with this instance and the
 * local-cache flag that setAutoBuffering controls. toJdbc and toClass turn the value into a Java
 * object through the connection's type map, and toSTRUCT converts supported Java objects back into
 * a STRUCT.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System.IO;
using java.sql;
using java.lang;
using java.io;
using java.util;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
namespace oracle.sql
{
	[
	JavaInterfaces(new string[] {"1;oracle/jdbc2/Struct;"})
	]
	public class STRUCT : DatumWithConnection, oracle.jdbc2.Struct
	{
		// Supplies the type name, the attribute count and every conversion; the constructors
		// require it non-null, but setDescriptor assigns whatever it is given.
		[
		JavaFlags(0)
		]
		public StructDescriptor m_descriptor;
		// The list constructor fills this with the descriptor's conversion of the attributes, the
		// byte constructor leaves it null, and setDatumArray stores an empty array in place of
		// null.
		[
		JavaFlags(0)
		]
		public Datum[] m_datumArray;
		// Written here only by setObjArray, which stores an empty array in place of null.
		[
		JavaFlags(0)
		]
		public object[] m_objArray;
		// Passed to the descriptor's toArray, toOracleArray and toBytes; both constructors set it
		// false.
		[
		JavaFlags(0)
		]
		public bool m_enableLocalCache;
		// Start of this value's image within the shared bytes; setImage records it without
		// checking it.
		[
		JavaFlags(0)
		]
		public long m_imgOffset;
		// Image length; setImage or setImageLength can change it on its own, without a matching
		// offset.
		[
		JavaFlags(0)
		]
		public long m_imgLength;
		// Loaded lazily by toClass through classForName, with no locking around the null check.
		[
		JavaFlags(8)
		]
		public static java.lang.Class structClass;
		[
		JavaFlags(8)
		]
		public static java.lang.Class jdbcStructClass;
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public STRUCT(StructDescriptor descriptor, java.sql.Connection connection, object[] attributes)
		{
			this.m_enableLocalCache = false;
			// The connection is checked first, so when both arguments are null the reported code
			// is 68, not 61.
			if (connection == null)
			{
				DBError.throwSqlException(68, "Connection is null");
			}
			if (descriptor == null)
			{
				DBError.throwSqlException(61, null);
			}
			SQLException error;
			// The descriptor's own connection must accept the physical connection inside the
			// supplied one, or construction fails.
			if (!(((TypeDescriptor)descriptor).getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(connection))))
			{
				error = new SQLException("Cannot construct STRUCT instance, invalid connection");
				throw error;
			}
			((TypeDescriptor)descriptor).setConnection(connection);
			((DatumWithConnection)this).setPhysicalConnectionOf(connection);
			this.m_descriptor = descriptor;
			// This check runs after the descriptor and this datum are already bound to the
			// connection.
			if (!(this.m_descriptor.isInstantiable()))
			{
				error = new SQLException("Cannot construct STRUCT instance for a non-instantiable object type");
				throw error;
			}
			// A null attribute list gives a datum array of the descriptor's length with every
			// entry null.
			if (attributes != null)
			{
				// The descriptor turns the supplied Java objects into datums.
				this.m_datumArray = this.m_descriptor.toArray(attributes);
			}
			else
			{
				this.m_datumArray = new Datum[this.m_descriptor.getLength()];
			}
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public STRUCT(StructDescriptor descriptor, sbyte[] bytes, java.sql.Connection connection) : base(bytes)
		{
			this.m_enableLocalCache = false;
			if (connection == null)
			{
				DBError.throwSqlException(68, "Connection is null");
			}
			if (descriptor == null)
			{
				DBError.throwSqlException(61, null);
			}
			if (!(((TypeDescriptor)descriptor).getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(connection))))
			{
				SQLException error = new SQLException("Cannot construct STRUCT instance, invalid connection");
				throw error;
			}
			((TypeDescriptor)descriptor).setConnection(connection);
			this.m_descriptor = descriptor;
			((DatumWithConnection)this).setPhysicalConnectionOf(connection);
			// Null marks that no attributes have been unpacked from the bytes yet, unlike the
			// descriptor-length array the other constructor always makes.
			this.m_datumArray = null;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual string getSQLTypeName()
		{
			string typeName = ((TypeDescriptor)this.m_descriptor).getName();
			return typeName;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual object[] getAttributes()
		{
			// Uses the connection's type map, which getMap returns as null when fetching it raises
			// SQLException.
			object[] attributes = this.getAttributes(this.getMap());
			return attributes;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual object[] getAttributes(Dictionary map)
		{
			object[] attributes = this.m_descriptor.toArray(this, map, this.m_enableLocalCache);
			return attributes;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual StructDescriptor getDescriptor()
		{
			return this.m_descriptor;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		]
		public virtual void setDescriptor(StructDescriptor descriptor)
		{
			this.m_descriptor = descriptor;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual Datum[] getOracleAttributes()
		{
			Datum[] attributes = this.m_descriptor.toOracleArray(this, this.m_enableLocalCache);
			return attributes;
		}
		
		// Swallows SQLException and returns null, which toJdbc then treats as having no mapping.
		public virtual Dictionary getMap()
		{
			Dictionary map = null;
			try
			{
				map = ((DatumWithConnection)this).getInternalConnection().getTypeMap();
			}
			catch (SQLException)
			{
			}
			return map;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual sbyte[] toBytes()
		{
			sbyte[] bytes = this.m_descriptor.toBytes(this, this.m_enableLocalCache);
			return bytes;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		]
		public virtual void setDatumArray(Datum[] datums)
		{
			Datum[] value;
			// An empty array is stored in place of null so the field is never null after this
			// call.
			if (datums == null)
			{
				value = new Datum[0];
			}
			else
			{
				value = datums;
			}
			this.m_datumArray = value;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual void setObjArray(object[] objects)
		{
			object[] value;
			if (objects == null)
			{
				value = new object[0];
			}
			else
			{
				value = objects;
			}
			this.m_objArray = value;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public static STRUCT toSTRUCT(object value, oracle.jdbc.OracleConnection connection)
		{
			// A null value yields null; otherwise the first matching case wins, in the order
			// STRUCT, ORAData, CustomDatum, SQLData, and any other type raises error 59.
			STRUCT structValue = null;
			if (value != null)
			{
				if (value is STRUCT)
				{
					structValue = (STRUCT)value;
				}
				else if (value is ORAData)
				{
					structValue = (STRUCT)((ORAData)value).toDatum(connection);
				}
				else if (value is CustomDatum)
				{
					// CustomDatum needs the driver's connection class, so a connection of another
					// implementation fails this cast.
					structValue = (STRUCT)((CustomDatum)value).toDatum((oracle.jdbc.driver.OracleConnection)(object)connection);
				}
				else if (value is oracle.jdbc2.SQLData)
				{
					oracle.jdbc2.SQLData sqlData = (oracle.jdbc2.SQLData)value;
					// The descriptor is found by the object's own SQL type name, the object writes
					// its fields into an output built from it, and the finished STRUCT is taken
					// from that output.
					StructDescriptor structDescriptor = StructDescriptor.createDescriptor(sqlData.getSQLTypeName(), connection);
					oracle.jdbc2.SQLOutput output = structDescriptor.toJdbc2SQLOutput();
					sqlData.writeSQL(output);
					structValue = ((OracleSQLOutput)(object)output).getSTRUCT();
				}
				else
				{
					DBError.throwSqlException(59, value);
				}
			}
			return structValue;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public override object toJdbc()
		{
			Dictionary map = this.getMap();
			object result = this.toJdbc(map);
			return result;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual object toJdbc(Dictionary map)
		{
			// Without a map, or without a class mapped for this type, the struct itself is
			// returned unconverted.
			object result = this;
			if (map != null)
			{
				java.lang.Class targetClass = this.m_descriptor.getClass(map);
				if (targetClass != null)
				{
					result = this.toClass(targetClass, map);
				}
			}
			return result;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual object toClass(java.lang.Class targetClass)
		{
			object result = this.toClass(targetClass, this.getMap());
			return result;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual object toClass(java.lang.Class targetClass, Dictionary map)
		{
			object result = null;
			try
			{
				// A null target, or the STRUCT or jdbc2 Struct class, returns this instance with
				// no conversion.
				bool returnSelf = targetClass == null;
				if (!returnSelf)
				{
					if (STRUCT.structClass == null)
					{
						STRUCT.structClass = STRUCT.classForName("oracle.sql.STRUCT");
					}
					returnSelf = (object)targetClass == (object)STRUCT.structClass;
				}
				if (!returnSelf)
				{
					if (STRUCT.jdbcStructClass == null)
					{
						STRUCT.jdbcStructClass = STRUCT.classForName("oracle.jdbc2.Struct");
					}
					returnSelf = (object)targetClass == (object)STRUCT.jdbcStructClass;
				}
				if (returnSelf)
				{
					result = this;
				}
				else
				{
					// The target needs a public no-argument constructor; the new instance is then
					// dispatched on the interface it implements.
					object instance = targetClass.newInstance();
					if (instance is oracle.jdbc2.SQLData)
					{
						((oracle.jdbc2.SQLData)instance).readSQL(this.m_descriptor.toJdbc2SQLInput(this, map), ((TypeDescriptor)this.m_descriptor).getName());
						result = instance;
					}
					else if (instance is ORADataFactory)
					{
						ORADataFactory oraDataFactory = (ORADataFactory)instance;
						// 2002 is the java.sql.Types code for STRUCT.
						result = oraDataFactory.create(this, 2002);
					}
					else if (instance is CustomDatumFactory)
					{
						CustomDatumFactory customDatumFactory = (CustomDatumFactory)instance;
						result = customDatumFactory.create(this, 2002);
					}
					else
					{
						// A class implementing none of the three interfaces raises error 49 with
						// the type name.
						DBError.throwSqlException(49, ((TypeDescriptor)this.m_descriptor).getName());
					}
				}
			}
			catch (InstantiationException e)
			{
				java.lang.StringBuffer message = new java.lang.StringBuffer("InstantiationException: ");
				DBError.throwSqlException(49, message.append(e.getMessage()).ToString());
			}
			catch (IllegalAccessException e)
			{
				java.lang.StringBuffer message = new java.lang.StringBuffer("IllegalAccessException: ");
				DBError.throwSqlException(49, message.append(e.getMessage()).ToString());
			}
			return result;
		}
		
		public override bool isConvertibleTo(java.lang.Class targetClass)
		{
			// Returns false for every class, even those toClass can produce.
			return false;
		}
		
		public override object makeJdbcArray(int length)
		{
			// Any negative length throws; zero gives an empty array.
			if (length <= -1)
			{
				throw new NegativeArraySizeException();
			}
			return new object[length];
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual void setAutoBuffering(bool enable)
		{
			this.m_enableLocalCache = enable;
		}
		
		[
		MethodImpl(MethodImplOptions.Synchronized)
		, 
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual bool getAutoBuffering()
		{
			return this.m_enableLocalCache;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual void setImage(sbyte[] image, long offset, long length)
		{
			((Datum)this).setShareBytes(image);
			this.m_imgOffset = offset;
			this.m_imgLength = length;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual void setImageLength(long length)
		{
			this.m_imgLength = length;
		}
		
		public virtual long getImageOffset()
		{
			return this.m_imgOffset;
		}
		
		public virtual long getImageLength()
		{
			return this.m_imgLength;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual CustomDatumFactory getFactory(java.util.Hashtable factories, string className)
		{
			// Factories are looked up by this value's SQL type name; for type ADDR and class name
			// Foo, a missing entry gives the message Unable to convert a "ADDR" to a "Foo" or a
			// subclass of "Foo". An entry of another type fails the cast below.
			string typeName = this.getSQLTypeName();
			object factory = factories.get(typeName);
			java.lang.StringBuffer message;
			SQLException error;
			if (factory == null)
			{
				message = new java.lang.StringBuffer("Unable to convert a \"");
				error = new SQLException(message.append(typeName).append("\" to a \"").append(className).append("\" or a subclass of \"").append(className).append("\"").ToString());
				throw error;
			}
			CustomDatumFactory customDatumFactory = (CustomDatumFactory)factory;
			return customDatumFactory;
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual ORADataFactory getORADataFactory(java.util.Hashtable factories, string className)
		{
			// Same lookup and message as getFactory, but the entry is cast to ORADataFactory.
			string typeName = this.getSQLTypeName();
			object factory = factories.get(typeName);
			java.lang.StringBuffer message;
			SQLException error;
			if (factory == null)
			{
				message = new java.lang.StringBuffer("Unable to convert a \"");
				error = new SQLException(message.append(typeName).append("\" to a \"").append(className).append("\" or a subclass of \"").append(className).append("\"").ToString());
				throw error;
			}
			ORADataFactory oraDataFactory = (ORADataFactory)factory;
			return oraDataFactory;
		}
		
		public virtual string debugString()
		{
			// Writes the name, the length and each attribute up to the descriptor's length; an
			// SQLException at any step returns a fixed text instead.
			java.io.StringWriter writer = new java.io.StringWriter();
			try
			{
				StructDescriptor descriptor = this.getDescriptor();
				java.lang.StringBuffer text = new java.lang.StringBuffer("name = ");
				writer.write(text.append(((TypeDescriptor)descriptor).getName()).ToString());
				text = new java.lang.StringBuffer(" length = ");
				int length = descriptor.getLength();
				writer.write(text.append(length).ToString());
				object[] attributes = this.getAttributes();
				for (int index = 0; index < length; index = 1 + index)
				{
					text = new java.lang.StringBuffer(" attribute[");
					writer.write(text.append(index).append("] = ").append(attributes[index]).ToString());
				}
			}
			catch (SQLException)
			{
				return "StructDescriptor missing or bad";
			}
			return writer.ToString();
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual bool isInHierarchyOf(string typeName)
		{
			return this.getDescriptor().isInHierarchyOf(typeName);
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public override java.sql.Connection getJavaSqlConnection()
		{
			return base.getJavaSqlConnection();
		}
		
		[
		JavaThrownExceptions(new string[] {"1;java/sql/SQLException;"})
		]
		public virtual oracle.jdbc.driver.OracleConnection getConnection()
		{
			return base.getConnection();
		}
		
		// Turns the checked ClassNotFoundException into NoClassDefFoundError, so callers such as
		// toClass need not catch it.
		[
		JavaFlags(8)
		]
		public static java.lang.Class classForName(string className)
		{
			try
			{
				return java.lang.Class.forName(className);
			}
			catch (ClassNotFoundException e)
			{
				NoClassDefFoundError error = new NoClassDefFoundError(e.getMessage());
				throw error;
			}
		}
	}
}
