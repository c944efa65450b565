/*
 * Holds a value as a raw signed byte array and gives subclasses a common set of conversions to
 * Java and JDBC types. Each conversion here throws SQLException naming the target type, so a
 * subclass overrides only the ones it supports and the rest fail the same way. The byte array is
 * the state every member works on. setShareBytes, shareBytes and the byte-array constructor keep
 * the caller's array, while setBytes and getBytes copy it. Equals and compareBytes both work on
 * those bytes.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
    public abstract class Datum
	{
		/// <summary>
		/// May be null after the parameterless constructor, and getLength reports 0 in that case.
		/// getBytes and Equals read its Length without a check, so they need it set first.
		/// </summary>
		private sbyte[] data;
		public abstract bool isConvertibleTo(java.lang.Class param0);
		public abstract System.Object makeJdbcArray(int param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract System.Object toJdbc();
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream asciiStreamValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to ascii stream failed");
			throw exception;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal bigDecimalValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to BigDecimal failed");
			throw exception;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream binaryStreamValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to binary stream failed");
			throw exception;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool booleanValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to boolean failed");
			throw exception;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte byteValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to byte failed");
			throw exception;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.Reader characterStreamValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to character stream failed");
			throw exception;
		}
        
		/// <summary>
		/// Compares two byte arrays byte by byte as unsigned values and returns -1, 0 or 1. If they
		/// tie over the shorter length, the longer array is greater. Example: {1, -1} against {1,
		/// 2} differs at index 1, where -1 &amp; 255 is 255, which beats 2, so the result is 1. {1,
		/// 2} against {1, 2, 3} ties on two bytes and returns -1. Neither argument may be null.
		/// </summary>
		[JavaFlags(12)]
		public static int compareBytes(sbyte[] param0, sbyte[] param1)
		{
			int length1 = param0.Length;
			int length2 = param1.Length;
			int index = 0;
			int minLength = java.lang.Math.min(length1, length2);
			while (index < minLength)
			{
				// Masking with 255 makes bytes from 0x80 upward sort above 0x7F instead of below
				// zero.
				int value1 = param0[index] & 255;
				int value2 = param1[index] & 255;
				if (value1 != value2)
				{
					int result;
					if (value1 < value2)
					{
						result = -1;
						return result;
					}
					result = 1;
					return result;
				}
				else
				{
					index++;
				}
			}
			if (length1 == length2)
			{
				return 0;
			}
			if (length1 > length2)
			{
				return 1;
			}
			return -1;
		}
		

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date dateValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to Date failed");
			throw exception;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double doubleValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to double failed");
			throw exception;
		}
		
		/// <summary>
		/// True only when param0 has the same runtime class and byte-for-byte equal data. Two
		/// different subclasses holding identical bytes are therefore not equal.
		/// </summary>
		public override bool Equals(System.Object param0)
		{
			bool result;
			if (this == param0)
			{
				result = true;
			}
			else
			{
				if (param0 == null || !(param0 is oracle.sql.Datum))
				{
					result = false;
				}
				else
				{
					if ((object) com.ms.vjsharp.lang.ObjectImpl.getClass(this) == (object) com.ms.vjsharp.lang.ObjectImpl.getClass(param0))
					{
						oracle.sql.Datum datum = (oracle.sql.Datum) param0;
						if (this.data.Length != datum.data.Length)
						{
							result = false;
						}
						else
						{
							for (int i = 0; i < this.data.Length; i++)
							{
								if (this.data[i] != datum.data[i])
								{
									result = false;
									return result;
								}
							}
							result = true;
						}
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
		
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float floatValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to float failed");
			throw exception;
		}
		
		/// <summary>
		/// Returns a fresh copy, so changing it leaves this value unchanged. shareBytes, by
		/// contrast, returns the held array itself.
		/// </summary>
		public virtual sbyte[] getBytes()
		{
			int length = this.data.Length;
			sbyte[] array = new sbyte[length];
			java.lang.System.arraycopy(this.data, 0, array, 0, this.data.Length);
			return array;
		}
		
		public virtual long getLength()
		{
			long result;
			if (this.data == null)
			{
				result = 0L;
			}
			else
			{
				result = (long) this.data.Length;
			}
			return result;
		}
		
		public virtual java.io.InputStream getStream()
		{
			java.io.ByteArrayInputStream stream = new java.io.ByteArrayInputStream(this.data);
			return stream;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int intValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to integer failed");
			throw exception;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long longValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to long failed");
			throw exception;
		}
		
		/// <summary>
		/// Copies param0, so later changes made by the caller do not reach this value.
		/// setShareBytes keeps the caller's array instead.
		/// </summary>
		public virtual void setBytes(sbyte[] param0)
		{
			int length = param0.Length;
			this.data = new sbyte[length];
			java.lang.System.arraycopy(param0, 0, this.data, 0, length);
		}
		
		public virtual void setShareBytes(sbyte[] param0)
		{
			this.data = param0;
		}
		
		public virtual sbyte[] shareBytes()
		{
			return this.data;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String stringValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to String failed");
			throw exception;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time timeValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to Time failed");
			throw exception;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp timestampValue()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Conversion to Timestamp failed");
			throw exception;
		}
		
		[JavaFlags(4227072)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		
		
		/// <summary>
		/// ObjectImpl.clone runs first and may throw CloneNotSupportedException. The copy that
		/// follows is shallow, so the clone shares the data array with this instance.
		/// </summary>
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public Datum()
		{
		}
		/// <summary>
		/// Keeps param0 itself, not a copy, as setShareBytes does.
		/// </summary>
		public Datum(sbyte[] param0)
		{
			this.data = param0;
		}
	}
}
