/*
 * ARRAY holds one database collection value: an ArrayDescriptor bound to a connection, plus the
 * elements in one of several forms, namely converted Datum elements, raw bytes kept by the base
 * class, or a locator. Almost every read hands this object to the descriptor with a 1-based start
 * offset and a count, where -1 means all elements, so the descriptor can see the fields set here.
 * Full-range reads pass m_enableBuffering, while ranged reads always pass false. The other state
 * (element count, prefix flag and segment, image offset and length, per-index offsets) is only
 * stored and returned through public setters and getters. Most public methods are synchronized on
 * the instance.
 */
using System;

namespace oracle.sql
{
	using System;
	using System.Runtime.CompilerServices;
	using java.sql;
	using java.util;
	using oracle.jdbc;
	using oracle.jdbc.driver;
	using oracle.jdbc.dbaccess;
	using com.ms.vjsharp.cor;

	/// <summary>
	/// A collection value that is its own JDBC form: toJdbc returns it unchanged and
	/// isConvertibleTo refuses every class.
	/// </summary>
	[JavaInterfaces("1;oracle/jdbc2/Array;")]
	public class ARRAY : DatumWithConnection, oracle.jdbc2.Array
	{
		/// <summary>
		/// Same value as the bit isInline tests in m_prefixFlag.
		/// </summary>
		[JavaFlags(24)]
		public const sbyte KOPUP_INLINE_COLL = 1;

		/// <summary>
		/// Set by both constructors only after the descriptor's connection is found sharable with
		/// the given one. Only getSQLTypeName checks it for null before use.
		/// </summary>
		[JavaFlags(0)]
		public ArrayDescriptor m_descriptor;
		/// <summary>
		/// Written only by setObjArray, which rejects null. No member shown here reads it.
		/// </summary>
		[JavaFlags(0)] public object m_objArray;
		/// <summary>
		/// The first constructor fills it, using an empty array when no elements are given. The
		/// byte constructor leaves it null. setDatumArray replaces it with any value, null
		/// included.
		/// </summary>
		[JavaFlags(0)] public Datum[] m_datumArray;

		/// <summary>
		/// setLocator ignores null or empty input, so once set it cannot be cleared through that
		/// setter. Its presence makes hasDataSeg return false.
		/// </summary>
		[JavaFlags(0)]
		public sbyte[] m_locator;
		/// <summary>
		/// The lowest bit marks the value as inline; see isInline.
		/// </summary>
		[JavaFlags(0)]
		public sbyte m_prefixFlag;
		[JavaFlags(0)]
		public sbyte[] m_prefixSegment;
		/// <summary>
		/// -1 after construction means no count has been recorded yet. setIndexOffset sizes
		/// m_indexArray from this value, so setLength must run first with the real count.
		/// </summary>
		[JavaFlags(0)] public int m_numElems;
		[JavaFlags(0)] public bool m_enableBuffering;
		[JavaFlags(0)] public bool m_enableIndexing;

		/// <summary>
		/// Access-direction codes stored in m_accessDirection. Both constructors and
		/// setAutoIndexing(bool) use ACCESS_UNKNOWN (3).
		/// </summary>
		public const int ACCESS_FORWARD = 1;
		public const int ACCESS_REVERSE = 2;
		public const int ACCESS_UNKNOWN = 3;

		[JavaFlags(0)]
		public int m_accessDirection;
		/// <summary>
		/// The last index and offset pair recorded by setLastIndexOffset.
		/// </summary>
		[JavaFlags(0)] public long m_lastIndex;
		[JavaFlags(0)] public long m_lastOffset;
		/// <summary>
		/// Maps a 1-based element index to an offset: index 1 is slot 0. It is allocated on the
		/// first setIndexOffset call.
		/// </summary>
		[JavaFlags(0)] public long[] m_indexArray;
		/// <summary>
		/// Recorded together with the shared bytes by setImage. setImageLength can change the
		/// length on its own.
		/// </summary>
		[JavaFlags(0)] public long m_imgOffset;
		[JavaFlags(0)] public long m_imgLength;



		/// <summary>
		/// Builds a value from application elements. The checks run in this order: descriptor
		/// (error 61), connection (error 68), then sharability of the descriptor's connection with
		/// the physical connection inside param1. After that the descriptor is rebound to param1.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public ARRAY(ArrayDescriptor param0, java.sql.Connection param1, object param2)
		{
			this.m_numElems = -1;
			this.m_enableBuffering = false;
			this.m_enableIndexing = false;
			this.m_accessDirection = 3;
			ArrayDescriptor descriptor = param0;
			if(descriptor == null)
			{	
				DBError.throwSqlException(61, null);
			}
			if(param1 == null)
			{
				DBError.throwSqlException(68, "Connection is null");
			}
			if(!param0.getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(param1)))
			{
				SQLException exception = new SQLException("Cannot construct ARRAY instance, invalid connection");
				throw exception;
			}
			else
			{
				param0.setConnection(param1);
				this.m_descriptor = param0;
				this.setPhysicalConnectionOf(param1);
				if(param2 == null)
				{	
					this.m_datumArray = new Datum[0];
				}
				else
				{
					// Converts every element, starting at 1 with count -1. A null param2 instead
					// gives a zero-length Datum array, so length 0.
					this.m_datumArray = this.m_descriptor.toOracleArray(param2, 1L, -1);
				}
			}
		}

		/// <summary>
		/// Builds a value from its stored byte form, which base(param1) keeps. Unlike the other
		/// constructor, it checks the connection before the descriptor. It decodes no elements
		/// here.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public ARRAY(ArrayDescriptor param0, sbyte[] param1, java.sql.Connection param2) : base(param1)
		{
			this.m_numElems = -1;
			this.m_enableBuffering = false;
			this.m_enableIndexing = false;
			this.m_accessDirection = 3;
			if(param2 == null)
			{
				DBError.throwSqlException(68, "Connection is null");
			}
			ArrayDescriptor descriptor = param0;
			if(descriptor == null)
			{	
				DBError.throwSqlException(61, null);
			}
			if(!param0.getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(param2)))
			{
				SQLException exception = new SQLException("Cannot construct ARRAY instance, invalid connection");
				throw exception;
			}
			else
			{
				param0.setConnection(param2);
				this.setPhysicalConnectionOf(param2);
				this.m_descriptor = param0;
				// Both alternate forms are cleared, so later reads rely on the descriptor and the
				// stored bytes.
				this.m_datumArray = null;
				this.m_locator = null;
			}
		}

		/// <summary>
		/// Returns null for null input and returns an existing ARRAY as is. An ORAData or
		/// CustomDatum is converted by its own toDatum and then cast. Any other type raises error
		/// 59 with the offending object.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static ARRAY toARRAY(object param0, oracle.jdbc.OracleConnection param1)
		{
			ARRAY result = null;
			if(param0 != null)
			{
				// The ARRAY test comes first, so an ARRAY that also implements ORAData is returned
				// without conversion.
				if(param0 is ARRAY)
				{
					ARRAY arrayValue = (ARRAY)param0;
					result = arrayValue;
				}
				else if(param0 is ORAData)
				{
					ORAData oraData = (ORAData)param0;
					result = (ARRAY)oraData.toDatum(param1);
				}
				else if(param0 is CustomDatum)
				{
					CustomDatum customDatum = (CustomDatum)param0;
					result = (ARRAY)customDatum.toDatum((oracle.jdbc.driver.OracleConnection)param1);
				}
				else
				{
					DBError.throwSqlException(59, param0);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public String getBaseTypeName()
		{
			String baseName = this.m_descriptor.getBaseName();
			return baseName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public int getBaseType()
		{
			return this.m_descriptor.getBaseType();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getArray()
		{
			// Reads the whole collection, start 1 and count -1, using the connection's type map
			// from getMap.
			return this.m_descriptor.toJavaArray(this, 1L, -1, this.getMap(), this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getArray(Dictionary param0)
		{
			return this.m_descriptor.toJavaArray(this, 1L, -1, param0, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getArray(long offset, int count)
		{
			// Rejects an offset below 1 or a negative count. That rules out -1 here, although the
			// full-range overloads pass -1 to mean all elements.
			if(offset < 1L || count < 0)
			{
				DBError.throwSqlException(68, "getArray()");
			}
			return this.m_descriptor.toJavaArray(this, offset, count, this.getMap(), false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getArray(long param0, int param1, Dictionary param2)
		{
			if(param0 < 1L || param1 < 0)
			{
				DBError.throwSqlException(68, "getArray()");
			}
			return this.m_descriptor.toJavaArray(this, param0, param1, param2, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public java.sql.ResultSet getResultSet()
		{
			// Uses the connection's type map, the same map getMap returns.
			return this.getResultSet(this.getInternalConnection().getTypeMap());
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public java.sql.ResultSet getResultSet(Dictionary param0)
		{
			return this.m_descriptor.toResultSet(this, 1L, -1, param0, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public java.sql.ResultSet getResultSet(long param0, int param1)
		{
			return this.getResultSet(param0, param1, this.getInternalConnection().getTypeMap());
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public java.sql.ResultSet getResultSet(long param0, int param1, Dictionary param2)
		{
			// The count check is looser than in getArray: -1 passes, so getResultSet(1, -1) asks
			// for every element.
			if(param0 < 1L || param1 < -1)
			{
				DBError.throwSqlException(68, "getResultSet()");
			}
			return this.m_descriptor.toResultSet(this, param0, param1, param2, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public Datum[] getOracleArray()
		{
			// Returns the elements as Datum objects, with no Java type mapping applied.
			return this.m_descriptor.toOracleArray(this, 1L, -1, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public int length()
		{
			// The count comes from the descriptor, not from m_numElems.
			return this.m_descriptor.toLength(this);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public Datum[] getOracleArray(long offset, int count)
		{
			// Same bounds as getArray(long, int): offset at least 1 and count at least 0.
			// Buffering is always off for this ranged read.
			if(offset < 1L || count < 0)
			{
				DBError.throwSqlException(68, "getOracleArray()");
			}
			return this.m_descriptor.toOracleArray(this, offset, count, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public String getSQLTypeName()
		{
			// The only member that checks m_descriptor for null. It raises error 61 instead of
			// failing on a null reference.
			String typeName = null;
			if(this.m_descriptor != null)
			{
				typeName = this.m_descriptor.getName();
			}
			else
			{
				DBError.throwSqlException(61, "ARRAY");
			}
			return typeName;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public Dictionary getMap()
		{
			// Fetched from the connection on each call, so later changes to the connection's map
			// show up in reads.
			return this.getInternalConnection().getTypeMap();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public ArrayDescriptor getDescriptor()
		{
			return this.m_descriptor;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public sbyte[] toBytes()
		{
			// Uses the same buffering flag as the full-range reads.
			return this.m_descriptor.toBytes(this, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public void setDatumArray(Datum[] param0)
		{
			this.m_datumArray = param0;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setObjArray(object param0)
		{
			// Null raises error 1 and leaves the previous value in place.
			if(param0 == null)
			{
				DBError.throwSqlException(1, null);
			}
			this.m_objArray = param0;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public void setLocator(sbyte[] locator)
		{
			if(locator != null && locator.Length != 0)
			{
				this.m_locator = locator;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public void setPrefixSegment(sbyte[] param0)
		{
			// Like setLocator, this ignores null or empty input and keeps the previous segment.
			if(param0 != null && param0.Length != 0)
			{
				this.m_prefixSegment = param0;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public void setPrefixFlag(sbyte param0)
		{
			this.m_prefixFlag = param0;
		}

		virtual public sbyte[] getLocator()
		{
			return this.m_locator;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public void setLength(int param0)
		{
			this.m_numElems = param0;
		}
		
		/// <summary>
		/// True exactly when no locator is held.
		/// </summary>
		virtual public bool hasDataSeg()
		{
			if(this.m_locator != null)
			{
				return false;
			}
			return true;
		}

		virtual public bool isInline()
		{
			// Tests only the lowest bit. For example, flag 3 gives true and flag 2 gives false.
			if((this.m_prefixFlag & 1) != 1)
			{	
				return false;
			}
			return true;
		}

		/// <summary>
		/// An array for the JDBC form of ARRAY values, which is the ARRAY itself.
		/// </summary>
		public override object makeJdbcArray(int arraySize)
		{
			return new ARRAY[arraySize];
		}

		/// <summary>
		/// The value is already in JDBC form, so it is returned itself.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object toJdbc()
		{
			return this;
		}

		public override bool isConvertibleTo(java.lang.Class param0)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public int[] getIntArray()
		{
			// The numeric code passed to toNumericArray picks the element type, and each getter
			// casts the result to the matching array type. The ranged overloads below do no offset
			// or count check of their own.
			return (int[])this.m_descriptor.toNumericArray(this, 1L, -1, 4, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public int[] getIntArray(long param0, int param1)
		{
			return (int[])this.m_descriptor.toNumericArray(this, param0, param1, 4, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public double[] getDoubleArray()
		{
			return (double[])this.m_descriptor.toNumericArray(this, 1L, -1, 5, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public double[] getDoubleArray(long param0, int param1)
		{
			return (double[])this.m_descriptor.toNumericArray(this, param0, param1, 5, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public short[] getShortArray()
		{
			return (short[])this.m_descriptor.toNumericArray(this, 1L, -1, 8, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public short[] getShortArray(long param0, int param1)
		{
			return (short[])this.m_descriptor.toNumericArray(this, param0, param1, 8, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public long[] getLongArray()
		{
			return (long[])this.m_descriptor.toNumericArray(this, 1L, -1, 7, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public long[] getLongArray(long param0, int param1)
		{
			return (long[])this.m_descriptor.toNumericArray(this, param0, param1, 7, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public float[] getFloatArray()
		{
			return (float[])this.m_descriptor.toNumericArray(this, 1L, -1, 6, this.m_enableBuffering);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public float[] getFloatArray(long param0, int param1)
		{
			return (float[])this.m_descriptor.toNumericArray(this, param0, param1, 6, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setAutoBuffering(bool enable)
		{
			// Affects only the full-range reads. Ranged reads pass false whatever is set here.
			this.m_enableBuffering = enable;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public bool getAutoBuffering()
		{
			return this.m_enableBuffering;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setAutoIndexing(bool param0, int param1)
		{
			// The direction is stored as given and is not checked against the ACCESS_ constants.
			this.m_enableIndexing = param0;
			this.m_accessDirection = param1;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setAutoIndexing(bool param0)
		{
			this.m_enableIndexing = param0;
			// The one-argument form resets the direction to ACCESS_UNKNOWN.
			this.m_accessDirection = 3;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public bool getAutoIndexing()
		{
			return this.m_enableIndexing;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public int getAccessDirection()
		{
			return this.m_accessDirection;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setLastIndexOffset(long param0, long param1)
		{
			this.m_lastIndex = param0;
			this.m_lastOffset = param1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setIndexOffset(long param0, long param1)
		{
			if(this.m_indexArray == null)
			{
				// Allocated lazily with m_numElems slots. For example, after setLength(5), index 5
				// maps to slot 4.
				this.m_indexArray = new long[this.m_numElems];
			}
			// The index is 1-based, so index 1 is stored in slot 0.
			this.m_indexArray[(int)param0 - 1] = param1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public long getLastIndex()
		{
			return this.m_lastIndex;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public long getLastOffset()
		{
			return this.m_lastOffset;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public long getOffset(long param0)
		{
			// -1 means no index array exists yet. Once the array exists, an index never recorded
			// reads back as 0, the array's default value.
			long offset = -1L;
			if(this.m_indexArray != null)
			{
				offset = this.m_indexArray[(int)param0 - 1];
			}
			return offset;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setImage(sbyte[] param0, long param1, long param2)
		{
			// The byte buffer goes to the base class through setShareBytes. The offset and length
			// describe a region of that buffer.
			this.setShareBytes(param0);
			this.m_imgLength = param2;
			this.m_imgOffset = param1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setImageLength(long param0)
		{
			this.m_imgLength = param0;
		}

		virtual public long getImageOffset()
		{
			return this.m_imgOffset;
		}

		virtual public long getImageLength()
		{
			return this.m_imgLength;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.sql.Connection getJavaSqlConnection()
		{
			// Delegates to the base class unchanged.
			return base.getJavaSqlConnection();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.driver.OracleConnection getConnection()
		{
			// Returns the driver connection kept by the base class.
			return base.getConnection();
		}
	}
}
