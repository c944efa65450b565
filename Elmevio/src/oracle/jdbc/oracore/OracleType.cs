/*
 * Abstract base for Oracle type descriptors that convert Java values to Datum and decode pickled
 * images back into objects. Each type keeps its offsets into the null-indicator and length-data
 * tables, assigned by parseTDSrec as a shared StreamInfo cursor walks the types, plus a size and
 * alignment cached from a format descriptor. unpickle81rec reads or skips one value in a
 * PickleContext and hands the bytes to toObject, which subclasses override; pickle81 writes a
 * length and then the bytes. Six int fields are serialized in a fixed order that the read methods
 * must match.
 */
using System;
using System.Collections.Generic;
using java.io;
using java.util;
using oracle.jdbc.@internal;
using oracle.jdbc.dbaccess;
using oracle.sql;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public abstract class OracleType : Serializable
	{
		[JavaFlags(24)]
		public const long serialVersionUID = -6719430495533003861L;
		/// <summary>
		/// Style codes given to toObject and the unpickle methods; STYLE_SKIP makes unpickle81rec
		/// skip the value and return null.
		/// </summary>
		[JavaFlags(24)]
		public const int STYLE_ARRAY_LENGTH = 0;
		[JavaFlags(24)]
		public const int STYLE_DATUM = 1;
		[JavaFlags(24)]
		public const int STYLE_JAVA = 2;
		[JavaFlags(24)]
		public const int STYLE_RAWBYTE = 3;
		[JavaFlags(24)]
		public const int STYLE_INT = 4;
		[JavaFlags(24)]
		public const int STYLE_DOUBLE = 5;
		[JavaFlags(24)]
		public const int STYLE_FLOAT = 6;
		[JavaFlags(24)]
		public const int STYLE_LONG = 7;
		[JavaFlags(24)]
		public const int STYLE_SHORT = 8;
		[JavaFlags(24)]
		public const int STYLE_SKIP = 9;
		/// <summary>
		/// Format codes for lobUnpickle80rec: 1 uses the context's null-indicator and length-data
		/// tables, 2 reads an indicator byte before the value, and 3 has no indicator.
		/// </summary>
		[JavaFlags(24)]
		public const int FORMAT_ADT_ATTR = 1;
		[JavaFlags(24)]
		public const int FORMAT_COLL_ELEM = 2;
		[JavaFlags(24)]
		public const int FORMAT_COLL_ELEM_NO_INDICATOR = 3;
		/// <summary>
		/// Index of this type's entries in the unpickle context's tables, assigned by parseTDSrec.
		/// </summary>
		[JavaFlags(0)]
		public int null_offset;
		[JavaFlags(0)]
		public int lds_offset;
		/// <summary>
		/// Cached size where 0 means not yet computed; align_for_lds is filled at the same time.
		/// </summary>
		[JavaFlags(0)]
		public int size_for_lds;
		[JavaFlags(0)]
		public int align_for_lds;
		[JavaFlags(0)]
		public int m_typeCode;
		[JavaFlags(0)]
		public int m_dbtypeCode;
		[JavaFlags(24)]
		public const int KOPMAP_FLOAT = 2;
		[JavaFlags(24)]
		public const int KOPMAP_SB4 = 4;
		[JavaFlags(24)]
		public const int KOPMAP_PTR = 5;
		[JavaFlags(24)]
		public const int KOPMAP_ORLD = 11;
		[JavaFlags(24)]
		public const int KOPMAP_ORLN = 12;
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Datum toDatum(object param0, oracle.jdbc.@internal.OracleConnection param1);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(1028)]
		public abstract object unpickle80rec(UnpickleContext param0, int param1, int param2, Dictionary param3);

		/// <summary>
		/// The two type codes and align_for_lds keep their default of 0 here.
		/// </summary>
		public OracleType()
		{
			this.null_offset = 0;
			this.lds_offset = 0;
			this.size_for_lds = 0;
		}

		public OracleType(int param0) : this()
		{
			this.m_typeCode = param0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isInHierarchyOf(OracleType param0)
		{
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isInHierarchyOf(StructDescriptor param0)
		{
			return false;
		}

		public virtual bool isObjectType()
		{
			return false;
		}

		public virtual TypeDescriptor getTypeDescriptor()
		{
			return null;
		}

		/// <summary>
		/// param2 is a 1-based start index and param3 a count, or -1 for the full array length.
		/// Example: length 5, start 2, count 10 gives min(4, 10) = 4 Datums from elements 1 to 4.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Datum[] toDatumArray(object param0, oracle.jdbc.@internal.OracleConnection param1, long param2, int param3)
		{
			Datum[] array = null;
			// Null input returns null; input that is not an object array raises error 59 through
			// DBError.
			if (param0 != null)
			{
				if (param0 is object[])
				{
					object[] array2 = (object[])param0;
					int num = (int)((param3 != -1) ? Math.Min((long)array2.Length - param2 + 1L, (long)param3) : ((long)array2.Length));
					int num2 = num;
					// A start beyond length plus one makes the count negative and raises
					// NegativeArraySizeException; length 3, start 6 and count 2 give min(-2, 2) =
					// -2.
					if (num <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					array = new Datum[num2];
					for (int i = 0; i < num; i++)
					{
						array[i] = this.toDatum(array2[(int)param2 + i - 1], param1);
					}
				}
				else
				{
					DBError.throwSqlException(59, param0);
				}
			}
			return array;
		}

		public virtual void setTypeCode(int param0)
		{
			this.m_typeCode = param0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getTypeCode()
		{
			return this.m_typeCode;
		}

		public virtual void setDBTypeCode(int param0)
		{
			this.m_dbtypeCode = param0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getDBTypeCode()
		{
			return this.m_dbtypeCode;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void parseTDSrec(StreamInfo param0)
		{
			// Takes the cursor's current positions and advances both by one, so the next type
			// parsed gets the following slots.
			this.null_offset = param0.null_offset;
			this.lds_offset = param0.lds_offset;
			param0.null_offset++;
			param0.lds_offset++;
		}

		public virtual int getSizeLDS(sbyte[] param0)
		{
			// The descriptor is read only while the cache is 0, so one that yields size 0 is read
			// again on every call; either getter fills both size and alignment.
			if (this.size_for_lds == 0)
			{
				this.size_for_lds = Util.FDO_get_size(param0, 5);
				this.align_for_lds = Util.FDO_get_align(param0, 5);
			}
			return this.size_for_lds;
		}

		public virtual int getAlignLDS(sbyte[] param0)
		{
			if (this.size_for_lds == 0)
			{
				this.size_for_lds = Util.FDO_get_size(param0, 5);
				this.align_for_lds = Util.FDO_get_align(param0, 5);
			}
			return this.align_for_lds;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public virtual object unpickle81rec(PickleContext param0, int param1, Dictionary param2)
		{
			// A skipped value consumes only the marker byte when the value is empty, otherwise the
			// length is read and that many bytes passed, leaving m_offset after the value.
			if (param1 == 9)
			{
				if ((int)(param0.m_image[param0.m_offset] & 255) == PickleContext.KOPI20_LN_ELNL)
				{
					param0.m_offset++;
				}
				else
				{
					int num = param0.readLength_pctx();
					if (num > 0)
					{
						param0.m_offset += num;
					}
				}
				return null;
			}
			// For other styles the data bytes are read and converted by toObject, which returns
			// null unless a subclass overrides it.
			sbyte[] bytes = param0.readDataValue_pctx();
			return this.toObject(bytes, param1, param2);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public virtual object unpickle81rec(PickleContext param0, sbyte param1, int param2, Dictionary param3)
		{
			if (param2 == 9)
			{
				if ((int)(param0.m_image[param0.m_offset] & 255) == PickleContext.KOPI20_LN_ELNL)
				{
					param0.m_offset++;
				}
				else
				{
					int num = param0.readLength_pctx();
					if (num > 0)
					{
						param0.m_offset += num;
					}
				}
				return null;
			}
			// Same as the other overload, except the sbyte argument is passed on to
			// readDataValue_pctx.
			sbyte[] bytes = param0.readDataValue_pctx(param1);
			return this.toObject(bytes, param2, param3);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public virtual object toObject(sbyte[] param0, int param1, Dictionary param2)
		{
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public virtual int pickle81(PickleContext param0, Datum param1)
		{
			// Returns the total bytes written: the count from the length prefix plus the count
			// from the data.
			int num = param0.writeLength_pctx((int)param1.getLength());
			return num + param0.write_data_pctx(param1.shareBytes());
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		[JavaFlags(0)]
		public virtual void writeSerializedFields(ObjectOutputStream param0)
		{
			// writeSerializedFields and writeObject write the same six ints in the order the two
			// read methods expect, so changing one requires changing all four.
			param0.writeInt(this.null_offset);
			param0.writeInt(this.lds_offset);
			param0.writeInt(this.size_for_lds);
			param0.writeInt(this.align_for_lds);
			param0.writeInt(this.m_typeCode);
			param0.writeInt(this.m_dbtypeCode);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		[JavaFlags(0)]
		public virtual void readSerializedFields(ObjectInputStream param0)
		{
			this.null_offset = param0.readInt();
			this.lds_offset = param0.readInt();
			this.size_for_lds = param0.readInt();
			this.align_for_lds = param0.readInt();
			this.m_typeCode = param0.readInt();
			this.m_dbtypeCode = param0.readInt();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream param0)
		{
			param0.writeInt(this.null_offset);
			param0.writeInt(this.lds_offset);
			param0.writeInt(this.size_for_lds);
			param0.writeInt(this.align_for_lds);
			param0.writeInt(this.m_typeCode);
			param0.writeInt(this.m_dbtypeCode);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream param0)
		{
			this.null_offset = param0.readInt();
			this.lds_offset = param0.readInt();
			this.size_for_lds = param0.readInt();
			this.align_for_lds = param0.readInt();
			this.m_typeCode = param0.readInt();
			this.m_dbtypeCode = param0.readInt();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setConnection(oracle.jdbc.@internal.OracleConnection param0)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isNCHAR()
		{
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getPrecision()
		{
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getScale()
		{
			return 0;
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
