/*
 * Describes a character attribute of an object type. It turns Java values into CHAR datums and
 * turns pickled image bytes back into CHAR, String or raw bytes. The character set is chosen at
 * construction from the connection's struct attribute charset id. parseTDSrec switches it to the
 * national charset id when the type descriptor reports the NCHAR form. pickle81 converts a value
 * into that set through getDbCHAR before checking its length, and unpickle80rec locates the bytes
 * in the image and hands them to toObject. The connection is not serialized, so it has to be
 * re-attached through setConnection.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.sql;
using java.io;
using java.math;
using java.util;
using OracleConnection = oracle.jdbc.driver.OracleConnection;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeCHAR : OracleType, Serializable
	{
		[JavaFlags(24)]
		public const long serialVersionUID = -6899444518695804629L;

		/// <summary>
		/// Charset form read from the type descriptor, one of the SQLCS_ values below; form 2
		/// (SQLCS_NCHAR) selects the national charset.
		/// </summary>
		[JavaFlags(0)]
		public int form;

		[JavaFlags(0)]
		public int charset;

		/// <summary>
		/// Declared maximum length, which pickle81 compares as a count of characters or as a CHAR
		/// length, depending on character_semantic.
		/// </summary>
		[JavaFlags(0)]
		public int length;

		/// <summary>
		/// Holds the top bit (128) of the descriptor's form byte; a nonzero value means the length
		/// counts characters.
		/// </summary>
		[JavaFlags(0)]
		public int character_semantic;

		[NonSerialized]
		private oracle.jdbc.@internal.OracleConnection conn;

		/// <summary>
		/// Oracle id of the charset that pickle_cs was built from; -1 when the connection could not
		/// supply one.
		/// </summary>
		private short pickle_cs_id;

		/// <summary>
		/// Not serialized; readObject rebuilds it from the stored ids.
		/// </summary>
		[NonSerialized]
		private CharacterSet pickle_cs;

		/// <summary>
		/// National charset id, zero until parseTDSrec first sees an NCHAR form; once it is
		/// nonzero, parseTDSrec does not fetch it again.
		/// </summary>
		private short pickle_ncs_id;

		[JavaFlags(24)]
		public const int SQLCS_IMPLICIT = 1;

		[JavaFlags(24)]
		public const int SQLCS_NCHAR = 2;

		[JavaFlags(24)]
		public const int SQLCS_EXPLICIT = 3;

		[JavaFlags(24)]
		public const int SQLCS_FLEXIBLE = 4;

		[JavaFlags(24)]
		public const int SQLCS_LIT_NULL = 5;


		[JavaFlags(4)]
		public OracleTypeCHAR()
		{
		}

		/// <summary>
		/// Fetches the struct attribute charset id through the driver connection; a failed lookup
		/// leaves -1, and CharacterSet.make is called with whatever id results.
		/// </summary>
		public OracleTypeCHAR(oracle.jdbc.@internal.OracleConnection connection)
		{
			form = 0;
			charset = 0;
			length = 0;
			conn = connection;
			pickle_cs_id = 0;
			pickle_ncs_id = 0;
			pickle_cs = null;
			try
			{
				// The cast requires a driver OracleConnection; any other implementation throws
				// InvalidCastException here rather than the SQLException caught below.
				pickle_cs_id = ((oracle.jdbc.driver.OracleConnection)conn).getStructAttrCsId();
			}
			catch (java.sql.SQLException)
			{
				pickle_cs_id = -1;
			}
			pickle_cs = CharacterSet.make(pickle_cs_id);
		}

		/// <summary>
		/// Same setup as the one-argument constructor, with the type code passed on to OracleType.
		/// </summary>
		[JavaFlags(4)]
		public OracleTypeCHAR(oracle.jdbc.@internal.OracleConnection connection, int typeCode)
			: base(typeCode)
		{
			form = 0;
			charset = 0;
			length = 0;
			conn = connection;
			pickle_cs_id = 0;
			pickle_ncs_id = 0;
			pickle_cs = null;
			try
			{
				pickle_cs_id = ((oracle.jdbc.driver.OracleConnection)conn).getStructAttrCsId();
			}
			catch (java.sql.SQLException)
			{
				pickle_cs_id = -1;
			}
			pickle_cs = CharacterSet.make(pickle_cs_id);
		}

		/// <summary>
		/// Null gives null, and a CHAR is returned unchanged, keeping its own charset; any other
		/// object is wrapped in a new CHAR using pickle_cs.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			if (value == null)
			{
				return null;
			}
			CHAR result;
			if (value is CHAR)
			{
				result = (CHAR)value;
			}
			else
			{
				result = new CHAR(value, pickle_cs);
			}
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum[] toDatumArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			Datum[] result = null;
			if (value != null)
			{
				// A char[][] is also an object[] in C#, so it is excluded explicitly so that it
				// reaches cArrayToDatumArray along with the primitive arrays.
				if (value is object[] && !(value is char[][]))
				{
					return base.toDatumArray(value, connection, beginIndex, count);
				}
				result = cArrayToDatumArray(value, connection, beginIndex, count);
			}
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void parseTDSrec(StreamInfo stream)
		{
			base.parseTDSrec(stream);
			try
			{
				// Descriptor layout after the base fields: a short length, a form byte and a short
				// charset id.
				length = stream.readShort();
				form = stream.readByte();
				// The form byte's top bit flags character semantics and its low seven bits are the
				// form; for example, 130 gives character_semantic 128 and form 2.
				character_semantic = form & 128;
				form &= 127;
				charset = stream.readShort();
			}
			catch (java.sql.SQLException)
			{
				// Any SQLException while reading the descriptor is reported as error 47 instead.
				DBError.throwSqlException(47, "parseTDS");
			}
			// Only an NCHAR form triggers the switch to the national charset, and only once,
			// because a nonzero pickle_ncs_id returns early.
			if (form != 2 || pickle_ncs_id != 0)
			{
				return;
			}
			try
			{
				pickle_ncs_id = conn.getStructAttrNCsId();
			}
			catch (java.sql.SQLException)
			{
				// Fallback id used when the connection cannot supply the national charset id.
				pickle_ncs_id = 2000;
			}
			// Overwriting pickle_cs_id keeps getDbCHAR's id comparison in step with the new
			// pickle_cs.
			pickle_cs_id = pickle_ncs_id;
			pickle_cs = CharacterSet.make(pickle_cs_id);
		}

		/// <summary>
		/// Locates the attribute's bytes according to format and returns toObject's result; type 9
		/// skips the attribute and returns null.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle80rec(UnpickleContext context, int format, int type, Dictionary map)
		{
			switch (format)
			{
				case 1:
					if (context.m_nullIndicators[null_offset])
					{
						return null;
					}
					long offset = context.m_ldsOffsets[lds_offset];
					// Moves forward to the attribute's LDS offset only when it lies past the
					// cursor, measured from m_beginOffset, so the cursor is never moved back.
					if (offset > context.m_offset - context.m_beginOffset)
					{
						context.m_offset = context.m_beginOffset + (int)offset;
					}
					if (type == 9)
					{
						// A skip still advances the cursor by 6 bytes, so the following attribute
						// is read from the right place.
						context.m_offset += 6;
						return null;
					}
					// A zero pointer means the length-prefixed bytes follow inline after 2 more
					// bytes; otherwise it is an offset from m_beginOffset to bytes stored
					// elsewhere.
					offset = context.read_long();
					if (offset == 0L)
					{
						context.m_offset += 2;
						context.m_markedOffset = context.m_offset;
					}
					else
					{
						context.m_markedOffset = context.m_offset;
						context.m_offset = context.m_beginOffset + (int)offset;
					}
					sbyte[] bytes = context.read_lengthBytes();
					// The cursor is reset to the mark set before the read, so where
					// read_lengthBytes stopped does not matter.
					context.m_offset = context.m_markedOffset;
					return toObject(bytes, type, map);
				case 2:
				case 3:
					// Only format 2 carries a null flag byte; its low bit set means null, and the
					// 4 bytes after it are skipped.
					if (format == 2 && (context.read_byte() & 1) == 1)
					{
						context.m_offset += 4;
						return null;
					}
					if (type == 9)
					{
						context.skip_lengthBytes();
						return null;
					}
					return toObject(context.read_lengthBytes(), type, map);
				default:
					// Formats other than 1 to 3 raise error 1.
					DBError.throwSqlException(1, ("format=" + format));
					return null;
			}
		}

		/// <summary>
		/// Converts the datum with getDbCHAR, then raises error 72 if it is too long. With
		/// character semantics on a non-NCHAR column, the string's character count is checked;
		/// otherwise CHAR.getLength is checked. For example, length 5 with character semantics
		/// rejects "abcdef", which has 6 characters.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int pickle81(PickleContext context, Datum datum)
		{
			CHAR value = getDbCHAR(datum);
			if (character_semantic != 0 && form != 2)
			{
				if (value.getString().Length > length)
				{
					DBError.throwSqlException(72, ("\"" + value.getString() + "\""));
				}
			}
			else if (value.getLength() > length)
			{
				DBError.throwSqlException(72, ("\"" + value.getString() + "\""));
			}
			return base.pickle81(context, value);
		}

		/// <summary>
		/// Null or empty bytes give null. Forms 1 and 2 decode with pickle_cs, and forms 3 to 5
		/// decode with no charset. Type 1 returns the CHAR, type 2 its string value and type 3 the
		/// bytes as given; other types raise error 59.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object toObject(sbyte[] bytes, int type, Dictionary map)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}
			CHAR value = null;
			switch (form)
			{
				case 1:
				case 2:
					value = new CHAR(bytes, pickle_cs);
					break;
				case 3:
				case 4:
				case 5:
					value = new CHAR(bytes, (CharacterSet)null);
					break;
			}
			if (type == 1)
			{
				return value;
			}
			if (type == 2)
			{
				return value.stringValue();
			}
			if (type == 3)
			{
				return bytes;
			}
			DBError.throwSqlException(59, bytes);
			return null;
		}

		/// <summary>
		/// Re-encodes a CHAR into pickle_cs when its charset id differs, using getLength as the
		/// byte count. A datum already in pickle_cs, or one whose conversion throws, is returned as
		/// it is; a datum that is not a CHAR makes the cast throw.
		/// </summary>
		private CHAR getDbCHAR(Datum datum)
		{
			CHAR value = (CHAR)datum;
			if (value.getCharacterSet().getOracleId() == pickle_cs_id)
			{
				return value;
			}
			try
			{
				sbyte[] converted = pickle_cs.convert(value.getCharacterSet(), value.getBytes(), 0, (int)value.getLength());
				return new CHAR(converted, pickle_cs);
			}
			catch (java.sql.SQLException)
			{
				return value;
			}
		}

		/// <summary>
		/// Builds one CHAR in pickle_cs per element of a char[][] or primitive array, starting at
		/// the 1-based beginIndex. With count -1 the size is the whole array length; otherwise it
		/// is the smaller of count and the number of elements from beginIndex to the end. For
		/// example, length 5, beginIndex 2 and count 10 give 4 datums, for elements 2 to 5.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private Datum[] cArrayToDatumArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			Datum[] result = null;
			if (value != null)
			{
				int size;
				if (value is char[][])
				{
					char[][] strings = (char[][])value;
					size = (int)((count != -1) ? System.Math.Min(strings.Length - beginIndex + 1L, (long)count) : strings.Length);
					// A beginIndex two or more past the end makes size negative; for example,
					// length 5 with beginIndex 7 gives -1, which is raised as
					// NegativeArraySizeException.
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						// Each char[] becomes one string, not one datum per character.
						string text = com.ms.vjsharp.lang.StringImpl.createString(strings[(int)beginIndex + index - 1]);
						result[index] = new CHAR(text, pickle_cs);
					}
				}
				else if (value is bool[])
				{
					bool[] flags = (bool[])value;
					size = (int)((count != -1) ? System.Math.Min(flags.Length - beginIndex + 1L, (long)count) : flags.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						// Primitives are boxed into the matching java.lang wrapper so that the
						// CHAR constructor receives an object.
						java.lang.Boolean flag = new java.lang.Boolean(flags[(int)beginIndex + index - 1]);
						result[index] = new CHAR(flag, pickle_cs);
					}
				}
				else if (value is short[])
				{
					short[] shorts = (short[])value;
					size = (int)((count != -1) ? System.Math.Min(shorts.Length - beginIndex + 1L, (long)count) : shorts.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						// Shorts are widened into Integer, since no Short wrapper is used here.
						java.lang.Integer number = new java.lang.Integer(shorts[(int)beginIndex + index - 1]);
						result[index] = new CHAR(number, pickle_cs);
					}
				}
				else if (value is int[])
				{
					int[] ints = (int[])value;
					size = (int)((count != -1) ? System.Math.Min(ints.Length - beginIndex + 1L, (long)count) : ints.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						java.lang.Integer number = new java.lang.Integer(ints[(int)beginIndex + index - 1]);
						result[index] = new CHAR(number, pickle_cs);
					}
				}
				else if (value is long[])
				{
					long[] longs = (long[])value;
					size = (int)((count != -1) ? System.Math.Min(longs.Length - beginIndex + 1L, (long)count) : longs.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						java.lang.Long number = new java.lang.Long(longs[(int)beginIndex + index - 1]);
						result[index] = new CHAR(number, pickle_cs);
					}
				}
				else if (value is float[])
				{
					float[] floats = (float[])value;
					size = (int)((count != -1) ? System.Math.Min(floats.Length - beginIndex + 1L, (long)count) : floats.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						java.lang.Float number = new java.lang.Float(floats[(int)beginIndex + index - 1]);
						result[index] = new CHAR(number, pickle_cs);
					}
				}
				else if (value is double[])
				{
					double[] doubles = (double[])value;
					size = (int)((count != -1) ? System.Math.Min(doubles.Length - beginIndex + 1L, (long)count) : doubles.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						java.lang.Double number = new java.lang.Double(doubles[(int)beginIndex + index - 1]);
						result[index] = new CHAR(number, pickle_cs);
					}
				}
				else
				{
					// Array types other than those above raise error 59, and nothing is returned
					// for them.
					DBError.throwSqlException(59, value);
				}
			}
			return result;
		}

		public virtual int getLength()
		{
			return length;
		}

		/// <summary>
		/// The write order must match readObject exactly; pickle_cs and conn are not written.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream stream)
		{
			stream.writeInt(form);
			stream.writeInt(charset);
			stream.writeInt(length);
			stream.writeInt(character_semantic);
			stream.writeShort(pickle_cs_id);
			stream.writeShort(pickle_ncs_id);
		}

		/// <summary>
		/// A nonzero national id takes precedence, so an NCHAR type comes back in its national
		/// charset; conn stays unset until setConnection is called.
		/// </summary>
		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream stream)
		{
			form = stream.readInt();
			charset = stream.readInt();
			length = stream.readInt();
			character_semantic = stream.readInt();
			pickle_cs_id = stream.readShort();
			pickle_ncs_id = stream.readShort();
			if (pickle_ncs_id != 0)
			{
				pickle_cs = CharacterSet.make(pickle_ncs_id);
				return;
			}
			pickle_cs = CharacterSet.make(pickle_cs_id);
		}

		/// <summary>
		/// Replaces only the connection; pickle_cs and the charset ids are not recomputed.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(oracle.jdbc.@internal.OracleConnection connection)
		{
			conn = connection;
		}

		/// <summary>
		/// True only for form 2, SQLCS_NCHAR, as set by parseTDSrec or readObject.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isNCHAR()
		{
			if (form != 2)
			{
				return false;
			}
			return true;
		}
	}
}
