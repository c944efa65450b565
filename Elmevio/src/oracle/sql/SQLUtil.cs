/*
 * Converts between Oracle wire bytes, Datum objects and Java values for a JDBC connection. Byte
 * arrays tagged with an internal type code become Datum subclasses in makeDatum or makeNDatum.
 * SQLToJava then turns a Datum into a Java object: the JDBC default form, a STRUCT mapped through
 * a type map, or a requested class chosen through the s_classTbl lookup. JavaToSQL goes the other
 * way: it builds a Datum from a Java value, checks it against the target code with checkDatumType,
 * and returns its bytes. get_internal_type translates the caller's type codes into the internal
 * codes these switches use, and getTypeDescriptor resolves named object types and caches their
 * descriptors on the connection.
 */
using System;
using java.sql;
using java.lang;
using java.util;
using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;
using OracleConnection = oracle.jdbc.driver.OracleConnection;

namespace oracle.sql
{

public	class SQLUtil
	{
		/// <summary>
		/// The CLASS_ numbers are the case labels of the switch in SQLToJava. classNumber returns
		/// the same -1 as a literal for any class missing from the table, which sends SQLToJava to
		/// its default branch.
		/// </summary>
		private const int CLASS_NOT_FOUND = -1;
		private const int CLASS_STRING = 0;
		private const int CLASS_BOOLEAN = 1;
		private const int CLASS_INTEGER = 2;
		private const int CLASS_LONG = 3;
		private const int CLASS_FLOAT = 4;
		private const int CLASS_DOUBLE = 5;
		private const int CLASS_BIGDECIMAL = 6;
		private const int CLASS_DATE = 7;
		private const int CLASS_TIME = 8;
		private const int CLASS_TIMESTAMP = 9;
		private const int TOTAL_CLASSES = 10;
		/// <summary>
		/// Keys are Class objects and values are boxed CLASS_ numbers. It is filled once by the
		/// static constructor and read only through classNumber.
		/// </summary>
		private static java.util.Hashtable s_classTbl;

		/// <summary>
		/// The class initializer was lost. The table maps each class that makeJavaObject's switch
		/// handles to its CLASS_ number, as the constant names and the switch cases give them.
		/// </summary>
		static SQLUtil()
		{
			s_classTbl = new java.util.Hashtable(TOTAL_CLASSES);
			s_classTbl.put(java.lang.Class.FromType(typeof(string)), new java.lang.Integer(CLASS_STRING));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.lang.Boolean)), new java.lang.Integer(CLASS_BOOLEAN));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.lang.Integer)), new java.lang.Integer(CLASS_INTEGER));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.lang.Long)), new java.lang.Integer(CLASS_LONG));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.lang.Float)), new java.lang.Integer(CLASS_FLOAT));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.lang.Double)), new java.lang.Integer(CLASS_DOUBLE));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.math.BigDecimal)), new java.lang.Integer(CLASS_BIGDECIMAL));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.sql.Date)), new java.lang.Integer(CLASS_DATE));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.sql.Time)), new java.lang.Integer(CLASS_TIME));
			s_classTbl.put(java.lang.Class.FromType(typeof(java.sql.Timestamp)), new java.lang.Integer(CLASS_TIMESTAMP));
		}

		/// <summary>
		/// Decodes the bytes into a Datum and then converts it as the Datum overload does. The last
		/// argument to makeDatum is 0, so the thin re-encoding branch for codes 96 and 999 is never
		/// taken from here.
		/// </summary>
		public   static  System.Object SQLToJava(OracleConnection param0, sbyte[] param1, int param2, System.String param3, java.lang.Class param4  , Dictionary param5 ) //throws SQLException
			{
				Datum datum = makeDatum(param0, param1, param2, param3, 0);
				return SQLToJava(param0, datum, param4, param5);
			}

		/// <summary>
		/// The factory receives the decoded Datum together with the same type code the bytes were
		/// decoded with.
		/// </summary>
		public   static  CustomDatum SQLToJava(OracleConnection param0, sbyte[] param1, int param2, System.String param3, CustomDatumFactory param4  ) //throws SQLException
			{
				Datum datum = makeDatum(param0, param1, param2, param3, 0);
				return param4.create(datum, param2);
			}

		public   static  ORAData SQLToJava(OracleConnection param0, sbyte[] param1, int param2, System.String param3, ORADataFactory param4   ) //throws SQLException
			{
				Datum datum = makeDatum(param0, param1, param2, param3, 0);
				return param4.create(datum, param2);
			}

		/// <summary>
		/// A STRUCT is converted by its own methods, using the map when one is given. Any other
		/// Datum goes to its JDBC form when no class is requested, or else through the classNumber
		/// switch.
		/// </summary>
		public   static  System.Object SQLToJava(OracleConnection param0, Datum param1, java.lang.Class param2, Dictionary param3   ) //throws SQLException
			{
				object result;
				if (param1 is STRUCT)
				{
					if (((java.lang.Class) param2) == null)
					{
						// With no target class, a non-null map lets the STRUCT convert itself
						// through that map; a null map yields the plain JDBC form.
						result = ((java.util.Dictionary) param3) == null?param1.toJdbc():((STRUCT) param1).toJdbc(param3);
					}
					else
					{
						result = ((java.util.Dictionary) param3) == null?((STRUCT) param1).toClass(param2):((STRUCT) param1).toClass(param2, param3);
					}
				}
				else if (((java.lang.Class) param2) == null)
				{
					result = param1.toJdbc();
				}
				else
				{
					// Example: java.lang.Long maps to 3, so the result is a Long built from
					// longValue.
					switch(classNumber(param2))
					{
						case 0:
							result = param1.stringValue();
							break;
						case 1:
							// Any nonzero value gives true, so 2 becomes true and 0 becomes false.
							result = new java.lang.Boolean(param1.longValue() != 0L);
							break;
						case 2:
							result = new java.lang.Integer((int) param1.longValue());
							break;
						case 3:
							result = new java.lang.Long(param1.longValue());
							break;
						case 4:
							// Float and Double read the decimal value rather than longValue, so
							// the fraction is converted instead of the whole-number reading.
							result = new java.lang.Float(param1.bigDecimalValue().floatValue());
							break;
						case 5:
							result = new java.lang.Double(param1.bigDecimalValue().doubleValue());
							break;
						case 6:
							result = param1.bigDecimalValue();
							break;
						case 7:
							result = param1.dateValue();
							break;
						case 8:
							result = param1.timeValue();
							break;
						case 9:
							result = param1.timestampValue();
							break;
						default:
							// Classes absent from the table get the JDBC form. It is accepted only
							// if its runtime class is exactly the requested class, or if the
							// requested class is an interface that the runtime class implements.
							// Anything else goes to DBError code 59.
							result = param1.toJdbc();
							if ((object) com.ms.vjsharp.lang.ObjectImpl.getClass(result) != (object) param2)
							{
								if (!(((bool) param2.isInterface()) && ((bool) implementsInterface(com.ms.vjsharp.lang.ObjectImpl.getClass(result), param2))))
								{
									DBError.throwSqlException(59, "invalid data conversion");
								}
							}
							break;
					}
				}
				return result;
			}

		public   static  sbyte[] JavaToSQL(OracleConnection param0, System.Object param1, int param2, System.String param3   ) //throws SQLException
			{
				// A null value passes through as null bytes and is not checked against the type
				// code.
				if (param1 == null)
				{
					return null;
				}
				Datum datum = null;
				// The checks run in order Datum, ORAData, CustomDatum, SQLData, and the first
				// match wins. An object that is both ORAData and CustomDatum is therefore
				// converted as ORAData.
				if (param1 is Datum)
				{
					datum = (Datum) param1;
				}
				else if (param1 is ORAData)
				{
					datum = ((ORAData) param1).toDatum(param0);
				}
				else if (param1 is CustomDatum)
				{
					datum = ((CustomDatum) param1).toDatum(param0);
				}
				else if (param1 is oracle.jdbc2.SQLData)
				{
					datum = STRUCT.toSTRUCT(param1, param0);
				}
				// A value that was already a Datum, or was converted into one, is never rebuilt by
				// makeDatum. If it fails the type check it is dropped, and the error below is
				// raised.
				if (datum != null)
				{
					if (!((bool) checkDatumType(datum, param2, param3)))
					{
						datum = null;
					}
				}
				else
				{
					datum = makeDatum(param0, param1, param2, param3);
				}
				sbyte[] bytes = null;
				if (datum != null)
				{
					// Object types produce their bytes with toBytes. Every other Datum hands back
					// its bytes through shareBytes.
					if (datum is STRUCT)
					{
						bytes = ((STRUCT) datum).toBytes();
					}
					else if (datum is ARRAY)
					{
						bytes = ((ARRAY) datum).toBytes();
					}
					else if (datum is OPAQUE)
					{
						bytes = ((OPAQUE) datum).toBytes();
					}
					else
					{
						bytes = datum.shareBytes();
					}
				}
				else
				{
					DBError.throwSqlException(1, "attempt to convert a Datum to incompatible SQL type");
				}
				return bytes;
			}

		/// <summary>
		/// Wraps raw bytes in the Datum subclass chosen by the internal type code. param3 is the
		/// type name, used only by codes 109 and 111, and param4 switches on CHAR re-encoding for
		/// thin connections.
		/// </summary>
		public   static  Datum makeDatum(OracleConnection param0, sbyte[] param1, int param2, System.String param3, int param4   ) //throws SQLException
			{
				Datum datum = null;
				switch(param2)
				{
					case 96:
					case 999:
						int isThin = (com.ms.vjsharp.lang.StringImpl.equals(param0.getProtocolType(), "thin"))?1:0;
						// Re-encoding happens only when the protocol type is exactly "thin" and
						// param4 is nonzero. Otherwise the bytes are wrapped as they are, using
						// the JDBC character set id.
						if (isThin != 0 && param4 != 0)
						{
							int length = param1.Length;
							if (length <= -1)
							{
								throw new java.lang.NegativeArraySizeException();
							}
							System.Char[] chars = new System.Char[length];
							// Decodes the bytes into chars, reserving one char slot per input
							// byte, before they are re-encoded into the access character set.
							param0.conversion.CHARBytesToJavaChars(param1, param1.Length, chars);
							// The output buffer is sized for the worst case. For example, 10 input
							// bytes with a ratio of 3 reserve 30 bytes. Only the first byteCount
							// bytes, the count actually written, become part of the CHAR.
							int maxBytes = param1.Length * oracle.gss.util.NLSCharacter.getRatio(param0.getDbCsId(), 1);
							if (maxBytes <= -1)
							{
								throw new java.lang.NegativeArraySizeException();
							}
							sbyte[] bytes = new sbyte[maxBytes];
							int byteCount = param0.conversion.javaCharsToCHARBytes(chars, param4, bytes);
							datum = new CHAR(bytes, 0, byteCount, param0.conversion.getAccessCharSetObj());
						}
						else
						{
							datum = new CHAR(param1, CharacterSet.make(param0.getJdbcCsId()));
						}
						break;
					case 1:
					case 8:
						datum = new CHAR(param1, CharacterSet.make(param0.getJdbcCsId()));
						break;
					case 2:
					case 6:
						datum = new NUMBER(param1);
						break;
					case 23:
					case 24:
						datum = new RAW(param1);
						break;
					case 104:
						datum = new ROWID(param1);
						break;
					case 102:
						DBError.throwSqlException(1, "need resolution: do we want to handle ResultSet?");
						break;
					case 12:
						datum = new DATE(param1);
						break;
					case 182:
						datum = new INTERVALYM(param1);
						break;
					case 180:
						datum = new TIMESTAMP(param1);
						break;
					case 181:
						datum = new TIMESTAMPTZ(param1);
						break;
					case 231:
						datum = new TIMESTAMPLTZ(param1);
						break;
					case 113:
						datum = new BLOB((oracle.jdbc.OracleConnection) param0, param1);
						break;
					case 112:
						datum = new CLOB((oracle.jdbc.OracleConnection) param0, param1);
						break;
					case 114:
						datum = new BFILE((oracle.jdbc.OracleConnection) param0, param1);
						break;
					case 109:
						// The descriptor is resolved from the type name and the bytes. Its kind
						// then decides whether the bytes become a STRUCT, an ARRAY or an OPAQUE.
						TypeDescriptor typeDescriptor = TypeDescriptor.getTypeDescriptor(param3, (oracle.jdbc.OracleConnection) param0, param1, 0L);
						if (typeDescriptor is StructDescriptor)
						{
							datum = new STRUCT((StructDescriptor) typeDescriptor, param1, (java.sql.Connection) param0);
						}
						else if (typeDescriptor is ArrayDescriptor)
						{
							datum = new ARRAY((ArrayDescriptor) typeDescriptor, param1, (java.sql.Connection) param0);
						}
						else if (typeDescriptor is OpaqueDescriptor)
						{
							datum = new OPAQUE((OpaqueDescriptor) typeDescriptor, param1, (java.sql.Connection) param0);
						}
						break;
					case 111:
						// getTypeDescriptor may fetch the type from the database and cache it. A
						// REF is built only when the type resolves to a struct descriptor.
						object descriptor = getTypeDescriptor(param3, param0);
						if (descriptor is StructDescriptor)
						{
							datum = new REF((StructDescriptor) descriptor, (java.sql.Connection) param0, param1);
						}
						else
						{
							DBError.throwSqlException(1, "program error: REF points to a non-STRUCT");
						}
						break;
					default:
						DBError.throwSqlException(1, "program error: invalid SQL type code");
						break;
				}
				return datum;
			}

		/// <summary>
		/// Works like makeDatum but for national-character data. CHAR values use the connection's
		/// NCHAR character set, and CLOBs also receive param4.
		/// </summary>
		public   static  Datum makeNDatum(OracleConnection param0, sbyte[] param1, int param2, System.String param3, short param4, int param5   ) //throws SQLException
			{
				Datum datum = null;
				switch(param2)
				{
					case 96:
					case 999:
						// A nonzero param5 smaller than the array trims the CHAR. Example: 10
						// bytes with param5 set to 4 keep the first 4 bytes, while param5 set to 0
						// or 10 keeps all 10.
						if (param5 != 0 && param5 < param1.Length)
						{
							datum = new CHAR(param1, 0, param5, CharacterSet.make(param0.conversion.getNCharSet()));
						}
						else
						{
							datum = new CHAR(param1, CharacterSet.make(param0.conversion.getNCharSet()));
						}
						break;
					case 1:
					case 8:
						datum = new CHAR(param1, CharacterSet.make(param0.conversion.getNCharSet()));
						break;
					case 112:
						datum = new CLOB((oracle.jdbc.OracleConnection) param0, param1, param4);
						break;
					default:
						DBError.throwSqlException(1, "program error: invalid SQL type code");
						break;
				}
				return datum;
			}

		/// <summary>
		/// Builds a Datum from a Java object for an internal type code. Any case that leaves the
		/// datum null raises "Unable to construct a Datum".
		/// </summary>
		public   static  Datum makeDatum(OracleConnection param0, System.Object param1, int param2, System.String param3   ) //throws SQLException
			{
				Datum datum = null;
				switch(param2)
				{
					case 1:
					case 8:
					case 96:
					case 999:
						datum = new CHAR(param1, CharacterSet.make(param0.getJdbcCsId()));
						break;
					case 2:
					case 6:
						datum = new NUMBER(param1);
						break;
					case 23:
					case 24:
						datum = new RAW(param1);
						break;
					case 104:
						datum = new ROWID((sbyte[]) param1);
						break;
					case 102:
						DBError.throwSqlException(1, "need resolution: do we want to handle ResultSet");
						break;
					case 12:
						datum = new DATE(param1);
						break;
					case 180:
						// From this case on, no conversion is done: the object must already be an
						// instance of the matching Datum class. Example: code 113 with a byte
						// array leaves the datum null and raises the error below.
						if (param1 is TIMESTAMP)
						{
							datum = (Datum) param1;
						}
						break;
					case 181:
						if (param1 is TIMESTAMPTZ)
						{
							datum = (Datum) param1;
						}
						break;
					case 231:
						if (param1 is TIMESTAMPLTZ)
						{
							datum = (Datum) param1;
						}
						break;
					case 113:
						if (param1 is BLOB)
						{
							datum = (Datum) param1;
						}
						break;
					case 112:
						if (param1 is CLOB)
						{
							datum = (Datum) param1;
						}
						break;
					case 114:
						if (param1 is BFILE)
						{
							datum = (Datum) param1;
						}
						break;
					case 109:
						if (param1 is STRUCT || param1 is ARRAY || param1 is OPAQUE)
						{
							datum = (Datum) param1;
						}
						break;
					case 111:
						if (param1 is REF)
						{
							datum = (Datum) param1;
						}
						break;
				}
				if (datum == null)
				{
					DBError.throwSqlException(1, "Unable to construct a Datum from the specified input");
				}
				return datum;
			}

		/// <summary>
		/// The table is looked up by the exact Class, so a subclass of a listed type gets -1.
		/// </summary>
		private static int classNumber(java.lang.Class param0  )
			{
				int number = (-1);
				java.lang.Integer entry = (java.lang.Integer) s_classTbl.get(param0);
				if (((object) entry) != null)
				{
					number = entry.intValue();
				}
				return number;
			}

		/// <summary>
		/// Returns the cached descriptor for the resolved name when the connection holds one.
		/// Otherwise it builds a new one and caches it under that name, so a later spelling that
		/// resolves to the same name finds the cache.
		/// </summary>
		public   static  System.Object getTypeDescriptor(System.String param0, OracleConnection param1   ) //throws SQLException
			{
				SQLName sqlName = new SQLName(param0, (oracle.jdbc.OracleConnection) param1);
				System.String name = sqlName.getName();
				object descriptor = param1.getDescriptor(name);
				if (descriptor != null)
				{
					return descriptor;
				}
				OracleTypeADT otype = new OracleTypeADT(name, (java.sql.Connection) param1);
				// The type metadata is first read from the database into otype. otype is then
				// initialized against the connection, and cleanup yields the named type whose code
				// selects the descriptor class.
				param1.db_access.getOracleTypeADT(otype);
				otype.init((oracle.jdbc.@internal.OracleConnection) param1);
				OracleNamedType namedType = otype.cleanup();
				// Code 2003 becomes an ArrayDescriptor, 2002 and 2008 become a StructDescriptor,
				// and 2007 becomes an OpaqueDescriptor.
				switch(((OracleType) namedType).getTypeCode())
				{
					case 2003:
						descriptor = new ArrayDescriptor(sqlName, (OracleTypeCOLLECTION) namedType, (java.sql.Connection) param1);
						break;
					case 2002:
					case 2008:
						descriptor = new StructDescriptor(sqlName, (OracleTypeADT) namedType, (java.sql.Connection) param1);
						break;
					case 2007:
						descriptor = new OpaqueDescriptor(sqlName, (OracleTypeOPAQUE) namedType, (java.sql.Connection) param1);
						break;
					default:
						DBError.throwSqlException(1, "Unrecognized type code");
						break;
				}
				// This line is reached only after a descriptor was built, because unknown codes
				// are sent to DBError in the default case.
				param1.putDescriptor(name, descriptor);
				return descriptor;
			}

		/// <summary>
		/// Reports whether a Datum's class fits an internal type code. Codes missing from the
		/// switch, and 102, return false.
		/// </summary>
		public   static  bool checkDatumType(Datum param0, int param1, System.String param2   ) //throws SQLException
			{
				int matches = 0;
				switch(param1)
				{
					case 1:
					case 8:
					case 96:
					case 999:
						matches = (param0 is CHAR)?1:0;
						break;
					case 2:
					case 6:
						matches = (param0 is NUMBER)?1:0;
						break;
					case 23:
					case 24:
						matches = (param0 is RAW)?1:0;
						break;
					case 104:
						matches = (param0 is ROWID)?1:0;
						break;
					case 12:
						matches = (param0 is DATE)?1:0;
						break;
					case 180:
						matches = (param0 is TIMESTAMP)?1:0;
						break;
					case 181:
						matches = (param0 is TIMESTAMPTZ)?1:0;
						break;
					case 231:
						matches = (param0 is TIMESTAMPLTZ)?1:0;
						break;
					case 113:
						matches = (param0 is BLOB)?1:0;
						break;
					case 112:
						matches = (param0 is CLOB)?1:0;
						break;
					case 114:
						matches = (param0 is BFILE)?1:0;
						break;
					case 111:
						// A REF matches only when its base type name is equal to param2.
						matches = ((param0 is REF) && (com.ms.vjsharp.lang.StringImpl.equals(((REF) param0).getBaseTypeName(), param2)))?1:0;
						break;
					case 109:
						if (param0 is STRUCT)
						{
							// A STRUCT passes when param2 names its type or a type in its
							// hierarchy. ARRAY and OPAQUE must have exactly that type name.
							matches = (((STRUCT) param0).isInHierarchyOf(param2))?1:0;
						}
						else if (param0 is ARRAY)
						{
							matches = (com.ms.vjsharp.lang.StringImpl.equals(((ARRAY) param0).getSQLTypeName(), param2))?1:0;
						}
						else if (param0 is OPAQUE)
						{
							matches = (com.ms.vjsharp.lang.StringImpl.equals(((OPAQUE) param0).getSQLTypeName(), param2))?1:0;
						}
						break;
					case 102:
						matches = 0;
						break;
				}
				return matches != 0;
			}

		public static bool implementsInterface(java.lang.Class param0, java.lang.Class param1  )
			{
				if (((object) param0) == null)
				{
					return false;
				}
				if (((object) param0) == ((object) param1))
				{
					return true;
				}
				java.lang.Class[] interfaces = param0.getInterfaces();
				for (int i = 0; (i) < (interfaces.Length); i = (i) + (1))
				{
					if (((bool) implementsInterface(interfaces[i], param1)))
					{
						return true;
					}
				}
				// getSuperclass gives null at the top of a hierarchy and for interfaces, and the
				// null check above then ends that branch with false.
				return ((bool) implementsInterface(param0.getSuperclass(), param1));
			}

		public   static  Datum makeOracleDatum(OracleConnection param0, System.Object param1, int param2, System.String param3   ) //throws SQLException
			{
				// The caller's type code is first translated by get_internal_type and then handed
				// to the object overload of makeDatum.
				return makeDatum(param0, param1, get_internal_type(param2), param3);
			}

		/// <summary>
		/// Maps the caller's type codes onto the internal codes used by makeDatum and
		/// checkDatumType. Example: 12 becomes 1, which makeDatum turns into a CHAR, and 2004
		/// becomes 113, which requires a BLOB instance. Unlisted codes go to DBError with code 4.
		/// </summary>
		public   static  int get_internal_type(int param0   ) //throws SQLException
			{
				int internalType = 0;
				switch(param0)
				{
					case (-104) :
						internalType = 183;
						break;
					case (-103) :
						internalType = 182;
						break;
					case (-102) :
						internalType = 231;
						break;
					case (-101) :
						internalType = 181;
						break;
					case (-100) :
						internalType = 180;
						break;
					case (-13) :
						internalType = 114;
						break;
					case (-10) :
						internalType = 102;
						break;
					case (-8) :
						internalType = 104;
						break;
					case (-7) :
					case (-6) :
					case (-5) :
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
						internalType = 6;
						break;
					case (-4) :
						internalType = 24;
						break;
					case (-3) :
					case (-2) :
						internalType = 23;
						break;
					case 999:
						internalType = 999;
						break;
					case 1:
						internalType = 96;
						break;
					case 12:
						internalType = 1;
						break;
					case (-1) :
						internalType = 8;
						break;
					case 91:
					case 92:
						internalType = 12;
						break;
					case 93:
						internalType = 180;
						break;
					case 2004:
						internalType = 113;
						break;
					case 2005:
						internalType = 112;
						break;
					case 2002:
					case 2003:
					case 2007:
					case 2008:
						internalType = 109;
						break;
					case 2006:
						internalType = 111;
						break;
					default:
						DBError.throwSqlException(4, "get_internal_type");
						break;
				}
				return internalType;
			}
	}


}
