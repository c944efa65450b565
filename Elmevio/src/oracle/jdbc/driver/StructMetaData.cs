/*
 * Answers column-metadata questions about the attributes of an object type, treating each
 * attribute as a 1-based column. The constructor takes a StructDescriptor, pulls out its
 * OracleTypeADT and that type's attribute type array, and keeps all three. The array's length is
 * the column count. Most per-column methods first go through getValidColumnIndex, which turns the
 * column number into an array index or raises an error, and then inspect the attribute's
 * OracleType subclass or its type code. Several answers are fixed constants that ignore the
 * column, and the type and class names come from switches over the type code.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
    [JavaInterfaces("1;oracle/jdbc/internal/StructMetaData;")]
    public class StructMetaData : oracle.jdbc.@internal.StructMetaData
	{
		[JavaFlags(0)]
	  public oracle.sql.StructDescriptor m_desc;
		[JavaFlags(0)]
	  public oracle.jdbc.oracore.OracleTypeADT m_otype;
		/// <summary>
		/// Attribute types in declaration order; index 0 is column 1, and the length bounds every
		/// column check.
		/// </summary>
		[JavaFlags(0)]
	  public oracle.jdbc.oracore.OracleType[] m_types;
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public StructMetaData(oracle.sql.StructDescriptor descriptor)
		{
		  // A null descriptor is reported through DBError before any dereference of it.
		  if (descriptor == null) 
		  {
			oracle.jdbc.dbaccess.DBError.throwSqlException(1, "illegal operation: descriptor is null");
		  }
		  this.m_desc = descriptor;
		  this.m_otype = descriptor.getOracleTypeADT();
		  this.m_types = this.m_otype.getAttrTypes();
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getColumnCount()
		{
		  return this.m_types.Length;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isAutoIncrement(int column)
		{
		  return false;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isSearchable(int column)
		{
		  return false;
		}
	  
		/// <summary>
		/// True only for NUMBER and FLOAT attributes; any other OracleType subclass gives false.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isCurrency(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  if (!(this.m_types[index] is oracle.jdbc.oracore.OracleTypeNUMBER) && !(this.m_types[index] is oracle.jdbc.oracore.OracleTypeFLOAT)) {
			return false;
		  }
		  return true;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isCaseSensitive(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  return this.m_types[index] is oracle.jdbc.oracore.OracleTypeCHAR;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int isNullable(int column)
		{
		  return 1;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isSigned(int column)
		{
		  return true;
		}
	  
		/// <summary>
		/// Only CHAR and RAW attributes carry a length here; every other attribute reports 0.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getColumnDisplaySize(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  if (this.m_types[index] is oracle.jdbc.oracore.OracleTypeCHAR) {
			return ((oracle.jdbc.oracore.OracleTypeCHAR)this.m_types[index]).getLength();
		  }
		  if (this.m_types[index] is oracle.jdbc.oracore.OracleTypeRAW) {
			return ((oracle.jdbc.oracore.OracleTypeRAW)this.m_types[index]).getLength();
		  }
		  return 0;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getColumnLabel(int column)
		{
		  return this.getColumnName(column);
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getColumnName(int column)
		{
		  // Called only for its range check; its returned index is discarded.
		  this.getValidColumnIndex(column);
		  return this.m_otype.getAttributeName(column);
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getSchemaName(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  if (this.m_types[index] is oracle.jdbc.oracore.OracleTypeADT) {
			return ((oracle.jdbc.oracore.OracleTypeADT)this.m_types[index]).getSchemaName();
		  }
		  // Attributes that are not object types report an empty schema name, not null.
		  return "";
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getPrecision(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  return this.m_types[index].getPrecision();
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getScale(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  return this.m_types[index].getScale();
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getTableName(int column)
		{
		  return null;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getCatalogName(int column)
		{
		  return null;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getColumnType(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  return this.m_types[index].getTypeCode();
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getColumnTypeName(int column)
		{
		  // getColumnType already validates the column; the second call is made to get the array
		  // index needed for the REF and ADT casts below.
		  int typeCode = this.getColumnType(column);
		  int index = this.getValidColumnIndex(column);
		  switch (typeCode)
		  {
			case -104:
			{
			  return "INTERVALDS";
			}
			case -103:
			{
			  return "INTERVALYM";
			}
			case -102:
			{
			  return "TIMESTAMPLTZ";
			}
			case -101:
			{
			  return "TIMESTAMPTZ";
			}
			case -13:
			{
			  return "BFILE";
			}
			case -2:
			{
			  return "RAW";
			}
			case 2:
			{
			  return "NUMBER";
			}
			case 1:
			{
			  return "CHAR";
			}
			case 12:
			{
			  return "VARCHAR";
			}
			case 6:
			{
			  return "FLOAT";
			}
			case 8:
			{
			  return "DOUBLE";
			}
			case 3:
			{
			  return "DECIMAL";
			}
			case 91:
			{
			  return "DATE";
			}
			case 93:
			{
			  return "TIMESTAMP";
			}
			case 2004:
			{
			  return "BLOB";
			}
			case 2005:
			{
			  return "CLOB";
			}
			case 2006:
			{
			  // REF columns are named "REF " followed by the referenced type's full name, which
			  // may trigger a name lookup through the type's parent.
			  java.lang.StringBuffer buffer = new java.lang.StringBuffer("REF ");
			  return buffer.append(((oracle.jdbc.oracore.OracleTypeREF)this.m_types[index]).getFullName()).ToString();
			}
			// These codes all denote named object-like types, so the attribute is cast to
			// OracleTypeADT and its full name is returned; unlisted codes fall to null.
			case 2002:
			case 2003:
			case 2007:
			case 2008:
			{
			  return ((oracle.jdbc.oracore.OracleTypeADT)this.m_types[index]).getFullName();
			}
			default:
			{
			  return null;
			}
		  }
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isReadOnly(int column)
		{
		  return false;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isWritable(int column)
		{
		  return false;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isDefinitelyWritable(int column)
		{
		  return false;
		}
	  
		/// <summary>
		/// Maps the attribute's type code to the class name a value of that column is returned as;
		/// codes not listed return null.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getColumnClassName(int column)
		{
		  int typeCode = this.getColumnType(column);
		  switch (typeCode)
		  {
			case -103:
			{
			  return "oracle.sql.INTERVALYM";
			}
			case -102:
			{
			  return "oracle.sql.TIMESTAMPLTZ";
			}
			case -101:
			{
			  return "oracle.sql.TIMESTAMPTZ";
			}
			case -13:
			{
			  return "oracle.sql.BFILE";
			}
			case -2:
			{
			  return "byte[]";
			}
			// All four numeric codes share BigDecimal, so FLOAT and DOUBLE attributes are not
			// reported as binary floating types.
			case 3:
			case 2:
			case 8:
			case 6:
			{
			  return "java.math.BigDecimal";
			}
			case 93:
			{
			  return "oracle.sql.TIMESTAMP";
			}
			case 91:
			{
			  return "java.sql.Timestamp";
			}
			case 12:
			case 1:
			{
			  return "java.lang.String";
			}
			case 2004:
			{
			  return "oracle.sql.BLOB";
			}
			case 2005:
			{
			  return "oracle.sql.CLOB";
			}
			case 2002:
			case 2008:
			{
			  return "oracle.sql.STRUCT";
			}
			case 2007:
			{
			  return "oracle.sql.OPAQUE";
			}
			case 2003:
			{
			  return "oracle.sql.ARRAY";
			}
			case 2006:
			{
			  return "oracle.sql.REF";
			}
			default:
			{
			  return null;
			}
		  }
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getOracleColumnClassName(int column)
		{
		  // Like getColumnClassName, but it yields the Oracle type family names, with all numeric
		  // codes reported as NUMBER and both character codes reported as CHAR.
		  int typeCode = this.getColumnType(column);
		  switch (typeCode)
		  {
			case -104:
			{
			  return "INTERVALDS";
			}
			case -103:
			{
			  return "INTERVALYM";
			}
			case -102:
			{
			  return "TIMESTAMPLTZ";
			}
			case -101:
			{
			  return "TIMESTAMPTZ";
			}
			case -13:
			{
			  return "BFILE";
			}
			case -2:
			{
			  return "RAW";
			}
			case 3:
			case 2:
			case 8:
			case 6:
			{
			  return "NUMBER";
			}
			case 93:
			{
			  return "TIMESTAMP";
			}
			case 91:
			{
			  return "DATE";
			}
			case 12:
			case 1:
			{
			  return "CHAR";
			}
			case 2004:
			{
			  return "BLOB";
			}
			case 2005:
			{
			  return "CLOB";
			}
			case 2002:
			{
			  return "STRUCT";
			}
			case 2008:
			{
			  return "JAVA_STRUCT";
			}
			case 2007:
			{
			  return "OPAQUE";
			}
			case 2003:
			{
			  return "ARRAY";
			}
			case 2006:
			{
			  return "REF";
			}
			default:
			{
			  return null;
			}
		  }
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual int getLocalColumnCount()
		{
		  return this.m_desc.getLocalAttributeCount();
		}
	  
		/// <summary>
		/// Inherited attributes come first, so a column is inherited when it falls at or below
		/// total minus local. For example, with 5 attributes of which 2 are local, columns 1 to 3
		/// give true and 4 and 5 give false. The column number is not range-checked here.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isInherited(int column)
		{
		  if (column > this.getColumnCount() - this.getLocalColumnCount()) {
			return false;
		  }
		  return true;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual string getAttributeJavaName(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  return this.m_desc.getAttributeJavaName(index);
		}
	  
		/// <summary>
		/// Converts a 1-based column to an array index. With 3 attributes, column 3 gives index 2,
		/// while column 0 or 4 raises error 3 through DBError.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  private int getValidColumnIndex(int column)
		{
		  int index = column - 1;
		  if (index < 0 || index >= this.m_types.Length) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(3, "getValidColumnIndex");
		  }
		  return index;
		}
	  
		[JavaThrownExceptions("1;java/sql/SQLException;")]
	  public virtual bool isNCHAR(int column)
		{
		  int index = this.getValidColumnIndex(column);
		  return this.m_types[index].isNCHAR();
		}
	}
}
