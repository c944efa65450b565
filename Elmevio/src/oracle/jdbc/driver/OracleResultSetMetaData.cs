/*
 * Answers column metadata questions for a statement's result, using the column descriptions from
 * the statement's getDBDescription array; each constructor calls describe on the statement before
 * any lookup. Callers number columns from 1, and m_beginColumnIndex shifts that number so leading
 * descriptions before the offset are hidden from the count and from lookups. getValidColumnIndex
 * does that shift and range check for the lookups that read a description. getColumnType maps the
 * database's type codes to reported codes, and isCaseSensitive, isSearchable, isCurrency and
 * getColumnTypeName build on that mapped code rather than on the raw one. Several answers are
 * fixed and do not depend on the column at all.
 */
using System;
using java.math;
using java.lang;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.jdbc.dbaccess;
using oracle.gss.util;
using oracle.sql;
using oracle.jdbc.oracore;

namespace oracle.jdbc.driver
{
    /// <summary>
    /// Holds no cached copy of the descriptions; every call reads the statement's current
    /// description array again.
    /// </summary>
    public class OracleResultSetMetaData : oracle.jdbc.@internal.OracleResultSetMetaData
    {
        // column type codes as described by the database
        private const int DB_VARCHAR2 = 1;
        private const int DB_NUMBER = 2;
        private const int DB_VARNUM = 6;
        private const int DB_LONG = 8;
        private const int DB_DATE = 12;
        private const int DB_RAW = 23;
        private const int DB_LONG_RAW = 24;
        private const int DB_CHAR = 96;
        private const int DB_CURSOR = 102;
        private const int DB_ROWID = 104;
        private const int DB_NAMED_TYPE = 109;
        private const int DB_REF = 111;
        private const int DB_CLOB = 112;
        private const int DB_BLOB = 113;
        private const int DB_BFILE = 114;
        private const int DB_TIMESTAMP = 180;
        private const int DB_TIMESTAMPTZ = 181;
        private const int DB_INTERVALYM = 182;
        private const int DB_INTERVALDS = 183;
        private const int DB_TIMESTAMPLTZ = 231;
        private const int DB_MRSET = 999;

        // column type codes as reported to callers
        private const int TYPE_CHAR = 1;
        private const int TYPE_NUMERIC = 2;
        private const int TYPE_FLOAT = 6;
        private const int TYPE_VARCHAR = 12;
        private const int TYPE_DATE = 91;
        private const int TYPE_TIMESTAMP = 93;
        private const int TYPE_LONGVARCHAR = -1;
        private const int TYPE_VARBINARY = -3;
        private const int TYPE_LONGVARBINARY = -4;
        private const int TYPE_ROWID = -8;
        private const int TYPE_CURSOR = -10;
        private const int TYPE_BFILE = -13;
        private const int TYPE_TIMESTAMPTZ = -101;
        private const int TYPE_TIMESTAMPLTZ = -102;
        private const int TYPE_INTERVALYM = -103;
        private const int TYPE_INTERVALDS = -104;
        private const int TYPE_OTHER = 1111;
        private const int TYPE_STRUCT = 2002;
        private const int TYPE_ARRAY = 2003;
        private const int TYPE_BLOB = 2004;
        private const int TYPE_CLOB = 2005;
        private const int TYPE_REF = 2006;
        private const int TYPE_OPAQUE = 2007;
        private const int TYPE_JAVA_STRUCT = 2008;

        /// <summary>
        /// COLUMN_NO_NULLS and COLUMN_NULLABLE are the two values isNullable returns, NCHAR_FLAG is
        /// a bit tested in a description's contflag, and FORM_OF_USE_NCHAR is compared with its
        /// FormOfUse.
        /// </summary>
        private const int COLUMN_NO_NULLS = 0;
        private const int COLUMN_NULLABLE = 1;
        private const int NCHAR_FLAG = 4096;
        private const int FORM_OF_USE_NCHAR = 2;
        private const int CS_RATIO_CHAR = 1;

        /// <summary>
        /// connection is used for the character-set ids, the compatibility flags and the type maps,
        /// while statement supplies the column descriptions.
        /// </summary>
        public oracle.jdbc.@internal.OracleConnection connection;
        public oracle.jdbc.@internal.OracleStatement statement;
        /// <summary>
        /// Number of leading descriptions skipped; with a value of 2, caller column 1 reads
        /// description index 2.
        /// </summary>
        public int m_beginColumnIndex;

		/// <summary>
		/// Calls describe before anything reads the descriptions, and hides no leading columns.
		/// </summary>
		public OracleResultSetMetaData(oracle.jdbc.@internal.OracleConnection connection, oracle.jdbc.@internal.OracleStatement statement)
		{
			this.connection = connection;
			this.statement = statement;
			statement.describe();
            m_beginColumnIndex = 0;
		}

		/// <summary>
		/// The third argument becomes the offset directly and is not checked against the
		/// description count here.
		/// </summary>
		public OracleResultSetMetaData(oracle.jdbc.@internal.OracleConnection connection, oracle.jdbc.@internal.OracleStatement statement, int columnIndex)
        {
            this.connection = connection;
            this.statement = statement;
            statement.describe();
            m_beginColumnIndex = columnIndex;
		}

		/// <summary>
		/// Reaches the statement through the result set and the connection through that statement,
		/// and takes the hidden-column count from the result set's first user column index.
		/// </summary>
		public OracleResultSetMetaData(oracle.jdbc.@internal.OracleResultSet resultSet)
		{
			statement = (oracle.jdbc.@internal.OracleStatement)((oracle.jdbc.OracleResultSet)resultSet).getStatement();
			connection = (oracle.jdbc.@internal.OracleConnection)((oracle.jdbc.OracleStatement)statement).getConnection();
			statement.describe();
            m_beginColumnIndex = resultSet.getFirstUserColumnIndex();
		}

		public virtual int getColumnCount()
		{
			// With 5 descriptions and an offset of 1 the count is 4; no range check happens here.
			return (statement.getDBDescription().Length - m_beginColumnIndex);
		}
		
        public virtual bool isAutoIncrement(int column)
		{
            return false;
		}

		private int getValidColumnIndex(int column)
		{
			// Column 1 with an offset of 2 gives index 2; column 0 with an offset of 0 gives -1,
			// which fails the check below and raises error 3.
			int columnIndex = column + m_beginColumnIndex - 1;
			if (columnIndex < 0 || columnIndex >= statement.getDBDescription().Length)
				oracle.jdbc.dbaccess.DBError.throwSqlException(3,"getValidColumnIndex");
			return columnIndex;
		}

		public virtual bool isCaseSensitive(int column)
		{
			// Goes through getColumnType, so an out-of-range column raises the index error there.
			switch(getColumnType(column))
            {
			case TYPE_CHAR:
			case TYPE_VARCHAR:
			case TYPE_LONGVARCHAR:
				return true; // case sensitive
			default:
				return false; // case insensitive
			}
		}

		public virtual bool isSearchable(int column)
		{
			switch(getColumnType(column))
            {
			case TYPE_LONGVARBINARY:
			case TYPE_LONGVARCHAR:
			case TYPE_BLOB:
			case TYPE_CLOB:
			case TYPE_BFILE:
			case TYPE_STRUCT:
			case TYPE_JAVA_STRUCT:
			case TYPE_OPAQUE:
			case TYPE_ARRAY:
			case TYPE_REF:
			case TYPE_CURSOR:
				return false; // not searchable
			default:
				return true; // searchable
			}
		}

		/// <summary>
		/// Only the NUMERIC code counts; a NUMBER column reported as FLOAT gives false.
		/// </summary>
		public virtual bool isCurrency(int column)
		{
			switch(getColumnType(column))
            {
			case TYPE_NUMERIC:
				return true; // currency
			default:
				return false; // not currency
			}
		}

		public virtual int isNullable(int column)
		{
			int columnIndex = getValidColumnIndex(column);
			// Reads the description's nullable flag and turns it into one of the two int results.
			if (statement.getDBDescription()[columnIndex].nullable)
				return COLUMN_NULLABLE;
			return COLUMN_NO_NULLS;
		}

		public virtual bool isSigned(int column)
		{
			return true;
		}

		public virtual int getColumnDisplaySize(int column)
		{
			int columnIndex = getValidColumnIndex(column);
			DBColumn col = statement.getDBDescription()[columnIndex];
			// When the NCHAR bit is set, the byte length is divided by the character ratio of the
			// database character set, or of the national one when FormOfUse is the NCHAR form; a
			// max_length of 40 with a ratio of 2 gives 20, and division truncates.
			if( ( col.contflag& NCHAR_FLAG) == NCHAR_FLAG )
			  return col.max_length/NLSCharacter.getRatio((col.FormOfUse!=FORM_OF_USE_NCHAR)? ((OracleConnection)connection).getDbCsId():((OracleConnection)connection).getNCsId(), CS_RATIO_CHAR) ;
			else
			  return col.max_length;
		}

		public virtual int getColumnByteSize(int column)
		{
		    int columnIndex = getValidColumnIndex(column);
		    // Returns max_length unchanged, so it equals getColumnDisplaySize unless the NCHAR bit
		    // is set.
		    return statement.getDBDescription()[columnIndex].max_length;	  
		}


		public virtual string getColumnLabel(int column)
		{
			// A column's label is always its described name.
			return getColumnName(column);
		}

		public virtual string getColumnName(int column)
		{
			int columnIndex = getValidColumnIndex(column);
			return statement.getDBDescription()[columnIndex].name;
		}

		public virtual string getSchemaName(int column)
		{
			return "";
		}

		public virtual int getPrecision(int column)
		{
			int columnIndex = getValidColumnIndex(column);
            int sqlType = statement.getDBDescription()[columnIndex].type;	
            // Switches on the raw database code, not the mapped one.
            switch (sqlType)
            {
                case DB_CLOB:
                case DB_BLOB:
                    // LOB precision is parsed from the string the database metadata class
                    // supplies, so a non-numeric value fails in parseInt.
                    return Integer.parseInt(oracle.jdbc.OracleDatabaseMetaData.getLobPrecision()); // from DMD
                case DB_LONG:
                case DB_LONG_RAW:
                    return int.MaxValue;
                // Character columns report their maximum length as precision.
                case DB_VARCHAR2:
                case DB_CHAR:                
                    return (int) statement.getDBDescription()[columnIndex].max_length;
                default:
                    return (int) statement.getDBDescription()[columnIndex].precision;
            }
        }

		public virtual int getScale(int column)
		{
			int columnIndex = getValidColumnIndex(column);
			return (int) statement.getDBDescription()[columnIndex].scale;
		}

		public virtual string getTableName(int column)
		{
			return "";
		}

		public virtual string getCatalogName(int column)
		{
			return "";
		}

		public virtual int getColumnType(int column)
		{
			int columnIndex = getValidColumnIndex(column);
            int type = statement.getDBDescription()[columnIndex].type;	
            switch (type)
            {
                case DB_CHAR:
                    return TYPE_CHAR;
                case DB_VARCHAR2:
                    return TYPE_VARCHAR;
                case DB_LONG:
                    return TYPE_LONGVARCHAR;
                case DB_NUMBER:
                case DB_VARNUM:
                {
                    // A NUMBER or VARNUM column is reported as FLOAT only when the connection's
                    // compliance flag is set, precision is nonzero and scale is -127; all other
                    // number columns are NUMERIC.
                    if (((OracleStatement)statement).connection.m_j2ee13Compliant == true && 
                           statement.getDBDescription()[columnIndex].precision != 0 &&
                        statement.getDBDescription()[columnIndex].scale == -127)
                        return TYPE_FLOAT;
                    else
                        return TYPE_NUMERIC;
                }                              
            	case DB_RAW:
                    return TYPE_VARBINARY;
                case DB_LONG_RAW:
                    return TYPE_LONGVARBINARY;
                case DB_ROWID:
                    return TYPE_ROWID;
                case DB_CURSOR:
                    return TYPE_CURSOR;
                case DB_DATE:
                    // DATE columns are reported as TIMESTAMP when the connection's m_v8compatible
                    // flag is set.
                    if (((OracleConnection)connection).m_v8compatible)
                        return TYPE_TIMESTAMP;
                    else
                        return TYPE_DATE;
                case DB_TIMESTAMP:
                    return TYPE_TIMESTAMP;
                case DB_TIMESTAMPTZ:
                    return TYPE_TIMESTAMPTZ;
                case DB_TIMESTAMPLTZ:
                    return TYPE_TIMESTAMPLTZ;
                case DB_BLOB:
                    return TYPE_BLOB;
                case DB_CLOB:
                    return TYPE_CLOB;
                case DB_BFILE:
                    return TYPE_BFILE;

                case DB_NAMED_TYPE:
                {
                    // The column's type object is looked up by full name through TypeDescriptor,
                    // and that descriptor's own code is returned, so one database code can yield
                    // several reported codes.
                    OracleNamedType type1 = (OracleNamedType)statement.getDBDescription()[columnIndex].otype;
                    TypeDescriptor descriptor = oracle.sql.TypeDescriptor.getTypeDescriptor(type1.getFullName(), (oracle.jdbc.OracleConnection)(OracleConnection)connection);
                    if(descriptor != null)
                    {
                        return descriptor.getTypeCode();
                    }
                    else
                    {
						oracle.jdbc.dbaccess.DBError.throwSqlException(60,null);//not supported 
						return -1; // never reach
                    }
                }

                case DB_REF:
                    return TYPE_REF;
				case DB_INTERVALYM:
					return TYPE_INTERVALYM;
				case DB_INTERVALDS:
					return TYPE_INTERVALDS;

				default:
				    break;
            }
            // Database codes not listed above, including DB_MRSET, fall through to TYPE_OTHER.
            return TYPE_OTHER;
		}

		public virtual string getColumnTypeName(int column)
		{
			// Naming starts from the mapped code, so a DATE column reported as TIMESTAMP on a
			// v8-compatible connection is named "DATE" again below.
			int sType = getColumnType(column);
			// names hardcoded from docs:
			switch(sType)
			{
			case TYPE_VARBINARY:
				return "RAW";
			case TYPE_CHAR:
				return "CHAR";
			case TYPE_LONGVARBINARY:
				return "LONG RAW";
			case TYPE_LONGVARCHAR:
				return "LONG";
			case TYPE_NUMERIC:
				return "NUMBER";
			case TYPE_FLOAT:
				return "FLOAT";
			case TYPE_VARCHAR:
				return "VARCHAR2";
			case TYPE_ROWID:
				return "ROWID";
			case TYPE_DATE:
				return "DATE";
			case TYPE_TIMESTAMP:
				if(((OracleConnection)connection).m_v8compatible )
					return "DATE" ;
				else
					return "TIMESTAMP" ;
            case TYPE_TIMESTAMPTZ:
                return "TIMESTAMPTZ";
            case TYPE_TIMESTAMPLTZ:
                return "TIMESTAMPLTZ";

		    case TYPE_INTERVALDS:
		    	return "INTERVALDS";

            case TYPE_INTERVALYM:
            	return "INTERVALYM";

            case TYPE_BLOB:
                return "BLOB";
            case TYPE_BFILE:
                return "BFILE";
            case TYPE_CLOB:
                return "CLOB";
            case TYPE_CURSOR:
                return "REFCURSOR";

            // Object-valued columns are named by their type's full name, read from the
            // description's otype.
            case TYPE_STRUCT:
            case TYPE_ARRAY:
            case TYPE_OPAQUE:
            case TYPE_JAVA_STRUCT:
            {
                // return name of object type
                int colIndex = getValidColumnIndex(column);
                OracleTypeADT type = (OracleTypeADT)statement.getDBDescription()[colIndex].otype;
                return ((OracleNamedType)type).getFullName();
            }

            case TYPE_REF:
            {
                // return name of object type
                int colIndex = getValidColumnIndex(column);
                OracleTypeADT type = (OracleTypeADT)statement.getDBDescription()[colIndex].otype;
                return ((OracleNamedType)type).getFullName();
            }
            default:
                break;
		    }
		    // Codes without a name, such as TYPE_OTHER, give null.
		    return null;
        }

		/// <summary>
		/// The three writability answers are constants and ignore the column, including its
		/// validity.
		/// </summary>
		public virtual bool isReadOnly(int column)
		{
			return false;
		}

		public virtual bool isWritable(int column)
		{
			return true;
		}

		public virtual bool isDefinitelyWritable(int column)
		{// no updates allowed
			return false;
		}

		/// <summary>
		/// Works from the raw database code, so the results can differ from getColumnType: DATE is
		/// always java.sql.Timestamp whatever the compatibility flag.
		/// </summary>
		public virtual string getColumnClassName(int column)
		{
			int columnIndex = getValidColumnIndex(column);
            int sqlType = statement.getDBDescription()[columnIndex].type;	
		    switch(sqlType)
            {
			case DB_VARCHAR2:
			case DB_LONG:
			case DB_CHAR:
			// DB_MRSET maps to String here although getColumnType reports it as TYPE_OTHER.
			case DB_MRSET:
				return "java.lang.String";
			case DB_NUMBER:
			case DB_VARNUM:
				return "java.math.BigDecimal";
            case DB_RAW:
            case DB_LONG_RAW:
                return "byte[]";
            case DB_DATE:
                return "java.sql.Timestamp";
			case DB_TIMESTAMP:
                return "oracle.sql.TIMESTAMP";
			case DB_TIMESTAMPTZ:
                return "oracle.sql.TIMESTAMPTZ";
			case DB_TIMESTAMPLTZ:
                return "oracle.sql.TIMESTAMPLTZ";
		    case DB_INTERVALYM:
		        return "oracle.sql.INTERVALYM";
            case DB_ROWID:
                return "oracle.sql.ROWID";
            case DB_BLOB:
                return "oracle.sql.BLOB";
            case DB_CLOB:
                return "oracle.sql.CLOB";
            case DB_BFILE:
                return "oracle.sql.BFILE";
            case DB_CURSOR:
                return "oracle.jdbc.driver.OracleResultSet";
            case DB_NAMED_TYPE:
                // Named types need the mapped code to tell arrays, opaque values and structures
                // apart.
                switch (getColumnType(column))
                {
                case TYPE_ARRAY:
                    return "oracle.sql.ARRAY";
                case TYPE_OPAQUE:
                    return "oracle.sql.OPAQUE";
                case TYPE_JAVA_STRUCT:
                {
                    OracleNamedType namedType = (OracleNamedType)statement.getDBDescription()[columnIndex].otype;
                    // A mapping in the connection's Java object type map, keyed by full type name,
                    // takes precedence; otherwise StructDescriptor is asked using the schema and
                    // simple name.
                    java.util.Dictionary javaObjectMap = connection.getJavaObjectTypeMap();
                    if (javaObjectMap != null)
                    {
                        Class javaClass = (Class)javaObjectMap.get(namedType.getFullName());
                        if (javaClass != null)
                            return javaClass.getName();
                    }
                    return oracle.sql.StructDescriptor.getJavaObjectClassName((java.sql.Connection)connection, namedType.getSchemaName(), namedType.getSimpleName());
                }
                case TYPE_STRUCT:
                {
                    // A class registered in the connection's type map under the full type name
                    // wins; otherwise the generic STRUCT class name is returned.
                    java.util.Dictionary typeMap = connection.getTypeMap();
                    if (typeMap != null)
                    {
                        Class structClass = (Class)typeMap.get(((OracleNamedType)statement.getDBDescription()[columnIndex].otype).getFullName());
                        if (structClass != null)
                            return structClass.getName();
                    }
                    return "oracle.sql.STRUCT";
                }
                default:
                    // Any other mapped code for a named type raises error 1.
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
                    return "oracle.sql.REF";
                }
            // Interval day-to-second and any other unlisted raw code reach the null result below.
            case DB_REF:
                {
                    return "oracle.sql.REF"; 
                }
            default:
                break;
            }
            return null;
        }

        public virtual bool isNCHAR(int column)
        {
			int columnIndex = getValidColumnIndex(column);
			// Decided by FormOfUse alone, whereas getColumnDisplaySize also tests the contflag
			// bit.
			if (statement.getDBDescription()[columnIndex].FormOfUse != FORM_OF_USE_NCHAR)
				return false;
			return true;
        }
	};
}
