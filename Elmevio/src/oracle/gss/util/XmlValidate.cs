/*
 * Classifies code points by XML name rules and converts between SQL identifiers and XML names. The
 * predicates combine fixed code point ranges with the category read from a UnicodeProperty table,
 * which the constructor reads through ConverterArchive. SqlToXmlName copies characters allowed in
 * a name and replaces others with _xHHHH_ escapes, using eight hex digits for a surrogate pair;
 * the first character is judged by isFirstNameChar and the rest by isNameChar. XmlToSqlName turns
 * such escapes back into characters. In full escape mode, ':' is escaped as well and a leading
 * "xml" is marked with _xFFFF_.
 */
using System;
using System.Windows.Forms;

namespace oracle.gss.util {
using java.lang;
using java.io;
using java.util;
using oracle.sql;
public class XmlValidate : Serializable {
   /// <summary>
   /// Values for escapeMode in SqlToXmlName; only 1 turns on the extra escapes, and any other value
   /// acts like 0.
   /// </summary>
   public const short PARTIAL_ESCAPE = 0;
   public const short FULL_ESCAPE = 1;
   private UnicodeProperty UnicodeProp;
   private readonly static string UNICODEFILE = "/oracle/gss/util/data/unicodeprop.glb";
   public XmlValidate() { ConverterArchive archive = new ConverterArchive(); this.UnicodeProp = (UnicodeProperty) archive.readObj("/oracle/gss/util/data/unicodeprop.glb"); }
   /// <summary>
   /// True for 9, 10, 13 and the ranges 0x20–0xD7FF, 0xE000–0xFFFD and 0x10000–0x10FFFF; false only
   /// when all four alternatives fail, e.g. 0xFFFE or 0xD800.
   /// </summary>
   public virtual bool isChar(int codePoint)
   {
     if (((int) codePoint < 32 || (int) codePoint > 55295) && ((int) codePoint < 57344 || (int) codePoint > 65533) && ((int) codePoint != 9 && (int) codePoint != 10 && (int) codePoint != 13) && ((int) codePoint < 65536 || (int) codePoint > 1114111))
     {
        return false;
     }
     return true;
   }
   public virtual bool isSpace(int codePoint)
   {
     if ((int) codePoint != 32 && (int) codePoint != 9 && (int) codePoint != 13 && (int) codePoint != 10)
     {
        return false;
     }
     return true;
   }
   /// <summary>
   /// ASCII letters skip the lookup; otherwise the category must be LL, LU, LO, LT or NL.
   /// </summary>
   public virtual bool isLetter(int codePoint)
   {
      if (codePoint >= 97 && codePoint <= 122)	return true;
      if (codePoint >= 65 && codePoint <= 90)	return true;
      int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
      if (((int) category != 2 && (int) category != 1 && (int) category != 19 && (int) category != 3 && (int) category != 8))
      {
         return false;
      }
      return true;
   }
   public virtual bool isDigit(int codePoint)
   {
      int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
      if ((int) category != UnicodeProperty.ND)
      {
         return false;
      }
      return true;
   }
   public virtual bool isCombiningChar(int codePoint)
   {
      // Compatibility code points never count; otherwise the category must be MN, ME or MC.
      int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
      if (!isCompatibility(codePoint))
      {
          switch (category) {
              case 4: return true;
              case 6: return true;
          }
          if (category == 5) return true;
      }
      return false;
   }
   public virtual bool isBaseChar(int codePoint)
   {
     // A letter, an ND digit or any of the three mark categories.
     int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
     if (!isLetter(codePoint) && !isDigit(codePoint) && (int) category != UnicodeProperty.MN && (int) category != UnicodeProperty.ME && (int) category != UnicodeProperty.MC)
     {
        return false;
     }
     return true;
   }
   public virtual bool isIdeographic(int codePoint)
   {
      // True for anything isAlphaNum or isPunctuation accepts.
      if (!isAlphaNum(codePoint) && !isPunctuation(codePoint))	return false;
      return true;
   }

   public virtual bool isAlphaNum(int codePoint)
   {
     int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
     // A letter as isLetter judges it, or category ND, NL or NO.
     if (!isLetter(codePoint) && (int) category != UnicodeProperty.ND && (int) category != UnicodeProperty.NL && (int) category != UnicodeProperty.NO)
     {
        return false;
     }
     return true;
   }
   public virtual bool isPunctuation(int codePoint)
   {
     // PI, PF and the symbol categories are not included.
     int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
     if ((int) category != UnicodeProperty.PC && (int) category != UnicodeProperty.PD && (int) category != UnicodeProperty.PS && (int) category != UnicodeProperty.PE && (int) category != UnicodeProperty.PO)
     {
        return false;
     }
     return true;
   }
   /// <summary>
   /// ASCII letters and '_', '.', ':', '-' pass and '/' fails without a lookup. Categories LU, LL,
   /// LT, MN, MC, ME, ND, NL, LM and LO pass unless the code point is a compatibility one or lies
   /// in 8413–8416, which return false at once. The fixed list 699–705, 1369, 1765, 1766 is reached
   /// only for code points in other categories.
   /// </summary>
   public virtual bool isNameChar(int codePoint)
   {
    if (codePoint >= 97 && codePoint <= 122) return true;
    if (codePoint >= 65 && codePoint <= 90)  return true;
    if (codePoint == 95 || codePoint == 46 || codePoint == 58 || codePoint == 45) return true;
    if (codePoint == 47) return false;
    int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
    switch (category)
     {
         case 1: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 2: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 3: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 4: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 5: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 6: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 7: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 8: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 18: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
         case 19: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;
     }
    if ((codePoint >= 699 && codePoint <= 705) || codePoint == 1369 || codePoint == 1765 || codePoint == 1766) return true;
    return false;
   }

   /// <summary>
   /// Works like isNameChar but with only '_' and ':' as punctuation and the categories LU, LL, LT,
   /// NL and LO, so '.', '-', digits, marks and LM fail unless they are in the fixed list.
   /// </summary>
   public virtual bool isFirstNameChar(int codePoint)
   {
    if (codePoint >= 97 && codePoint <= 122) return true;
    if (codePoint >= 65 && codePoint <= 90) return true;
    if (codePoint == 95 || codePoint == 58) return true;
    if (codePoint == 47) return false;
    int category = UnicodeProp.getProperties(codePoint, UnicodeProperty.CLASSIFICATION);
    switch (category)
     {
         case 1: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;       /** Lu **/
         case 2: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;       /** Ll **/
         case 3: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;       /** Lt **/
         case 8: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;       /** NL **/
         case 19: if (UnicodeProp.isCompatibility(codePoint) || (codePoint >= 8413 && codePoint <= 8416)) return false; return true;      /** Lo **/
      }
     if ((codePoint >= 699 && codePoint <= 705) || codePoint == 1369 || codePoint == 1765 || codePoint == 1766) return true;
     return false;
   }

   /// <summary>
   /// A fixed list of code points, with no table lookup.
   /// </summary>
   public virtual bool isExtender(int codePoint)
   {
      switch (codePoint) {
         case 183: return true;
         case 720: return true;
         case 721: return true;
         case 903: return true;
         case 1600: return true;
         case 3654: return true;
         case 3782: return true;
         case 12293: return true;
      }
      if (codePoint >= 12337 && codePoint <= 12341 || codePoint >= 12445 && codePoint <= 12446 || codePoint >= 12540 && codePoint <= 12542 || codePoint == 6211 || codePoint == 750)	return true;
      return false;
   }
   public virtual string SqlToXmlName(string sqlName, short escapeMode)
   {
      string result = string.Empty;
      int length = sqlName.Length;
      int start = 1;
      // An empty name is returned unchanged.
      if (length == 0)	return sqlName;

      int first = sqlName[0];
      // A leading ':' becomes "_x003A_" in both modes; start stays 1, so the colon is replaced,
      // not copied.
      if (first == 58)  result = result + "_x003A_";

      else if (length >= 2 && sqlName.Substring(0, 2) == "_x")     result = result + "_x005F_";

      else if (escapeMode == 1 && length >= 3 && sqlName.Substring(0, 3).ToUpperInvariant() == "XML")
      {
         // In full mode, any case of "xml" gets the prefix _xFFFF_ and is kept as written, e.g.
         // "xmlTab" gives "_xFFFF_xmlTab"; XmlToSqlName drops 0xFFFF, which restores "xmlTab".
         result = result + "_xFFFF_" + sqlName.Substring(0, 3);
         start = 3;
      }

      else if (first >= 55296 && first < 56320) {
         if (length > 1)
         {
            result = result + hexEscape(first << 16 | sqlName[1] & 65535);
            start = 2;
         }
         else         result = result + hexEscape((char)first);
      }

      else if (isFirstNameChar(first))   result = result + (char)first;

      else     result = result + hexEscape((char)first);

      for (int index = start; index < length; ++index)
      {
         int current = (int) sqlName[index];
         // The same pairing applies inside the name; ++index skips the second character, which is
         // already in the escape.
         if ((int) current >= 55296 && (int) current < 56320)
         {
            if (index + 1 < length)
            {
               result = result + hexEscape(current << 16 | sqlName[index + 1] & 65535);
               ++index;
            }
            else
            {
               result = result + hexEscape((char) current);
            }
         }
         else if (!isNameChar(current))
         {
            result = result + hexEscape((char) current);
         }
         else if ((int) current == 58 && (int) escapeMode == 1)
         {
            result = result + "_x003A_";
         }
         else
         {
            result = result + (char) current;
         }
      }
      return result;
   }
   /// <summary>
   /// Only upper-case A–F and 0–9 count as hex digits after "_x"; e.g. "_x0041_" gives "A".
   /// </summary>
   public virtual string XmlToSqlName(string xmlName)
   {
      string result = string.Empty;
      int length = xmlName.Length;
      int escaping = 0;
      string hex = null;
      for (int index = 0; index < length; ++index)
      {
         int current = xmlName[index];
         if (escaping != 0)
         {
            if ((current >= 65 && current <= 70 || current >= 48 && current <= 57))
            {
               hex = hex + (char) current;
               continue;
            }
            if (current == 95)
            {
               escaping = 0;
               // "_x_" with no digits is kept literally.
               if (hex.Length == 0)
               {
                  result = result + "_x_";
                  continue;
               }
               int hexLength;
               // More than four digits split into the last four and the rest, each cast to 16
               // bits, so "_xD800DC00_" gives 0xD800 then 0xDC00.
               if ((hexLength = hex.Length) > 4)
               {
                  unchecked
                  {
                     int high = (int) (ushort) Integer.parseInt(hex.Substring(0, hexLength - 4), 16);
                     int low = (int) (ushort) Integer.parseInt(hex.Substring(hexLength - 4), 16);
                     result = result + (char) high;
                     result = result + (char) low;
                     continue;
                  }
               }
               int single;
               // 0xFFFF adds nothing, which undoes the full-mode "xml" marker.
               if ((single = Integer.parseInt(hex, 16)) != 65535)
               {
                  result = result + (char) single;
               }
               continue;
            }

            // Any other character ends the escape, and the collected text is copied as it came,
            // e.g. "_x4g" stays "_x4g".
            result = result + "_x" + hex + (char) current;
            escaping = 0;
            continue;
         }

         if (current == 95 && index + 1 < length && xmlName[index + 1] == 'x')
         {
            escaping = 1;
            hex = string.Empty;
            ++index;
            continue;
         }
         result = result + (char) current;
      }
      // An input that ends inside an escape keeps it literally, e.g. "a_x12" stays "a_x12".
      if (escaping != 0)
      {
         result = result + "_x" + hex;
      }
      return result;
   }
   public virtual bool isCompatibility(int codePoint)
   {
      return UnicodeProp.isCompatibility(codePoint);
   }
   /// <summary>
   /// Integer.toHexString gives lower case without padding; the result is upper-cased and padded to
   /// four digits, e.g. 32 gives "_x0020_".
   /// </summary>
   private string hexEscape(char value)
   {
     string hex = Integer.toHexString((int) value);
     switch (hex.Length)
     {
       case 1:
          hex = "_x000" + hex.ToUpperInvariant() + "_";
          break;
       case 2:
          hex = "_x00" + hex.ToUpperInvariant() + "_";
          break;
       case 3:
          hex = "_x0" + hex.ToUpperInvariant() + "_";
          break;
       case 4:
          hex = "_x" + hex.ToUpperInvariant() + "_";
          break;
     }
     return hex;
   }
   /// <summary>
   /// Lengths 1–4 are padded to four digits and 5–8 to eight, e.g. 0x12345 gives "_x00012345_". A
   /// negative value, such as a packed surrogate pair, always has eight digits.
   /// </summary>
   private string hexEscape(int value)
   {
      string hex = Integer.toHexString(value);
      switch (hex.Length)
      {
      case 1:
      case 5:
         hex = "_x000" + hex.ToUpperInvariant() + "_";
         break;
      case 2:
      case 6:
         hex = "_x00" + hex.ToUpperInvariant() + "_";
         break;
      case 3:
      case 7:
         hex = "_x0" + hex.ToUpperInvariant() + "_";
         break;
      case 4:
      case 8:
         hex = "_x" + hex.ToUpperInvariant() + "_";
         break;
      }
      return hex;
   }
}
}
