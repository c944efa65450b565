/*
 * Extends the public Oracle connection with internal services: type maps, version data, database
 * access objects, factories for BFILE, BLOB and CLOB access, a cache of descriptors keyed by type
 * id, and links to the wrapping and physical connections. It also defines the character-conversion
 * codes. Most members may throw SQLException, and classForNameAndSchema throws
 * ClassNotFoundException instead. Members without a thrown-exceptions attribute declare no checked
 * exceptions, such as getDBAccess, trace, the flag getters, the Java type-map pair, the
 * fixed-string pair, getWrapper, getDescriptor, getPhysicalConnection and the two removal methods.
 */
using System;
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.util;
using java.util.zip;
namespace oracle.jdbc.@internal
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleConnection;")]
	public interface OracleConnection : oracle.jdbc.OracleConnection
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		short getStructAttrNCsId();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		Dictionary getTypeMap();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getDatabaseProductVersion();
		
		oracle.jdbc.dbaccess.DBAccess getDBAccess();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.util.Properties getDBAccessProperties();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  cancel();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getURL();
		/// <summary>
		/// The ten conversion codes are distinct ints from 0 to 9, and NONE is 6, so it sits inside
		/// the range and not at either end.
		/// </summary>
		public const int CHAR_TO_ASCII = 0;
		public const int CHAR_TO_UNICODE = 1;
		public const int RAW_TO_ASCII = 2;
		public const int RAW_TO_UNICODE = 3;
		public const int UNICODE_TO_CHAR = 4;
		public const int ASCII_TO_CHAR = 5;
		public const int NONE = 6;
		public const int JAVACHAR_TO_CHAR = 7;
		public const int RAW_TO_JAVACHAR = 8;
		public const int CHAR_TO_JAVACHAR = 9;
		
		void  trace(System.String message);
		
		bool getIncludeSynonyms();
		
		bool getRemarksReporting();
		
		bool getRestrictGetTables();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		short getVersionNumber();
		
		Dictionary getJavaObjectTypeMap();
		
		void  setJavaObjectTypeMap(Dictionary javaObjectMap);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BfileDBAccess createBfileDBAccess();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BlobDBAccess createBlobDBAccess();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ClobDBAccess createClobDBAccess();
		
		void  setDefaultFixedString(bool fixedString);
		
		bool getDefaultFixedString();
		
		/// <summary>
		/// getWrapper returns the public connection type, while getPhysicalConnection returns this
		/// internal type, which is the one that carries the internal services.
		/// </summary>
		oracle.jdbc.OracleConnection getWrapper();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
		java.lang.Class classForNameAndSchema(System.String name, System.String schemaName);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  setFDO(sbyte[] fdoBytes);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] getFDO(bool init);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool getBigEndian();
		
		/// <summary>
		/// Descriptors are stored and fetched by a byte-array type id, but removeDescriptor takes a
		/// SQL name string, and removeAllDescriptor clears every entry.
		/// </summary>
		System.Object getDescriptor(sbyte[] toid);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  putDescriptor(sbyte[] toid, System.Object descriptor);
		
		OracleConnection getPhysicalConnection();
		
		void  removeDescriptor(System.String sqlName);
		
		void  removeAllDescriptor();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  setDataSizeUnits(System.String units);
		
		/// <summary>
		/// Takes another internal connection and reports whether descriptors can be shared with it,
		/// and it may throw SQLException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isDescriptorSharable(OracleConnection other);
	}
}
