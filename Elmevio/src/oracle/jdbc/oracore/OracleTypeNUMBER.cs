/*
 * Describes a NUMBER attribute and converts its values between Java objects, Datum objects and
 * packed byte images. Type parsing claims one null-indicator slot and one LDS slot from the shared
 * StreamInfo counters, and the unpickle routines later use those slots to find the value inside an
 * UnpickleContext image. Static helpers decode single values, decode whole native arrays from
 * either a fixed-width layout or a length-prefixed PickleContext layout, and build NUMBER datums
 * from object or primitive arrays using a 1-based offset. Precision and scale come from the type
 * descriptor and are the only serialized state.
 */
using System;
using oracle.jdbc.dbaccess;
using oracle.jdbc.@internal;
using oracle.sql;
namespace oracle.jdbc.oracore
{
	public class OracleTypeNUMBER : oracle.jdbc.oracore.OracleType, java.io.Serializable
	{
		public const long serialVersionUID = -7182242886677299812L;
		/// <summary>
		/// Read as an unsigned byte from the type descriptor, so it ranges from 0 to 255.
		/// </summary>
		public int m_precision;
		/// <summary>
		/// Read as a signed byte, so negative scales such as -2 are kept.
		/// </summary>
		public int m_scale;
		public OracleTypeNUMBER()
		{
		}
		public OracleTypeNUMBER(int format) : base(format)
		{
		}
		
		public override Datum toDatum(System.Object pyj, oracle.jdbc.@internal.OracleConnection conn)
		
		{
			return toNUMBER(pyj, conn);
		}
		
		public override Datum[] toDatumArray(System.Object pyj, oracle.jdbc.@internal.OracleConnection conn, long offset, int maxLength)
		
		{
			return toNUMBERArray(pyj, conn, offset, maxLength);
		}
		public override void parseTDSrec(StreamInfo si)
		{
			// Records this attribute's slots before bumping the shared counters, so the next
			// attribute parsed from the same StreamInfo gets the following null-indicator and LDS
			// slots.
			null_offset = si.null_offset;
			lds_offset = si.lds_offset;
			si.null_offset++;
			si.lds_offset++;
			m_precision = si.readUnsignedByte();
			m_scale = si.readByte();
		}
		public override int getSizeLDS(sbyte[] opq_data)
		{
			// Size and alignment are computed together and cached, so whichever of getSizeLDS or
			// getAlignLDS runs first fills both. A computed size of 0 cannot be told apart from
			// not yet computed, so it would be recomputed on every call.
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(opq_data, 12);
				align_for_lds = Util.FDO_get_align(opq_data, 12);
			}
			return size_for_lds;
		}
		public override int getAlignLDS(sbyte[] opq_data)
		{
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(opq_data, 12);
				align_for_lds = Util.FDO_get_align(opq_data, 12);
			}
			return align_for_lds;
		}
		public override System.Object unpickle80rec(UnpickleContext uctx, int format, int data_size, java.util.Dictionary map)
		
		{
			return numericUnpickle80rec(lds_offset, null_offset, uctx, format, data_size, map);
		}
		/// <summary>
		/// Positions uctx at this value according to format, then either skips a null or decodes
		/// the variable-length number bytes, passing data_size to toNumericObject as its format.
		/// </summary>
		public static System.Object numericUnpickle80rec(int temp_lds_offset, int temp_null_offset, UnpickleContext uctx, int format, int data_size, java.util.Dictionary map)
		
		{
			switch (format)
			{
				
				case 1: 
					// Format 1 finds values through the per-attribute null indicators and LDS
					// offsets that were assigned during type parsing.
					if (uctx.m_nullIndicators[temp_null_offset])
					{
						return null;
					}
					long lds = uctx.m_ldsOffsets[temp_lds_offset];
					// Only moves forward. The LDS offset is relative to m_beginOffset, so with lds
					// 30 and the cursor already 40 bytes in, the cursor stays where it is.
					if (lds > uctx.m_offset - uctx.m_beginOffset)
					{
						uctx.m_offset = uctx.m_beginOffset + (int) lds;
					}
					break;
				
				case 2: 
					// Format 2 puts a flag byte before each value, and its low bit marks null. A
					// null still occupies 22 bytes, which are skipped to keep the cursor aligned.
					int opq_flags = (int) uctx.read_byte();
					if ((opq_flags & 1) == 1)
					{
						uctx.m_offset += 22;
						return null;
					}
					break;
				
				case 3: 
					break;

				default: 
					DBError.throwSqlException(1,"format=" + format);
					break;
			}
			// A data_size of 9 skips the 22-byte slot and returns null without decoding, whatever
			// the format.
			if (data_size == 9)
			{
				uctx.m_offset += 22;
				return null;
			}
			else
			{
				return toNumericObject(uctx.read_varNumBytes(), data_size, map);
			}
		}
		/// <summary>
		/// Decodes count consecutive fixed-width NUMBER elements from uctx.m_image into a primitive
		/// array chosen by format (4 int, 5 double, 6 float, 7 long, 8 short), then advances
		/// m_offset past them.
		/// </summary>
		public static System.Object unpickle80_nativeArray(UnpickleContext uctx, long loopCnt, int count, int format, int data_format)
		
		{
			// retrieve the length of each element.
			int elemLen = 0;
			switch (data_format)
			{
				// data_format 2 elements carry a leading flag byte, so they are one byte wider
				// than the 22-byte data_format 3 elements.
				case 2: 
					elemLen = 23;
					break;
				case 3: 
					elemLen = 22;
					break;
				
				default: 
					DBError.throwSqlException(1,"format=" + data_format);
					break;
			}
			// check whether the retrieval is restart or not.
			long temp;
			if (count > 0)
			{
				// loopCnt is 1-based. With loopCnt 3 and 23-byte elements, 46 bytes are skipped to
				// reach the third element; loopCnt 1 or 0 skips nothing.
				temp = (loopCnt - 1) * elemLen;
				if (temp > 0)
				{
					uctx.m_offset += (int) temp;
				}
			}
			int ini_offset = uctx.m_offset;
			sbyte[] buffer = uctx.m_image;
			int byteOffset = 0;
			switch (format)
			{
				
				case 4: 
					int[] intData = new int[count];
					for (int i = 0; i < count; i++)
					{
						// Each element starts at a fixed stride from ini_offset, whatever its
						// actual length; for example, element 2 with elemLen 22 starts 44 bytes
						// in.
						byteOffset = ini_offset + (i * elemLen);
						// Only data_format 2 has the flag byte. A null element is skipped and
						// keeps the array's default 0, so nulls and zeros look the same in the
						// result.
						if (data_format != 3 && (buffer[byteOffset++] & 1) != 0)
						{
							continue;
						}
						else
						{
							// The byte after the optional flag gives the length of the NUMBER
							// image that follows it.
							int len = buffer[byteOffset++];
							sbyte[] bytes = new sbyte[len];
							System.Array.Copy(buffer, byteOffset, bytes, 0, bytes.Length);
							intData[i] = NUMBER.toInt(bytes);
						}
					}

					// The cursor moves past all count slots in one step; a count of 0 leaves it
					// where the restart skip put it.
					temp = (long) (elemLen * count);
					if (temp > 0)
					{
						uctx.m_offset += (int) temp;
					}
					
					return (System.Object) intData;
				
				case 5: 
					double[] doubleData = new double[count];
					for (int i = 0; i < count; i++)
					{
						byteOffset = ini_offset + (i * elemLen);
						if (data_format != 3 && (buffer[byteOffset++] & 1) != 0)
						{
							continue;
						}
						else
						{
							int len = buffer[byteOffset++];
							sbyte[] bytes = new sbyte[len];
							System.Array.Copy(buffer, byteOffset, bytes, 0, bytes.Length);
							doubleData[i] = NUMBER.toDouble(bytes);
						}
					}
					
					temp = (long) (elemLen * count);
					if (temp > 0)
					{
						uctx.m_offset += (int) temp;
					}
					
					return (System.Object) doubleData;
				
				case 7: 
					long[] longData = new long[count];
					for (int i = 0; i < count; i++)
					{
						byteOffset = ini_offset + (i * elemLen);
						if (data_format != 3 && (buffer[byteOffset++] & 1) != 0)
						{
							continue;
						}
						else
						{
							int len = buffer[byteOffset++];
							sbyte[] bytes = new sbyte[len];
							System.Array.Copy(buffer, byteOffset, bytes, 0, bytes.Length);
							longData[i] = NUMBER.toLong(bytes);
						}
					}
					
					temp = (long) (elemLen * count);
					if (temp > 0)
					{
						uctx.m_offset += (int) temp;
					}
                    
					return (System.Object) longData;
				
				case 6: 
					float[] floatData = new float[count];
					for (int i = 0; i < count; i++)
					{
						byteOffset = ini_offset + (i * elemLen);
						if (data_format != 3 && (buffer[byteOffset++] & 1) != 0)
						{
							continue;
						}
						else
						{
							int len = buffer[byteOffset++];
							sbyte[] bytes = new sbyte[len];
							System.Array.Copy(buffer, byteOffset, bytes, 0, bytes.Length);
							floatData[i] = NUMBER.toFloat(bytes);
						}
					}
					
					temp = (long) (elemLen * count);
					if (temp > 0)
					{
						uctx.m_offset += (int) temp;
					}
					
					return (System.Object) floatData;
				
				case 8: 
					short[] shortData = new short[count];
					for (int i = 0; i < count; i++)
					{
						byteOffset = ini_offset + (i * elemLen);
						if (data_format != 3 && (buffer[byteOffset++] & 1) != 0)
						{
							continue;
						}
						else
						{
							int len = buffer[byteOffset++];
							sbyte[] bytes = new sbyte[len];
							System.Array.Copy(buffer, byteOffset, bytes, 0, bytes.Length);
							shortData[i] = NUMBER.toShort(bytes);
						}
					}
					
					temp = (long) (elemLen * count);
					if (temp > 0)
					{
						uctx.m_offset += (int) temp;
					}
                    
					return (System.Object) shortData;

				default: 
					DBError.throwSqlException(23, null);
					return null;
			}
		}
		/// <summary>
		/// Gives the same result types as unpickle80_nativeArray but reads the length-prefixed
		/// pickle layout, where elements have no fixed width and must be walked one by one.
		/// clientCHARSET picks the result array type in the way format does there.
		/// </summary>
		public static System.Object unpickle81_nativeArray(PickleContext pktx, long loopCnt, int count, int clientCHARSET)
		
		{
			// Skips loopCnt - 1 elements to resume at the requested position. A null marker takes
			// one byte, and any other element is a length prefix followed by that many bytes.
			// Nothing is skipped when count is 0.
			for (int i = 1; i < loopCnt && count > 0; i++)
			{
				if ((pktx.m_image[pktx.m_offset] & 0xff) == PickleContext.KOPI20_LN_ELNL)
				{
					pktx.m_offset++;
				}
				else
				{
					int size = pktx.readLength_pctx();
					if (size > 0)
					{
						pktx.m_offset += size;
					}
				}
			}
			sbyte[] opq_data;
			switch (clientCHARSET)
			{
				
				case 4: 
					int[] intData = new int[count];
					for (int i = 0; i < count; i++)
					{
						// A null from readDataValue_pctx leaves the element at its default 0.
						if ((opq_data = pktx.readDataValue_pctx()) != null)
						{
							intData[i] = NUMBER.toInt(opq_data);
						}
					}
					return (System.Object) intData;
				
				case 5: 
					double[] doubleData = new double[count];
					for (int i = 0; i < count; i++)
					{
						if ((opq_data = pktx.readDataValue_pctx()) != null)
						{
							doubleData[i] = NUMBER.toDouble(opq_data);
						}
					}
					return (System.Object) doubleData;
				
				case 7: 
					long[] longData = new long[count];
					for (int i = 0; i < count; i++)
					{
						if ((opq_data = pktx.readDataValue_pctx()) != null)
						{
							longData[i] = NUMBER.toLong(opq_data);
						}
					}
					return (System.Object) longData;
				
				case 6: 
					float[] floatData = new float[count];
					for (int i = 0; i < count; i++)
					{
						if ((opq_data = pktx.readDataValue_pctx()) != null)
						{
							floatData[i] = NUMBER.toFloat(opq_data);
						}
					}
					return (System.Object) floatData;
				
				case 8: 
					short[] shortData = new short[count];
					for (int i = 0; i < count; i++)
					{
						if ((opq_data = pktx.readDataValue_pctx()) != null)
						{
							shortData[i] = NUMBER.toShort(opq_data);
						}
					}
					return (System.Object) shortData;

				default: 
					DBError.throwSqlException(23, null);
					return null;
			}
		}
		
		public override System.Object toObject(sbyte[] bytes, int format, java.util.Dictionary map)
		
		{
			return toNumericObject(bytes, format, map);
		}
		public static System.Object toNumericObject(sbyte[] bytes, int format, java.util.Dictionary map)
		
		{
			// Null and empty images both map to null before the format is checked, so even an
			// unknown format gives null for them.
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}
			switch (format)
			{
                case 1: 
					return new NUMBER(bytes);
                
				case 2: 
					return NUMBER.toBigDecimal(bytes);

				case 3: 
					// Format 3 hands back the same byte array the caller passed in.
					return bytes; // avoid converting NUMBER format

				default: 
					DBError.throwSqlException(23, null);
					return null;
			}
		}
		
		public static NUMBER toNUMBER(System.Object o, oracle.jdbc.@internal.OracleConnection conn)
		
		{
			// Returns null for null input and returns an existing NUMBER as the same instance.
			// Anything else goes through the NUMBER constructor, and its SQLException is reported
			// as error 59 with the offending object.
			NUMBER result = null;
			if (o != null)
			{
				try
				{
					if (((System.Object) o) is NUMBER)
					{
						result = (NUMBER) o;
					}
					else
					{
						result = (NUMBER) new NUMBER(o);
					}
				}
				catch (java.sql.SQLException)
				{
					DBError.throwSqlException(59, o);
				}
			}
			return result;
		}
		
		public static Datum[] toNUMBERArray(System.Object pyj, oracle.jdbc.@internal.OracleConnection conn, long offset, int maxLength)
		
		{
			Datum[] datumArray = null;
			if (pyj != null)
			{
				// char[][] is also an object[] through array covariance, so it is excluded here
				// and sent to cArrayToNUMBERArray, which converts each row through a string.
				if (((System.Object) pyj) is System.Object[] && !(((System.Object) pyj) is char[][]))
				{
					System.Object[] pyJavaArray = (System.Object[]) pyj;
					// offset is 1-based, and maxLength -1 means no limit. With 10 elements, offset
					// 3 and maxLength 5, length is min(8, 5) = 5, and the elements at indexes 2 to
					// 6 are converted.
					int length = (maxLength != - 1?(int)System.Math.Min(pyJavaArray.Length - offset + 1, maxLength):pyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						datumArray[i] = toNUMBER(pyJavaArray[(int) offset + i - 1], conn);
					}
				}
				else
				{
					datumArray = cArrayToNUMBERArray(pyj, conn, offset, maxLength);
				}
			}
			return datumArray;
		}
		public static Datum[] cArrayToNUMBERArray(System.Object pyj, oracle.jdbc.@internal.OracleConnection conn, long offset, int maxLength)

		{
			// Handles each primitive array kind plus char[][], with the same 1-based offset and
			// maxLength rules as toNUMBERArray; any other type reports error 59.
			Datum[] datumArray = null;
			if (pyj != null)
			{
				if (((System.Object) pyj) is short[])
				{
					// short array
					short[] basicPyJavaArray = (short[]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						datumArray[i] = (NUMBER) new NUMBER(basicPyJavaArray[(int) offset + i - 1]);
					}
				}
				else if (((System.Object) pyj) is int[])
				{
					// int array
					int[] basicPyJavaArray = (int[]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						datumArray[i] = (NUMBER) new NUMBER(basicPyJavaArray[(int) offset + i - 1]);
					}
				}
				else if (((System.Object) pyj) is long[])
				{
					// long array
					long[] basicPyJavaArray = (long[]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						datumArray[i] = (NUMBER) new NUMBER(basicPyJavaArray[(int) offset + i - 1]);
					}
				}
				else if (((System.Object) pyj) is float[])
				{
					// float array
					float[] basicPyJavaArray = (float[]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						datumArray[i] = (NUMBER) new NUMBER(basicPyJavaArray[(int) offset + i - 1]);
					}
				}
				else if (((System.Object) pyj) is double[])
				{
					// double array
					double[] basicPyJavaArray = (double[]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						datumArray[i] = (NUMBER) new NUMBER(basicPyJavaArray[(int) offset + i - 1]);
					}
				}
				else if (((System.Object) pyj) is bool[])
				{
					// boolean array
					bool[] basicPyJavaArray = (bool[]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						// Each bool is boxed as java.lang.Boolean so that the NUMBER object
						// constructor can convert it.
						datumArray[i] = (NUMBER) new NUMBER((System.Object) new java.lang.Boolean(basicPyJavaArray[(int) offset + i - 1]));
					}
				}
				else if (((System.Object) pyj) is char[][])
				{
					// char[][] array
					char[][] basicPyJavaArray = (char[][]) pyj;
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						// Each char row becomes a string, which the NUMBER object constructor then
						// parses.
						datumArray[i] = (NUMBER) new NUMBER((System.Object) new System.String(basicPyJavaArray[(int) offset + i - 1]));
					}
				}
				else
				{
					DBError.throwSqlException(59, pyj);
				}
			}
			return datumArray;
		}
		public override int getPrecision()
		{
			return m_precision;
		}
		public override int getScale()
		{
			return m_scale;
		}
		private void writeObject(java.io.ObjectOutputStream os)
		{
			// Writes scale before precision; readObject must read them in the same order.
			os.writeInt(m_scale);
			os.writeInt(m_precision);
		}
		private void readObject(java.io.ObjectInputStream @is)
		{
			m_scale = @is.readInt();
			m_precision = @is.readInt();
		}
	}
}
