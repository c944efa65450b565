/*
 * Stores an int value per code point and answers property lookups through compiled multi-level
 * index tables. setData records values in a Hashtable and, on request, in per-level range tables;
 * finishSet compiles that Hashtable into level1–level4, and getProperties reads only those arrays,
 * so values set after the last finishSet stay invisible to it until finishSet runs again. A
 * property value holds a category number (the constants LU to SO) in its low byte, a second
 * category in bits 8–14 and a compatibility flag in bit 15. Code points whose upper 16 bits lie in
 * 0xD800–0xDBFF take a four-level path; all others take a two-level one.
 */
using System;
using System.Windows.Forms;

namespace oracle.gss.util {
using java.lang;
using java.io;
using java.util;
public class UnicodeProperty : Serializable {
   public const short LU = 1;
   public const short LL = 2;
   public const short LT = 3;
   public const short MN = 4;
   public const short MC = 5;
   public const short ME = 6;
   public const short ND = 7;
   public const short NL = 8;
   public const short NO = 9;
   public const short ZS = 10;
   public const short ZL = 11;
   public const short ZP = 12;
   public const short CC = 13;
   public const short CF = 14;
   public const short CS = 15;
   public const short CO = 16;
   public const short CN = 17;
   public const short LM = 18;
   public const short LO = 19;
   public const short PC = 20;
   public const short PD = 21;
   public const short PS = 22;
   public const short PE = 23;
   public const short PI = 24;
   public const short PF = 25;
   public const short PO = 26;
   public const short SM = 27;
   public const short SC = 28;
   public const short SK = 29;
   public const short SO = 30;
   public const short CLASSIFICATION = 0;
   public const short BIDICATEGORY = 1;
   // Value lost; no caller determines it.
   public static string unicodeVersion;
   /// <summary>
   /// Bits 0–7 and 8–14 of a property value; getProperties(int, short) applies the same masks as
   /// literals.
   /// </summary>
   private const short CLASSCATEGORY_MASK = 255;
   private const short BIDICATEGORY_MASK = 32512;
   /// <summary>
   /// Maps each Integer code point to a one-element int array holding its value; finishSet compiles
   /// from here.
   /// </summary>
   private Hashtable unicodeData;
   /// <summary>
   /// Code points set with trackRange, in call order and with repeats.
   /// </summary>
   private Vector sortedVector;
   private Hashtable htable1 = new Hashtable();
   private Hashtable htable2 = new Hashtable();
   private Hashtable htable3 = new Hashtable();
   /// <summary>
   /// Filled by finishSet: level1 entries are offsets into level2 (four-level path) or level4
   /// (two-level path), level2 and level3 entries are offsets into the next level, and -1 marks an
   /// empty entry.
   /// </summary>
   private int[] level2;
   private int[] level3;
   private int[] level4;
   private int[] level1;
   private int[][] level2Indexer;
   private int[][] level3Indexer;
   private int[][] level4Indexer;
   private int level2IndexerPt = 0;
   private int level3IndexerPt = 0;
   private int level4IndexerPt = 0;  
   /// <summary>
   /// level1 starts as 4096 zeros and level2–level4 as null, so getProperties needs finishSet to
   /// have run first.
   /// </summary>
   public UnicodeProperty()
   {
      level1 = new Int32[Convert.ToInt32(4096)];
      unicodeData = new Hashtable();
      sortedVector = new Vector();
   }
   /// <summary>
   /// A repeated code point replaces its value; with trackRange it is also appended to sortedVector
   /// again and its bits are widened into htable1–htable3.
   /// </summary>
   public virtual void setData(int codePoint, int value, bool trackRange)
   {
      int[] entry = new Int32[Convert.ToInt32(1)];
      java.lang.Integer boxed = new java.lang.Integer(codePoint);
      java.lang.Integer key = boxed;
      entry[0] = value;
      unicodeData.put((object) key, (object) entry);
      if (trackRange)
      {
         sortedVector.addElement(key);
         this.storeMappingRange(codePoint, htable1, htable2, htable3);
      }
   }
   /// <summary>
   /// Returns the raw stored value even before finishSet; a code point never set gives 0, the same
   /// as a stored 0.
   /// </summary>
   public virtual int getData(int codePoint)
   {
      java.lang.Integer boxed = new java.lang.Integer(codePoint);
      java.lang.Integer key = boxed;
      int[] entry = (int[])unicodeData.@get((object) key);
      if (entry != null)
      {
         return entry[0];
      }
      return 0;
   }
   /// <summary>
   /// Kind 0 gives the low byte, kind 1 gives bits 8–14 shifted down, and any other kind gives the
   /// whole value; e.g. 0x0A13 gives 19 for kind 0 and 10 for kind 1.
   /// </summary>
   public virtual short getProperties(int codePoint, short kind)
   {
      int properties = 0;
      properties = getProperties(codePoint);
      switch (kind)
      {
         case 0 :
            return (short) ((int) properties & 255);
         case 1 :
            return (short) ((int) (properties & 32512) >> 8 & 255);
         default :
            return (short) properties;
      }

   }
   public virtual short getProperties(int codePoint)
   {
      int index1, index2;
      // The unsigned shift tests the top six bits for 110110. The index is then split 12/8/8/4
      // bits, e.g. 0xD800DC05 gives 0xD80, 0x0D, 0xC0 and 5, and a -1 at any level gives 0.
      if ((int) ((uint) codePoint >> 26) == 54)
      {
         index1 = codePoint >> 20 & 4095;
         index2 = codePoint >> 12 & 255;
         int index3 = codePoint >> 4 & 255;
         int index4 = (int) codePoint & 15;
         if (level1[index1] == -1)	return 0;
         if (level2[level1[index1] + index2] == -1)	return 0;
         if (level3[level2[level1[index1] + index2] + index3] == -1)	return 0;
         return (short) level4[level3[level2[level1[index1] + index2] + index3] + index4];
      }
      else
      {
         // On the two-level path, 0xD800–0xDFFF give 0 without a lookup. Only bits 15–4 and 3–0
         // index the tables, e.g. 65 reads level4[level1[4] + 1]; an unset cell in an existing
         // block also gives 0.
         if (codePoint >= 55296 && codePoint <= 57343)	return 0;
         index1 = codePoint >> 4 & 4095;
         index2 = (int) codePoint & 15;
         if (level1[index1] == -1)	return 0;
         return (short) level4[level1[index1] + index2];
      }
   }
   /// <summary>
   /// 63744–64045 count as compatibility whatever the table holds. Otherwise bit 15 of the short
   /// value decides; the short is sign-extended, but the &amp; 1 still reads that bit, e.g. 0x8013
   /// gives -1 &gt;&gt; 15 &amp; 1 = 1.
   /// </summary>
   public virtual bool isCompatibility(int codePoint)
   {
      if ((int) codePoint >= 63744 && (int) codePoint <= 64045)	return true;
      if (((int) getProperties(codePoint) >> 15 & 1) != 1)	return false;
      return true;
   }
   /// <summary>
   /// Sorts ascending by element [0], exchanging the outer and inner entries whenever the outer one
   /// is larger, with quadratic cost; every entry must be an int array.
   /// </summary>
   private void sort(Vector entries)
   {
      for (int outer = 0; outer < entries.size(); outer ++)
      {
         for (int inner = outer + 1; inner < entries.size(); inner ++)
         {
            if (((int[]) entries.elementAt(outer))[0] > ((int[]) entries.elementAt(inner))[0])
            {
               int[] swap = (int[]) entries.elementAt(outer);
               entries.setElementAt(entries.elementAt(inner), outer);
               entries.setElementAt(swap, inner);
            }
         }
      }
   }
   /// <summary>
   /// Four-level code points record, per key, the lowest and highest index seen one level down: key
   /// bits 31–20 cover bits 19–12, key bits 31–12 cover bits 11–4, and key bits 31–4 cover bits
   /// 3–0. Two-level code points update only lowRanges, keyed by bits 15–4; e.g. 65 and then 79
   /// make key 4 hold [1,1] and then [1,15].
   /// </summary>
   private void storeMappingRange(int codePoint, Hashtable topRanges, Hashtable middleRanges, Hashtable lowRanges)
   {
      int top, middle, low, nibble;
      java.lang.Integer topKey, middleKey, lowKey;
      char[] range;
      sbyte[] byteRange;
      if ((int) ((uint) codePoint >> 26) == 54)
      {
         top = codePoint >> 20 & 4095;
         middle = codePoint >> 12 & 255;
         low = codePoint >> 4 & 255;
         nibble = (int) codePoint & 15;
         topKey = new java.lang.Integer(top);
         middleKey = new java.lang.Integer(codePoint >> 12 & 1048575);
         lowKey = new java.lang.Integer(codePoint >> 4 & 268435455);
         range = (char[]) topRanges.@get((object) topKey);
         if (range == null)
         {
            range = new char[2];
            range[0] = '\uffff';
         }
         // A new range is [0xFFFF, 0], which no recorded range can be since its ends lie in 0–255;
         // in that state the first index sets both ends.
         if ((int) range[0] == 65535 && (int) range[1] == 0)
         {
            range[0] = (char) middle;
            range[1] = (char) middle;
         }
         else
         {
            if (middle < (int) range[0])
            {
               range[0] = (char) middle;
            }
            if (middle > (int) range[1])
            {
               range[1] = (char) middle;
            }
         }
         topRanges.put((object) topKey, (object) range);
         range = (char[]) middleRanges.@get((object) middleKey);
         if (range == null)
         {
            range = new char[2];
            range[0] = '\uffff';
         }
         if ((int) range[0] == 65535 && (int) range[1] == 0)
         {
            range[0] = (char) low;
            range[1] = (char) low;
         }
         else
         {
            if (low < (int) range[0])
            {
               range[0] = (char) low;
            }
            if (low > (int) range[1])
            {
               range[1] = (char) low;
            }
         }
         middleRanges.put((object) middleKey, (object) range);
         byteRange = (sbyte[]) lowRanges.@get((object) lowKey);
         if (byteRange == null)
         {
            byteRange = new sbyte[2];
            byteRange[0] = -1;
         }
         // The lower bound is read through & 255, so the -1 marker counts as 255; nibbles 0–15 fit
         // in an sbyte.
         if ((byteRange[0] & 255) == 255 && byteRange[1] == 0)
         {
            byteRange[0] = (sbyte) nibble;
            byteRange[1] = (sbyte) nibble;
         }
         else
         {
            if (nibble < (byteRange[0] & 255))
            {
               byteRange[0] = (sbyte) nibble;
            }
            if (nibble > (byteRange[1] & 255))
            {
               byteRange[1] = (sbyte) nibble;
            }
         }

         lowRanges.put((object) lowKey, (object) byteRange);
         return ;
      }
      lowKey = new java.lang.Integer(codePoint >> 4 & 4095);
      nibble = (int) codePoint & 15;
      byteRange = (sbyte[]) lowRanges.@get((object) lowKey);
      if (byteRange == null)
      {
         byteRange = new sbyte[2];
         byteRange[0] = -1;
      }

      if ((byteRange[0] & 255) == 255 && byteRange[1] == 0)
      {
         byteRange[0] = (sbyte) nibble;
         byteRange[1] = (sbyte) nibble;
      }
      else
      {
         if (nibble < (byteRange[0] & 255))
         {
            byteRange[0] = (sbyte) nibble;
         }

         if (nibble > (byteRange[1] & 255))
         {
            byteRange[1] = (sbyte) nibble;
         }
      }

      lowRanges.put((object) lowKey, (object) byteRange);
   }
   /// <summary>
   /// Builds the lookup tables read by getProperties from every value set so far. A code point on
   /// the two-level path gets a 16-cell block in level4 under level1[code &gt;&gt; 4]; one on the
   /// four-level path goes through 256-cell blocks in level2 and level3 to its 16-cell level4 block.
   /// Both paths share level1, which they can because the two-level path never reaches the
   /// surrogate rows the four-level path uses. Empty entries are -1 and unset cells 0.
   /// </summary>
   public virtual void finishSet()
   {
      Vector blocks4 = new Vector();
      Vector blocks3 = new Vector();
      Vector blocks2 = new Vector();
      Hashtable level4Blocks = new Hashtable();
      Hashtable level3Blocks = new Hashtable();
      Hashtable level2Blocks = new Hashtable();
      // The new arrays are assigned to the fields only after the loop, so the old tables stay in
      // place until the build ends.
      int[] top = new Int32[4096];
      for (int i = 0; i < top.Length; i ++)	top[i] = -1;
      // Hashtable enumeration order is unspecified, so the order of blocks can differ between
      // builds; each offset is taken from the block's own position, so lookups give the same
      // values.
      for (Enumeration keys = unicodeData.keys(); keys.hasMoreElements(); )
      {
         java.lang.Integer key = (java.lang.Integer) keys.nextElement();
         int codePoint = key.intValue();
         int value = ((int[]) unicodeData.@get((object) key))[0];
         bool fourLevel = (int) ((uint) codePoint >> 26) == 54;
         // Two-level surrogate code points are left out, matching the 0 that getProperties returns
         // for them without a lookup.
         if (!fourLevel && codePoint >= 55296 && codePoint <= 57343)	continue;
         java.lang.Integer key4 = new java.lang.Integer(fourLevel ? codePoint >> 4 & 268435455 : codePoint >> 4 & 4095);
         int[] block4 = (int[]) level4Blocks.@get((object) key4);
         if (block4 == null)
         {
            block4 = new Int32[16];
            level4Blocks.put((object) key4, (object) block4);
            blocks4.addElement((object) block4);
            // An offset is the block's position in blocks4 times 16, which holds because flatten
            // lays the blocks out in that same order; e.g. the third block starts at 32.
            int offset4 = (blocks4.size() - 1) * 16;
            if (!fourLevel)
            {
               top[codePoint >> 4 & 4095] = offset4;
            }
            else
            {
               // Parent blocks are created and linked only when a child block is new, so each
               // level2 and level3 cell is written once.
               java.lang.Integer key3 = new java.lang.Integer(codePoint >> 12 & 1048575);
               int[] block3 = (int[]) level3Blocks.@get((object) key3);
               if (block3 == null)
               {
                  block3 = newEmptyBlock();
                  level3Blocks.put((object) key3, (object) block3);
                  blocks3.addElement((object) block3);
                  java.lang.Integer key2 = new java.lang.Integer(codePoint >> 20 & 4095);
                  int[] block2 = (int[]) level2Blocks.@get((object) key2);
                  if (block2 == null)
                  {
                     block2 = newEmptyBlock();
                     level2Blocks.put((object) key2, (object) block2);
                     blocks2.addElement((object) block2);
                     top[codePoint >> 20 & 4095] = (blocks2.size() - 1) * 256;
                  }
                  block2[codePoint >> 12 & 255] = (blocks3.size() - 1) * 256;
               }
               block3[codePoint >> 4 & 255] = offset4;
            }
         }
         // Cells in a level4 block that are never set stay 0, which getProperties then returns.
         block4[codePoint & 15] = value;
      }
      level1 = top;
      level2 = flatten(blocks2, 256);
      level3 = flatten(blocks3, 256);
      level4 = flatten(blocks4, 16);
   }
   /// <summary>
   /// The -1 cells are the empty marker that getProperties checks in level2 and level3.
   /// </summary>
   private static int[] newEmptyBlock()
   {
      int[] block = new Int32[256];
      for (int i = 0; i < block.Length; i ++)	block[i] = -1;
      return block;
   }
   /// <summary>
   /// Concatenates the blocks in Vector order, width cells each; an empty Vector gives an empty
   /// array.
   /// </summary>
   private static int[] flatten(Vector blocks, int width)
   {
      int[] all = new Int32[blocks.size() * width];
      for (int i = 0; i < blocks.size(); i ++)
      {
         int[] block = (int[]) blocks.elementAt(i);
         for (int j = 0; j < width; j ++)	all[i * width + j] = block[j];
      }
      return all;
   }
   /// <summary>
   /// True when each index of first holds the same value in second; only first.Length cells are
   /// read, so an empty first gives true and second must be at least as long as first.
   /// </summary>
   private bool compareArray(int[] first, int[] second)
   {
      for (int index = 0; index < first.Length; index ++)
      {
         if (first[index] != second[index])	return false;
      }
      return true;
   }
}
}
