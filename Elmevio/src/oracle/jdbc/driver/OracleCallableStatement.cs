/*
 * Adds out-parameter handling to a prepared statement. In values go through the inherited
 * binds_in, while out values go through binds_out, a second data set created at the end of the
 * constructor. A caller first registers each out slot, either as a named object type through a
 * type-name overload or as a scalar through the byte, char and scaled overloads that all end in
 * registerOutParameterBytes. After execution, the index-based getters read those slots back
 * through the base *Value helpers; ANYDATA values and PL/SQL index tables are decoded here
 * instead. Methods that take a parameter name, and getURL(int), only report error 23 through
 * DBError.throwSqlException.
 */
using System;

namespace oracle.jdbc.driver
{
	/// <summary>
	/// The attribute ties this class to the Java interface
	/// oracle/jdbc/internal/OracleCallableStatement, which it also implements. Most of its state,
	/// including connection, batch, max_field_size, valid_rows, m_currentRank and binds_in, is
	/// inherited from OraclePreparedStatement; the only data set this class creates is binds_out.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/internal/OracleCallableStatement;")]
	public class OracleCallableStatement : oracle.jdbc.driver.OraclePreparedStatement, oracle.jdbc.@internal.OracleCallableStatement
	{
		//--------------- Constructor ------------------

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleCallableStatement(oracle.jdbc.driver.OracleConnection conn, string sql, int batchValue, int prefetch) : this(conn, sql, batchValue, prefetch, 1003, 1007)
        {
        }
        /// <summary>
        /// The four-argument constructor forwards here with result set type 1003 and concurrency
        /// 1007, which in java.sql.ResultSet are TYPE_FORWARD_ONLY and CONCUR_READ_ONLY. All other
        /// setup runs in the base constructor before the body below.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleCallableStatement(oracle.jdbc.driver.OracleConnection conn, string sql, int batchValue, int prefetch, int resultSetType, int resultSetConcurrency) : base(conn, sql, batchValue, prefetch, resultSetType, resultSetConcurrency)
        {
            // statementType is set to 2 before parseSqlKind runs, so the parse sees the value this
            // class assigns rather than the one the base constructor left.
            this.statementType = 2;
            this.parseSqlKind();
            // binds_out is built last, from this.connection's db_access rather than the conn
            // argument, with the caller's batchValue and a trailing 2. Every out-parameter method
            // below reads or writes this set, and clearParameters checks it for null because
            // nothing assigns it until this line.
            this.binds_out = this.connection.db_access.createDBDataSet(conn, this, batchValue, 2);
        }
        /// <summary>
        /// This overload registers out slots for named object types and works in two passes. The
        /// first switch lets only codes 2002, 2003, 2006, 2007 and 2008 through. The second looks
        /// up a descriptor by typeName on this connection and stores that descriptor's type object
        /// in the slot. For example, sqlType 2003 with typeName "T" calls
        /// ArrayDescriptor.createDescriptor("T", connection) and stores its collection type at slot
        /// parameterIndex - 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(int parameterIndex, int sqlType, string typeName)
        {
            switch (sqlType)
            {
                case 2002: 
                case 2003: 
                case 2006: 
                case 2007: 
                case 2008: 
                {
                    // ok.
                    break;
                } 
                // Any other code raises error 12 with the message "sqlType=" followed by the code;
                // sqlType 4, for instance, gives "sqlType=4". The break is reached only if
                // throwSqlException returns.
                default: 
                {
                    int errorCode = 12;
                    java.lang.StringBuffer message = (new java.lang.StringBuffer("sqlType="));
                    oracle.jdbc.dbaccess.DBError.throwSqlException(errorCode, message.append(sqlType).ToString());
                    break;
                } 
            }
            // The internal type is resolved only after validation, and both checkBindTypes and
            // setType below use the same value.
            int internalType = this.get_internal_type(sqlType);
            // JDBC indexes start at 1 but binds_out slots start at 0, so parameter 1 maps to slot
            // 0.
            int index = parameterIndex - 1;
            // This check runs before setType. If it throws, binds_out keeps whatever type the slot
            // already had.
            this.checkBindTypes(false, index, internalType);
            // Every registration path in this class writes 1 to batch, as setExecuteBatch does.
            this.batch = 1;
            switch (sqlType)
            {
                // Codes 2002, 2006 and 2008 share the struct path: each stores the ADT type taken
                // from a StructDescriptor.
                case 2002: 
                case 2006: 
                case 2008: 
                {
                    oracle.sql.StructDescriptor structDescriptor = oracle.sql.StructDescriptor.createDescriptor(typeName, this.connection);
                    this.binds_out.setType(index, internalType, (oracle.jdbc.oracore.OracleType)structDescriptor.getOracleTypeADT());
                    break;
                } 
                // Code 2003 stores the collection type taken from an ArrayDescriptor.
                case 2003: 
                {
                    oracle.sql.ArrayDescriptor arrayDescriptor = oracle.sql.ArrayDescriptor.createDescriptor(typeName, this.connection);
                    this.binds_out.setType(index, internalType, (oracle.jdbc.oracore.OracleType)arrayDescriptor.getOracleTypeCOLLECTION());
                    break;
                } 
                // Code 2007 takes the descriptor's pickler and casts it through object to
                // OracleTypeOPAQUE. That cast is only checked at run time, so a pickler of another
                // type raises InvalidCastException here.
                case 2007: 
                {
                    oracle.sql.OpaqueDescriptor opaqueDescriptor = oracle.sql.OpaqueDescriptor.createDescriptor(typeName, this.connection);
                    this.binds_out.setType(index, internalType, (oracle.jdbc.oracore.OracleType)((oracle.jdbc.oracore.OracleTypeOPAQUE)(object)((oracle.sql.TypeDescriptor)opaqueDescriptor).getPickler()));
                    break;
                } 
            }
            return;
        }
        /// <summary>
        /// This overload registers scalar out slots, and every other scalar overload ends here. It
        /// first rejects the object codes that the typeName overload accepts, then chooses a bind
        /// type and buffer size. fieldSize starts at max_field_size and is raised to maxLength when
        /// maxLength is not -1 and is larger; it is never lowered. With max_field_size 2000, a
        /// maxLength of 4000 gives 4000, while 10 or -1 leave 2000.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameterBytes(int parameterIndex, int sqlType, int scale, int maxLength)
        {
            switch (sqlType)
            {
                case 2002: 
                case 2003: 
                case 2006: 
                case 2007: 
                case 2008: 
                {
                    // Object codes get the same error 12 and "sqlType=" message as the typeName
                    // overload gives for codes it does not accept. Such types have to be
                    // registered through that overload instead.
                    int errorCode = 12;
                    java.lang.StringBuffer message = (new java.lang.StringBuffer("sqlType="));
                    oracle.jdbc.dbaccess.DBError.throwSqlException(errorCode, message.append(sqlType).ToString());
                    break;
                } 
            }
            // The index shift and internal-type lookup happen here in the reverse order from the
            // typeName overload. Neither depends on the other.
            int index = parameterIndex - 1;
            int internalType = this.get_internal_type(sqlType);
            this.checkBindTypes(false, index, internalType);
            this.batch = 1;
            // fieldSize is only raised from maxLength in the branches below that test maxLength.
            // The final else branch keeps max_field_size as it is.
            int fieldSize = this.max_field_size;
            // Internal types 96, 1 and 999 are all stored as bind type 1 with the possibly raised
            // size. The caller's sqlType is stored alongside, unchanged.
            if (internalType == 96 || internalType == 1 || internalType == 999)
            {
                if (maxLength != -1 && fieldSize < maxLength)
                {
                    fieldSize = maxLength;
                }
                // The slot's current form of use is read back and passed in again, so a value set
                // earlier through setFormOfUse survives re-registration.
                this.binds_out.setType(index, 1, sqlType, fieldSize, this.binds_out.getFormOfUse(index));
            }
            else
            {
                // Internal type 8 goes through the same size rule and is also stored as bind type
                // 1.
                if (internalType == 8)
                {
                    if (maxLength != -1 && fieldSize < maxLength)
                    {
                        fieldSize = maxLength;
                    }
                    this.binds_out.setType(index, 1, sqlType, fieldSize, this.binds_out.getFormOfUse(index));
                }
                else
                {
                    // Internal types 24 and 23 are both stored as bind type 23, with the size rule
                    // applied.
                    if (internalType == 24 || internalType == 23)
                    {
                        if (maxLength != -1 && fieldSize < maxLength)
                        {
                            fieldSize = maxLength;
                        }
                        this.binds_out.setType(index, 23, sqlType, fieldSize, this.binds_out.getFormOfUse(index));
                    }
                    else
                    {
                        // Internal type 102 is stored with size 0 whatever maxLength is.
                        if (internalType == 102)
                        {
                            this.binds_out.setType(index, 102, sqlType, 0, this.binds_out.getFormOfUse(index));
                            // In this class, has_ref_cursors is set only here, so it turns true
                            // once any slot is registered with internal type 102.
                            this.has_ref_cursors = true;
                        }
                        else
                        {
                            // Every other internal type keeps its own code. maxLength is not
                            // consulted, so the size is exactly max_field_size.
                            this.binds_out.setType(index, internalType, sqlType, fieldSize, this.binds_out.getFormOfUse(index));
                        }
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Converts a length in characters into one in bytes, but only for sqlType 1 and 12, which
        /// are java.sql.Types CHAR and VARCHAR. With maxChars 50 and an NLS ratio of 3,
        /// registerOutParameterBytes receives 150. Other types pass maxChars on unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameterChars(int parameterIndex, int sqlType, int scale, int maxChars)
        {
            // The ratio is fetched from db_access on every call, even when the type below does not
            // use it.
            int nlsRatio = this.connection.db_access.getNlsRatio();
            if (sqlType == 1 || sqlType == 12)
            {
                this.registerOutParameterBytes(parameterIndex, sqlType, scale, maxChars * nlsRatio);
            }
            else
            {
                this.registerOutParameterBytes(parameterIndex, sqlType, scale, maxChars);
            }
            return;
        }
        /// <summary>
        /// Scales maxLength by the connection's dataSizeScale before registering; with a scale of
        /// 2, maxLength 100 becomes 200. The two- and three-argument overloads pass -1 here. With
        /// dataSizeScale 1 that stays -1, which registerOutParameterBytes reads as "no length
        /// given".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(int parameterIndex, int sqlType, int scale, int maxLength)
        {
            this.registerOutParameterBytes(parameterIndex, sqlType, scale, maxLength * this.connection.dataSizeScale);
            return;
        }
        /// <summary>
        /// Writes 1 to batch, the same value every registration path here writes.
        /// </summary>
        private void resetBatch()
        {
            this.batch = 1;
            return;
        }
        /// <summary>
        /// The batchValue argument is not read. setExecuteBatch(10), for example, still leaves
        /// batch at 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setExecuteBatch(int batchValue)
        {
            this.batch = 1;
            return;
        }
        /// <summary>
        /// Returns valid_rows as it stands; this override does no sending of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int sendBatch()
        {
            return this.valid_rows;
        }
        /// <summary>
        /// Registers with scale 0 and maxLength -1. The call chain is the four-argument overload,
        /// then registerOutParameterBytes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(int parameterIndex, int sqlType)
        {
            this.registerOutParameter(parameterIndex, sqlType, 0, -1);
            return;
        }
        /// <summary>
        /// Same chain as the two-argument overload, but the caller's scale is kept and maxLength is
        /// -1.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(int parameterIndex, int sqlType, int scale)
        {
            this.registerOutParameter(parameterIndex, sqlType, scale, -1);
            return;
        }
        /// <summary>
        /// The answer comes entirely from wasNullValue; none of the getters in this class set any
        /// null flag themselves.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool wasNull()
        {
            return this.wasNullValue();
        }
        /// <summary>
        /// This getter and the index-based getters after it pass false and the one-based index,
        /// unshifted, to a base *Value helper. That helper does the lookup in the data set and the
        /// conversion to the return type.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getString(int parameterIndex)
        {
            return this.getStringValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.Datum getOracleObject(int parameterIndex)
        {
            // Returns the slot as a Datum, with no conversion to a JDBC type. Compare getObject,
            // which goes through getObjectValue.
            return this.getOracleObjectValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.ROWID getROWID(int parameterIndex)
        {
            return this.getROWIDValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.NUMBER getNUMBER(int parameterIndex)
        {
            return this.getNUMBERValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.DATE getDATE(int parameterIndex)
        {
            return this.getDATEValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.INTERVALYM getINTERVALYM(int parameterIndex)
        {
            return this.getINTERVALYMValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.TIMESTAMP getTIMESTAMP(int parameterIndex)
        {
            return this.getTIMESTAMPValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int parameterIndex)
        {
            return this.getTIMESTAMPTZValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int parameterIndex)
        {
            return this.getTIMESTAMPLTZValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.REF getREF(int parameterIndex)
        {
            return this.getREFValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.ARRAY getARRAY(int parameterIndex)
        {
            // This getter and getSTRUCT and getOPAQUE below read slots registered through the
            // typeName overload. The descriptor that overload stored determines the type these
            // return.
            return this.getARRAYValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.STRUCT getSTRUCT(int parameterIndex)
        {
            return this.getSTRUCTValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.OPAQUE getOPAQUE(int parameterIndex)
        {
            return this.getOPAQUEValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.CHAR getCHAR(int parameterIndex)
        {
            return this.getCHARValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.io.Reader getCharacterStream(int parameterIndex)
        {
            return this.getCharacterStreamValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.RAW getRAW(int parameterIndex)
        {
            return this.getRAWValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.BLOB getBLOB(int parameterIndex)
        {
            return this.getBLOBValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.CLOB getCLOB(int parameterIndex)
        {
            return this.getCLOBValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.BFILE getBFILE(int parameterIndex)
        {
            return this.getBFILEValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool getBoolean(int parameterIndex)
        {
            return this.getBooleanValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte getByte(int parameterIndex)
        {
            return this.getByteValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual short getShort(int parameterIndex)
        {
            return this.getShortValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getInt(int parameterIndex)
        {
            return this.getIntValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getLong(int parameterIndex)
        {
            return this.getLongValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual float getFloat(int parameterIndex)
        {
            return this.getFloatValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual double getDouble(int parameterIndex)
        {
            return this.getDoubleValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.math.BigDecimal getBigDecimal(int parameterIndex, int scale)
        {
            // The scale given here is passed through to getBigDecimalValue; the one-argument
            // getBigDecimal further down passes 0.
            return this.getBigDecimalValue(false, parameterIndex, scale);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] getBytes(int parameterIndex)
        {
            return this.getBytesValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Date getDate(int parameterIndex)
        {
            return this.getDateValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Time getTime(int parameterIndex)
        {
            return this.getTimeValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp getTimestamp(int parameterIndex)
        {
            return this.getTimestampValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.io.InputStream getAsciiStream(int parameterIndex)
        {
            return this.getAsciiStreamValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.io.InputStream getUnicodeStream(int parameterIndex)
        {
            return this.getUnicodeStreamValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.io.InputStream getBinaryStream(int parameterIndex)
        {
            return this.getBinaryStreamValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getObject(int parameterIndex)
        {
            // Uses getObjectValue with no type map; the overload taking a Dictionary passes the
            // caller's map instead.
            return this.getObjectValue(false, parameterIndex);
        }
        /// <summary>
        /// Decodes a value embedded in an ANYDATA out slot. It accepts only the oci or oci8
        /// protocols and only a slot of type 109 whose ADT simple name is ANYDATA. It takes the
        /// slot's bytes for the current rank, cuts off the header at the position db_access
        /// reports, and wraps the rest in a datum chosen by the embedded type code. It returns the
        /// JDBC form of that datum, or null when the slot's bytes are null or empty.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getAnyDataEmbeddedObject(int parameterIndex)
        {
            int index = parameterIndex - 1;
            // Only the protocol names "oci" and "oci8" pass this test; any other name, such as
            // "thin", raises error 23 before the slot is touched.
            if (!com.ms.vjsharp.lang.StringImpl.equals(this.connection.getProtocolType(), "oci") && !com.ms.vjsharp.lang.StringImpl.equals(this.connection.getProtocolType(), "oci8"))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            }
            // prepare_for_new_get runs before m_currentRank is read on the next lines. It receives
            // the one-based index, while index holds the zero-based one.
            this.prepare_for_new_get(false, parameterIndex);
            oracle.jdbc.dbaccess.DBDataSet dataSet = this.binds_out;
            int rank = this.m_currentRank;
            // The cast goes through object, so if the slot holds a type object that is not an
            // OracleTypeADT, it fails here with InvalidCastException before the checks below run.
            oracle.jdbc.oracore.OracleTypeADT otype = (oracle.jdbc.oracore.OracleTypeADT)(object)dataSet.getOtype(index);
            // The conditions are evaluated left to right, so getSimpleName is only called once
            // otype is known to be non-null. Failing any of the three raises error 4.
            if (dataSet.getType(index) != 109 || otype == null || !com.ms.vjsharp.lang.StringImpl.equals(((oracle.jdbc.oracore.OracleNamedType)otype).getSimpleName(), "ANYDATA"))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            // The bytes come from the current rank's row in binds_out, not from any other row.
            sbyte[] bytes = dataSet.getBytesItem(index, rank);
            // A null or empty byte array returns null early, with no descriptor lookup.
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            // The descriptor is resolved through db_access from this statement's dbstmt, the data
            // set, the ADT, the rank and the zero-based index. The data offset on the following
            // lines uses the same rank and index.
            oracle.sql.TypeDescriptor typeDescriptor = this.connection.db_access.getAnyDataEmbTypeDesc(this.dbstmt, dataSet, otype, rank, index);
            oracle.sql.DatumWithConnection datum = null;
            int dataPosition = this.connection.db_access.getAnyDataEmbDataPos(this.dbstmt, rank, index);
            // The payload is everything after dataPosition. With 40 bytes and a position of 12,
            // dataLength is 28 and bytes 12 to 39 are copied into data.
            int dataLength = bytes.Length - dataPosition;
            int size = dataLength;
            // A position past the end gives a negative length. For example, 10 bytes with position
            // 12 gives -2 and raises NegativeArraySizeException.
            if (dataLength <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            sbyte[] data = new sbyte[size];
            
            // Array.Copy with a negative dataPosition would throw ArgumentOutOfRangeException,
            // because the source index is checked.
            System.Array.Copy(bytes, dataPosition, data, 0, dataLength);
            // The embedded type code chooses the datum class: 2003 builds an ARRAY, 2002 a STRUCT,
            // 2007 an OPAQUE and 2008 a JAVA_STRUCT. Each cast goes through object, so a
            // descriptor whose class does not match its code fails with InvalidCastException.
            switch (typeDescriptor.getTypeCode())
            {
                case 2003: 
                {
                    oracle.sql.ARRAY array = new oracle.sql.ARRAY((oracle.sql.ArrayDescriptor)(object)typeDescriptor, data, (java.sql.Connection)this.connection);
                    datum = array;
                    break;
                } 
                case 2002: 
                {
                    oracle.sql.STRUCT structValue = new oracle.sql.STRUCT((oracle.sql.StructDescriptor)(object)typeDescriptor, data, (java.sql.Connection)this.connection);
                    datum = structValue;
                    break;
                } 
                case 2007: 
                {
                    oracle.sql.OPAQUE opaque = new oracle.sql.OPAQUE((oracle.sql.OpaqueDescriptor)(object)typeDescriptor, data, (java.sql.Connection)this.connection);
                    datum = opaque;
                    break;
                } 
                case 2008: 
                {
                    oracle.sql.JAVA_STRUCT javaStruct = new oracle.sql.JAVA_STRUCT((oracle.sql.StructDescriptor)(object)typeDescriptor, data, (java.sql.Connection)this.connection);
                    datum = javaStruct;
                    break;
                } 
                // Any other embedded type code raises error 4.
                default: 
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
                    break;
                } 
            }
            // toJdbc turns the Oracle datum into the object handed back to the caller.
            return ((oracle.sql.Datum)datum).toJdbc();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getCustomDatum(int parameterIndex, oracle.sql.CustomDatumFactory factory)
        {
            // The factory goes unchanged to getCustomDatumValue, which builds the returned object
            // from the slot.
            return this.getCustomDatumValue(false, parameterIndex, factory);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getORAData(int parameterIndex, oracle.sql.ORADataFactory factory)
        {
            // Same pattern as getCustomDatum, with an ORADataFactory passed to getORADataValue.
            return this.getORADataValue(false, parameterIndex, factory);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet getCursor(int parameterIndex)
        {
            // Returns the slot as a ResultSet through getCursorValue. Registration with internal
            // type 102 is what sets has_ref_cursors in this class.
            return this.getCursorValue(false, parameterIndex);
        }
        /// <summary>
        /// Clears the out items first, then the in parameters through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void clearParameters()
        {
            // The null check covers any call made before the constructor's final line has assigned
            // binds_out.
            if (this.binds_out != null)
            {
                this.binds_out.clearItems();
            }
            base.clearParameters();
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getObject(int parameterIndex, java.util.Dictionary map)
        {
            // Same as getObject(int), except the caller's type map is passed to getObjectValue.
            return this.getObjectValue(false, parameterIndex, map);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Ref getRef(int parameterIndex)
        {
            // Same helper as getREF, returned through the oracle.jdbc2.Ref type. getBlob, getClob
            // and getArray below follow the same pattern with the BLOB, CLOB and ARRAY helpers.
            return this.getREFValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Blob getBlob(int parameterIndex)
        {
            return this.getBLOBValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Clob getClob(int parameterIndex)
        {
            return this.getCLOBValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Array getArray(int parameterIndex)
        {
            return this.getARRAYValue(false, parameterIndex);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.math.BigDecimal getBigDecimal(int parameterIndex)
        {
            // Passes a fixed scale of 0, unlike getBigDecimal(int, int).
            return this.getBigDecimalValue(false, parameterIndex, 0);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Date getDate(int parameterIndex, java.util.Calendar calendar)
        {
            // The calendar goes to getDateValue. getTime and getTimestamp below pass theirs to the
            // matching helpers in the same way.
            return this.getDateValue(false, parameterIndex, calendar);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Time getTime(int parameterIndex, java.util.Calendar calendar)
        {
            return this.getTimeValue(false, parameterIndex, calendar);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp getTimestamp(int parameterIndex, java.util.Calendar calendar)
        {
            return this.getTimestampValue(false, parameterIndex, calendar);
        }
        /// <summary>
        /// Refuses to batch when binds_out holds arguments. Only when it holds none does
        /// base.addBatch run.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void addBatch()
        {
            // A count above zero raises error 90 with the message given here, and base.addBatch is
            // then not reached unless throwSqlException returns.
            if (this.binds_out.getNoOfArgs() > 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90, "Stored procedure with out or inout parameters cannot be batched");
            }
            base.addBatch();
            return;
        }
        /// <summary>
        /// Both conditions must hold: the connection's m_stmtClearMetaData flag is true and
        /// binds_out exists. Only then is binds_out.cleanup called.
        /// </summary>
        private void cleanup()
        {
            if (this.connection.m_stmtClearMetaData && this.binds_out != null)
            {
                this.binds_out.cleanup();
            }
            return;
        }
        /// <summary>
        /// From here through getURL(string), each method, by name or, for getURL(int), by index,
        /// does nothing but raise error 23. Each return value that follows is reached only if
        /// throwSqlException returns.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(string parameterName, int sqlType)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(string parameterName, int sqlType, int scale)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerOutParameter(string parameterName, int sqlType, string typeName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        /// <summary>
        /// This getURL takes an index, unlike its neighbours, but it likewise reads no slot and
        /// only raises error 23.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.net.URL getURL(int parameterIndex)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setURL(string parameterName, java.net.URL value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNull(string parameterName, int sqlType)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBoolean(string parameterName, bool value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setByte(string parameterName, sbyte value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setShort(string parameterName, short value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setInt(string parameterName, int value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setLong(string parameterName, long value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setFloat(string parameterName, float value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDouble(string parameterName, double value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBigDecimal(string parameterName, java.math.BigDecimal value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setString(string parameterName, string value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBytes(string parameterName, sbyte[] value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDate(string parameterName, java.sql.Date value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTime(string parameterName, java.sql.Time value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTimestamp(string parameterName, java.sql.Timestamp value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setAsciiStream(string parameterName, java.io.InputStream stream, int length)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBinaryStream(string parameterName, java.io.InputStream stream, int length)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(string parameterName, object value, int targetSqlType, int scale)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(string parameterName, object value, int targetSqlType)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(string parameterName, object value)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCharacterStream(string parameterName, java.io.Reader reader, int length)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDate(string parameterName, java.sql.Date value, java.util.Calendar calendar)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTime(string parameterName, java.sql.Time value, java.util.Calendar calendar)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTimestamp(string parameterName, java.sql.Timestamp value, java.util.Calendar calendar)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getString(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool getBoolean(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return false;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte getByte(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return 0;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual short getShort(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return 0;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getInt(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return 0;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getLong(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return 0;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual float getFloat(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return 0;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual double getDouble(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return 0;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] getBytes(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Date getDate(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Time getTime(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp getTimestamp(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getObject(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.math.BigDecimal getBigDecimal(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Ref getRef(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Blob getBlob(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Clob getClob(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc2.Array getArray(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Date getDate(string parameterName, java.util.Calendar calendar)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Time getTime(string parameterName, java.util.Calendar calendar)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp getTimestamp(string parameterName, java.util.Calendar calendar)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.net.URL getURL(string parameterName)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }
        /// <summary>
        /// Registers a PL/SQL index table out slot. maxLength is checked, then the element type is
        /// resolved and checked, and only then is the slot's table type stored. If either check
        /// raises an error, binds_out is left as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerIndexTableOutParameter(int parameterIndex, int maxLength, int elementSqlType, int elementMaxLength)
        {
            // Only negative values are rejected, with error 68 and the message "maxLen < 0"; a
            // maxLength of 0 passes.
            if (maxLength < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, "maxLen < 0");
            }
            int internalType = this.get_internal_type(elementSqlType);
            // The check receives the zero-based slot, the table length, the element's internal
            // type and the element length.
            this.checkPlsqlIndexTableBindTypes(false, parameterIndex - 1, maxLength, internalType, elementMaxLength);
            this.batch = 1;
            // The same zero-based slot is stored with maxLength, elementMaxLength and the
            // element's internal type. Note that the argument order differs from the check call
            // above.
            this.binds_out.setPlsqlIndexTableType(parameterIndex - 1, maxLength, elementMaxLength, internalType);
            return;
        }
        /// <summary>
        /// Converts an index-table out slot into an array of the primitive type named by
        /// primitiveType. Null or zero-length elements become 0, or false for boolean. The byte
        /// branch is the exception: there only null elements become 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getPlsqlIndexTable(int parameterIndex, java.lang.Class primitiveType)
        {
            // The table is fetched before primitiveType is validated. A slot that is not of type
            // 998 therefore raises error 4 even when primitiveType is null.
            oracle.sql.Datum[] values = this.getOraclePlsqlIndexTable(parameterIndex);
            // A null class or a non-primitive one, such as the class for Integer, raises error 68.
            if ((object)primitiveType == null || !primitiveType.isPrimitive())
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
            }
            // For primitive classes, getName returns the keyword, such as "int" or "double". The
            // branches below compare against those keywords.
            string typeName = primitiveType.getName();
            int i;

            if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "byte")) 
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                sbyte[] bytes = new sbyte[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    // Only a null entry maps to 0 here; a zero-length entry is still passed to
                    // byteValue, unlike the other branches.
                    bytes[i] = values[i] == null ? (sbyte)0 : values[i].byteValue();
                }
                return (object)bytes;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "char"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                System.Char[] chars = new System.Char[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    System.Char[] target = chars;
                    int position = i;
                    int code;
                    // Null and zero-length entries give code 0, which becomes the character '\0'.
                    if (values[i] != null && values[i].getLength() != 0L)
                    {
                        // The ushort cast keeps only the low 16 bits in an unchecked context. An
                        // intValue of 65601 becomes 65, which is 'A'.
                        code = (ushort)values[i].intValue();
                    }
                    else
                    {
                        code = 0;
                    }
                    target[position] = (char)code;
                }
                return (object)chars;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "double"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                double[] doubles = new double[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    // Null or zero-length entries become 0.0; otherwise doubleValue supplies the
                    // number. The float, int and long branches below follow the same rule with
                    // their own conversions.
                    doubles[i] = values[i] == null || values[i].getLength() == 0L ? 0 : values[i].doubleValue();
                }
                return (object)doubles;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "float"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                float[] floats = new float[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    floats[i] = values[i] == null || values[i].getLength() == 0L ? 0 : values[i].floatValue();
                }
                return (object)floats;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "int"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                int[] ints = new int[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    ints[i] = values[i] == null || values[i].getLength() == 0L ? 0 : values[i].intValue();
                }
                return (object)ints;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "long"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                long[] longs = new long[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    longs[i] = values[i] == null || values[i].getLength() == 0L ? 0 : values[i].longValue();
                }
                return (object)longs;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "short"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                short[] shorts = new short[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    // The short value comes from intValue cast to short, which keeps the low 16
                    // bits in an unchecked context. An intValue of 70000 becomes 4464, and 40000
                    // becomes -25536.
                    shorts[i] = values[i] == null || values[i].getLength() == 0L ? (short)0 : (short)values[i].intValue();
                }
                return (object)shorts;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equals(typeName, "boolean"))
            {
                int count = values.Length;
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                bool[] booleans = new bool[count];
                i = 0;
                for (; i < values.Length; i = i + 1)
                {
                    // The && chain short-circuits, so booleanValue is only called on non-null,
                    // non-empty entries. All other entries become false.
                    booleans[i] = values[i] != null && values[i].getLength() != 0L && values[i].booleanValue();
                }
                return (object)booleans;
            }
            else
            {
                // Any other primitive name, such as "void", raises error 23. The null return is
                // reached only if that call returns.
                oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
                return null;
            }
        }
        /// <summary>
        /// Returns the raw Datum array of an index-table out slot for the current rank.
        /// getPlsqlIndexTable builds its primitive arrays from this result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.Datum[] getOraclePlsqlIndexTable(int parameterIndex)
        {
            // prepare_for_new_get runs before the type check and before m_currentRank is read.
            this.prepare_for_new_get(false, parameterIndex);
            // Only a slot of type 998 is accepted; any other type raises error 4.
            if (this.binds_out.getType(parameterIndex - 1) != 998)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            // The item is read at the zero-based slot and the current rank.
            return this.binds_out.getPlsqlIndexTableItem(parameterIndex - 1, this.m_currentRank);
        }
        /// <summary>
        /// Writes the same form of use to both binds_in and binds_out. That is what lets
        /// registerOutParameterBytes read it back from binds_out. parameterIndex is passed to both
        /// sets as given, without the minus-one shift the registration methods apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void setFormOfUse(int parameterIndex, short formOfUse)
        {
            this.binds_in.setFormOfUse(parameterIndex, formOfUse);
            this.binds_out.setFormOfUse(parameterIndex, formOfUse);
            return;
        }
    }
}
