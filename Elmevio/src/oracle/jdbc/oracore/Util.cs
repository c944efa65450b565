/*
 * Static helpers for pickled type data. They read and write java.io streams and turn an
 * IOException into an SQLException through DBError. They also convert signed bytes to unsigned
 * values, look up packed size and alignment entries in an FDO byte array, round LDS offsets, and
 * serialize Java objects to and from byte arrays. The stream readers take multi-byte values in
 * big-endian order.
 */
namespace oracle.jdbc.oracore
{
	using System;
	using System.IO;

	public class Util
	{
		// Value lost; no caller determines it.
		private static System.Int32[] LDSRoundtab;

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static void  check_next_byte(java.io.InputStream input, System.SByte expected)
		{
			try
			{
				// A different byte raises error 47 tagged parseTDS.
				if (input.read() != expected)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(47, "parseTDS");
				}
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
			}
		}

		public static System.Int32[] toJavaUnsignedBytes(System.SByte[] bytes)
		{
			System.Int32[] values = new System.Int32[bytes.Length];

			for (System.Int32 i = 0; i < bytes.Length; i++)
				values[i] = bytes[i] & 0xFF;
			return values;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static System.SByte[] read_bytes(java.io.InputStream input, System.Int32 length)
		{
			System.SByte[] bytes = new System.SByte[length];

			try
			{
				System.Int32 read = input.read(bytes);
				// A single read may return fewer bytes, and the result is then trimmed to the
				// count actually read.
				if (read != length)
				{
					System.SByte[] shorter = new System.SByte[read];

					java.lang.System.arraycopy(bytes, 0, shorter, 0, read);
					return shorter;
				}
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
			}
			return bytes;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static void  write_bytes(java.io.OutputStream output, System.SByte[] bytes)
		{
			try
			{
				output.write(bytes);
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
			}
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static void  skip_bytes(java.io.InputStream input, System.Int32 count)
		{
			try
			{
				input.skip((System.Int64) count);
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
			}
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static System.Int64 read_long(java.io.InputStream input)
		{
			System.SByte[] bytes = new System.SByte[4];

			try
			{
				input.read(bytes);
				// Big-endian: the bytes 00 00 01 02 give 258.
				return ((((bytes[0] & 0xFF) * 256 + (bytes[1] & 0xFF)) * 256 + (bytes[2] & 0xFF)) * 256 + (bytes[3] & 0xFF));
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
			}
			return (System.Int64) 0L;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static System.Int16 read_short(java.io.InputStream input)
		{
			System.SByte[] bytes = new System.SByte[2];
			System.Int16 value;

			try
			{
				input.read(bytes);
				// The cast keeps the low 16 bits, so FF FF gives -1 rather than 65535.
				value = (System.Int16) ((bytes[0] & 0xFF) * 256 + (bytes[1] & 0xFF));
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
				value = 0;
			}
			return value;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public static System.SByte read_byte(java.io.InputStream input)
		{
			System.SByte value;

			try
			{
				value = (System.SByte) input.read();
			}
			catch (java.io.IOException e)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(e);
				value = 0;
			}
			return value;
		}

		public static System.SByte FDO_get_size(System.SByte[] fdo, System.Int32 index)
		{
			System.Int32 entry = FDO_get_entry(fdo, index);

			// This takes bits 3 to 7 of the entry, so 0x2A (42) gives 42 >> 3 = 5. The mask also
			// drops the sign bits added when a negative entry is widened.
			return (System.SByte) (entry >> 3 & 31);
		}

		public static System.SByte FDO_get_align(System.SByte[] fdo, System.Int32 index)
		{
			System.Int32 entry = FDO_get_entry(fdo, index);

			// This takes the low three bits, so 0x2A gives 2.
			return (System.SByte) (entry & 7);
		}

		public static System.Int32 LDSRound(System.Int32 offset, System.Int32 index)
		{
			System.Int32 shift = LDSRoundtab[index];

			// Addition binds before the shift, so this is ((offset >> shift) + 1) << shift. With
			// shift 3, offset 10 gives 16 and offset 16 gives 24, so an offset that is already
			// aligned still moves up a full step.
			return ((offset >> shift) + 1 << shift);
		}

		private static System.SByte FDO_get_entry(System.SByte[] fdo, System.Int32 index)
		{
			// Byte 5, read as an unsigned count, says how many bytes to skip, so entries start at
			// position 6 plus that count and index counts from there.
			System.Int32 skip = fdo[5];

			skip = (System.Int16) (skip & 255);
			System.Int32 entry = fdo[6 + skip + index];

			return (System.SByte) entry;
		}

		public static System.Int16 getUnsignedByte(System.SByte value)
		{
			// For example, -1 becomes 255.
			return (System.Int16) (value & 255);
		}

		/// <exception cref="java.io.IOException">
		/// </exception>
		public static System.SByte[] serializeObject(System.Object value)
		{
			if (value == null)
			{
				return null;
			}
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			java.io.ObjectOutputStream output = new java.io.ObjectOutputStream(bytes);

			output.writeObject(value);
			// Flushing pushes buffered stream data into the byte array before it is copied out.
			output.flush();
			return bytes.toByteArray();
		}

		/// <exception cref="java.io.IOException">
		/// </exception>
		/// <exception cref="java.lang.ClassNotFoundException">
		/// </exception>
		public static System.Object deserializeObject(System.SByte[] data)
		{
			if (data == null)
			{
				return null;
			}
			java.io.ByteArrayInputStream bytes = new java.io.ByteArrayInputStream(data);
			java.io.ObjectInputStream input = new java.io.ObjectInputStream(bytes);

			return input.readObject();
		}

		public static void  printByteArray(System.SByte[] bytes)
		{
			// Only a fixed notice is written, and the bytes themselves are not printed.
			System.Console.Out.WriteLine("DONT CALL THIS -- oracle.jdbc.oracore.Util.printByteArray");
			return ;
		}

		public Util()
		{
		}
	}
}
