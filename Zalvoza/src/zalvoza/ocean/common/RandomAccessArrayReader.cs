/*
 * Reads big-endian integers, characters, byte runs and strings from an in-memory signed byte array
 * through one cursor, actPos. Each public method takes lock_ and then uses the private readByte
 * and readCharInner helpers, which expect the lock to be held, so a multi-byte read is not
 * interleaved with another thread's reads. Reading past the end never throws: it reports through
 * Err.err and yields false, 0, null or a short count.
 */
using System;
using System.Text;
namespace zalvoza.ocean.common{
public partial class RandomAccessArrayReader
{
  private readonly sbyte[] array;
  private int actPos;
  private readonly Monitor lock_;

  public RandomAccessArrayReader(sbyte[] array)
  {
    actPos = 0;
    lock_ = new Monitor();
    this.array = array;
  }

  public virtual int getSize()
  {
    int s = array.Length;
    return s;
  }

  public virtual bool skipBytes(int n)
  {
    lock (lock_)
    {
      int maxPos = actPos + n;
      if (maxPos > array.Length)
      {
        Err.err("Table size exceeded");
        return false;
      }
      actPos = maxPos;
      return true;
    }
  }

  public virtual bool seek(int pos)
  {
    lock (lock_)
    {
      // A pos equal to array.Length is accepted and puts the cursor just past the last byte.
      if (pos < 0 || pos > array.Length)
      {
        Err.err("Table size exceeded");
        return false;
      }
      actPos = pos;
      return true;
    }
  }

  public virtual int read()
  {
    lock (lock_)
    {
      return readByte();
    }
  }

  private int readByte()
  {
    // Past the end the cursor stays where it is and 0 is returned, so a char or int read at the
    // end gets zero bytes in place of the missing ones.
    if (actPos + 1 > array.Length)
    {
      Err.err("Table size exceeded");
      return 0;
    }
    else
    {
      // The mask maps the signed element to 0..255, e.g. -1 becomes 255, before it is combined
      // into wider values.
      return array[actPos++] & 0xFF;
    }
  }

  /// <summary>
  /// Caller must hold lock_. Two bytes, high byte first, as in the font tables read here.
  /// </summary>
  private char readCharInner()
  {
    int hi = readByte();
    int lo = readByte();
    return (char)((hi << 8) | lo);
  }

  public virtual char readChar()
  {
    lock (lock_)
    {
      return readCharInner();
    }
  }

  /// <summary>
  /// Two bytes, high byte first, as a signed value (the FWord/int16 fields of the font tables).
  /// </summary>
  public virtual short readShort()
  {
    lock (lock_)
    {
      // The char bits are reinterpreted as signed: bytes FF FE give 0xFFFE, which becomes -2.
      return (short)readCharInner();
    }
  }

  /// <summary>
  /// Two bytes, high byte first, as 0..65535 (the uint16 fields of the font tables).
  /// </summary>
  public virtual int readUnsignedShort()
  {
    lock (lock_)
    {
      return readCharInner();
    }
  }

  /// <summary>
  /// Four bytes, high byte first.
  /// </summary>
  public virtual int readInt()
  {
    lock (lock_)
    {
      int hi = readCharInner();
      int lo = readCharInner();
      // Example: bytes 00 01 00 02 give 0x0001 and 0x0002, combined to 65538.
      return (hi << 16) | lo;
    }
  }

  public virtual bool readBytes(sbyte[] b, int bOff, int bToProc)
  {
    lock (lock_)
    {
      int maxPos = actPos + bToProc;
      if (maxPos > array.Length)
      {
        Err.err("Table size exceeded");
        return false;
      }
      Array.Copy(array, actPos, b, bOff, bToProc);
      actPos = maxPos;
      return true;
    }
  }

  public virtual int readBytesPartial(sbyte[] b, int bOff, int bToProc)
  {
    lock (lock_)
    {
      int maxPos = actPos + bToProc;
      if (maxPos > array.Length)
      {
        // The count is clamped to what remains: with 10 bytes and actPos 8, asking for 5 copies 2
        // and returns 2.
        bToProc = array.Length - actPos;
        maxPos = array.Length;
      }
      Array.Copy(array, actPos, b, bOff, bToProc);
      actPos = maxPos;
      return bToProc;
    }
  }

  public virtual sbyte[] readBytes(int n)
  {
    lock (lock_)
    {
      // n is compared against the remaining count rather than checking actPos + n, so a huge n
      // cannot overflow. The nested readBytes then takes lock_ again, which the C# lock statement
      // allows on the same thread.
      if (n < 0 || n > array.Length - actPos)
      {
        Err.err("Table size exceeded");
        return null;
      }
      sbyte[] buf = new sbyte[n];
      return readBytes(buf, 0, n) ? buf : null;
    }
  }

  public virtual String readString(int nBytes)
  {
    sbyte[] b = readBytes(nBytes);
    // The sbyte array is reinterpreted as byte[] through the Array cast and decoded with the
    // platform default encoding.
    return b == null ? null : Encoding.Default.GetString((byte[])(Array)b);
  }

  public virtual String readStringUnicode(int nBytes)
  {
    lock (lock_)
    {
      StringBuilder sb = new StringBuilder();
      // Reads nBytes / 2 UTF-16 units, high byte first, and leaves an odd last byte unread; for
      // example, nBytes 5 consumes 4 bytes.
      for (int i = 0; i < nBytes / 2; i++)
        sb.Append(readCharInner());
      return sb.ToString();
    }
  }

  public virtual int getActPos()
  {
    lock (lock_)
    {
      return actPos;
    }
  }
}
}
