using System;
namespace oracle.net.nl
{
	
	/// <summary> This is a utility class and not to be used by the application</summary>
	
	public class RepConversion
	{
		/// <summary> Prints a byte in hex format</summary>
		public static void  printInHex(sbyte x)
		{
			// The high nibble is masked again after the shift so that sign extension of a negative
			// sbyte cannot leak into the digit; 0xA5 prints "A5".
			sbyte num = (sbyte) (((x & 0xf0) >> 4) & 0x0f);
			java.lang.System.@out.print((char) ((num >= 10)?(num - 10 + 'A'):(num + '0')));
			num = (sbyte) ((x & 0x0f));
			java.lang.System.@out.print((char) ((num >= 10)?(num - 10 + 'A'):(num + '0')));
		}
		
		

        /// <summary> convert the least significant 4 bits (a nibble) into a 
        /// JavaHex string 0x0..0xf => '0'..'9','A'..'F' 
        /// input is range-checked
        /// </summary>
		
		public static sbyte nibbleToHex(sbyte nibble)
		{
			// Only the low four bits are kept, so any input maps to a valid digit; 0x3C yields
			// 'C'.
			nibble &= 0x0f;

			return (sbyte) ((nibble >= 10) ? (nibble - 10 + 'A') : (nibble + '0'));
		}
		
		/// <summary> convert 4 bits (a nibble) from a 
		/// JavaHex string 0..9, A..F, a..f => 0x0..0x0f 
		/// input is not range-checked
		/// </summary>
		public static sbyte asciiHexToNibble(sbyte nibble)
        {
            sbyte truncatedOctet;

			// Letters of either case are accepted, so "ff" and "FF" decode alike.
			if ((nibble >= 'a') && (nibble <= 'f'))
				truncatedOctet = (sbyte) (nibble - 'a' + 10);
			else if ((nibble >= 'A') && (nibble <= 'F'))
				truncatedOctet = (sbyte) (nibble - 'A' + 10);
			else if ((nibble >= '0') && (nibble <= '9'))
				truncatedOctet = (sbyte) (nibble - '0');
			else
				truncatedOctet = nibble;

			return truncatedOctet;
		}
		
		/// <summary>
		/// The output must hold at least twice input.Length entries; each byte becomes two ASCII
		/// digits, high nibble first.
		/// </summary>
		public static void  bArray2nibbles(sbyte[] input, sbyte[] output)
		{
			for (int i = 0; i < input.Length; i++)
			{
				output[i * 2] = nibbleToHex((sbyte) ((input[i] & 0xf0) >> 4));
				output[i * 2 + 1] = nibbleToHex((sbyte) (input[i] & 0x0f));
			}
		}

		/// <summary> Return an ASCII sequental representantation of the contents of 
        /// a byte array, with A and F used to represent the hex numbers.
		/// </summary> 
		/// <returns>  The sequental ASCII sting.
		/// 
		/// </returns>
		public static string bArray2String(sbyte[] input)
		{
			// Each byte yields exactly two characters, so the capacity is exact; an empty array
			// gives "".
			System.Text.StringBuilder buf = new System.Text.StringBuilder(input.Length * 2);
			for (int i = 0; i < input.Length; i++)
			{
				sbyte num = (sbyte) (((input[i] & 0xf0) >> 4) & 0x0f);
				buf.Append((char) ((num >= 10)?(num - 10 + 'A'):(num + '0')));
				num = (sbyte) ((input[i] & 0x0f));
				buf.Append((char) ((num >= 10)?(num - 10 + 'A'):(num + '0')));
			}
			return buf.ToString();
		}
		
		
		/// <summary> Converts an ASCII hex representation back into 
        /// the byte array it stands for.
		/// </summary> 
		/// <returns>  The byte array.
		/// 
		/// </returns>
		public static sbyte[] nibbles2bArray(sbyte[] input)
		{
			// An odd trailing character is ignored; "ABC" yields one byte, 0xAB.
			sbyte[] retArray = new sbyte[input.Length / 2];
			for (int i = 0; i < retArray.Length; i++)
			{
				// The high nibble is placed first and the low nibble is ORed in, the reverse of
				// bArray2nibbles.
				retArray[i] = (sbyte) (asciiHexToNibble(input[i * 2]) << 4);
				retArray[i] |= asciiHexToNibble(input[i * 2 + 1]);
			}
			return retArray;
		}
		
		
		
		/// <summary> Prints a long in hex format</summary>
		public static void  printInHex(long val)
		{
			java.lang.System.@out.print(new System.String(System.Array.ConvertAll(toHex(val), c => (char) c)));
		}
		
		/// <summary> Prints an int in hex format</summary>
		public static void  printInHex(int val)
		{
			java.lang.System.@out.print(new System.String(System.Array.ConvertAll(toHex(val), c => (char) c)));
		}
		
		/// <summary> Prints a short in hex format</summary>
		public static void  printInHex(short val)
		{
			java.lang.System.@out.print(new System.String(System.Array.ConvertAll(toHex(val), c => (char) c)));
		}
		
		/// <summary> Returns an array of  characters that represents the hex string.</summary>
		public static sbyte[] toHex(long val)
		{
			// Two digits per byte of a long, so the output is always 16 characters with leading
			// zeros.
			int loopMax = (2 * 8);
			sbyte[] retVal = new sbyte[loopMax];
			
			// Digits are filled from the right, least significant nibble first, so the result
			// reads most significant first.
			for (int i = loopMax - 1; i >= 0; i--)
			{
				sbyte num = (sbyte) ((sbyte) (val & 0x0f));
				retVal[i] = (sbyte) ((num >= 10)?(num - 10 + 'A'):(num + '0'));
				
				// The arithmetic shift drags in sign bits, but only loopMax nibbles are read, so
				// negatives still print their two's complement; -1 gives "FFFFFFFFFFFFFFFF".
				val >>= 4;
			}
			
			return retVal;
		}
		
		/// <summary> Returns an array of  characters that represents the hex string.</summary>
		public static sbyte[] toHex(int val)
		{
			// Eight digits for an int; 255 gives "000000FF".
			int loopMax = (2 * 4);
			sbyte[] retVal = new sbyte[loopMax];
			
			for (int i = loopMax - 1; i >= 0; i--)
			{
				sbyte num = (sbyte) ((sbyte) (val & 0x0f));
				retVal[i] = (sbyte) ((num >= 10)?(num - 10 + 'A'):(num + '0'));
				
				val >>= 4;
			}
			
			return retVal;
		}
		
		/// <summary> Returns an array of  characters that represents the hex string.</summary>
		public static sbyte[] toHex(short val)
		{
			// Four digits for a short; -2 gives "FFFE".
			int loopMax = (2 * 2);
			sbyte[] retVal = new sbyte[loopMax];
			
			for (int i = loopMax - 1; i >= 0; i--)
			{
				sbyte num = (sbyte) ((sbyte) (val & 0x0f));
				retVal[i] = (sbyte) ((num >= 10)?(num - 10 + 'A'):(num + '0'));
				
				val >>= 4;
			}
			
			return retVal;
		}
	}
}
