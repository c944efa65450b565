/*
 * Keeps the attributes of one database object value in up to three forms (a pickled STRUCT, an
 * array of Oracle Datum values and an array of converted objects) and fills each form lazily from
 * the others. Reads flow from pickled to datums (getLazyDatums) to objects (getAttribute through
 * Util.convertToObject). Writes flow the other way: setters clear the other form at that index,
 * and toDatum repickles through Util.convertToOracle. pickledCorrect says whether pickled still
 * matches; every setter, and every hand-out of a mutable value, clears it.
 */
using System;

namespace oracle.jpub.runtime
{
	public class MutableStruct
	{
		/// <summary>
		/// Attribute count, taken from the length of the constructor's factory array; it sizes each
		/// lazily created array.
		/// </summary>
		internal int length;
		internal oracle.sql.STRUCT pickled;
		/// <summary>
		/// Null until getLazyDatums runs; a null entry means that datum must be rebuilt from
		/// attributes.
		/// </summary>
		internal oracle.sql.Datum[] datums;
		/// <summary>
		/// A null entry means not yet converted from the datum at that index.
		/// </summary>
		internal System.Object[] attributes;
		/// <summary>
		/// Each constructor sets exactly one of old_factories and factories; methods test
		/// old_factories == null to pick the family.
		/// </summary>
		internal oracle.sql.CustomDatumFactory[] old_factories;
		internal oracle.sql.ORADataFactory[] factories;
		internal int[] sqlTypes;
		/// <summary>
		/// True only while pickled reflects every current attribute; toDatum repickles when it is
		/// false.
		/// </summary>
		internal bool pickledCorrect;
		
		/// <summary>
		/// A value read from the database starts with pickled authoritative and both other arrays
		/// unset.
		/// </summary>
		public MutableStruct(oracle.sql.STRUCT structValue, int[] sqlTypeCodes, oracle.sql.ORADataFactory[] datumFactories)
		{
			length = datumFactories.Length;
			pickled = structValue;
			factories = datumFactories;
			sqlTypes = sqlTypeCodes;
			pickledCorrect = true;
		}
		
		/// <summary>
		/// Caller-supplied values start with no pickled form and a false flag, so the first toDatum
		/// builds the STRUCT. The array is stored, not copied.
		/// </summary>
		public MutableStruct(System.Object[] attributeValues, int[] sqlTypeCodes, oracle.sql.ORADataFactory[] datumFactories)
		{
			length = datumFactories.Length;
			attributes = attributeValues;
			factories = datumFactories;
			sqlTypes = sqlTypeCodes;
			pickledCorrect = false;
		}
		
		public MutableStruct(oracle.sql.STRUCT structValue, int[] sqlTypeCodes, oracle.sql.CustomDatumFactory[] datumFactories)
		{
			length = datumFactories.Length;
			pickled = structValue;
			old_factories = datumFactories;
			sqlTypes = sqlTypeCodes;
			pickledCorrect = true;
		}
		
		public MutableStruct(System.Object[] attributeValues, int[] sqlTypeCodes, oracle.sql.CustomDatumFactory[] datumFactories)
		{
			length = datumFactories.Length;
			attributes = attributeValues;
			old_factories = datumFactories;
			sqlTypes = sqlTypeCodes;
			pickledCorrect = false;
		}
		
		/// <summary>
		/// When the flag is true this returns the existing pickled instance and ignores connection
		/// and typeName.
		/// </summary>
		public virtual oracle.sql.Datum toDatum(java.sql.Connection connection, System.String typeName)
		{
			if (!pickledCorrect)
			{
				// getDatumAttributes first converts every missing datum using this connection.
				pickled = new oracle.sql.STRUCT(oracle.sql.StructDescriptor.createDescriptor(typeName, connection), connection, (System.Object[]) getDatumAttributes(connection));
				pickledCorrect = true;
			}
			
			return pickled;
		}
		
		public virtual oracle.sql.Datum toDatum(oracle.jdbc.OracleConnection connection, System.String typeName)
		{
			return toDatum((java.sql.Connection) connection, typeName);
		}
		
		[Obsolete]
		public virtual oracle.sql.Datum toDatum(oracle.jdbc.driver.OracleConnection connection, System.String typeName)
		{
			return toDatum((java.sql.Connection) connection, typeName);
		}
		
		public virtual System.Object getAttribute(int index)
		{
			System.Object obj;
			obj = getLazyAttributes()[index];
			// Null means not yet converted, or the datum is SQL NULL; in that case conversion
			// repeats on each call and still yields null.
			if (obj == null)
			{
				oracle.sql.Datum datum;
				datum = getLazyDatums()[index];
				if (old_factories == null)
				{
					obj = Util.convertToObject(datum, sqlTypes[index], factories[index]);
					attributes[index] = obj;
					// A mutable result can be changed by the caller after return, so its datum is
					// dropped and pickled marked stale. The next toDatum then converts from this
					// object.
					if (Util.isMutable(datum, factories[index]))
						resetDatum(index);
				}
				else
				{
					obj = Util.convertToObject(datum, sqlTypes[index], old_factories[index]);
					attributes[index] = obj;
					if (Util.isMutable(datum, old_factories[index]))
						resetDatum(index);
				}
			}
			return obj;
		}
		/// <summary>
		/// With no factory at the index the caller gets the Datum itself, built from attributes
		/// with a null connection if needed. With a factory it gets getAttribute's object.
		/// </summary>
		public virtual System.Object getOracleAttribute(int index)
		{
			System.Object obj;
			oracle.sql.Datum datum;
			if (old_factories == null)
			{
				if (factories[index] == null)
				{
					obj = getDatumAttribute(index, null);
					datum = getLazyDatums()[index];
					// The factory is null here, so only BFILE, BLOB and CLOB count as mutable.
					if (Util.isMutable(datum, factories[index]))
						pickledCorrect = false;
				}
				else
					obj = getAttribute(index);
			}
			else if (old_factories[index] == null)
			{
				obj = getDatumAttribute(index, null);
				datum = getLazyDatums()[index];
				if (Util.isMutable(datum, old_factories[index]))
					pickledCorrect = false;
			}
			else
				obj = getAttribute(index);
			return obj;
		}
		
		/// <summary>
		/// Converts every index, then returns the internal attributes array itself, not a copy.
		/// getOracleAttributes instead fills a fresh array.
		/// </summary>
		public virtual System.Object[] getAttributes()
		{
			for (int index = 0; index < length; index = index + 1)
			{
				getAttribute(index);
			}
			
			return attributes;
		}
		
		public virtual System.Object[] getOracleAttributes()
		{
			System.Object[] values;
			values = new System.Object[length];
			for (int index = 0; index < length; index = index + 1)
			{
				values[index] = getOracleAttribute(index);
			}
			
			return values;
		}
		
		public virtual void  setAttribute(int index, System.Object value)
		{
			// For null, datums must be loaded now. A later lazy load only clears entries whose
			// attribute is non-null, so the old pickled value at this index would otherwise come
			// back.
			if (value == null)
				getLazyDatums();
			
			resetDatum(index);
			getLazyAttributes()[index] = value;
		}
		/// <summary>
		/// The boxed wrapper is what convertToOracle later maps to NUMBER.
		/// </summary>
		public virtual void  setDoubleAttribute(int index, double value)
		{
			setAttribute(index, new java.lang.Double(value));
		}
		public virtual void  setFloatAttribute(int index, float value)
		{
			setAttribute(index, new java.lang.Float(value));
		}
		public virtual void  setIntAttribute(int index, int value)
		{
			setAttribute(index, new java.lang.Integer(value));
		}
		public virtual void  setOracleAttribute(int index, System.Object value)
		{
			// Mirrors getOracleAttribute. With no factory at the index the value must be a Datum;
			// the cast throws otherwise.
			if (old_factories == null)
			{
				if (factories[index] == null)
					setDatumAttribute(index, (oracle.sql.Datum)value);
				else
					setAttribute(index, value);
			}
			else if (old_factories[index] == null)
				setDatumAttribute(index, (oracle.sql.Datum)value);
			else
				setAttribute(index, value);
		}
		/// <summary>
		/// Connection may be null; strings then use the fallback character set id.
		/// </summary>
		public virtual oracle.sql.Datum getDatumAttribute(int index, java.sql.Connection connection)
		{
			oracle.sql.Datum datum;
			datum = getLazyDatums()[index];
			if (datum == null)
			{
				System.Object value;
				value = getLazyAttributes()[index];
				datum = Util.convertToOracle(value, connection);
				datums[index] = datum;
			}
			return datum;
		}
		public virtual void  setDatumAttribute(int index, oracle.sql.Datum value)
		{
			// Clearing the object makes getAttribute reconvert from this datum.
			resetAttribute(index);
			getLazyDatums()[index] = value;
			pickledCorrect = false;
		}
		
		public virtual oracle.sql.Datum[] getDatumAttributes(java.sql.Connection connection)
		{
			for (int index = 0; index < length; index = index + 1)
			{
				getDatumAttribute(index, connection);
			}
			
			// A shallow copy: later writes into datums do not reach the returned array.
			return (oracle.sql.Datum[]) datums.Clone();
		}
		
		public virtual void  resetAttribute(int index)
		{
			if (attributes != null)
				attributes[index] = null;
		}
		
		public virtual void  resetDatum(int index)
		{
			if (datums != null)
				datums[index] = null;
			// Marks pickled stale even when datums was never loaded.
			pickledCorrect = false;
		}
		
		public virtual System.Object[] getLazyAttributes()
		{
			if (attributes == null)
			{
				attributes = new System.Object[length];
			}
			return attributes;
		}
		
		public virtual oracle.sql.Datum[] getLazyDatums()
		{
			if (datums == null)
			{
				if (pickled != null)
				{
					// The loaded datums match pickled exactly, so the flag is true until the loop
					// finds overrides.
					datums = pickled.getOracleAttributes();
					pickledCorrect = true;
					if (attributes != null)
					{
						// Attributes the caller set before loading win. Their datums are cleared
						// for reconversion and pickled becomes stale. Example: built from a
						// STRUCT, then setAttribute(1, x); this load clears datums[1], and
						// getDatumAttribute(1, c) converts x.
						for (int index = 0; index < length; index = index + 1)
						{
							if (attributes[index] != null)
							{
								datums[index] = null;
								pickledCorrect = false;
							}
						}
					}
				}
				else
				{
					// With no pickled value every datum must come from attributes.
					datums = new oracle.sql.Datum[length];
				}
			}
			return datums;
		}
	}
}
namespace oracle.jpub.runtime
{
	public class Util
	{
		/// <summary>
		/// One-entry cache: CharacterSet.make runs only when the id differs from the last one used.
		/// </summary>
		internal static System.Int16 lastCsId;
		internal static oracle.sql.CharacterSet lastCS;
		
		public static System.Object convertToObject(oracle.sql.Datum datum, int sqlType, System.Object factory)
		{
			System.Object o;
			o = _convertToObject(datum, sqlType, factory);
			return o;
		}
		public static System.Object _convertToObject(oracle.sql.Datum datum, int sqlType, System.Object factory)
		{
			if (datum == null)
				return null;
			// Object kinds ignore sqlType and go to the factory with a fixed code for their kind,
			// so a factory is required here.
			if (datum is oracle.sql.STRUCT)
			{
				if (factory is oracle.sql.ORADataFactory)
					return ((oracle.sql.ORADataFactory) factory).create(datum, 2002);
				else
					return ((oracle.sql.CustomDatumFactory) factory).create(datum, 2002);
			}
			if (datum is oracle.sql.REF)
			{
				if (factory is oracle.sql.ORADataFactory)
					return ((oracle.sql.ORADataFactory) factory).create(datum, 2006);
				else
					return ((oracle.sql.CustomDatumFactory) factory).create(datum, 2006);
			}
			if (datum is oracle.sql.ARRAY)
			{
				if (factory is oracle.sql.ORADataFactory)
					return ((oracle.sql.ORADataFactory) factory).create(datum, 2003);
				else
					return ((oracle.sql.CustomDatumFactory) factory).create(datum, 2003);
			}
			if (datum is oracle.sql.OPAQUE)
			{
				if (factory is oracle.sql.ORADataFactory)
					return ((oracle.sql.ORADataFactory) factory).create(datum, 2007);
				else
					return ((oracle.sql.CustomDatumFactory) factory).create(datum, 2007);
			}
			// Any other datum that has a factory is built by it using sqlType.
			if (factory != null)
			{
				if (factory is oracle.sql.ORADataFactory)
					return ((oracle.sql.ORADataFactory) factory).create(datum, sqlType);
				else
					return ((oracle.sql.CustomDatumFactory) factory).create(datum, sqlType);
			}
			// Without a factory, NUMBER is unboxed by sqlType. Example: sqlType 4 gives an Integer
			// via intValue; an unlisted code such as 12 throws.
			if (datum is oracle.sql.NUMBER)
			{
				if (sqlType == 2 || sqlType == 3)
				{
					return ((oracle.sql.NUMBER) datum).bigDecimalValue();
				}
				else if (sqlType == 8 || sqlType == 6)
				{
					return new java.lang.Double(((oracle.sql.NUMBER) datum).doubleValue());
				}
				else if (sqlType == 4 || sqlType == 5)
				{
					return new java.lang.Integer(((oracle.sql.NUMBER) datum).intValue());
				}
				else if (sqlType == 7)
				{
					return new java.lang.Float(((oracle.sql.NUMBER) datum).floatValue());
				}
				else
				{
					throw new java.sql.SQLException("Unexpected java.sql.OracleTypes type: " + sqlType);
				}
			}
			else
			{
				// Non-NUMBER datums without a factory convert through toJdbc.
				return datum.toJdbc();
			}
		}
		
		public static oracle.sql.Datum convertToOracle(System.Object value, java.sql.Connection connection)
		{
			oracle.sql.Datum datum;
			datum = _convertToOracle(value, connection);
			return datum;
		}
		private static oracle.sql.Datum _convertToOracle(System.Object value, java.sql.Connection connection)
		{
			if (value == null)
				return null;
			// Values that can turn themselves into a Datum do so with the given connection.
			if (value is oracle.sql.ORAData)
				return ((oracle.sql.ORAData) value).toDatum(connection);
			if (value is oracle.sql.CustomDatum)
				return ((oracle.sql.CustomDatum) value).toDatum((oracle.jdbc.driver.OracleConnection) connection);
			if (value is System.String)
			{
				int csId;
				// A fixed id is used when no driver connection is available.
				if (connection == null || !(connection is oracle.jdbc.driver.OracleConnection))
					csId = 870;
				else
					csId = ((oracle.jdbc.driver.OracleConnection) connection).getDbCsId();
				if (csId != lastCsId)
				{
					lastCsId = (System.Int16) csId;
					lastCS = oracle.sql.CharacterSet.make(lastCsId);
				}
				return new oracle.sql.CHAR((System.String) value, lastCS);
			}
			if (value is java.math.BigDecimal)
				return new oracle.sql.NUMBER((java.math.BigDecimal) value);
			if (value is java.lang.Double)
				return new oracle.sql.NUMBER(((java.lang.Double) value).doubleValue());
			if (value is java.lang.Float)
				return new oracle.sql.NUMBER(((java.lang.Float) value).floatValue());
			if (value is java.lang.Integer)
				return new oracle.sql.NUMBER(((java.lang.Integer) value).intValue());
			if (value is java.sql.Timestamp)
				return new oracle.sql.DATE((java.sql.Timestamp) value);
			if (value is sbyte[])
				return new oracle.sql.RAW((sbyte[]) value);
			// Checked last, so values already in Oracle form pass through unchanged.
			if (value is oracle.sql.Datum)
				return (oracle.sql.Datum) value;
			// Any other type, such as a long or a bool wrapper, is rejected.
			throw new java.sql.SQLException("Unable to convert object to oracle.sql.Datum: " + value);
		}
		/// <summary>
		/// BFILE, BLOB and CLOB are always mutable. STRUCT, OPAQUE and ARRAY count only with a
		/// non-null factory; null and all other kinds give false.
		/// </summary>
		public static System.Boolean isMutable(oracle.sql.Datum datum, oracle.sql.ORADataFactory factory)
		{
			if (datum == null)
				return false;
			if (!(datum is oracle.sql.BFILE))
			{
				if (!(datum is oracle.sql.BLOB))
				{
					if (!(datum is oracle.sql.CLOB))
					{
						if (!(datum is oracle.sql.STRUCT && factory != null))
						{
							if (!(datum is oracle.sql.OPAQUE && factory != null))
							{
								if (!(datum is oracle.sql.ARRAY && factory != null))
									return false;
							}
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// The same rule for the older factory family.
		/// </summary>
		public static bool isMutable(oracle.sql.Datum datum, oracle.sql.CustomDatumFactory factory)
		{
			if (datum == null)
				return false;
			if (!(datum is oracle.sql.BFILE))
			{
				if (!(datum is oracle.sql.BLOB))
				{
					if (!(datum is oracle.sql.CLOB))
					{
						if (!(datum is oracle.sql.STRUCT && factory != null))
						{
							if (!(datum is oracle.sql.OPAQUE && factory != null))
							{
								if (!(datum is oracle.sql.ARRAY && factory != null))
									return false;
							}
						}
					}
				}
			}
			return true;
		}
		
		public Util()
		{
		}
	}
}
