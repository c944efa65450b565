/*
 * Decodes a multibyte character set into Unicode through two inherited tables: m_ucsCharLevel1
 * gives a row start per high byte, and m_ucsCharLevel2 gives the code at that row plus the low
 * byte. A byte up to 127 stands alone, a byte above 127 starts a two-byte code, and LEADINGCODE
 * (143) starts a three-byte code whose last two bytes use rows 256 and up. A row entry of 65535 or
 * a code of -1 means unmapped. The plain methods then throw SQLException, while the
 * WithReplacement methods substitute m_ucsCharReplacement.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc.driver;

namespace oracle.sql.converter
{
  public class CharacterConverterJAEUC : CharacterConverterLC
  {
    public CharacterConverterJAEUC()
    {
      m_groupId = 2;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    [JavaFlags(0)]
    public override int toUnicode(int c)
    {
      int rowOffset = 0;
      // c packs a whole code into an int; for three-byte codes, bits 16 and up hold LEADINGCODE
      // and select the upper half of the row table. Example: c = 0x8FA1B2 gives row 0xA1 + 256 =
      // 417 and column 0xB2 = 178, while c = 0xB0A1 gives row 176 and column 161.
      if ((c >> 16 & 65535) == LEADINGCODE)
        rowOffset = 256;
      int level1Idx = (c >> 8 & 255) + rowOffset;
      int level2Idx = c & 255;
      if ((int)m_ucsCharLevel1[level1Idx] != (int)ushort.MaxValue && m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx] != -1)
        return m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx];
      SQLException sqlException = new SQLException("Cannot map Oracle character to Unicode.");
      throw sqlException;
    }

    [JavaFlags(0)]
    public override int toUnicodeWithReplacement(int c)
    {
      // Same lookup as toUnicode, but an unmapped code returns the replacement instead of
      // throwing.
      int rowOffset = 0;
      if ((c >> 16 & 65535) == LEADINGCODE)
        rowOffset = 256;
      int level1Idx = (c >> 8 & 255) + rowOffset;
      int level2Idx = c & 255;
      int unicode;
      if ((int)m_ucsCharLevel1[level1Idx] != (int)ushort.MaxValue && m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx] != -1)
        unicode = m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx];
      else
        unicode = m_ucsCharReplacement;
      return unicode;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public override string toUnicodeString(sbyte[] bytes, int offset, int length)
    {
      // Decodes one encoded character per pass and advances offset and length by its byte count. A
      // truncated multibyte sequence or an unmapped code throws SQLException.
      StringBuffer output = new StringBuffer(length);
      while (length > 0)
      {
        int ch = (int)bytes[offset] & (int)byte.MaxValue;
        int rowOffset = 0;
        int bytesRead;
        // This test must come before the above-127 test, since 143 is itself above 127. Only the
        // two following bytes form the index, with rowOffset 256; example bytes 8F A1 B2 give ch
        // 0xA1B2 and row 417.
        if (ch == LEADINGCODE)
        {
          if (length < 3)
          {
            SQLException sqlException = new SQLException("Cannot map Oracle character to Unicode.");
            throw sqlException;
          }
          ch = (int)bytes[offset + 1] << 8 & 65280 | (int)bytes[offset + 2] & (int)byte.MaxValue;
          bytesRead = 3;
          rowOffset = 256;
        }
        else if (ch > 127)
        {
          if (length < 2)
          {
            SQLException sqlException = new SQLException("Cannot map Oracle character to Unicode.");
            throw sqlException;
          }
          // Two-byte codes keep the lead byte in the high half, so their rows fall in 128..255.
          // Example: bytes B0 A1 give ch 0xB0A1, row 176 and column 161.
          ch = (int)bytes[offset] << 8 & 65280 | (int)bytes[offset + 1] & (int)byte.MaxValue;
          bytesRead = 2;
        }
        else
          bytesRead = 1;
        // A single byte has a zero high half, so it reads row 0 with its own value as the column.
        int level1Idx = (ch >> 8 & 255) + rowOffset;
        int level2Idx = ch & 255;
        int c;
        if ((int)m_ucsCharLevel1[level1Idx] != (int)ushort.MaxValue && m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx] != -1)
        {
          c = m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx];
        }
        else
        {
          SQLException sqlException = new SQLException("Cannot map Oracle character to Unicode.");
          throw sqlException;
        }
        // A mapped value above 0xFFFF is written as two chars, the upper 16 bits first, then the
        // lower 16.
        if (((long)c & 4294967295L) > (long)ushort.MaxValue)
        {
          output.append((char)((uint)c >> 16));
          output.append((char)(c & (int)ushort.MaxValue));
        }
        else
          output.append((char)c);
        length -= bytesRead;
        offset += bytesRead;
      }
      return output.ToString();
    }

    public override string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int length)
    {
      StringBuffer output = new StringBuffer(length);
      while (length > 0)
      {
        int ch = (int)bytes[offset] & (int)byte.MaxValue;
        int rowOffset = 0;
        int bytesRead;
        if (ch == LEADINGCODE)
        {
          // Unlike toUnicodeString, a truncated trailing sequence just ends decoding, and the text
          // decoded so far is returned.
          if (length < 3)
            break;
          ch = (int)bytes[offset + 1] << 8 & 65280 | (int)bytes[offset + 2] & (int)byte.MaxValue;
          bytesRead = 3;
          rowOffset = 256;
        }
        else if (ch > 127)
        {
          if (length < 2)
            break;
          ch = (int)bytes[offset] << 8 & 65280 | (int)bytes[offset + 1] & (int)byte.MaxValue;
          bytesRead = 2;
        }
        else
          bytesRead = 1;
        int level1Idx = (ch >> 8 & 255) + rowOffset;
        int level2Idx = ch & 255;
        int c;
        if ((int)m_ucsCharLevel1[level1Idx] != (int)ushort.MaxValue && m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx] != -1)
          c = m_ucsCharLevel2[(int)m_ucsCharLevel1[level1Idx] + level2Idx];
        else
          c = m_ucsCharReplacement;
        if (((long)c & 4294967295L) > (long)ushort.MaxValue)
        {
          output.append((char)((uint)c >> 16));
          output.append((char)(c & (int)ushort.MaxValue));
        }
        else
          output.append((char)c);
        length -= bytesRead;
        offset += bytesRead;
      }
      return output.ToString();
    }

    public override void extractCodepoints(Vector v)
    {
      // Collects [code, unicode] pairs by trying every packed code in two ranges and skipping
      // those toUnicode rejects. The first range, 0..65535, holds one- and two-byte codes. The
      // second starts at 9371648, which is LEADINGCODE shifted left by 16, and spans the 65536
      // three-byte codes above it.
      for (int index = 0; index <= (int)ushort.MaxValue; ++index)
      {
        try
        {
          int[] arr = new int[2];
          arr[0] = index;
          arr[1] = this.toUnicode(index);
          v.addElement((object)arr);
        }
        catch (SQLException)
        {
        }
      }
      int num = 9371648;
      for (int index = num; index <= num + (int)ushort.MaxValue; ++index)
      {
        try
        {
          int[] arr = new int[2];
          arr[0] = index;
          arr[1] = this.toUnicode(index);
          v.addElement((object)arr);
        }
        catch (SQLException)
        {
        }
      }
    }

    [JavaFlags(24)]
    public const int LEADINGCODE = 143;
  }
}
