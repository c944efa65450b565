/*
 * Wraps a byte array so that two keys with equal contents compare equal and hash alike, for use as
 * hashtable keys. The array is held by reference, so changing it later changes the key.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;


namespace oracle.jdbc.driver
{

	/* **************************************************************
	 * ByteArrayKey
	 * Key used to index byte arrays in a hashtable.
	 * *************************************************************/
	public class ByteArrayKey
	{
		private sbyte[] theBytes;

		public ByteArrayKey(sbyte[] bytes)
		{
			theBytes = bytes;
		}

		public  override bool Equals(System.Object obj)
		{
			if (obj == this)
				return true;
			if (!(obj is ByteArrayKey))
				return false;

			sbyte[] otherBytes
						 = ((ByteArrayKey) obj).theBytes;

			if (theBytes.Length != otherBytes.Length)
				return false;

			for (int i=0; i<theBytes.Length; i++)
				if (theBytes[i] != otherBytes[i])
					return false;

			return true;           
		}

		public  override int GetHashCode()
		{
			int code = 0;

			// The hash is the sum of the signed bytes, so {1,2} and {2,1} both hash to 3; Equals
			// still tells them apart.
			for (int i=0; i<theBytes.Length; i++)
				code += theBytes[i];

			return code;
		} 
	}
}
