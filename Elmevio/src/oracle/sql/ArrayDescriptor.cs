/*
 * Describes an SQL collection type and converts its values between their forms: native arrays,
 * datum arrays, a server locator and a linearized byte image. createDescriptor keeps one
 * descriptor per short type name in the connection's cache. The name-based constructors load the
 * collection pickler from the database, and every conversion goes through that pickler. The
 * conversion methods read an ARRAY's state in a fixed order and use the first source present.
 * Where only an image is present, they unlinearize it into the ARRAY and check again for either a
 * locator or filled-in elements. Locator-backed arrays are read with SQL queries and result sets
 * over the server's storage.
 */
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// An ArrayDescriptor object describes metadata information for an SQL array
	/// The meta data information consist of the following:
	/// - type name: SQL type name of the array
	/// - maxLength : maximum allowed length of the array
	/// - element name : SQL type name of the elements contained in the array
	/// </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
    public partial class ArrayDescriptor : TypeDescriptor, java.io.Serializable
    {
        /// <summary>
        /// Returns the connection's cached descriptor for the name and builds one only on a cache
        /// miss, so repeated calls on one connection share a single instance and a single pickler
        /// load. The connection must be an oracle.jdbc.OracleConnection, because the casts below
        /// fail at run time for any other connection type.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static ArrayDescriptor createDescriptor(string name, java.sql.Connection conn)
        {
            // Null, empty and missing-connection inputs all raise SQL error 60 before any parsing,
            // casting or database access happens.
            if (name == null || name.Length == 0 || conn == null)
                oracle.jdbc.dbaccess.DBError.throwSqlException(60, "Invalid arguments");

            // SQLName parses the given text against this connection. The cache key and the new
            // descriptor are both taken from the parsed form, not from the raw string.
            SQLName sqlName = new SQLName(name, (oracle.jdbc.OracleConnection)conn);

            // indexed by short name -> strip off sch.
            string refindex = sqlName.getName();

            // The lookup result is cast straight to ArrayDescriptor. A different kind of
            // descriptor stored under the same key makes this cast throw instead of returning
            // null.
            ArrayDescriptor ad = (ArrayDescriptor)((oracle.jdbc.OracleConnection)conn).getDescriptor(refindex);

            // On a miss, the SQLName constructor runs initPickler, which is a database round trip.
            // The new descriptor is then stored, so later calls with the same short name on this
            // connection skip that work.
            if (ad == null)
            {
                ad = new ArrayDescriptor(sqlName, conn);
                ((oracle.jdbc.OracleConnection)conn).putDescriptor(refindex, ad);
            }

            return ad;
        }


        /// <summary>
        /// create an ArrayDescriptor instance given a array type name and a JDBC connection object
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(string name, java.sql.Connection c)
            : 
            base(name, c)
        {
            // Runs after the base constructor has set the name and m_conn, and initPickler reads
            // both. The two constructors that receive a pickler skip this step and use the one
            // they are given.
            initPickler();
        }

        /// <summary>
        /// create an ArrayDescriptor instance from a SQLName, which represents the format name
        /// of the array type
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(SQLName name, java.sql.Connection c)
            : 
            base(name, c)
        {
            // Same pickler load as the string-name constructor, starting from an already parsed
            // SQLName.
            initPickler();
        }

        /// <summary>
        /// Create an ArrayDescriptor instance from a OracleTypeCOLLECTION object and a name and connection object
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(SQLName name, oracle.jdbc.oracore.OracleTypeCOLLECTION pickler, java.sql.Connection c)
            : 
            base(name, (oracle.jdbc.oracore.OracleTypeADT)pickler, c)
        {
        }

        /// <summary>
        /// Create an ArrayDescriptor instance from an OracleTypeCOLLECTOIN object with no specified name and a connection object
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(oracle.jdbc.oracore.OracleTypeCOLLECTION pickler, java.sql.Connection c)
            : 
            base((oracle.jdbc.oracore.OracleTypeADT)pickler, c)
        {
        }

        /// <summary>
        /// The element type code drives getBaseName, descType, makeJavaArray and the struct
        /// handling in toJavaArray. m_pickler must be an OracleTypeCOLLECTION here; any other
        /// pickler makes the cast throw.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getBaseType()
        {
            int elemType = ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType().getTypeCode();

            return elemType;
        }

	/// <summary>
	/// get Element's SQL type name
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual string getBaseName()
	{
		// Held as object and cast to string on return. Every branch stores either a string or
		// null, so that cast cannot fail.
		object result = null;
		int code = getBaseType();

		// Scalar element codes map to fixed SQL names. Named element codes take their name from
		// the element's own metadata instead.
		switch (code)
		{
			case -13 : 
				result = "BFILE"; 
				break; 

			case -2 : 
				result = "RAW"; 
				break; 

			case 1 : 
				result = "CHAR"; 
				break; 

			case 12 : 
				result = "VARCHAR";
				break;

			case 2 : 
				result = "NUMBER";
				break;

			case 6 : 
				result = "FLOAT";
				break;

			case 8 : 
				result = "DOUBLE";
				break;

			case 3 : 
				result = "DECIMAL";
				break;

			case 91 : 
				result = "DATE"; 
				break;

			case 2004 : 
				result = "BLOB"; 
				break;

			case 2005 : 
				result = "CLOB"; 
				break;

			// These four codes share one branch and return the element type's full name. The
			// element type must be an OracleNamedType for these codes, or the cast throws.
			case 2002 : 
			case 2008 : 
			case 2003 : 
			case 2007 : 
				oracle.jdbc.oracore.OracleNamedType meta = (oracle.jdbc.oracore.OracleNamedType)((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType();
				result = meta.getFullName();

				break;

			// A reference element gets "REF " put before the referenced type's full name. For
			// example, a full name S.T produces "REF S.T".
			case 2006 : 
				meta = (oracle.jdbc.oracore.OracleNamedType)((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType();
				result = "REF " + ((oracle.jdbc.oracore.OracleTypeREF)meta).getFullName();
				break;

			// These three codes, and any code not listed above, produce null instead of a name.
			// descType prints that null value in its default branch.
			case 2009 : 
			case 2010 : 
			case 2011 : 
			default : 
				result = null; 
				break;
		}
		
		return (string)result;
	}

        /// <summary>
        /// Gives callers the collection pickler directly; this cast throws if the pickler is not a
        /// collection type.
        /// </summary>
        public virtual oracle.jdbc.oracore.OracleTypeCOLLECTION getOracleTypeCOLLECTION()
        {
            return (oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler;
        }
        /// <summary>
        /// Returns the pickler's user code, which callers compare with TYPE_VARRAY and
        /// TYPE_NESTED_TABLE. getMaxLength relies on that comparison.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getArrayType()
        {
            int userCode = ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getUserCode();

            return userCode;
        }

        /// <summary>
        /// get maximum array length allowed. Only for VARRAYs
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getMaxLength()
        {
            // Any collection that is not TYPE_VARRAY returns 0 without asking the pickler. A
            // nested table, for example, always reports 0.
            long maxLen = (getArrayType() != TYPE_VARRAY) ? 0 : ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getMaxLength();

            return maxLen;
        }

        /// <summary>
        /// Top-level entry point: starts with an empty buffer at indent 0, so the result is the
        /// full tree text.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string descType()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            string result = this.descType(buffer, 0);
            return result;
        }
        
        /// <summary>
        /// Appends this type's name, then either one line for a scalar element or the nested type's
        /// own description. Each level indents two more spaces than the last: at indent 2 the type
        /// line starts with four spaces and a scalar element line starts with six.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual string descType(java.lang.StringBuffer buffer, int indent)
        {
            // Built by repeated appends, so spaces ends up 2 × indent characters long; indent 0 or
            // less leaves it empty.
            string spaces = "";  

            // indent
            for (int i = 0; i < (int)indent; i++)
            {
                java.lang.StringBuffer sb = new java.lang.StringBuffer(spaces.ToString());
                spaces = sb.append("  ").ToString();
            }

            // spacesMore is one level deeper than spaces and is used only for the scalar element
            // line.
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(spaces.ToString());
            string spacesMore = stringBuffer.append("  ").ToString();

            buffer.append(spaces);
            buffer.append(this.getTypeName());
            buffer.append("\n");

            // child type identification
            int code = getBaseType();
            // Element codes that are themselves named types are described by their own descriptor
            // at indent + 1. Those descriptors come from createDescriptor using getBaseName and
            // m_conn, so they are cached per connection. For 2006 and the unnamed codes,
            // getBaseName's result is printed as a plain line.
            switch (code)
            {
                
                case 2002 :
                case 2008 :
                    // nested named objects..recurse so we get full details
                    StructDescriptor sd = StructDescriptor.createDescriptor(this.getBaseName(), m_conn);
                    sd.descType(buffer, indent + 1);
                    break;
                
                case 2003 :
                    // nested ARRAYs..recurse so we get full details
                    ArrayDescriptor ad = ArrayDescriptor.createDescriptor(this.getBaseName(), m_conn);
                    ad.descType(buffer, indent + 1);
                    break;
                
                case 2007 :
                    // nested opaques
                    OpaqueDescriptor od = OpaqueDescriptor.createDescriptor(this.getBaseName(), m_conn);
                    od.descType(buffer, indent + 1);
                    break;
                
                // Scalar or reference element: its SQL name from getBaseName is printed one level
                // deeper than the type name.
                default :
                    buffer.append(spacesMore);
                    buffer.append(this.getBaseName());
                    buffer.append("\n");
                    break;
            
            }

            // Returns the whole shared buffer, including anything earlier levels wrote. For a
            // nested call, this string holds the entire text built so far, not only this level.
            string result = buffer.ToString();
            return result;
        }

        // These methods do basically an unlinearization for the descriptor
        // before doing the real work. This is needed if an instance of a
        // descriptor is created via constructor and not via the default
        // constructor (which we dont expose)

        /// <summary>
        /// given the array's state (Oracle Array, Object Array, array locator, image),
        /// this method returns the length of the array
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual int toLength(oracle.sql.ARRAY a)
        {
            // The value -1 means the length is not known yet. Once computed, it is stored on the
            // ARRAY, so later calls return m_numElems without any further work.
            if ((int)a.m_numElems == -1)
            {
                // Sources are tried in a fixed order: datums, then the Java array, then the
                // locator (one COUNT query), then the image. Only the first source present is
                // used.
                if (a.m_datumArray != null)
                    a.m_numElems = a.m_datumArray.Length;
                else if (a.m_objArray != null)
                {
                    // Primitive arrays are not object[], so each supported element type needs its
                    // own test. An m_objArray of any other runtime type leaves m_numElems at -1,
                    // and that -1 is what gets returned.
                    if ((a.m_objArray is object[]))
                        a.m_numElems = ((object[])a.m_objArray).Length;
                    else if ((a.m_objArray is int[]))
                        a.m_numElems = ((int[])a.m_objArray).Length;
                    else if ((a.m_objArray is long[]))
                        a.m_numElems = ((long[])a.m_objArray).Length;
                    else if ((a.m_objArray is float[]))
                        a.m_numElems = ((float[])a.m_objArray).Length;
                    else if ((a.m_objArray is double[]))
                        a.m_numElems = ((double[])a.m_objArray).Length;
                    else if ((a.m_objArray is bool[]))
                        a.m_numElems = ((bool[])a.m_objArray).Length;
                    else if ((a.m_objArray is sbyte[]))
                        a.m_numElems = ((sbyte[])a.m_objArray).Length;
                    else if ((a.m_objArray is short[]))
                        a.m_numElems = ((short[])a.m_objArray).Length;
                    else if ((a.m_objArray is char[]))
                        a.m_numElems = ((char[])a.m_objArray).Length;
                }
                else if (a.m_locator != null)
                    a.m_numElems = this.toLengthFromLocator(a.m_locator);
                else if (a.shareBytes() != null)
                {
                    // Unlinearizing fills in m_numElems when the image holds the elements inline.
                    // If the count is still -1 afterwards, the image must have produced a locator,
                    // and the length is counted through that locator instead.
                    m_pickler.unlinearize(a.shareBytes(), a.m_imgOffset, a, 0, null);
                    if ((int)a.m_numElems == -1)
                    {
                        if (a.m_locator != null)
                            a.m_numElems = this.toLengthFromLocator(a.m_locator);
                        else
                            oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Unable to get array length");
                    }
                }
                else
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Array is in inconsistent status");
            }

            // At this point m_numElems holds the count found above, or the value it already had on
            // entry.
            int result = a.m_numElems;

            return result;
        }

        /// <summary>
        /// given the array's state (Oracle Array, Object Array, array locator, image),
        /// this method returns its byte array representation
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual sbyte[] toBytes(oracle.sql.ARRAY arr, bool keep)
        {
            // An image already on the ARRAY is preferred. The keep flag decides whether an image
            // produced here stays attached to the ARRAY or is cleared after it is returned.
            sbyte[] result = arr.shareBytes();

            if (result == null)
            {
                // Datums or a locator can be linearized directly from the ARRAY. When keep is
                // false, the ARRAY's image is cleared afterwards, and the caller still owns the
                // returned bytes.
                if (arr.m_datumArray != null || arr.m_locator != null)
                {
                    result = this.m_pickler.linearize((oracle.sql.Datum)arr);

                    if (!keep)
                        ((oracle.sql.Datum)arr).setShareBytes(null);
                }
                else if (arr.m_objArray != null)
                {
                    // linearize needs datums, so the Java array is first converted from element 1
                    // for its full length. The temporary datums and image are dropped again unless
                    // keep is set.
                    arr.m_datumArray = this.toOracleArray(arr.m_objArray, 1L, -1);
                    result = this.m_pickler.linearize((oracle.sql.Datum)arr);

                    if (!keep)
                    {
                        arr.m_datumArray = null;
                        arr.setShareBytes(null);
                    }
                }
                else
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Array is in inconsistent status");
            }
            else if (arr.m_imgLength != 0)
            {
				// The image is a slice of a larger buffer. The slice is copied out and the ARRAY
				// is repointed at the copy starting at offset 0. For example, offset 10 and length
				// 40 in a 100-byte buffer yield a new 40-byte array.
				if (arr.m_imgOffset != 0 || arr.m_imgLength != result.Length)
				{
					int _min = (int)arr.m_imgLength;
					// Rejects a negative stored length before allocating the copy, so a bad length
					// fails with a clear exception instead of at allocation.
					if (-1 >= _min)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					sbyte[] typ = new sbyte[_min];
					java.lang.System.arraycopy(result, (int)arr.m_imgOffset, typ, 0, (int)arr.m_imgLength);
					arr.setImage(typ, 0L, 0L);
					return typ;
				}
            }

            // When the image already covers its whole buffer, or m_imgLength is 0, the ARRAY's own
            // buffer is returned. The caller then shares that buffer rather than getting a copy.
            return result;
        }

        /// <summary>
        /// given the array's state (Oracle Array, Object Array, array locator, image),
        /// this method returns its Oracle array equivalent
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual Datum[] toOracleArray(ARRAY arr, long _index, int _count_, bool _keep)
        {
            // _index is 1-based, and _count_ of -1 means every element from _index to the end. The
            // cached datum array is used first, and the other sources only when it is absent.
            Datum[] result = arr.m_datumArray;

            if (result == null)
            {
                if (arr.m_objArray != null) // if we have a java object array ...
                    result = this.toOracleArray(arr.m_objArray, _index, _count_); // .. make an Oracle array out of it
                else if (arr.m_locator != null) // locator based array...
                    result = this.toOracleArrayFromLocator(arr.m_locator, _index, _count_, null); // make an oracle array out of the storage table
                else if (arr.shareBytes() != null)
                {
                    // The index, count and mode are passed to unlinearize, so the image is decoded
                    // only for the requested range. The result lands either in m_datumArray or as
                    // a locator that is then queried.
                    this.m_pickler.unlinearize(arr.shareBytes(), arr.m_imgOffset, arr, _index, _count_, 1, null);

                    if (arr.m_locator != null)
                        result = this.toOracleArrayFromLocator(arr.m_locator, _index, _count_, null);
                    else
                        result = arr.m_datumArray;

                    // When keep is false, the datums that unlinearize stored on the ARRAY are
                    // dropped again. The result still holds them.
                    if (!_keep)
                        arr.m_datumArray = null;
                }
                else
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
            }
            else
            {
                // Slicing an existing datum array: a start index past the end gives an empty
                // array, not an exception.
                if (_index > result.Length)
                {
                    return new Datum[0];
                }
                else
                {
                    // count = min(length − index + 1, _count_). For example, length 5 and index 2
                    // give 4 remaining elements, so _count_ values of 10 or -1 both yield 4, while
                    // 3 yields 3.
                    int _count = (_count_ != -1) ? (int)java.lang.Math.min((result.Length - _index + 1), (long)_count_) : (int)(result.Length - _index + 1);
                    if (_count <= -1)
                    {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    result = new oracle.sql.Datum[_count];
                    // Subtracts one because the index is 1-based: index 2 starts the copy at array
                    // position 1.
                    java.lang.System.arraycopy(arr.m_datumArray, (int)_index - 1, result, 0, _count);
                }
            }

            Datum[] opaquearr = null;
            
            // With keep set, the result becomes the ARRAY's stored datum array, and the caller
            // receives a shallow clone. Replacing elements in the returned array therefore does
            // not change the stored one.
            if (_keep)
            {
                arr.m_datumArray = result;
                Datum[] _this0 = result;
                Datum[] arOPObj = (Datum[])_this0.Clone();
                opaquearr = arOPObj;
            }
            else
                opaquearr = result;

            return opaquearr;
        }
        
        /// <summary>
        /// given the array's state (Oracle Array, Object Array, array locator, image),
        /// this method returns its Java native type representation
        /// </summary>
        [JavaFlags(0)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] toJavaArray(ARRAY arr, long _index, int _count_, java.util.Dictionary _typemap, bool _keep)
        {

            object[] result = null;

            // A primitive Java array is converted through datums. The index and count are applied
            // once in toOracleArray, so the second step takes the whole intermediate array with 1
            // and -1.
            if (arr.m_objArray != null && !(arr.m_objArray is object[]))
            {
                result = (object[])this.toJavaArray(this.toOracleArray(arr.m_objArray, _index, _count_), 1L, -1, _typemap);
            }
            else if (arr.m_objArray != null)
            {
                // An object[] source is sliced into an array of the element's mapped type from
                // makeJavaArray. The clone made here is replaced by that typed array.
                object[] _this0 = (object[])arr.m_objArray;
                result = (object[])_this0.Clone();
                int _len = result.Length;

                // Same count formula as for datums. A non-positive count, such as an index past
                // the end, returns an empty array of the mapped type.
                int _count = (_count_ != -1) ? (int)java.lang.Math.min((_len - _index + 1), (long)_count_) : (int)(_len - _index + 1);

                if (_count <= 0)
                {
                    return makeJavaArray(_count, this.getBaseType());
                }
                
                result = makeJavaArray(_count, this.getBaseType());
                // The copy fails if any element is not assignable to the array type makeJavaArray
                // chose for getBaseType.
                java.lang.System.arraycopy(arr.m_objArray, (int)_index - 1, result, 0, _count);
            }
            else
            {
                // With no Java array, the sources are checked in order: datums, then locator, then
                // image. Each one converts only the requested range.
                if (arr.m_datumArray != null)
                {
                    result = (object[])this.toJavaArray(arr.m_datumArray, _index, _count_, _typemap);
                }
                else if (arr.m_locator != null)
                {
                    result = this.toArrayFromLocator(arr.m_locator, _index, _count_, _typemap);
                }
                else if (arr.shareBytes() != null)
                {
                    // Mode 2 asks unlinearize for Java objects using the type map. The result then
                    // comes from m_objArray or from the locator the image held.
                    this.m_pickler.unlinearize(arr.shareBytes(), arr.m_imgOffset, arr, _index, _count_, 2, _typemap);

                    if (arr.m_locator != null)
                        result = this.toArrayFromLocator(arr.m_locator, _index, _count_, _typemap);
                    else
                        result = (object[])arr.m_objArray;
                }
                else
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);

                // With keep set, the converted range is cached as m_objArray, except for the two
                // codes also handled by descType's StructDescriptor branch. In every other case
                // m_objArray is cleared. The cache holds only the requested slice, not the whole
                // collection.
                if (_keep && this.getBaseType() != 2002 && this.getBaseType() != 2008 && result != null)
                {
                    object[] _this1 = result;
                    arr.m_objArray = _this1.Clone();
                }
                else
                    arr.m_objArray = null;
            }

            return result;
        }

        #region tolen methods

        /// <summary>
        /// given an array locator, return its Oracle array equivalent
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private Datum[] toOracleArrayFromLocator(sbyte[] loc, long _index, int _count_, java.util.Dictionary _typemap)
        {

            // Costs two round trips: a COUNT query for the length, then a result set over the
            // requested rows. The element value is read from column 2 of each row.
            int _length = this.toLengthFromLocator(loc);

            int _count = (_count_ != -1) ? (int)java.lang.Math.min((_length - _index + 1), (long)_count_) : (int)(_length - _index + 1);

			oracle.sql.Datum[] result = null;

			// An empty or out-of-range request returns an empty array without running the second
			// query.
			if (_count <= 0)
			{
				result = new oracle.sql.Datum[0];
			}
			else
			{
				result = new oracle.sql.Datum[_count];
                java.sql.ResultSet _rs = this.toResultSetFromLocator(loc, _index, _count_, _typemap);
				int i = 0;

				// Fills the array in row order, starting at position 0, with the second column of
				// each row.
				while (_rs.next())
                {
					result[i] = ((oracle.jdbc.OracleResultSet)_rs).getOracleObject(2);
                    ++i;
                }

                // The result set is closed after reading, so each call opens and releases its own
                // cursor.
                _rs.close();
			}

			return result;
		}

        /// <summary>
        /// given an array locator, return its Java native type equivalent
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private object[] toArrayFromLocator(sbyte[] loc, long _index, int _count_, java.util.Dictionary _typemap)
        {

            // Same two-step locator read as toOracleArrayFromLocator. It returns objects of the
            // mapped Java type, converted with the type map.
            int _length = this.toLengthFromLocator(loc);

            int _count = (_count_ != -1) ? (int)java.lang.Math.min((_length - _index + 1), (long)_count_) : (int)(_length - _index + 1);
                
            object[] result = null;

			// An empty request still returns a typed empty array from makeJavaArray, not null.
			if (_count <= 0)
			{
				result = makeJavaArray(0, this.getBaseType());
			}
			else
			{
				result = makeJavaArray(_count, this.getBaseType());
                java.sql.ResultSet _rs = this.toResultSetFromLocator(loc, _index, _count_, _typemap);
				int i = 0;

				while (_rs.next())
				{
					// The type map is passed here, so custom mappings for object elements take
					// effect on this path.
					result[i] = ((oracle.jdbc.OracleResultSet)_rs).getObject(2, _typemap);
                    ++i;
                }

                _rs.close();
                return result;
			}
			return result;
        }
        #endregion

        /// <summary>
        /// Returns the contents from this array into a result set.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(oracle.sql.ARRAY arr, long _index, int _count_, java.util.Dictionary _typemap, bool _keep)
        {
            // Source order differs from the other conversions here: datums first, then locator,
            // then the Java array, then the image.
            object result = null;

            if (arr.m_datumArray != null)
            {
                result = this.toResultSet(arr.m_datumArray, _index, _count_, _typemap);
            }
            else if (arr.m_locator != null)
            {
                result = this.toResultSetFromLocator(arr.m_locator, _index, _count_, _typemap);
            }
            else if (arr.m_objArray != null)
            {
                // The Java array is sliced while it is converted, so the result set wraps the
                // slice from 1 with -1.
                Datum[] tmparr = this.toOracleArray(arr.m_objArray, _index, _count_);
                result = this.toResultSet(tmparr, 1L, -1, _typemap);
            }
            else if (arr.shareBytes() != null)
            {
                // An inline image is read directly by the image result set. Any other image is
                // unlinearized to obtain its locator, and the rows are then queried through that
                // locator.
                if (((oracle.jdbc.oracore.OracleTypeCOLLECTION)this.m_pickler).isInlineImage(arr.shareBytes(), (int)arr.m_imgOffset))
                    result = this.toResultSetFromImage(arr, _index, _count_, _typemap);
                else
                {
                    this.m_pickler.unlinearize(arr.shareBytes(), arr.m_imgOffset, arr, 1, null);

                    if (arr.m_locator != null)
                        result = this.toResultSetFromLocator(arr.m_locator, _index, _count_, _typemap);
                    else
                        oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
                }
            }

            // Covers both an ARRAY with no source at all and a path that produced nothing, so
            // callers never receive a null result set.
            if (result == null)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Unable to create array ResultSet");
            }

            return (java.sql.ResultSet)result;
        }

        /// <summary>
        /// toResultSet return the contents of Datum[] into a ResultSet
        /// can be overidden by derived class who wants to implement this
        /// inline..
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(Datum[] arr, long _index, int _count_, java.util.Dictionary _typemap)
        {
            object result = null;

            // A count of -1 is replaced by arr.Length before building the result set; any other
            // count is passed through unchanged.
            if (_count_ != -1)
            {
                result = new oracle.jdbc.driver.ArrayDataResultSet((oracle.jdbc.driver.OracleConnection)this.m_conn, arr, _index, _count_, _typemap);
            }
            else
            {
                result = new oracle.jdbc.driver.ArrayDataResultSet((oracle.jdbc.driver.OracleConnection)this.m_conn, arr, _index, arr.Length, _typemap);
            }

            return (java.sql.ResultSet)result;
        }

        // obtain result set from locator

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSetFromLocator(sbyte[] loc, long _index, int _count_, java.util.Dictionary _typemap)
        {
            // The locator result set receives this descriptor, the locator and the range, and
            // fetches its rows from the server storage.
            oracle.jdbc.driver.ArrayLocatorResultSet _result = new oracle.jdbc.driver.ArrayLocatorResultSet((oracle.jdbc.driver.OracleConnection)this.m_conn, this, loc, _index, _count_, _typemap);
            oracle.jdbc.driver.ArrayLocatorResultSet result = _result;
            return result;
        }

        // obtain result set from image data

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSetFromImage(oracle.sql.ARRAY arr, long _index, int _count_, java.util.Dictionary _typemap)
        {
            // The image result set wraps the ARRAY itself and reads the requested range from its
            // image.
            oracle.jdbc.driver.ArrayDataResultSet _result = new oracle.jdbc.driver.ArrayDataResultSet((oracle.jdbc.driver.OracleConnection)this.m_conn, arr, _index, _count_, _typemap);
            oracle.jdbc.driver.ArrayDataResultSet result = _result;
            return result;
        }

        // obtain the length of a array via its locator

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private int toLengthFromLocator(sbyte[] loc)
        {
			// Wraps the locator in a temporary ARRAY and binds it to a COUNT(*) over TABLE(CAST(?
			// AS type)). getName supplies the type name in that SQL. This costs one query per
			// call, which is why toLength caches the count it gets.
			int length = 0;
			oracle.jdbc.OracleResultSet rs = null;
			oracle.jdbc.OraclePreparedStatement stmt;
			ARRAY ar = new ARRAY(this, (java.sql.Connection)m_conn, (object)null);
			ar.setLocator(loc);

			stmt = (oracle.jdbc.OraclePreparedStatement)m_conn.prepareStatement("SELECT count(*) FROM TABLE( CAST(? AS " + this.getName() + ") )");
			stmt.setArray(1, ar);
			rs = (oracle.jdbc.OracleResultSet) stmt.executeQuery();

			// An empty result means the storage table could not be read, and that raises error 1.
			if (rs.next())
                length = rs.getInt(1);
			else
				oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Fail to access array storage table");
			
			// The result set and statement are closed only on the normal path, after the count has
			// been read.
			rs.close();
			stmt.close();

			return length;
        }

        /// <summary>
        /// convert a native Java array to its Oracle Object array representation
        /// </summary>
        [JavaFlags(0)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Datum[] toOracleArray(object _inarr, long _index, int _count_)
        {
            // A null input returns null rather than an empty array; toArray(object) passes that
            // null straight on to its callers.
            Datum[] result = null;

            if (_inarr != null)
            {
                // The element type does the per-element conversion and applies the 1-based index
                // and count itself.
                oracle.jdbc.oracore.OracleType arrayType = this.getElementType();
                result = (oracle.sql.Datum[])arrayType.toDatumArray(_inarr, (oracle.jdbc.@internal.OracleConnection)(oracle.jdbc.driver.OracleConnection)m_conn, _index, _count_);
            }

            return result;
        }

        /// <summary>
        /// convert an Oracle object array to its native Java soure equivalent
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private object toJavaArray(Datum[] _inarr, long _index, int _count_, java.util.Dictionary _typemap)
		{
            
            // The count is clamped to 0 when negative. For example, length 3 with index 5 gives
            // −1, which becomes 0; index 4 gives exactly 0.
            int _count = (_count_ != -1) ? (int)java.lang.Math.min((_inarr.Length - _index + 1), (long)_count_) : (int)(_inarr.Length - _index + 1);

			// for negative return empty array
			if (_count < 0)
			{
				_count = 0;
			}

			object[] _outarr = makeJavaArray(_count, this.getBaseType());
			// fill in refs for structs..and REFs also.
			if (this.getBaseType() == 2002)
			{
                for (int i = 0; i < _count; i++)
				{
					// The index is 1-based, so output position i reads input position index + i −
					// 1.
					oracle.sql.STRUCT _structm = (oracle.sql.STRUCT)_inarr[(int)_index + i - 1];
					if ((_structm == null))
						_outarr[i] = null;
					else
						_outarr[i] = _structm.toJdbc(_typemap);
				}
			}
			else
			{
                for (int i = 0; i < _count; i++)
				{
					oracle.sql.Datum _am = _inarr[(int)_index + i - 1];
					if ((_am == null))
						_outarr[i] = null;
					else
						_outarr[i] = _am.toJdbc();
				}
			}

            return _outarr;
        }

        /// <summary>
        /// An array for count elements of the Java type the element type code maps to: strings
        /// for character types, BigDecimal for numbers, Timestamp for dates, the LOB, array and
        /// reference interfaces, bytes for raw types, and objects otherwise (object types).
        /// </summary>
        public static object[] makeJavaArray(int count, int baseType)
        {
            // A negative count is rejected here, before the switch allocates anything.
            if (count < 0)
                throw new java.lang.NegativeArraySizeException();
            // C# array covariance lets each typed array be returned as object[]. Storing a value
            // of the wrong type into it later throws ArrayTypeMismatchException, which is why
            // callers fill it only with values of the mapped type.
            switch (baseType)
            {
                case 1:
                case 12:
                case -1:
                    return new string[count];
                case 2:
                case 3:
                    return new java.math.BigDecimal[count];
                case 91:
                case 93:
                    return new java.sql.Timestamp[count];
                case 2004:
                    return new oracle.jdbc2.Blob[count];
                case 2005:
                    return new oracle.jdbc2.Clob[count];
                case -13:
                    return new BFILE[count];
                case 2003:
                    return new oracle.jdbc2.Array[count];
                case 2006:
                    return new oracle.jdbc2.Ref[count];
                case -2:
                case -3:
                case -4:
                    return new sbyte[count][];
                default:
                    return new object[count];
            }
        }

        /// <summary>
        /// The elements from the 1-based index (count of them, -1 for all) of datums as a primitive
        /// array of the requested type: 4 int, 5 double, 6 float, 7 long, 8 short; a null element
        /// gives 0.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object toNumericArray(Datum[] datums, long _index, int _count_, int _jdbcty)
        {
            // An index past the end gives count 0 and an empty array. For example, length 4, index
            // 3 and _count_ -1 give 2 elements, read from positions 2 and 3.
            int length = datums.Length;
            int count = _index > length ? 0 : (_count_ != -1 ? (int)java.lang.Math.min(length - _index + 1, (long)_count_) : (int)(length - _index + 1));
            int first = (int)_index - 1;
            // The short case truncates intValue with a cast. In C#'s default unchecked context,
            // that keeps only the low 16 bits of the value.
            switch (_jdbcty)
            {
                case 4:
                    int[] ints = new int[count];
                    for (int i = 0; i < count; i++)
                        ints[i] = datums[first + i] == null ? 0 : datums[first + i].intValue();
                    return ints;
                case 5:
                    double[] doubles = new double[count];
                    for (int i = 0; i < count; i++)
                        doubles[i] = datums[first + i] == null ? 0.0 : datums[first + i].doubleValue();
                    return doubles;
                case 6:
                    float[] floats = new float[count];
                    for (int i = 0; i < count; i++)
                        floats[i] = datums[first + i] == null ? 0f : datums[first + i].floatValue();
                    return floats;
                case 7:
                    long[] longs = new long[count];
                    for (int i = 0; i < count; i++)
                        longs[i] = datums[first + i] == null ? 0L : datums[first + i].longValue();
                    return longs;
                case 8:
                    short[] shorts = new short[count];
                    for (int i = 0; i < count; i++)
                        shorts[i] = datums[first + i] == null ? (short)0 : (short)datums[first + i].intValue();
                    return shorts;
            }
            // Any other _jdbcty value raises error 23.
            oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            return null;
        }

        /// <summary>
        /// As toNumericArray, for an array the server holds behind a locator: its elements are
        /// read as rows (index, value).
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object toNumericArrayFromLocator(sbyte[] locator, long _index, int _count_, int _jdbcty)
        {
            // The row count is not known in advance, so rows are gathered into a Vector first. The
            // locator result set has already applied the index and count, so the datums are
            // converted with 1 and -1.
            java.util.Vector values = new java.util.Vector();
            java.sql.ResultSet rows = this.toResultSetFromLocator(locator, _index, _count_, null);
            while (rows.next())
                values.addElement(((oracle.jdbc.OracleResultSet)rows).getOracleObject(2));
            rows.close();
            Datum[] datums = new Datum[values.size()];
            for (int i = 0; i < datums.Length; i++)
                datums[i] = (Datum)values.elementAt(i);
            return this.toNumericArray(datums, 1L, -1, _jdbcty);
        }

        /// <summary>
        /// Resolves the named collection type into its pickler (see OracleTypeADT.init), which
        /// then points back to this descriptor.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void initPickler()
        {
            // The steps run in a fixed order: build the ADT type from the name, let db_access fill
            // it, init it, take the collection type from cleanup, then point it back at this
            // descriptor. The cast on cleanup's result throws if the named type is not a
            // collection.
            oracle.jdbc.oracore.OracleTypeADT pickler = new oracle.jdbc.oracore.OracleTypeADT(this.getName(), (java.sql.Connection)m_conn);
            ((oracle.jdbc.driver.OracleConnection)m_conn).db_access.getOracleTypeADT(pickler);
            pickler.init(m_conn);
            m_pickler = (oracle.jdbc.oracore.OracleTypeCOLLECTION)pickler.cleanup();
            m_pickler.setDescriptor(this);
        }

        /// <summary>
        /// convert an Oracle array or Java primitive type array into its numeric java array equivalent
        /// </summary>
        [JavaFlags(0)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object toNumericArray(ARRAY arr, long _index, int _count_, int _jdbcty, bool _keep)
        {

            // Only NUMBER and FLOAT element types can produce a numeric array. Any other element
            // type raises error 23 before any data is read.
            if (!(this.getElementType() is oracle.jdbc.oracore.OracleTypeNUMBER) && !(this.getElementType() is oracle.jdbc.oracore.OracleTypeFLOAT))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
            }

            object result = null;

            if (arr.m_objArray != null)
            {
                // This fast path applies when the cached Java array already has the requested
                // primitive type: it takes a slice copy without creating datums. For example,
                // _jdbcty 4 with an int[] source.
                if (_jdbcty == 4 && (arr.m_objArray is int[]))
                {
                    int _len = ((int[])arr.m_objArray).Length;

                    // An index past the end returns an empty array of the requested type.
                    if (_index > _len)
                    {
                        return new int[0];
                    }

                    // count = min(length − index + 1, _count_), with -1 meaning "to the end". For
                    // example, length 6, index 3 and _count_ 2 give 2.
                    int _count = (_count_ != -1) ? (int)java.lang.Math.min((_len - _index + 1), (long)_count_) : (int)(_len - _index + 1);
                        
                    if (_count <= -1)
                    {
                        throw new java.lang.NegativeArraySizeException();
                    }

                    int[] intarr = new int[_count];
                    java.lang.System.arraycopy(arr.m_objArray, (int)_index - 1, intarr, 0, _count);
                    result = intarr;
                }
                else if (_jdbcty == 5 && (arr.m_objArray is double[]))
                {
                    int _len = ((double[])arr.m_objArray).Length;

                    if (_index > _len)
                    {
                        return new double[0];
                    }

                    int _count = (_count_ != -1) ? (int)java.lang.Math.min((_len - _index + 1), (long)_count_) : (int)(_len - _index + 1);
                        
                    if (_count <= -1)
                    {
                        throw new java.lang.NegativeArraySizeException();
                    }

                    double[] _doubles = new double[_count];
                    java.lang.System.arraycopy(arr.m_objArray, (int)_index - 1, _doubles, 0, _count);
                    result = _doubles;
                }
                else if (_jdbcty == 6 && (arr.m_objArray is float[]))
                {
                    int _len = ((float[])arr.m_objArray).Length;

                    if (_index > _len)
                    {
                        return new float[0];
                    }

                    int _count = (_count_ != -1) ? (int)java.lang.Math.min((_len - _index + 1), (long)_count_) : (int)(_len - _index + 1);
                        
                    if (_count <= -1)
                    {
                        throw new java.lang.NegativeArraySizeException();
                    }

                    float[] _floats = new float[_count];
                    java.lang.System.arraycopy(arr.m_objArray, (int)_index - 1, _floats, 0, _count);
                    result = _floats;
                }
                else if (_jdbcty == 7 && (arr.m_objArray is long[]))
                {
                    int _len = ((long[])arr.m_objArray).Length;

                    if (_index > _len)
                    {
                        return new long[0];
                    }

                    int _count = (_count_ != -1) ? (int)java.lang.Math.min((_len - _index + 1), (long)_count_) : (int)(_len - _index + 1);

                    if (_count <= -1)
                    {
                        throw new java.lang.NegativeArraySizeException();
                    }

                    long[] _longs = new long[_count];
                    java.lang.System.arraycopy(arr.m_objArray, (int)_index - 1, _longs, 0, _count);
                    result = _longs;
                }
                else if (_jdbcty == 8 && (arr.m_objArray is short[]))
                {
                    int _len = ((short[])arr.m_objArray).Length;

                    if (_index > _len)
                    {
                        return new short[0];
                    }

                    int _count = (_count_ != -1) ? (int)java.lang.Math.min((_len - _index + 1), (long)_count_) : (int)(_len - _index + 1);
                        
                    if (_count <= -1)
                    {
                        throw new java.lang.NegativeArraySizeException();
                    }

                    short[] _shorts = new short[_count];
                    java.lang.System.arraycopy(arr.m_objArray, (int)_index - 1, _shorts, 0, _count);
                    result = _shorts;
                }
                else
                {
                    // When the array type and the requested type differ, such as a long[]
                    // requested as 4, the values go through datums and are rebuilt as the
                    // requested type.
                    result = this.toNumericArray(this.toOracleArray(arr.m_objArray, _index, _count_), 1L, -1, _jdbcty);
                }
            }
            else
            {
                object obarr = null;

                if (arr.m_datumArray != null)
                {
                    obarr = this.toNumericArray(arr.m_datumArray, _index, _count_, _jdbcty);
                }
                else if (arr.m_locator != null)
                {
                    obarr = this.toNumericArrayFromLocator(arr.m_locator, _index, _count_, _jdbcty);
                }
                else if (arr.shareBytes() != null)
                {
                    // _jdbcty is passed as the unlinearize mode, so an inline image yields the
                    // numeric array directly in m_objArray.
                    this.m_pickler.unlinearize(arr.shareBytes(), arr.m_imgOffset, arr, _index, _count_, _jdbcty, null);

                    if (arr.m_locator != null)
                        obarr = this.toNumericArrayFromLocator(arr.m_locator, _index, _count_, _jdbcty);
                    else
                        obarr = arr.m_objArray;
                }
                else
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);

                // Without keep, the numeric array that unlinearize left on the ARRAY is dropped
                // again. The caller still receives it as the result.
                if (!_keep)
                    arr.m_objArray = null;

                result = obarr;
            }

            return result;
        }

        /// <summary>
        /// Used by toOracleArray and toNumericArray; this cast throws if the pickler is not a
        /// collection.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.jdbc.oracore.OracleType getElementType()
        {
            oracle.jdbc.oracore.OracleType elemType = ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType();
            return elemType;
        }

        /// <summary>
        /// Always 2003, the same code descType uses to recurse into a nested ArrayDescriptor.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getTypeCode()
        {
            return 2003;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] toBytes(Datum[] object_array)
        {
            // The datums are wrapped in a temporary ARRAY only so the pickler can linearize them.
            ARRAY arr = new ARRAY(this, m_conn, (object)object_array);
            ARRAY arr1 = arr;
            return m_pickler.linearize(arr1);
        }
            
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] toBytes(object[] object_array)
        {
            // Converts the objects to datums through the element type, starting at element 1 for
            // the whole length, then linearizes them.
            Datum[] anonArray = this.toArray((object)object_array);
            sbyte[] result = this.toBytes(anonArray);

            return result;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int length(sbyte[] bytes)
        {
            // A temporary ARRAY around the image lets toLength parse it. If the image holds only a
            // locator, toLength runs a COUNT query.
            ARRAY arr = new ARRAY(this, m_conn, (object)bytes);
            ARRAY arr1 = arr;
            return this.toLength(arr1);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Datum[] toArray(sbyte[] bytes)
        {
            Datum[] result = null;
            
            // A null image returns null, not an empty array.
            if (bytes != null)
            {
                ARRAY arr = new ARRAY(this, m_conn, (object)bytes);
                ARRAY arr1 = arr;
                // keep is false because the temporary ARRAY is discarded once this method returns.
                result = (Datum[])this.toOracleArray(arr1, 1L, -1, false);
            }
            
            return result;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Datum[] toArray(object array)
        {
            Datum[] result = this.toOracleArray(array, 1L, -1);
            return result;
        }
        
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(sbyte[] bytes, java.util.Dictionary map)
        {
            java.sql.ResultSet _result = null;

            if (bytes != null)
            {
                // Given no ARRAY, unlinearize must create and return one, and the cast below
                // requires that returned object to be an ARRAY.
                object _javaobject = (object)this.m_pickler.unlinearize(bytes, 0L, null, 1, null);
                oracle.sql.ARRAY array = (oracle.sql.ARRAY)_javaobject;
                _result = (java.sql.ResultSet)this.toResultSet(array, 1L, -1, map, false);
            }
            
            return _result;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(sbyte[] bytes, long index, int count, java.util.Dictionary map)
        {
            object result = null;

            if (bytes != null)
            {
                // Same as the map-only overload, except the caller's index and count are passed on
                // unchanged.
                object _javaobject = this.m_pickler.unlinearize(bytes, 0L, null, 1, null);
                oracle.sql.ARRAY array = (oracle.sql.ARRAY)_javaobject;
                result = this.toResultSet(array, index, count, map, false);
            }

            return (java.sql.ResultSet)result;
        }

        /// <summary>
        /// Determines the auto cache style of the ARRAY returned by the specified
        /// ResultSet<br />
        /// Cache Style is used internnally to determine if the default cache type
        /// is to retrieve all or cache last 100
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int getCacheStyle(oracle.sql.ARRAY array)
        {
            // Defaults to CACHE_LAST. CACHE_ALL is chosen only when auto-indexing is on and the
            // access direction is 2 or 3, and CACHE_NONE is never returned here.
            int style = ArrayDescriptor.CACHE_LAST;

            if (array.getAutoIndexing())
            {
                if (array.getAccessDirection() == 2 ||
                    array.getAccessDirection() == 3)
                {
                    style = ArrayDescriptor.CACHE_ALL;
                }
            }

            return style;
        }

        /// <summary>
        /// Serializes this object to the given ObjectOutputStream.<br />
        /// Object Output streams must use this method to serialize
        /// instances of this class.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        private void writeObject(java.io.ObjectOutputStream s)
        {
        }

        /// <summary>
        /// Sets the state of this descriptor by reading the serialized
        /// data from the given ObjectInputStream<br />
        /// Object Input streams must use this method to get the serialized
        /// descriptors 
        /// </summary>
        [JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
        private void readObject(java.io.ObjectInputStream s)
        {
        }

        /// <summary>
        /// getMaxLength compares getArrayType against TYPE_VARRAY to decide whether a maximum
        /// length applies.
        /// </summary>
        public const int TYPE_VARRAY = 3;
        public const int TYPE_NESTED_TABLE = 2;
        /// <summary>
        /// These are the cache style values; getCacheStyle returns CACHE_LAST or CACHE_ALL from
        /// them.
        /// </summary>
        public const int CACHE_NONE = 0;
        public const int CACHE_ALL = 1;
        public const int CACHE_LAST = 2;
        /// <summary>
        /// Java serialization compares this identifier when reading stored instances, so changing
        /// it makes previously serialized descriptors unreadable.
        /// </summary>
        [JavaFlags(24)]
        public const long serialVersionUID = 3838105394346513809L;
    }

}
