/*
 * Serializes immutable ImmObj trees to a binary stream and reads them back, and uses that round
 * trip to copy objects or turn them into byte arrays. Every value is written as a one-byte type
 * tag followed by a payload. Containers write an element count and then recurse through write for
 * each value, so read and write must mirror each other field for field. Keys inside records,
 * columns and ID maps are written as bare UTF strings with no tag. Three tags (ID, old ID map, old
 * column) are only ever read, never produced by write.
 */
using zalvoza.ocean.datatypes;
using zalvoza.ocean.common;
using zalvoza.ocean.model;

namespace zalvoza.ocean.io {
public class OceanIO {
  /// <summary>
  /// Tag values are written into every serialized object, so existing numbers must keep their
  /// meaning; a new type needs a fresh number handled in both write and read.
  /// </summary>
  private const sbyte ID_TN = 1;

  private const sbyte OLDIDMAP_TN = 2;

  private const sbyte INT_TN = 3;

  private const sbyte FLOAT_TN = 4;

  private const sbyte RECORD_TN = 5;

  private const sbyte STRING_TN = 6;

  private const sbyte ARRAY_TN = 7;

  private const sbyte OLDCOL_TN = 8;

  private const sbyte BLOB_TN = 9;

  private const sbyte PAIR_TN = 10;

  private const sbyte SMALLBLOB_TN = 11;

  private const sbyte COL_TN = 12;

  private const sbyte IDMAP_TN = 13;

  /// <exception cref="java.io.IOException" />
  public static void write(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmObj obj) {
    // Picks the tag by testing the runtime type in a fixed order, and the first match wins, so if
    // one of these classes derives from another, reordering the tests changes the tag written.
    // Example: an ImmPair of ImmInt 5 and ImmString "a" becomes tag 10, then tag 3 with an 8-byte
    // 5, then tag 6 with a 2-byte length 1 and the byte for a, which is 14 bytes in all.
    if (obj is zalvoza.ocean.datatypes.ImmIDMap) {
      @out.writeByte(IDMAP_TN);
      writeIDMap(@out, ((zalvoza.ocean.datatypes.ImmIDMap)obj));
    }
    else {
      if (obj is zalvoza.ocean.datatypes.ImmInt) {
        @out.writeByte(INT_TN);
        writeInt(@out, ((zalvoza.ocean.datatypes.ImmInt)obj));
      }
      else {
        if (obj is zalvoza.ocean.datatypes.ImmFloat) {
          @out.writeByte(FLOAT_TN);
          writeFloat(@out, ((zalvoza.ocean.datatypes.ImmFloat)obj));
        }
        else {
          if (obj is zalvoza.ocean.datatypes.ImmRecord) {
            @out.writeByte(RECORD_TN);
            writeRecord(@out, ((zalvoza.ocean.datatypes.ImmRecord)obj));
          }
          else {
            if (obj is zalvoza.ocean.datatypes.ImmArray) {
              @out.writeByte(ARRAY_TN);
              writeArray(@out, ((zalvoza.ocean.datatypes.ImmArray)obj));
            }
            else {
              if (obj is zalvoza.ocean.datatypes.ImmString) {
                @out.writeByte(STRING_TN);
                writeString(@out, ((zalvoza.ocean.datatypes.ImmString)obj));
              }
              else {
                if (obj is zalvoza.ocean.datatypes.ImmCol) {
                  @out.writeByte(COL_TN);
                  writeCol(@out, ((zalvoza.ocean.datatypes.ImmCol)obj));
                }
                else {
                  if (obj is zalvoza.ocean.datatypes.ImmBlob) {
                    @out.writeByte(BLOB_TN);
                    writeBlob(@out, ((zalvoza.ocean.datatypes.ImmBlob)obj));
                  }
                  else {
                    if (obj is zalvoza.ocean.datatypes.ImmPair) {
                      @out.writeByte(PAIR_TN);
                      writePair(@out, ((zalvoza.ocean.datatypes.ImmPair)obj));
                    }
                    else {
                      if (obj is zalvoza.ocean.datatypes.ImmSmallBlob) {
                        @out.writeByte(SMALLBLOB_TN);
                        writeSmallBlob(@out, ((zalvoza.ocean.datatypes.ImmSmallBlob)obj));
                      }
                      else {
                        // Types not matched above are reported through Err.err; a new type needs a
                        // branch here and a case in read.
                        Err.err("Cannot write " + obj);
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
  }

  /// <exception cref="java.io.IOException" />
  public static zalvoza.ocean.datatypes.ImmObj read(java.io.DataInputStream @in) {
    // Reads exactly one tag byte, and the matching reader then consumes that tag's payload,
    // recursing for nested values; an unknown tag throws after only that byte has been consumed.
    sbyte typeNo = @in.readByte();
    switch (typeNo) {
      case ID_TN:{
        return readID(@in);
      }

      case OLDIDMAP_TN:{
        return readOldIDMap(@in);
      }

      case INT_TN:{
        return readInt(@in);
      }

      case FLOAT_TN:{
        return readFloat(@in);
      }

      case RECORD_TN:{
        return readRecord(@in);
      }

      case STRING_TN:{
        return readString(@in);
      }

      case ARRAY_TN:{
        return readArray(@in);
      }

      case OLDCOL_TN:{
        return readOldCol(@in);
      }

      case COL_TN:{
        return readCol(@in);
      }

      case BLOB_TN:{
        return readBlob(@in);
      }

      case PAIR_TN:{
        return readPair(@in);
      }

      case SMALLBLOB_TN:{
        return readSmallBlob(@in);
      }

      case IDMAP_TN:{
        return readIDMap(@in);
      }

      default:{
        throw Err.err("Cannot read type: " + typeNo);
      }
    }
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmString readID(java.io.DataInputStream @in) {
    // Legacy IDs are 4-byte ints turned into their decimal text, so an int 42 becomes the string
    // "42" and old data loads as ordinary strings.
    int id = @in.readInt();
    return new zalvoza.ocean.datatypes.ImmString("" + id);
  }

  /// <exception cref="java.io.IOException" />
  private static void writeSmallBlob(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmSmallBlob blob) {
    // The 4-byte length comes first so the reader knows how many raw bytes follow.
    @out.writeInt(blob.get().Length);
    @out.write(blob.get());
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmObj readSmallBlob(java.io.DataInputStream @in) {
    int length = @in.readInt();
    // The byte count comes from the 4-byte prefix, and the tag of the following object starts
    // right after these bytes.
    sbyte[] bytes = ScmUtils.readExactly(@in, length);
    return new zalvoza.ocean.datatypes.ImmSmallBlob(bytes);
  }

  /// <exception cref="java.io.IOException" />
  private static void writeBlob(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmBlob blob) {
    // Blobs use an 8-byte length, unlike small blobs, and their content is copied from a stream
    // rather than taken from an array.
    @out.writeLong(blob.getLength());
    java.io.InputStream stream = blob.openUnbufferedStream();
    ScmUtils.copy(stream, @out, 65536);
    stream.close();
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmBlob readBlob(java.io.DataInputStream @in) {
    long length = @in.readLong();
    // ImmBlob.create receives the stream itself along with the length, and the stream only sits at
    // the next tag once exactly length bytes have been consumed.
    return zalvoza.ocean.datatypes.ImmBlob.create(@in, length);
  }

  /// <exception cref="java.io.IOException" />
  private static void writeCol(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmCol col) {
    // Writes the count, then for each ID in getIDs order an untagged UTF key followed by the
    // tagged value; readCol rebuilds the column by adding entries in that same order.
    zalvoza.ocean.datatypes.ImmArray ids = col.getIDs();
    @out.writeInt(ids.size());
    for (int i = 0; i < ids.size(); i++) {
      string id = ids.get(i).asID();
      writeString(@out, new zalvoza.ocean.datatypes.ImmString(id));
      write(@out, col.get(id));
    }
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmCol readOldCol(java.io.DataInputStream @in) {
    // Old column format has the same layout as readCol, but each key is a 4-byte int ID read
    // through readID.
    int size = @in.readInt();
    zalvoza.ocean.datatypes.ImmCol result = zalvoza.ocean.datatypes.ImmCol.ZERO;
    for (int i = 0; i < size; i++) {
      string key = readID(@in).asString();
      zalvoza.ocean.datatypes.ImmObj value = read(@in);
      result = result.add(key, value);
    }
    return result;
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmCol readCol(java.io.DataInputStream @in) {
    int size = @in.readInt();
    zalvoza.ocean.datatypes.ImmCol result = zalvoza.ocean.datatypes.ImmCol.ZERO;
    // Each add returns a new column, so result must be reassigned, and starting from ZERO makes a
    // count of 0 yield the empty column.
    for (int i = 0; i < size; i++) {
      string key = readString(@in).asString();
      zalvoza.ocean.datatypes.ImmObj value = read(@in);
      result = result.add(key, value);
    }
    return result;
  }

  /// <exception cref="java.io.IOException" />
  private static void writeRecord(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmRecord record) {
    // The entry count has to precede the entries, so one iterator is walked only to count and a
    // fresh one is then walked to write; both walks must see the same entries or readRecord would
    // read the wrong number.
    int size = 0;
    java.util.Iterator i = record.getIterator();
    while (i.hasNext()) {
      i.next();
      size++;
    }
    @out.writeInt(size);
    i = record.getIterator();
    while (i.hasNext()) {
      zalvoza.ocean.adt.PersistentMapEntry entry = ((zalvoza.ocean.adt.PersistentMapEntry)i.next());
      // Field names go out through writeUTF directly, the same encoding writeString uses, which is
      // why readRecord reads them with readUTF.
      @out.writeUTF(((string)entry.key));
      write(@out, (zalvoza.ocean.datatypes.ImmObj)entry.value);
    }
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmObj readRecord(java.io.DataInputStream @in) {
    int size = @in.readInt();
    zalvoza.ocean.datatypes.ImmRecord result = zalvoza.ocean.datatypes.ImmRecord.ZERO;
    for (int i = 0; i < size; i++) {
      string key = @in.readUTF();
      zalvoza.ocean.datatypes.ImmObj value = read(@in);
      // put returns a new record, which is kept for the next round.
      result = result.put(key, value);
    }
    return result;
  }

  /// <exception cref="java.io.IOException" />
  private static void writeInt(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmInt i) {
    // Integers always take 8 bytes as a long, whatever their magnitude.
    long value = i.asLong();
    @out.writeLong(value);
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmObj readInt(java.io.DataInputStream @in) {
    long value = @in.readLong();
    return new zalvoza.ocean.datatypes.ImmInt(value);
  }

  /// <exception cref="java.io.IOException" />
  private static void writeFloat(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmFloat i) {
    double value = i.asDouble();
    // Infinite and NaN values are checked through Err.errB before the 8-byte double goes out.
    Err.errB((double.IsInfinity(value)));
    Err.errB((double.IsNaN(value)));
    @out.writeDouble(value);
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmFloat readFloat(java.io.DataInputStream @in) {
    double value = @in.readDouble();
    return new zalvoza.ocean.datatypes.ImmFloat(value);
  }

  /// <exception cref="java.io.IOException" />
  private static void writeIDMap(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmIDMap map) {
    // Uses the same count-then-write scheme as writeRecord, but keys go through writeString to
    // match the readString call in readIDMap.
    int size = 0;
    java.util.Iterator i = map.getIterator();
    while (i.hasNext()) {
      size++;
      i.next();
    }
    i = map.getIterator();
    @out.writeInt(size);
    while (i.hasNext()) {
      zalvoza.ocean.adt.PersistentMapEntry entry = ((zalvoza.ocean.adt.PersistentMapEntry)i.next());
      writeString(@out, new zalvoza.ocean.datatypes.ImmString(((string)entry.key)));
      write(@out, (zalvoza.ocean.datatypes.ImmObj)entry.value);
    }
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmIDMap readOldIDMap(java.io.DataInputStream @in) {
    // Old ID-map format keeps each key as a 4-byte int, which readID turns into decimal text.
    int size = @in.readInt();
    zalvoza.ocean.datatypes.ImmIDMap result = zalvoza.ocean.datatypes.ImmIDMap.ZERO;
    for (int i = 0; i < size; i++) {
      string key = readID(@in).asString();
      zalvoza.ocean.datatypes.ImmObj value = read(@in);
      result = result.put(key, value);
    }
    return result;
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmIDMap readIDMap(java.io.DataInputStream @in) {
    int size = @in.readInt();
    zalvoza.ocean.datatypes.ImmIDMap result = zalvoza.ocean.datatypes.ImmIDMap.ZERO;
    for (int i = 0; i < size; i++) {
      string key = readString(@in).asString();
      zalvoza.ocean.datatypes.ImmObj value = read(@in);
      result = result.put(key, value);
    }
    return result;
  }

  /// <exception cref="java.io.IOException" />
  private static void writeArray(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmArray arr) {
    // Writes the count first and then each element tagged, in index order; readArray appends them
    // back in that order.
    @out.writeInt(arr.size());
    for (int i = 0; i < arr.size(); i++) {
      write(@out, arr.get(i));
    }
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmObj readArray(java.io.DataInputStream @in) {
    int size = @in.readInt();
    zalvoza.ocean.datatypes.ImmArray result = zalvoza.ocean.datatypes.ImmArray.ZERO;
    for (int i = 0; i < size; i++) {
      zalvoza.ocean.datatypes.ImmObj value = read(@in);
      result = result.add(value);
    }
    return result;
  }

  /// <exception cref="java.io.IOException" />
  private static void writeString(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmString str) {
    // writeUTF writes a 2-byte length followed by modified UTF-8, so a string whose encoding
    // exceeds 65535 bytes makes it throw.
    @out.writeUTF(str.asString());
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmObj readString(java.io.DataInputStream @in) {
    string str = @in.readUTF();
    return new zalvoza.ocean.datatypes.ImmString(str);
  }

  /// <exception cref="java.io.IOException" />
  private static void writePair(java.io.DataOutputStream @out, zalvoza.ocean.datatypes.ImmPair pair) {
    // A pair has no count or length: it is exactly two tagged values, first and then second.
    write(@out, pair.first);
    write(@out, pair.second);
  }

  /// <exception cref="java.io.IOException" />
  private static zalvoza.ocean.datatypes.ImmObj readPair(java.io.DataInputStream @in) {
    zalvoza.ocean.datatypes.ImmObj first = read(@in);
    zalvoza.ocean.datatypes.ImmObj second = read(@in);
    return new zalvoza.ocean.datatypes.ImmPair(first, second);
  }

  public static zalvoza.ocean.datatypes.ImmObj copy(zalvoza.ocean.datatypes.ImmObj obj) {
    // Copies by serializing obj into memory and reading the bytes back, so it works for any type
    // that both write and read handle; an IOException is rethrown through Err.err.
    try {
      java.io.ByteArrayOutputStream byteOut = new java.io.ByteArrayOutputStream();
      java.io.DataOutputStream dataOut = ScmUtils.wrapData(byteOut);
      zalvoza.ocean.io.OceanIO.write(dataOut, obj);
      sbyte[] bytes = byteOut.toByteArray();
      java.io.ByteArrayInputStream byteIn = new java.io.ByteArrayInputStream(bytes);
      java.io.DataInputStream dataIn = ScmUtils.wrapData(byteIn);
      return zalvoza.ocean.io.OceanIO.read(dataIn);
    }
    catch (java.io.IOException e) {
      throw Err.err(((java.lang.Throwable)e));
    }
  }

  public static sbyte[] toByteArray(zalvoza.ocean.datatypes.ImmObj obj) {
    java.io.ByteArrayOutputStream byteOut = new java.io.ByteArrayOutputStream();
    java.io.DataOutputStream dataOut = ScmUtils.wrapData(byteOut);
    try {
      zalvoza.ocean.io.OceanIO.write(dataOut, obj);
      // Flushing pushes anything the data stream still holds into byteOut before its bytes are
      // taken.
      dataOut.flush();
    }
    catch (java.io.IOException e) {
      Err.err(((java.lang.Throwable)e));
    }
    return byteOut.toByteArray();
  }
}
}
