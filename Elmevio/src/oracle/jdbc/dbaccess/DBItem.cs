/*
 * Holds one database value as a byte buffer, char array or input stream, together with its sizes
 * and a null flag. reinitialize and clear both reset the value fields, but only reinitialize sets
 * max_out_size. The setters fill byte_value and data_size from bytes, from a string passed through
 * StringToBytes, or from a stream and its length. allocBuffer grows the buffer when needed, and
 * clone copies bytes and sizes into a new item made by DBAccess.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.net.nl;

namespace oracle.jdbc.dbaccess
{
[JavaInterfaces("1;java/lang/Cloneable;")]
public class DBItem : ICloneable
{
	public sbyte[] byte_value;
	public java.io.InputStream stream_value;
	public int data_size;
	public int original_size;
	/// <summary>
	/// This cap is used by allocBuffer() with no arguments, and both reinitialize and setStreamData
	/// set it.
	/// </summary>
	public int max_out_size;
	public bool is_null;
	public char[] char_value;
	public int char_size;
	
	public DBItem()
	{
	}

	public DBItem(int param0)
	{
		this.reinitialize(param0);
	}

	public virtual void reinitialize(int param0)
	{
		this.is_null = false;
		this.byte_value = null;
		this.char_value = null;
		this.stream_value = null;
		this.data_size = 0;
		this.char_size = 0;
		this.original_size = 0;
		this.max_out_size = param0;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual DBItem clone(DBType param0, DBAccess param1)
	{
		// Only the bytes, which are copied element by element, and the sizes carry over to the
		// copy, because chars and stream stay null.
		DBItem dBItem1 = param1.createDBItem(param0);
		dBItem1.is_null = this.is_null;
		if (this.byte_value != null)
		{
			int num2 = this.byte_value.Length;
		
			dBItem1.byte_value = new sbyte[num2];
			Array.Copy(this.byte_value, 0, dBItem1.byte_value, 0, num2);
		}
		else
		{
			dBItem1.byte_value = null;
		}
		dBItem1.char_value = null;
		dBItem1.stream_value = null;
		dBItem1.data_size = this.data_size;
		dBItem1.char_size = this.char_size;
		dBItem1.original_size = this.original_size;
		dBItem1.max_out_size = this.max_out_size;
		return dBItem1;
	}

	[JavaFlags(0)]
	public virtual void allocBuffer(int param0)
	{
		int num1;
		
		// An existing buffer at least param0 long is reused, so this method never shrinks it.
		if ((this.byte_value == null) || ((uint)this.byte_value.Length < (uint)param0))
		{
			num1 = param0;
	
			this.byte_value = new sbyte[num1];
		}
	}

	public virtual void allocBuffer()
	{
		// A buffer longer than max_out_size is also kept, because allocBuffer(int) reallocates
		// only when the buffer is shorter.
		if ((this.byte_value != null) && (this.byte_value.Length == this.max_out_size))
			return;
		this.allocBuffer(this.max_out_size);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setArrayData(bool param0, sbyte[] param1)
	{
		this.is_null = param0;
		if (param1 != null)
		{
			this.data_size = param1.Length;
			// The caller's array is stored, not copied, so later changes by the caller show
			// through.
			this.byte_value = param1;
			return;
		}
		
		// A null input leaves an empty array rather than null, so getBytes still returns an array.
		this.byte_value = new sbyte[0];
		this.data_size = 0;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setArrayData(bool param0, string param1, int param2)
	{
		this.is_null = param0;
		if (param1 != null)
		{
			this.byte_value = this.StringToBytes(param1, param2);
			this.data_size = this.byte_value.Length;
			return;
		}
		
		this.byte_value = new sbyte[0];
		this.data_size = 0;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual sbyte[] StringToBytes(string param0, int param1)
	{
		return null;
	}

	public virtual void setStreamData(bool param0, int param1, java.io.InputStream param2)
	{
		this.is_null = param0;
		this.stream_value = param2;
		this.data_size = param1;
		// For example, a 500-byte stream sets both data_size and max_out_size to 500.
		this.max_out_size = param1;
	}

	public virtual void setNull()
	{
		this.is_null = true;
		this.data_size = 0;
		this.char_size = 0;
		// If a buffer already exists it is kept, and only a null byte_value gets an empty array.
		this.allocBuffer(0);
	}

	public virtual void defineStreamData(java.io.InputStream param0)
	{
		this.data_size = 0;
		this.stream_value = param0;
	}

	public virtual sbyte[] getBytes()
	{
		return this.byte_value;
	}

	public virtual int getBytesLength()
	{
		if (this.byte_value == null)
			return 0;
		return this.byte_value.Length;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual char[] getChars(short param0)
	{
		return null;
	}

	public virtual void clear()
	{
		this.is_null = false;
		this.byte_value = null;
		this.char_value = null;
		this.stream_value = null;
		this.data_size = 0;
		this.char_size = 0;
		this.original_size = 0;
	}

	[JavaFlags(4227072)]
	public override string ToString()
	{
		return ObjectImpl.jloToString(this);
	}

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[JavaFlags(4227072)]
	public virtual object Clone()
	{
		// This is a shallow copy, so the arrays and stream are shared with the source, unlike
		// clone(DBType, DBAccess).
		return this.MemberwiseClone();
	}
}
}
