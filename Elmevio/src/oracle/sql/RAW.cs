using System;
using java.io;
using java.sql;
using oracle.jdbc.dbaccess;
using oracle.net.nl;
namespace oracle.sql
{
	#region RAW Class
	public class RAW : Datum
	{
		/// <summary>
		/// returns the nibble value for the given hexadecimal digit.
		/// </summary>
		/// <param name='hexDigit'>hexdigit to be converted</param>
		/// <returns> the integer value of the nibble</returns>
        
		public static int hexDigit2Nibble(char param0) //throws SQLException
		{
			// make sure the character is a valid hexstring character.
			int returnNibble = java.lang.Character.digit(param0, 16);
			if (returnNibble == -1) 
			{
				//SQLExcpetion
				java.lang.StringBuffer s = new java.lang.StringBuffer("Invalid hex digit: ");
				SQLException sqlException = new SQLException(s.append(param0).ToString());
				throw sqlException;
			}
			return returnNibble;
		}

		/// <summary>
		/// converts the given hexadecimal string into corresponding byte values.
		/// </summary>
		/// <param name='str'>the hexadecimal string versoin of raw data</param>
		/// <returns> the byte[] corresponding to the given hexadecimal string.</returns>

		public static sbyte[] hexString2Bytes(string param0) //throws SQLException
		{
			int stringLength = param0.Length;
			char[] tmpCharArray = new char[stringLength];
            com.ms.vjsharp.lang.StringImpl.getChars(param0, 0, stringLength, tmpCharArray, 0);
			int index = 0;
			int tmpCharArrayIndex = 0;
           
			if (stringLength == 0)   return new sbyte[0];

            sbyte[] returnRAWBytes;
			// An odd-length string is read as if it had a leading zero, so the first character
			// becomes a whole byte on its own: "ABC" gives two bytes, 0x0A then 0xBC.
			if (stringLength % 2 > 0)
			{
				returnRAWBytes = new sbyte[(stringLength + 1) / 2];
				returnRAWBytes[index++] = (sbyte) hexDigit2Nibble(tmpCharArray[tmpCharArrayIndex++]);
			}
			else
			{
				returnRAWBytes = new sbyte[stringLength / 2];
			}

			// Every pass consumes two characters; after the odd-length adjustment the characters
			// left always pair up exactly.
			while (index < returnRAWBytes.Length)
			{
				// High nibble first: "7F" gives (7 << 4) | 15 = 127, and "FF" gives 255, which the
				// cast stores as -1.
				returnRAWBytes[index] = (sbyte)(
						(hexDigit2Nibble(tmpCharArray[tmpCharArrayIndex++]) << 4)
						| hexDigit2Nibble(tmpCharArray[tmpCharArrayIndex++])
                        );
				index++;
			}

			return returnRAWBytes;
		}

		/// <summary>
		/// A string argument is parsed as hex digits, while oldRAW below takes a string's Latin-1
		/// bytes instead.
		/// </summary>
		public static RAW newRAW(Object param0) //throws SQLException
		{
			if (param0 is System.String)
				return new RAW(hexString2Bytes((System.String)param0));
			else
				return new RAW(param0);
		}

		/// <summary>
		/// A string argument keeps its characters as Latin-1 byte values, one byte per character,
		/// with no hex parsing.
		/// </summary>
		public static RAW oldRAW(Object param0) //throws SQLException
		{
			if (param0 is System.String)
			{
				string tmpString = (string)param0;
				sbyte[] tmpBytes = null;
				try
				{
					tmpBytes = com.ms.vjsharp.lang.StringImpl.getBytes(tmpString, "ISO8859_1");
				}
				catch (UnsupportedEncodingException e)
				{
					// no support for ISO Latin-1 character encoding?
					DBError.throwSqlException (109, "ISO8859_1 character encoding not found");
				}
				return new RAW(tmpBytes);
			}
			else
				return new RAW(param0);
		}


		public RAW() : base()
		{
        
		}

		public RAW(sbyte[] bytes) : base(bytes)
		{
		}


		/**
		 * @deprecated Avoid byte[] <-> string conversions
		 */
		[Obsolete]
		public RAW(Object param0) : this() //throws SQLException
		{
			if (param0 is sbyte[])
				this.setShareBytes((sbyte[])param0);
			else
				if (param0 is System.String)
				{
					string tmpString = (System.String)param0;
					sbyte[] tmpBytes = null;
					try
					{
						tmpBytes = com.ms.vjsharp.lang.StringImpl.getBytes(tmpString, "ISO8859_1");
					}
					catch (UnsupportedEncodingException e)
					{
						// no support for ISO Latin-1 character encoding?
						DBError.throwSqlException (109, "ISO8859_1 character encoding not found");
					}
					this.setShareBytes(tmpBytes);
				}
				else
					DBError.throwSqlException (59, param0);
		}

		/// <summary>
		/// An array for the JDBC form of RAW values, which toJdbc gives as bytes.
		/// </summary>
		public override Object makeJdbcArray(int arraySize)
		{
			return new sbyte[arraySize][];
		}

		public override Object toJdbc() //throws SQLException
		{
			return this.getBytes();
		}

		/// <summary>
		/// Only String, InputStream and Reader are reported as targets, matching stringValue, the
		/// stream methods and toJdbc returning bytes.
		/// </summary>
		public override bool isConvertibleTo(java.lang.Class param0)
		{
			// First, avoid using getClass() or referencing class object since it is
			// expensive
			string name = param0.getName();
			if ( com.ms.vjsharp.lang.StringImpl.compareTo(name, "java.lang.String") == 0 || 
				com.ms.vjsharp.lang.StringImpl.compareTo(name, "java.io.InputStream") == 0 || 
				com.ms.vjsharp.lang.StringImpl.compareTo(name, "java.io.Reader") == 0	)
				return true;

			return false;
		}
        
		public override string stringValue()
		{
			//  HEX-decimal represenation of RAW
			string printableRAW = RepConversion.bArray2String( this.getBytes() );
        
			return printableRAW;
		}

		/// <summary>
		/// The reader yields two hex characters per stored byte, so a 3-byte value gives 6
		/// characters.
		/// </summary>
		public override Reader characterStreamValue() //throws SQLException
		{
			int dataSize = (int) this.getLength();
			char[] tmpChars = new char[ dataSize*2 ];
            
			sbyte[] tmpBytes = this.shareBytes();
			DBConversion.RAWBytesToHexChars( tmpBytes, dataSize, tmpChars );

			CharArrayReader carr = new CharArrayReader( tmpChars );
			return carr;
		}

		/// <summary>
		/// Same hex text as characterStreamValue, but encoded to one ASCII byte per character, so
		/// the stream is twice the data length.
		/// </summary>
		public override InputStream asciiStreamValue() //throws SQLException
		{
			int dataSize = (int) this.getLength();
			char[] tmpChars = new char[ dataSize*2 ];
            
			sbyte[] tmpBytes = this.shareBytes();
			DBConversion.RAWBytesToHexChars( tmpBytes, dataSize, tmpChars );
            
			sbyte[] tmpBytesChar = new sbyte[ dataSize*2 ];
			DBConversion.javaCharsToAsciiBytes( tmpChars, dataSize*2, tmpBytesChar );
			ByteArrayInputStream bais = new ByteArrayInputStream( tmpBytesChar );
			return bais;
		}

		/// <summary>
		/// Unlike the other stream methods, this returns the raw bytes, not their hex form.
		/// </summary>
		public override InputStream binaryStreamValue() //throws SQLException
		{
			return this.getStream();
		}
	}
    #endregion
}

// EOF
