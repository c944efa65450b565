/*
 * Holds one bind or define value as raw bytes and moves it through a MAREngine, which does the
 * character conversion and the wire reads and writes. setArrayData stores bytes, or strings
 * converted through meg.conv, and rejects oversized values for some type codes. marshal writes the
 * stored bytes, and unmarshal reads them back into the same buffer. For type codes 113, 112 and
 * 114 on proSvrVer 6 or later, a two-byte length flag goes before the data. unmarshalIndicator is
 * meant to follow unmarshal, because it derives original_size from the is_null and data_size that
 * unmarshal leaves.
 */
namespace oracle.jdbc.ttc7
{
	using System;
	using Integer = java.lang.Integer;
	using StringBuffer = java.lang.StringBuffer;
	using DBItem = oracle.jdbc.dbaccess.DBItem;
	using DBType = oracle.jdbc.dbaccess.DBType;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	
	public class TTCItem:DBItem
	{
		public MAREngine meg;
		private int type;
		/// <summary>
		/// The type code is kept for the size checks and the flag rule; the base receives the
		/// type's max_length.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public TTCItem(MAREngine param0, DBType param1):base(param1.max_length)
		{
			this.type = param1.type;
			meg = param0;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  setOriginalSize(int param0)
		{
			this.original_size = param0;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  setArrayData(bool param0, sbyte[] param1)
		{
			// The null flag is stored as given, apart from the byte content.
			this.is_null = param0;
			if (param1 != null)
			{
				// The max_out_size check runs only when the array is longer than
				// DBType.max_bind_array_length; then type codes 96, 1 and 23 raise error 70 with
				// the length if it also exceeds max_out_size.
				if (((uint) param1.Length) > ((uint) DBType.max_bind_array_length))
				{
					if (((this.type == 96 || this.type == 1) && ((uint) param1.Length) > ((uint) this.max_out_size)) || (this.type == 23 && ((uint) param1.Length) > ((uint) this.max_out_size)))
					{
						int ecode = 70;
						Integer parameter = new Integer(param1.Length);
						DBError.throwSqlException(ecode, parameter);
					}
				}
				this.data_size = param1.Length;
				// The caller's array is kept, not copied, so changes the caller makes later show
				// up in what marshal writes.
				this.byte_value = param1;
			}
			else
			{
				// A null array becomes an empty one with size 0, so marshal writes zero bytes.
				this.byte_value = new sbyte[0];
				this.data_size = 0;
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  setArrayData(bool param0, System.String param1, int param2)
		{
			this.is_null = param0;
			if (param1 != null)
			{
				// Form 2 selects NCHAR encoding. Only type codes 96 and 1 are checked here,
				// against the encoded byte count, with no max_bind_array_length gate.
				this.byte_value = StringToBytes(param1, param2);
				this.data_size = this.byte_value.Length;
				if (this.type == 96 || this.type == 1)
				{
					if (this.data_size > this.max_out_size)
					{
						int ecode = 70;
						Integer parameter = new Integer(this.data_size);
						DBError.throwSqlException(ecode, parameter);
					}
				}
			}
			else
			{
				this.byte_value = new sbyte[0];
				this.data_size = 0;
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual bool  isNull()
		{
			return this.is_null;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual int getDataSize()
		{
			return this.data_size;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void  marshal()
		{
			if (this.type == 113 || this.type == 112 || this.type == 114)
			{
				// The length flag is written only for non-null values, so unmarshal's zero-flag
				// test is what marks null for these types.
				if (this.meg.proSvrVer >= 6 && !this.is_null)
				{
					this.meg.marshalUB2(this.data_size);
				}
			}
			this.meg.marshalCLR(this.byte_value, this.data_size);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] StringToBytes(System.String param0, int param1)
		{
			sbyte[] ret;
			if (param1 == 2)
			{
				ret = this.meg.conv.StringToNCharBytes(param0);
			}
			else
			{
				ret = this.meg.conv.StringToCharBytes(param0);
			}
			return ret;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override char[] getChars(short param0)
		{
			// The char buffer is sized to the byte count; char_size records how many chars
			// decoding actually produced.
			int max = this.data_size;
			if (max <= - 1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			this.char_value = new char[max];
			if (param0 == 2)
			{
				this.char_size = this.meg.conv.NCHARBytesToJavaChars(this.byte_value, this.data_size, this.char_value);
			}
			else
			{
				this.char_size = this.meg.conv.CHARBytesToJavaChars(this.byte_value, this.data_size, this.char_value);
			}
			return this.char_value;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  marshalPLSQL()
		{
			// Writes an empty chunk regardless of the stored value.
			this.meg.marshalCLR(new sbyte[0], 0);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void  unmarshal()
		{
			int flag = 0;
			// unmarshalCLR reads into this item's buffer, so a missing buffer is rejected with
			// error 401.
			if (this.byte_value == null)
			{
				DBError.throwSqlException(401, null);
			}
			if (this.type == 113 || this.type == 112 || this.type == 114)
			{
				if (this.meg.proSvrVer >= 6)
				{
					flag = this.meg.unmarshalUB2();
					// A zero flag means null; the method returns before reading any data, leaving
					// data_size and original_size as they were.
					if (flag == 0)
					{
						this.is_null = true;
						return ;
					}
				}
			}
			this.original_size = 0;
			this.data_size = 0;
			this.is_null = false;
			// With no room for output, the value counts as null and nothing is read from the wire.
			if (this.max_out_size == 0)
			{
				this.is_null = true;
				return ;
			}
			int[] tempArray = new int[1];
			// The engine reports the byte count through a one-element array; a count of 0 or less
			// marks the value null.
			this.meg.unmarshalCLR(this, tempArray);
			this.data_size = tempArray[0];
			int nullFlag = ((tempArray[0] > 0)?0:1);
			this.is_null = (nullFlag != 0);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void  unmarshalIndicator()
		{
			this.original_size = this.meg.processIndicator(this.is_null, this.data_size);
		}
		
		public virtual void  print(int on, int funcCall, int option)
		{
			OracleLog.print(this, on, funcCall, option, "           ---- Enter: TTCItem.print --- ");
			OracleLog.print(this, on, funcCall, option, "             +++ TTCItem.DBItem  Information +++");
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("             DBItem.byte_value is: ")).append((this.byte_value != null?"Not NULL":" NULL ")).ToString());
			if (this.byte_value != null)
			{
				OracleLog.print(this, on, funcCall, option, (new StringBuffer("             DBItem.byte_value.length = ")).append(this.byte_value.Length).ToString());
			}
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("             DBItem.stream_value is: ")).append((this.stream_value != null?"Not NULL":" NULL ")).ToString());
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("             DBItem.data_size = ")).append(this.data_size).ToString());
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("             DBItem.original_size = ")).append(this.original_size).ToString());
			OracleLog.print(this, on, funcCall, option, (new StringBuffer("             DBItem.max_out_size = ")).append(this.max_out_size).ToString());
			OracleLog.print(this, on, funcCall, option, "             +++ End of TTCItem.DBItem  Info.+++");
			OracleLog.print(this, on, funcCall, option, "           ---- Exit: TTCItem.print --- ");
		}
	}
}
