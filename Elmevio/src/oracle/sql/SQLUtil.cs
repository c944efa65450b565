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

		public   static  System.Object SQLToJava(OracleConnection param0, sbyte[] param1, int param2, System.String param3, java.lang.Class param4  , Dictionary param5 ) //throws SQLException
			{
				// The byte-array overloads always call makeDatum with a zero length, so the thin
				// re-encoding path never runs from here.
				Datum var_0 = makeDatum(param0, param1, param2, param3, 0);
				System.Object var_1 = SQLToJava(param0, var_0, param4, param5);
				return var_1;
			}

		public   static  CustomDatum SQLToJava(OracleConnection param0, sbyte[] param1, int param2, System.String param3, CustomDatumFactory param4  ) //throws SQLException
			{
				Datum var_0 = makeDatum(param0, param1, param2, param3, 0);
				CustomDatum var_1 = param4.create(var_0, param2);
				return var_1;
			}

		public   static  ORAData SQLToJava(OracleConnection param0, sbyte[] param1, int param2, System.String param3, ORADataFactory param4   ) //throws SQLException
			{
				Datum var_0 = makeDatum(param0, param1, param2, param3, 0);
				ORAData var_1 = param4.create(var_0, param2);
				return var_1;
			}

		public   static  System.Object SQLToJava(OracleConnection param0, Datum param1, java.lang.Class param2, Dictionary param3   ) //throws SQLException
			{
				object var_1;
				if (param1 is STRUCT)
				{
					if (((java.lang.Class) param2) == null)
					{
						// Structs ignore the scalar class table. With no target class they go
						// through the type map when one is supplied, and with a target class they
						// are mapped to that class.
						var_1 = ((java.util.Dictionary) param3) == null?param1.toJdbc():((STRUCT) param1).toJdbc(param3);
					}
					else
					{
						var_1 = ((java.util.Dictionary) param3) == null?((STRUCT) param1).toClass(param2):((STRUCT) param1).toClass(param2, param3);
					}
				}
				else if (((java.lang.Class) param2) == null)
				{
					var_1 = param1.toJdbc();
				}
				else
				{
					// The class number selects the accessor to call. An unknown class gives -1 and
					// reaches the default branch.
					int var_2 = classNumber(param2);
					switch(var_2)
					{
						case 0:
							var_1 = param1.stringValue();
							break;
						case 1:
							// Any nonzero numeric value becomes true.
							java.lang.Boolean var_3 = new java.lang.Boolean(param1.longValue() != 0L);
							var_1 = ((object) var_3);
							break;
						case 2:
							// The long value is cast to int, so values outside the int range wrap
							// rather than raise an error.
							java.lang.Integer var_4 = new java.lang.Integer((int) param1.longValue());
							var_1 = ((object) var_4);
							break;
						case 3:
							java.lang.Long var_5 = new java.lang.Long(param1.longValue());
							var_1 = ((object) var_5);
							break;
						case 4:
							java.lang.Float var_6 = new java.lang.Float(param1.bigDecimalValue().floatValue());
							var_1 = ((object) var_6);
							break;
						case 5:
							java.lang.Double var_7 = new java.lang.Double(param1.bigDecimalValue().doubleValue());
							var_1 = ((object) var_7);
							break;
						case 6:
							var_1 = param1.bigDecimalValue();
							break;
						case 7:
							var_1 = param1.dateValue();
							break;
						case 8:
							var_1 = param1.timeValue();
							break;
						case 9:
							var_1 = param1.timestampValue();
							break;
						default:
							var_1 = param1.toJdbc();
							// Fallback for any class not in the lookup table: the value's own
							// class must equal the requested class exactly, or the requested class
							// must be an interface that the value's class implements. Otherwise
							// error 59 is raised.
							if ((object) com.ms.vjsharp.lang.ObjectImpl.getClass(var_1) != (object) param2)
							{
								if (!(((bool) param2.isInterface()) && ((bool) implementsInterface(com.ms.vjsharp.lang.ObjectImpl.getClass(var_1), param2))))
								{
									DBError.throwSqlException(59, "invalid data conversion");
								}
							}
							break;
					}
				}
				return var_1;
			}

		public   static  sbyte[] JavaToSQL(OracleConnection param0, System.Object param1, int param2, System.String param3   ) //throws SQLException
			{
				// A null value maps to null bytes, so no type check or conversion happens for it.
				if (param1 == null)
				{
					return null;
				}
				Datum var_0 = null;
				if (param1 is Datum)
				{
					var_0 = (Datum) param1;
				}
				else if (param1 is ORAData)
				{
					var_0 = ((ORAData) param1).toDatum(param0);
				}
				else if (param1 is CustomDatum)
				{
					var_0 = ((CustomDatum) param1).toDatum(param0);
				}
				else if (param1 is oracle.jdbc2.SQLData)
				{
					var_0 = STRUCT.toSTRUCT(param1, param0);
				}
				if (var_0 != null)
				{
					// A Datum that the application supplied, or one converted from ORAData,
					// CustomDatum or SQLData, must match the target type code and type name. A
					// mismatch nulls it and ends in the "incompatible SQL type" error, not a
					// fallback to makeDatum.
					if (!((bool) checkDatumType(var_0, param2, param3)))
					{
						var_0 = null;
					}
				}
				else
				{
					// Only plain values that are not already Datum-like are converted from the
					// type code. makeDatum throws rather than returning null.
					var_0 = makeDatum(param0, param1, param2, param3);
				}
				sbyte[] var_1 = null;
				if (var_0 != null)
				{
					// Named object types serialize through toBytes(). Every other Datum hands back
					// its backing array via shareBytes().
					if (var_0 is STRUCT)
					{
						var_1 = ((STRUCT) var_0).toBytes();
					}
					else if (var_0 is ARRAY)
					{
						var_1 = ((ARRAY) var_0).toBytes();
					}
					else if (var_0 is OPAQUE)
					{
						var_1 = ((OPAQUE) var_0).toBytes();
					}
					else
					{
						var_1 = var_0.shareBytes();
					}
				}
				else
				{
					DBError.throwSqlException(1, "attempt to convert a Datum to incompatible SQL type");
				}
				return var_1;
			}

		public   static  Datum makeDatum(OracleConnection param0, sbyte[] param1, int param2, System.String param3, int param4   ) //throws SQLException
			{
				Datum var_0 = null;
				switch(param2)
				{
					case 96:
					case 999:
						// The re-encoding path below runs only on the "thin" protocol and only
						// when a nonzero length (param4) is given. Every other case wraps the
						// bytes as-is in the JDBC character set.
						int var_1 = (com.ms.vjsharp.lang.StringImpl.equals(param0.getProtocolType(), "thin"))?1:0;
						if (var_1 != 0 && param4 != 0)
						{
							int var_2 = param1.Length;
							if (var_2 <= -1)
							{
								throw new java.lang.NegativeArraySizeException();
							}
							System.Char[] var_3 = new System.Char[var_2];
							param0.conversion.CHARBytesToJavaChars(param1, param1.Length, var_3);
							// The output buffer is sized for the worst case. For example, 10 input
							// bytes with a ratio of 3 reserve 30 bytes. Only the first var_6
							// bytes, the count actually written, become part of the CHAR.
							int var_4 = param1.Length * oracle.gss.util.NLSCharacter.getRatio(param0.getDbCsId(), 1);
							if (var_4 <= -1)
							{
								throw new java.lang.NegativeArraySizeException();
							}
							sbyte[] var_5 = new sbyte[var_4];
							int var_6 = param0.conversion.javaCharsToCHARBytes(var_3, param4, var_5);
							CHAR var_7 = new CHAR(var_5, 0, var_6, param0.conversion.getAccessCharSetObj());
							var_0 = var_7;
						}
						else
						{
							CHAR var_8 = new CHAR(param1, CharacterSet.make(param0.getJdbcCsId()));
							var_0 = var_8;
						}
						break;
					case 1:
					case 8:
						CHAR var_9 = new CHAR(param1, CharacterSet.make(param0.getJdbcCsId()));
						var_0 = var_9;
						break;
					case 2:
					case 6:
						NUMBER var_10 = new NUMBER(param1);
						var_0 = var_10;
						break;
					case 23:
					case 24:
						RAW var_11 = new RAW(param1);
						var_0 = var_11;
						break;
					case 104:
						ROWID var_12 = new ROWID(param1);
						var_0 = var_12;
						break;
					case 102:
						DBError.throwSqlException(1, "need resolution: do we want to handle ResultSet?");
						break;
					case 12:
						DATE var_13 = new DATE(param1);
						var_0 = var_13;
						break;
					case 182:
						INTERVALYM var_14 = new INTERVALYM(param1);
						var_0 = var_14;
						break;
					case 180:
						TIMESTAMP var_15 = new TIMESTAMP(param1);
						var_0 = var_15;
						break;
					case 181:
						TIMESTAMPTZ var_16 = new TIMESTAMPTZ(param1);
						var_0 = var_16;
						break;
					case 231:
						TIMESTAMPLTZ var_17 = new TIMESTAMPLTZ(param1);
						var_0 = var_17;
						break;
					case 113:
						BLOB var_18 = new BLOB((oracle.jdbc.OracleConnection) param0, param1);
						var_0 = var_18;
						break;
					case 112:
						CLOB var_19 = new CLOB((oracle.jdbc.OracleConnection) param0, param1);
						var_0 = var_19;
						break;
					case 114:
						BFILE var_20 = new BFILE((oracle.jdbc.OracleConnection) param0, param1);
						var_0 = var_20;
						break;
					case 109:
						// For code 109 the descriptor decides the kind of value. If it is none of
						// struct, array or opaque, this case leaves the result null and no error
						// is raised here.
						TypeDescriptor var_21 = TypeDescriptor.getTypeDescriptor(param3, (oracle.jdbc.OracleConnection) param0, param1, 0L);
						if (var_21 is StructDescriptor)
						{
							STRUCT var_22 = new STRUCT((StructDescriptor) var_21, param1, (java.sql.Connection) param0);
							var_0 = var_22;
						}
						else if (var_21 is ArrayDescriptor)
						{
							ARRAY var_23 = new ARRAY((ArrayDescriptor) var_21, param1, (java.sql.Connection) param0);
							var_0 = var_23;
						}
						else if (var_21 is OpaqueDescriptor)
						{
							OPAQUE var_24 = new OPAQUE((OpaqueDescriptor) var_21, param1, (java.sql.Connection) param0);
							var_0 = var_24;
						}
						break;
					case 111:
						// A REF is only valid against a struct type. Any other descriptor raises
						// an error.
						object var_25 = getTypeDescriptor(param3, param0);
						if (var_25 is StructDescriptor)
						{
							REF var_26 = new REF((StructDescriptor) var_25, (java.sql.Connection) param0, param1);
							var_0 = var_26;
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
				return var_0;
			}

		public   static  Datum makeNDatum(OracleConnection param0, sbyte[] param1, int param2, System.String param3, short param4, int param5   ) //throws SQLException
			{
				Datum var_0 = null;
				switch(param2)
				{
					case 96:
					case 999:
						// A nonzero param5 shorter than the buffer truncates the value to its
						// first param5 bytes. Zero, or a value at or beyond the buffer length,
						// keeps all bytes. National character types always use the connection's
						// NCHAR character set.
						if (param5 != 0 && param5 < param1.Length)
						{
							CHAR var_1 = new CHAR(param1, 0, param5, CharacterSet.make(param0.conversion.getNCharSet()));
							var_0 = var_1;
						}
						else
						{
							CHAR var_2 = new CHAR(param1, CharacterSet.make(param0.conversion.getNCharSet()));
							var_0 = var_2;
						}
						break;
					case 1:
					case 8:
						CHAR var_3 = new CHAR(param1, CharacterSet.make(param0.conversion.getNCharSet()));
						var_0 = var_3;
						break;
					case 112:
						CLOB var_4 = new CLOB((oracle.jdbc.OracleConnection) param0, param1, param4);
						var_0 = var_4;
						break;
					default:
						DBError.throwSqlException(1, "program error: invalid SQL type code");
						break;
				}
				return var_0;
			}

		public   static  Datum makeDatum(OracleConnection param0, System.Object param1, int param2, System.String param3   ) //throws SQLException
			{
				Datum var_0 = null;
				switch(param2)
				{
					case 1:
					case 8:
					case 96:
					case 999:
						CHAR var_1 = new CHAR(param1, CharacterSet.make(param0.getJdbcCsId()));
						var_0 = var_1;
						break;
					case 2:
					case 6:
						NUMBER var_2 = new NUMBER(param1);
						var_0 = var_2;
						break;
					case 23:
					case 24:
						RAW var_3 = new RAW(param1);
						var_0 = var_3;
						break;
					case 104:
						ROWID var_4 = new ROWID((sbyte[]) param1);
						var_0 = var_4;
						break;
					case 102:
						DBError.throwSqlException(1, "need resolution: do we want to handle ResultSet");
						break;
					case 12:
						DATE var_5 = new DATE(param1);
						var_0 = var_5;
						// For timestamp, LOB, file and named-object codes the input must already
						// be the matching Datum. Nothing is converted, and a mismatch falls
						// through to the single null check below.
						break;
					case 180:
						if (param1 is TIMESTAMP)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 181:
						if (param1 is TIMESTAMPTZ)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 231:
						if (param1 is TIMESTAMPLTZ)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 113:
						if (param1 is BLOB)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 112:
						if (param1 is CLOB)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 114:
						if (param1 is BFILE)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 109:
						if (param1 is STRUCT || param1 is ARRAY || param1 is OPAQUE)
						{
							var_0 = (Datum) param1;
						}
						break;
					case 111:
						if (param1 is REF)
						{
							var_0 = (Datum) param1;
						}
						break;
				}
				if (var_0 == null)
				{
					DBError.throwSqlException(1, "Unable to construct a Datum from the specified input");
				}
				return var_0;
			}

		private static int classNumber(java.lang.Class param0  )
			{
				int var_0 = (-1);
				// The lookup requires s_classTbl to be populated, and a class missing from it
				// yields -1.
				java.lang.Integer var_1 = (java.lang.Integer) s_classTbl.get(param0);
				if (((object) var_1) != null)
				{
					var_0 = var_1.intValue();
				}
				return var_0;
			}

		public   static  System.Object getTypeDescriptor(System.String param0, OracleConnection param1   ) //throws SQLException
			{
				SQLName var_1 = new SQLName(param0, (oracle.jdbc.OracleConnection) param1);
				SQLName var_2 = var_1;
				System.String var_3 = var_2.getName();
				// The connection caches descriptors by the resolved SQLName name. A hit skips the
				// metadata round trip, and every newly built descriptor is stored before it is
				// returned.
				object var_4 = param1.getDescriptor(var_3);
				if (var_4 != null)
				{
					return var_4;
				}
				OracleTypeADT var_5 = new OracleTypeADT(var_3, (java.sql.Connection) param1);
				OracleTypeADT var_6 = var_5;
				param1.db_access.getOracleTypeADT(var_6);
				var_6.init((oracle.jdbc.@internal.OracleConnection) param1);
				OracleNamedType var_7 = var_6.cleanup();
				switch(((OracleType) var_7).getTypeCode())
				{
					// Collection codes give array descriptors. Both 2002 and 2008 give struct
					// descriptors, and 2007 gives opaque ones. Any other code throws before
					// anything is cached.
					case 2003:
						ArrayDescriptor var_8 = new ArrayDescriptor(var_2, (OracleTypeCOLLECTION) var_7, (java.sql.Connection) param1);
						var_4 = var_8;
						break;
					case 2002:
					case 2008:
						StructDescriptor var_9 = new StructDescriptor(var_2, (OracleTypeADT) var_7, (java.sql.Connection) param1);
						var_4 = var_9;
						break;
					case 2007:
						OpaqueDescriptor var_10 = new OpaqueDescriptor(var_2, (OracleTypeOPAQUE) var_7, (java.sql.Connection) param1);
						var_4 = var_10;
						break;
					default:
						DBError.throwSqlException(1, "Unrecognized type code");
						break;
				}
				param1.putDescriptor(var_3, var_4);
				return var_4;
			}

		public   static  bool checkDatumType(Datum param0, int param1, System.String param2   ) //throws SQLException
			{
				int var_0 = 0;
				switch(param1)
				{
					case 1:
					case 8:
					case 96:
					case 999:
						var_0 = (param0 is CHAR)?1:0;
						break;
					case 2:
					case 6:
						var_0 = (param0 is NUMBER)?1:0;
						break;
					case 23:
					case 24:
						var_0 = (param0 is RAW)?1:0;
						break;
					case 104:
						var_0 = (param0 is ROWID)?1:0;
						break;
					case 12:
						var_0 = (param0 is DATE)?1:0;
						break;
					case 180:
						var_0 = (param0 is TIMESTAMP)?1:0;
						break;
					case 181:
						var_0 = (param0 is TIMESTAMPTZ)?1:0;
						break;
					case 231:
						var_0 = (param0 is TIMESTAMPLTZ)?1:0;
						break;
					case 113:
						var_0 = (param0 is BLOB)?1:0;
						break;
					case 112:
						var_0 = (param0 is CLOB)?1:0;
						break;
					case 114:
						var_0 = (param0 is BFILE)?1:0;
						break;
					case 111:
						// A REF matches only when its base type name equals param2 exactly. A
						// struct matches param2 or any type in its hierarchy, while arrays and
						// opaques need an exact SQL type name.
						var_0 = ((param0 is REF) && (com.ms.vjsharp.lang.StringImpl.equals(((REF) param0).getBaseTypeName(), param2)))?1:0;
						break;
					case 109:
						if (param0 is STRUCT)
						{
							var_0 = (((STRUCT) param0).isInHierarchyOf(param2))?1:0;
						}
						else if (param0 is ARRAY)
						{
							var_0 = (com.ms.vjsharp.lang.StringImpl.equals(((ARRAY) param0).getSQLTypeName(), param2))?1:0;
						}
						else if (param0 is OPAQUE)
						{
							var_0 = (com.ms.vjsharp.lang.StringImpl.equals(((OPAQUE) param0).getSQLTypeName(), param2))?1:0;
						}
						break;
					// Code 102 and any code not listed here are never compatible.
					case 102:
						var_0 = 0;
						break;
				}
				return var_0 != 0;
			}

		/// <summary>
		/// Depth-first walk over the declared interfaces, then the superclass chain. It ends when
		/// getSuperclass() yields null and returns false for a null start class.
		/// </summary>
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
				java.lang.Class[] var_0 = param0.getInterfaces();
				for (int var_1 = 0; (var_1) < (var_0.Length); var_1 = (var_1) + (1))
				{
					if (((bool) implementsInterface(var_0[var_1], param1)))
					{
						return true;
					}
				}
				return ((bool) implementsInterface(param0.getSuperclass(), param1));
			}

		/// <summary>
		/// JDBC type codes are translated to internal codes before the object-based makeDatum runs.
		/// </summary>
		public   static  Datum makeOracleDatum(OracleConnection param0, System.Object param1, int param2, System.String param3   ) //throws SQLException
			{
				Datum var_0 = makeDatum(param0, param1, get_internal_type(param2), param3);
				return var_0;
			}

		public   static  int get_internal_type(int param0   ) //throws SQLException
			{
				int var_0 = 0;
				switch(param0)
				{
					// Converts a standard JDBC type code into the internal code used by makeDatum
					// and checkDatumType. For example, VARCHAR (12) becomes 1, CHAR (1) becomes
					// 96, and LONGVARCHAR (-1) becomes 8. All numeric and bit codes collapse to 6.
					case (-104) :
						var_0 = 183;
						break;
					case (-103) :
						var_0 = 182;
						break;
					case (-102) :
						var_0 = 231;
						break;
					case (-101) :
						var_0 = 181;
						break;
					case (-100) :
						var_0 = 180;
						break;
					case (-13) :
						var_0 = 114;
						break;
					case (-10) :
						var_0 = 102;
						break;
					case (-8) :
						var_0 = 104;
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
						var_0 = 6;
						break;
					case (-4) :
						var_0 = 24;
						break;
					case (-3) :
					case (-2) :
						var_0 = 23;
						break;
					case 999:
						var_0 = 999;
						break;
					case 1:
						var_0 = 96;
						break;
					case 12:
						var_0 = 1;
						break;
					case (-1) :
						var_0 = 8;
						break;
					// DATE (91) and TIME (92) both map to the same internal date code 12, while
					// TIMESTAMP (93) maps to 180.
					case 91:
					case 92:
						var_0 = 12;
						break;
					case 93:
						var_0 = 180;
						break;
					case 2004:
						var_0 = 113;
						break;
					case 2005:
						var_0 = 112;
						break;
					// Struct, array, opaque and code 2008 all map to 109. The named type then has
					// to be resolved from the type name.
					case 2002:
					case 2003:
					case 2007:
					case 2008:
						var_0 = 109;
						break;
					case 2006:
						var_0 = 111;
						break;
					default:
						// Unknown JDBC codes raise error 4 rather than returning 0.
						DBError.throwSqlException(4, "get_internal_type");
						break;
				}
				return var_0;
			}
	}


}
