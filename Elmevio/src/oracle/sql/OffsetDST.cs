/*
 * Holds Oracle SQL values and moves object-type attributes between Datum arrays and typed Java
 * values. OffsetDST carries a timestamp with an integer offset and a flag. OPAQUE pairs raw bytes
 * with an OpaqueDescriptor, which does all of its byte and value conversion. Through toJdbc or
 * toClass, an OPAQUE becomes an instance built by an ORADataFactory. OracleJdbc2SQLInput reads a
 * fixed Datum array in order with one cursor, and OracleSQLOutput fills an array sized by a
 * StructDescriptor before getSTRUCT packs it into a STRUCT, so calls on both must follow the
 * attribute order of the type. OracleSQLOutput.writeObject builds each SQLData value in a fresh
 * output of its own, which yields a nested STRUCT.
 */
namespace oracle.sql
{
	/// <summary>
	/// A mutable holder in which the timestamp can be set only by the three-argument constructor,
	/// since only the offset and the flag have setters.
	/// </summary>
	public class OffsetDST
	{
		private java.sql.Timestamp timestamp;
		private int offset;
		private sbyte DSTflag;
		public OffsetDST()
		{
			// The default value is the timestamp at 0 ms after the Java epoch, with the offset and
			// the flag both 0.
			java.sql.Timestamp time = new java.sql.Timestamp(0L);
			this.timestamp = time;
			this.offset = (int)0;
			this.DSTflag = System.Convert.ToSByte(0);
		}
		public OffsetDST(java.sql.Timestamp time, int offset, sbyte DSTflag)
		{
			// The caller's Timestamp reference is stored as is, and getTimestamp returns that same
			// reference.
			this.timestamp = time;
			this.offset = offset;
			this.DSTflag = DSTflag;
		}
		public virtual sbyte getDSTFLAG()
		{
			sbyte result = this.DSTflag;
			return result;
		}
		public virtual int getOFFSET()
		{
			int result = this.offset;
			return result;
		}
		public virtual java.sql.Timestamp getTimestamp()
		{
			java.sql.Timestamp result = this.timestamp;
			return result;
		}
		public virtual void setDSTFLAG(sbyte DSTflag)
		{
			this.DSTflag = DSTflag;
		}
		public virtual void setOFFSET(int offset)
		{
			this.offset = offset;
		}
		public override System.String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace oracle.sql
{
	using OracleConnection = oracle.jdbc.driver.OracleConnection;
	using DBError = oracle.jdbc.dbaccess.DBError;
	/// <summary>
	/// An opaque SQL value whose bytes are either in m_value or in the base Datum's bytes, with
	/// every conversion handed to m_descriptor; only the first constructor checks the descriptor
	/// for null.
	/// </summary>
	public class OPAQUE : DatumWithConnection
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public OpaqueDescriptor m_descriptor;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public sbyte[] m_value;
		/// <summary>
		/// m_imgOffset and m_imgLength mark where the image lies inside the array given to
		/// setImage; in this class only the getters read them.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public long m_imgOffset;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public long m_imgLength;
		/// <summary>
		/// Holds the Class of OPAQUE, filled on first use by toClass through brw and null until
		/// then.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(8)]
		public static java.lang.Class brv;
		/// <summary>
		/// Takes the value as an Object and accepts only an sbyte[]; a null descriptor is reported
		/// as error 61 and any other value type as error 59, both through
		/// DBError.throwSqlException.
		/// </summary>
		public OPAQUE(OpaqueDescriptor descriptor, java.sql.Connection conn, System.Object value)
		{
			if (descriptor != null)
			{
				this.m_descriptor = descriptor;
			}
			else
			{
				DBError.throwSqlException(61, "OPAQUE");
			}
			// The connection is attached before the value type is checked, so it is set before a
			// rejected value is reported.
			this.setPhysicalConnectionOf(conn);
			if (value is sbyte[])
			{
				this.m_value = (sbyte[])value;
				return ;
			}
			DBError.throwSqlException(59, "OPAQUE()");
		}
		/// <summary>
		/// Builds from bytes handed to the Datum base; m_value is cleared, so the value exists only
		/// as the base bytes, and the descriptor is stored without a null check.
		/// </summary>
		public OPAQUE(OpaqueDescriptor descriptor, sbyte[] bytes, java.sql.Connection conn):base(bytes)
		{
			this.setPhysicalConnectionOf(conn);
			this.m_descriptor = descriptor;
			this.m_value = null;
		}
		public virtual System.String getSQLTypeName()
		{
			System.String result = this.m_descriptor.getName();
			return result;
		}
		public virtual OpaqueDescriptor getDescriptor()
		{
			OpaqueDescriptor result = this.m_descriptor;
			return result;
		}
		public virtual void  setDescriptor(OpaqueDescriptor value)
		{
			this.m_descriptor = value;
		}
		/// <summary>
		/// toBytes, getValue and getBytesValue each pass this object to the descriptor with false
		/// as the second argument and return what it produces.
		/// </summary>
		public virtual sbyte[] toBytes()
		{
			sbyte[] result = this.m_descriptor.toBytes(this, false);
			return result;
		}
		public virtual System.Object getValue()
		{
			System.Object result = this.m_descriptor.toValue(this, false);
			return result;
		}
		public virtual sbyte[] getBytesValue()
		{
			// The cast needs the descriptor to return an sbyte[]; any other result throws
			// InvalidCastException.
			sbyte[] result = (sbyte[])this.m_descriptor.toValue(this, false);
			return result;
		}
		public virtual void  setValue(sbyte[] value)
		{
			this.m_value = value;
		}
		/// <summary>
		/// Reports every class as not convertible, whatever is asked.
		/// </summary>
		public override bool isConvertibleTo(java.lang.Class classObject)
		{
			return false;
		}
		/// <summary>
		/// Builds an Object array of the given length; 0 gives an empty array, and any negative
		/// length throws NegativeArraySizeException before anything is allocated.
		/// </summary>
		public override System.Object makeJdbcArray(int parm1)
		{
			int ARG = parm1;
			if (parm1 <= - 1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			System.Object result = new System.Object[ARG];
			return result;
		}
		/// <summary>
		/// Returns the connection's type map; an SQLException from the lookup is swallowed and
		/// gives null, which toJdbc then treats as no mapping.
		/// </summary>
		public virtual java.util.Dictionary getMap()
		{
			java.util.Dictionary result;
			try
			{
				java.util.Dictionary typeMap = this.getInternalConnection().getTypeMap();
				result = typeMap;
				return result;
			}
			catch (java.sql.SQLException)
			{
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Uses the connection's type map, so the result depends on which types are registered
		/// there.
		/// </summary>
		public override System.Object toJdbc()
		{
			java.util.Dictionary map = this.getMap();
			System.Object result = (System.Object)this.toJdbc(map);
			return result;
		}
		/// <summary>
		/// Returns this object unchanged unless the map is non-null and the descriptor finds a
		/// class for it in that map; only then is it converted through toClass.
		/// </summary>
		public virtual System.Object toJdbc(java.util.Dictionary map)
		{
			System.Object result = this;
			if (map != null)
			{
				java.lang.Class @class = this.m_descriptor.getClass(map);
				if (@class != null)
				{
					result = this.toClass(@class, map);
				}
			}
			return result;
		}
		/// <summary>
		/// Same as the two-argument form, using the connection's type map, which may be null.
		/// </summary>
		public virtual System.Object toClass(java.lang.Class javClass)
		{
			System.Object result = (System.Object)this.toClass(javClass, this.getMap());
			return result;
		}
		/// <summary>
		/// Returns this for a null class or for OPAQUE itself; otherwise it creates an instance of
		/// the class, which must be an ORADataFactory, and returns what that factory's create
		/// builds from this object and the integer 2007.
		/// </summary>
		public virtual System.Object toClass(java.lang.Class javClass, java.util.Dictionary map)
		{
			System.Object result;
			try
			{
				if (javClass == null)
				{
					result = this;
					return result;
				}
				java.lang.Class opaqueClass;
				if (oracle.sql.OPAQUE.brv != null)
				{
					opaqueClass = oracle.sql.OPAQUE.brv;
				}
				else
				{
					// brw loads the class by name once, and the result is kept in the static brv
					// so later calls compare against that cached Class.
					opaqueClass = oracle.sql.OPAQUE.brw("oracle.sql.OPAQUE");
					oracle.sql.OPAQUE.brv = opaqueClass;
				}
				if (javClass == opaqueClass)
				{
					result = this;
					return result;
				}
				System.Object @object = null;
				// newInstance needs an accessible constructor with no arguments; its two failures
				// are caught below and reported as error 49.
				System.Object instance = javClass.newInstance();
				if (instance is oracle.sql.ORADataFactory)
				{
					oracle.sql.ORADataFactory factory = (oracle.sql.ORADataFactory)instance;
					int i = 2007;
					@object = factory.create(this, i);
				}
				else
				{
					// A class that is not an ORADataFactory is reported as error 49 with the SQL
					// type name.
					DBError.throwSqlException(49, this.m_descriptor.getName());
				}
				result = @object;
				return result;
			}
			catch (java.lang.InstantiationException ie)
			{
				// Error 49 here carries the exception kind and its message, e.g.
				// 'InstantiationException: ' followed by ie.getMessage().
				java.lang.StringBuffer message = new java.lang.StringBuffer("InstantiationException: ");
				DBError.throwSqlException(49, message.append(ie.getMessage()).ToString());
			}
			catch (java.lang.IllegalAccessException iae)
			{
				java.lang.StringBuffer message = new java.lang.StringBuffer("IllegalAccessException: ");
				DBError.throwSqlException(49, message.append(iae.getMessage()).ToString());
			}
			// Reached only after a catch block, and then the result is null.
			result = null;
			return result;
		}
		/// <summary>
		/// Passes the array to setShareBytes and records where the image sits in it; for example,
		/// setImage(buf, 10, 40) marks 40 bytes starting at position 10.
		/// </summary>
		public virtual void  setImage(sbyte[] data, long offset, long len)
		{
			this.setShareBytes(data);
			this.m_imgOffset = offset;
			this.m_imgLength = len;
		}
		/// <summary>
		/// Changes only the length; the offset and the bytes from setImage stay as they are.
		/// </summary>
		public virtual void  setImageLength(long len)
		{
			this.m_imgLength = len;
		}
		public virtual long getImageOffset()
		{
			long result = this.m_imgOffset;
			return result;
		}
		public virtual long getImageLength()
		{
			long result = this.m_imgLength;
			return result;
		}
		public override java.sql.Connection getJavaSqlConnection()
		{
			java.sql.Connection result = base.getJavaSqlConnection();
			return result;
		}
		/// <summary>
		/// Both connection getters return the base class result without change.
		/// </summary>
		public virtual OracleConnection getConnection()
		{
			OracleConnection result = base.getConnection();
			return result;
		}
		/// <summary>
		/// Loads a class by name and turns a ClassNotFoundException into a NoClassDefFoundError
		/// with the same message.
		/// </summary>
		public static java.lang.Class brw(System.String paramString)
		{
			try
			{
				java.lang.Class result = java.lang.Class.forName(paramString);
				return result;
			}
			catch (java.lang.ClassNotFoundException e)
			{
				throw new java.lang.NoClassDefFoundError(e.getMessage());
			}
		}
	}
}

namespace oracle.sql
{
	using DBError = oracle.jdbc.dbaccess.DBError;
	public partial class OracleJdbc2SQLInput : oracle.jdbc2.SQLInput
	{
		/// <summary>
		/// Position of the next attribute to read; it grows by one on each read and is never reset.
		/// </summary>
		private int index;
		/// <summary>
		/// Attribute values in the order of the type, where a null slot stands for a SQL null.
		/// </summary>
		private Datum[] attributes;
		/// <summary>
		/// Used only by readObject, as the map for STRUCT attributes.
		/// </summary>
		private java.util.Dictionary map;
		private oracle.jdbc.OracleConnection conn;
		public OracleJdbc2SQLInput(Datum[] attributes, java.util.Dictionary map, oracle.jdbc.OracleConnection conn)
		{
			this.attributes = attributes;
			this.map = map;
			this.conn = conn;
			this.index = 0;
		}
		/// <summary>
		/// Each reader takes the next attribute and converts it as its Datum does; a null
		/// attribute gives null, false or 0, which wasNull then reports.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String readString()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.stringValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool readBoolean()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? false : attribute.booleanValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte readByte()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? (sbyte)0 : attribute.byteValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int readInt()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? 0 : attribute.intValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long readLong()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? 0L : attribute.longValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float readFloat()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? 0f : attribute.floatValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double readDouble()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? 0.0 : attribute.doubleValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal readBigDecimal()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.bigDecimalValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] readBytes()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.getBytes();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date readDate()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.dateValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time readTime()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.timeValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp readTimestamp()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.timestampValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.Reader readCharacterStream()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.characterStreamValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream readAsciiStream()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.asciiStreamValue();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream readBinaryStream()
		{
			Datum attribute = (Datum)this.readOracleObject();
			return attribute == null ? null : attribute.binaryStreamValue();
		}
		/// <summary>
		/// The Oracle readers hand the next attribute over as its own Datum type.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual REF readREF()
		{
			// A cast to the wrong type throws InvalidCastException, and by then the cursor has
			// already moved past that attribute.
			return (REF)this.readOracleObject();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual BLOB readBLOB()
		{
			return (BLOB)this.readOracleObject();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual CLOB readCLOB()
		{
			return (CLOB)this.readOracleObject();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ARRAY readARRAY()
		{
			return (ARRAY)this.readOracleObject();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual STRUCT readSTRUCT()
		{
			return (STRUCT)this.readOracleObject();
		}
		/// <summary>
		/// Reads through readLong, so a null attribute gives 0 and any Datum that converts to long
		/// is accepted; e.g. 40000 fails the range check while -32768 passes.
		/// </summary>
		public virtual short readShort()
		{
			long value = this.readLong();
			if (value > 32767L || value < - 32768L)
			{
				DBError.throwSqlException(26, "readShort");
			}
			// Values outside the short range raise error 26.
			int temp = (int)((short)((int)value));
			return (short)temp;
		}
		/// <summary>
		/// A STRUCT attribute is converted with this input's map, every other Datum with its own
		/// toJdbc, and a null attribute gives null.
		/// </summary>
		public virtual System.Object readObject()
		{
			Datum oraObj = (Datum)this.readOracleObject();
			if (oraObj != null)
			{
				if (oraObj is oracle.sql.STRUCT)
				{
					return ((oracle.sql.STRUCT)oraObj).toJdbc(this.map);
				}
				return oraObj.toJdbc();
			}
			return null;
		}
		/// <summary>
		/// The jdbc2 readers reuse the Oracle readers and cast to the interface, so each of them
		/// also takes one attribute.
		/// </summary>
		public virtual oracle.jdbc2.Ref readRef()
		{
			oracle.jdbc2.Ref result = (oracle.jdbc2.Ref)this.readREF();
			return result;
		}
		public virtual oracle.jdbc2.Blob readBlob()
		{
			oracle.jdbc2.Blob result = (oracle.jdbc2.Blob)this.readBLOB();
			return result;
		}
		public virtual oracle.jdbc2.Clob readClob()
		{
			oracle.jdbc2.Clob result = (oracle.jdbc2.Clob)this.readCLOB();
			return result;
		}
		public virtual oracle.jdbc2.Array readArray()
		{
			oracle.jdbc2.Array result = (oracle.jdbc2.Array)this.readARRAY();
			return result;
		}
		public virtual oracle.jdbc2.Struct readStruct()
		{
			oracle.jdbc2.Struct result = (oracle.jdbc2.Struct)this.readSTRUCT();
			return result;
		}
		/// <summary>
		/// Reports on the attribute last read, at index - 1, e.g. after reading attributes 0 and 1
		/// it checks attribute 1; calling it before any read is error 24.
		/// </summary>
		public virtual bool wasNull()
		{
			if (this.index == 0)
			{
				DBError.throwSqlException(24, null);
			}
			int n;
			if (this.attributes[this.index - 1] != null)
			{
				n = 0;
			}
			else
			{
				n = 1;
			}
			int result = n;
			return result != 0;
		}
		/// <summary>
		/// Returns the current slot and moves the cursor; reading past the last attribute throws
		/// IndexOutOfRangeException, and the cursor has already grown by one at that point.
		/// </summary>
		public virtual object readOracleObject()
		{
			object result = this.attributes[this.index++];
			return result;
		}
		/// <summary>
		/// URLs are not read: error 23 is reported and the cursor does not move.
		/// </summary>
		public virtual java.net.URL readURL()
		{
			DBError.throwSqlException(23, null);
			java.net.URL result = null;
			return result;
		}
		public override System.String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace oracle.sql
{
	using OracleJdbc2SQLOutput = oracle.jdbc2.SQLOutput;
	using SQLData = oracle.jdbc2.SQLData;
	using DBError = oracle.jdbc.dbaccess.DBError;
	public class OracleSQLOutput : OracleJdbc2SQLOutput
	{
		private StructDescriptor descriptor;
		/// <summary>
		/// One slot per attribute of the descriptor's type; the writes fill the slots in order, and
		/// slots not written stay null.
		/// </summary>
		private System.Object[] attributes;
		/// <summary>
		/// Slot for the next write; each write method moves it forward by one, except writeURL.
		/// </summary>
		private int index;
		private oracle.jdbc.OracleConnection conn;
		public OracleSQLOutput(StructDescriptor descriptor, oracle.jdbc.OracleConnection conn)
		{
			this.descriptor = descriptor;
			// The array length is fixed here from descriptor.getLength(), and a write beyond it
			// throws IndexOutOfRangeException.
			this.attributes = new System.Object[descriptor.getLength()];
			this.conn = conn;
			this.index = 0;
		}
		/// <summary>
		/// Builds a STRUCT from the array as it stands, so attributes not yet written are null; it
		/// can be called more than once.
		/// </summary>
		public virtual STRUCT getSTRUCT()
		{
			oracle.sql.STRUCT result = new oracle.sql.STRUCT(this.descriptor, this.conn, this.attributes);
			return result;
		}
		public virtual void  writeString(System.String value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeBoolean(bool value)
		{
			// Primitive writes box into Java wrapper objects, with byte and short both widened to
			// Integer, so writeByte(-5) stores Integer -5.
			this.attributes[this.index++] = new java.lang.Boolean(value);
		}
		public virtual void  writeByte(sbyte value)
		{
			this.attributes[this.index++] = new java.lang.Integer((int)value);
		}
		public virtual void  writeShort(short value)
		{
			this.attributes[this.index++] = new java.lang.Integer((int)value);
		}
		public virtual void  writeInt(int value)
		{
			this.attributes[this.index++] = new java.lang.Integer(value);
		}
		public virtual void  writeLong(long value)
		{
			this.attributes[this.index++] = new java.lang.Long(value);
		}
		public virtual void  writeFloat(float value)
		{
			this.attributes[this.index++] = new java.lang.Float(value);
		}
		public virtual void  writeDouble(double value)
		{
			this.attributes[this.index++] = new java.lang.Double(value);
		}
		public virtual void  writeBigDecimal(java.math.BigDecimal value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeBytes(sbyte[] value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeDate(java.sql.Date value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeTime(java.sql.Time value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeTimestamp(java.sql.Timestamp value)
		{
			this.attributes[this.index++] = value;
		}
		/// <summary>
		/// Reads the reader in chunks of 100 chars until read returns -1 and stores the whole text
		/// as one String; an IOException goes to DBError.throwSqlException, and the reader is not
		/// closed here.
		/// </summary>
		public virtual void  writeCharacterStream(java.io.Reader value)
		{
			java.lang.StringBuffer temp = new java.lang.StringBuffer();
			char[] buffer = new char[100];
			int charsRead = 0;
			try
			{
				while ((charsRead = value.read(buffer)) != - 1)
				{
					temp.append(buffer, 0, charsRead);
				}
			}
			catch (java.io.IOException ioe)
			{
				DBError.throwSqlException(ioe);
			}
			System.String theString = temp.ToString();
			this.attributes[this.index++] = theString;
		}
		/// <summary>
		/// Reads 100 bytes at a time and turns each byte into one char by a numeric cast, e.g. 0x41
		/// becomes 'A', then stores the text as one String.
		/// </summary>
		public virtual void  writeAsciiStream(java.io.InputStream value)
		{
			java.lang.StringBuffer temp = new java.lang.StringBuffer();
			sbyte[] buffer = new sbyte[100];
			char[] charBuff = new char[100];
			int charsRead = 0;
			try
			{
				while ((charsRead = value.read(buffer)) != - 1)
				{
					for (int k = 0; k < charsRead; k++)
					{
						charBuff[k] = (char) buffer[k];
					}
					temp.append(charBuff, 0, charsRead);
				}
			}
			catch (java.io.IOException ioe)
			{
				DBError.throwSqlException(ioe);
			}
			System.String theString = temp.ToString();
			this.attributes[this.index++] = theString;
		}
		/// <summary>
		/// Binary data takes the same path, so it is stored as a String holding one char per byte
		/// and not as a byte array.
		/// </summary>
		public virtual void  writeBinaryStream(java.io.InputStream value)
		{
			this.writeAsciiStream(value);
		}
		/// <summary>
		/// A non-null SQLData value becomes a STRUCT of its own type: a descriptor is found by its
		/// SQL type name, a new output from that descriptor receives the value's writeSQL calls,
		/// and the finished STRUCT fills one slot here, while null stores a null slot.
		/// </summary>
		public virtual void  writeObject(SQLData data)
		{
			oracle.sql.STRUCT value = null;
			if (data != null)
			{
				StructDescriptor desc = StructDescriptor.createDescriptor(data.getSQLTypeName(), this.conn);
				OracleJdbc2SQLOutput output = desc.toJdbc2SQLOutput();
				data.writeSQL(output);
				// The cast needs toJdbc2SQLOutput to return an OracleSQLOutput; any other type
				// throws InvalidCastException.
				value = ((oracle.sql.OracleSQLOutput)output).getSTRUCT();
			}
			this.writeStruct(value);
		}
		/// <summary>
		/// Only SQLData values are converted; anything else, null included, is stored as given.
		/// </summary>
		public virtual void  writeObject(System.Object value)
		{
			if (value != null && value is SQLData)
			{
				this.writeObject((SQLData)value);
			}
			else
			{
				this.attributes[this.index++] = value;
			}
		}
		public virtual void  writeRef(oracle.jdbc2.Ref value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeBlob(oracle.jdbc2.Blob value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeClob(oracle.jdbc2.Clob value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeStruct(oracle.jdbc2.Struct value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeArray(oracle.jdbc2.Array value)
		{
			this.attributes[this.index++] = value;
		}
		/// <summary>
		/// The typed Oracle and jdbc2 writers store the value as given, with no conversion and no
		/// null check.
		/// </summary>
		public virtual void  writeOracleObject(Datum value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeRef(oracle.sql.REF value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeBlob(oracle.sql.BLOB value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeBfile(oracle.sql.BFILE value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeClob(oracle.sql.CLOB value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeStruct(oracle.sql.STRUCT value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeArray(oracle.sql.ARRAY value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeNUMBER(NUMBER value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeCHAR(CHAR value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeDATE(DATE value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeRAW(RAW value)
		{
			this.attributes[this.index++] = value;
		}
		public virtual void  writeROWID(ROWID value)
		{
			this.attributes[this.index++] = value;
		}
		/// <summary>
		/// URLs are rejected with error 23, and no slot is used.
		/// </summary>
		public virtual void  writeURL(java.net.URL value)
		{
			DBError.throwSqlException(23, null);
		}
		public override System.String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
