/*
 * Converts a database object-type STRUCT into an instance of a Java class, found through a type
 * map held on the connection. toJdbc first looks the class up in that map. If the class is not
 * there, it resolves a class name and schema from the descriptor, loads the class and caches it
 * under the SQL type name. It then converts the STRUCT through toClass.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.jdbc.dbaccess;

namespace oracle.sql
{
	public class JAVA_STRUCT : STRUCT
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public JAVA_STRUCT(StructDescriptor descriptor, java.sql.Connection connection, object[] attributes) : base(descriptor, connection, attributes)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public JAVA_STRUCT(StructDescriptor descriptor, sbyte[] bytes, java.sql.Connection connection) : base(descriptor, bytes, connection)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object toJdbc()
		{
			java.util.Dictionary javaObjectTypeMap = ((DatumWithConnection)this).getInternalConnection().getJavaObjectTypeMap();
			java.lang.Class @class = null;
			if (javaObjectTypeMap != null)
			{
				@class = this.m_descriptor.getClass(javaObjectTypeMap);
			}
			else
			{
				// With no map yet, one is created and stored on the connection, and @class stays
				// null so the class is resolved below.
				javaObjectTypeMap = new java.util.Hashtable(10);
				((DatumWithConnection)this).getInternalConnection().setJavaObjectTypeMap(javaObjectTypeMap);
			}
			if (@class == null)
			{
				string javaObjectClassName = StructDescriptor.getJavaObjectClassName((java.sql.Connection)((DatumWithConnection)this).getInternalConnection(), ((STRUCT)this).getDescriptor());
				string schemaName = ((TypeDescriptor)((STRUCT)this).getDescriptor()).getSchemaName();
				// A null or empty class name raises error code 1.
				if (javaObjectClassName == null || StringImpl.length(javaObjectClassName) == 0)
				{
					DBError.throwSqlException(1, null);
				}
				try
				{
					@class = ((DatumWithConnection)this).getInternalConnection().classForNameAndSchema(javaObjectClassName, schemaName);
				}
				catch (java.lang.ClassNotFoundException ex)
				{
					// The ClassNotFoundException is rethrown as an SQLException with code 49.
					DBError.throwSqlException(49, "ClassNotFoundException: " + ex.getMessage());
				}
				// Caching by SQL type name lets later calls skip loading the class.
				javaObjectTypeMap.put(((STRUCT)this).getSQLTypeName(), @class);
			}
			return ((STRUCT)this).toClass(@class, ((STRUCT)this).getMap());
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object toJdbc(java.util.Dictionary map)
		{
			// The map argument is ignored. Conversion always uses the connection's type map.
			return this.toJdbc();
		}
	}
}
