/*
 * Decodes and encodes database collection values (the element list or a locator) for one
 * collection type, and answers metadata queries about it. Reads enter through unlinearize. The
 * leading high bit of the image picks either the PickleContext path (unpickle81 and its
 * header/body helpers) or the UnpickleContext path (unpickle80 and unpickle80rec). Both fill an
 * ARRAY and hand each element to m_elemType. Ranged reads (beginIndex, count) skip earlier
 * elements and record element positions on the ARRAY, so later reads can resume without
 * rescanning. pickle81 writes the image back using the limits that parseTDSrec or readObject put
 * in m_userCode and m_maxSize, and the element type's name is fetched lazily from the catalog.
 */
namespace oracle.jdbc.oracore
{
    using System;
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.cor;
    using java.io;

    [JavaInterfaces(
        "1;java/io/Serializable;")]
    public class OracleTypeCOLLECTION : OracleTypeADT, java.io.Serializable
    {
        /// <summary>
        /// A changed value makes instances serialized with the old value unreadable.
        /// </summary>
        [JavaFlags(24)]
        public const long serialVersionUID = -7279638692691669378L;
        /// <summary>
        /// Values m_userCode can hold; pickle81 compares it with the literal 3, the value of
        /// TYPE_VARRAY.
        /// </summary>
        public const int TYPE_PLSQL_INDEX_TABLE = 1;
        public const int TYPE_NESTED_TABLE = 2;
        public const int TYPE_VARRAY = 3;
        /// <summary>
        /// Read as a single byte in parseTDSrec or as an int in readObject; when it equals 3,
        /// pickle81 caps the element count at m_maxSize.
        /// </summary>
        [JavaFlags(0)]
        public int m_userCode;
        /// <summary>
        /// Consulted only by pickle81 and only when m_userCode is 3; for example, m_maxSize 10 with
        /// 11 elements makes pickle81 raise error 71.
        /// </summary>
        [JavaFlags(0)]
        public long m_maxSize;
        /// <summary>
        /// Type that every element is decoded and encoded through; setConnection dereferences it,
        /// so it must be set before that call.
        /// </summary>
        [JavaFlags(0)]
        public oracle.jdbc.oracore.OracleType m_elemType;

        /// <summary>
        /// Both constructors only forward to OracleTypeADT; element type, size limit and user code
        /// stay at their defaults until parseTDSrec or readObject sets them.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public OracleTypeCOLLECTION(string typeName, oracle.jdbc.@internal.OracleConnection connection)
            : base(typeName, (java.sql.Connection) connection)
        {
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public OracleTypeCOLLECTION(oracle.jdbc.oracore.OracleTypeADT parent, int index, oracle.jdbc.@internal.OracleConnection connection)
            : base(parent, index, (java.sql.Connection) connection)
        {
        }

        /// <summary>
        /// Null maps to null and an existing ARRAY is returned as is. Any other value is wrapped in
        /// a new ARRAY built from this type's cached descriptor and the stored m_conn field; the
        /// connection argument is not used.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override oracle.sql.Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
        {
            if (value != null)
            {
                if ((value is oracle.sql.ARRAY))
                {
                    return (oracle.sql.ARRAY) value;
                }
                oracle.sql.ArrayDescriptor descriptor = this.createArrayDescriptor();
                oracle.sql.ARRAY array = new oracle.sql.ARRAY(descriptor, this.m_conn, value);
                return array;
            }
            return null;
        }

        /// <summary>
        /// The same code 2003 is returned for every collection, whatever its m_userCode.
        /// </summary>
        public override int getTypeCode()
        {
            return 2003;
        }

        /// <summary>
        /// Both isInHierarchyOf overloads and isObjectType answer false whatever the argument, so a
        /// collection is never matched against an object type hierarchy here.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override bool isInHierarchyOf(oracle.jdbc.oracore.OracleType type)
        {
            return false;
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override bool isInHierarchyOf(oracle.sql.StructDescriptor descriptor)
        {
            return false;
        }

        public override bool isObjectType()
        {
            return false;
        }

        /// <summary>
        /// Reads three fields in stream order: a patch offset, the maximum element count and a
        /// one-byte user code. The offset is registered with info together with this instance as a
        /// simple patch.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override void parseTDSrec(StreamInfo info)
        {
            long patchOffset = info.readLong();
            this.m_maxSize = info.readLong();
            this.m_userCode = info.readByte();
            info.addSimplePatch(patchOffset, this);
        }

        /// <summary>
        /// Whole-collection read: forwards with beginIndex 1 and count -1, the pair that the
        /// range-aware methods below treat as all elements.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override oracle.sql.Datum unlinearize(sbyte[] bytes, long offset, oracle.sql.Datum target, int style, java.util.Dictionary map)
        {
            return this.unlinearize(bytes, offset, target, 1L, -1, style, map);
        }

        /// <summary>
        /// Chooses the decoder by the high bit of bytes[0]. Set selects PickleContext and
        /// unpickle81; clear selects UnpickleContext with the class's big_endian setting and
        /// unpickle80. Both are called with type 1. Null input returns null without creating an
        /// ARRAY. The method is synchronized on this instance.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.Synchronized )]
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override oracle.sql.Datum _unlinearize(sbyte[] bytes, long offset, oracle.sql.Datum target, long beginIndex, int count, int style, java.util.Dictionary map)
        {
            if (bytes == null)
            {
                return null;
            }
            if ((bytes[0] & 0x80) > 0)
            {
                oracle.jdbc.oracore.PickleContext pickleContext = new oracle.jdbc.oracore.PickleContext(bytes, offset);
                return this.unpickle81(pickleContext, (oracle.sql.ARRAY) target, beginIndex, count, 1, style, map);
            }
            oracle.jdbc.oracore.UnpickleContext unpickleContext = new oracle.jdbc.oracore.UnpickleContext(bytes, (int) offset, (bool[]) null, (long[]) null, big_endian);
            return this.unpickle80(unpickleContext, (oracle.sql.ARRAY) target, beginIndex, count, 1, style, map);
        }

        /// <summary>
        /// Answers whether the image at offset carries its elements inline; null gives false.
        /// Synchronized on this instance.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.Synchronized )]
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual bool isInlineImage(sbyte[] image, int offset)
        {
            if (image == null)
            {
                return false;
            }
            // High-bit images are judged by their flag byte: KOPI20_IF_COLL means true,
            // KOPI20_IF_DEGN alone means false, and neither flag raises error 1.
            if ((image[offset] & 0x80) > 0)
            {
                int flags = image[offset];
                // The sbyte widens to a sign-extended int, so & 255 restores the unsigned byte
                // before the flag test; for example, byte -112 becomes 144.
                if ((flags & 255 & oracle.jdbc.oracore.PickleContext.KOPI20_IF_COLL) == 0)
                {
                    flags = image[offset];
                    if ((flags & 255 & oracle.jdbc.oracore.PickleContext.KOPI20_IF_DEGN) == 0)
                    {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Image is not a collection image");
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            // Without the high bit, four zero bytes at offset mean not inline; otherwise bit 0 of
            // the byte at offset + 10 decides.
            if ((((image[offset] == 0) && (image[offset + 1] == 0)) && (image[offset + 2] == 0)) && (image[offset + 3] == 0))
            {
                return false;
            }
            if ((image[offset + 10] & 1) != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Full-read shorthand: beginIndex 1, count -1.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(4)]
        public virtual oracle.sql.ARRAY unpickle80(oracle.jdbc.oracore.UnpickleContext context, oracle.sql.ARRAY array, int type, int style, java.util.Dictionary map)
        {
            return this.unpickle80(context, array, 1L, -1, type, style, map);
        }

        /// <summary>
        /// Reads one collection image in the UnpickleContext format and returns the ARRAY, or null
        /// when the leading length is 0. type 3 and type 9 stop right after that length, without
        /// decoding elements. Any other type reads a locator and, if flagged, the element data.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(4)]
        public virtual oracle.sql.ARRAY unpickle80(oracle.jdbc.oracore.UnpickleContext context, oracle.sql.ARRAY array, long beginIndex, int count, int type, int style, java.util.Dictionary map)
        {
            oracle.sql.ARRAY result = array;
            // For type 3 the image start is recorded before the length is read, so the stored
            // offset points at the length field itself.
            if (type == 3)
            {
                if (result == null)
                {
                    oracle.sql.ArrayDescriptor descriptor = this.createArrayDescriptor();
                    oracle.sql.ARRAY created = new oracle.sql.ARRAY(descriptor, (sbyte[]) null, this.m_conn);
                    result = created;
                }
                result.setImage(context.m_image, (long) context.m_offset, 0L);
            }
            long imageLength = context.read_long();
            // A zero length yields null, even when type 3 has already created or updated an ARRAY.
            if (imageLength == 0L)
            {
                return null;
            }
            if (type == 9)
            {
                // A negative value after the int cast leaves the offset unchanged.
                int skip = (int) imageLength;
                if (skip >= 0)
                {
                    context.m_offset += skip;
                }
                return result;
            }
            if (type == 3)
            {
                // type 3 stores the length plus 4, for example 104 for a length of 100, then moves
                // past the image.
                result.setImageLength(imageLength + 4L);
                int skip = (int) imageLength;
                if (skip >= 0)
                {
                    context.m_offset += skip;
                }
                return result;
            }
            if (result == null)
            {
                oracle.sql.ArrayDescriptor descriptor = this.createArrayDescriptor();
                oracle.sql.ARRAY created = new oracle.sql.ARRAY(descriptor, (sbyte[]) null, this.m_conn);
                result = created;
            }
            // Two bytes are passed over unread. The locator length then includes the flag byte, so
            // locatorLength 17 means one flag byte followed by 16 locator bytes.
            context.m_offset += 2;
            long locatorLength = context.read_long();
            int flags = context.read_byte();
            result.setLocator(context.read_bytes((int) locatorLength - 1));
            // Bit 0 of the flag byte says element data follows the locator; without it the ARRAY
            // holds only the locator.
            bool hasData = (flags & 1) == 1;
            if (hasData)
            {
                // endOffset is relative to m_beginOffset: the data length plus the position just
                // after the length field. For example, relative position 30 after reading 100
                // gives 130. Elements are decoded through a separate dataContext over the same
                // image, so this context stays put during decoding. Afterwards it is advanced to
                // endOffset, never backwards.
                long endOffset = context.read_long() + (context.m_offset - context.m_beginOffset);
                oracle.jdbc.oracore.UnpickleContext dataContext = new oracle.jdbc.oracore.UnpickleContext(context.m_image, context.m_offset, (bool[]) null, (long[]) null, oracle.jdbc.oracore.OracleTypeADT.big_endian);
                // Ranged decoding is used unless the call asks for everything (1, -1).
                if ((beginIndex == 1L) && (count == -1))
                {
                    result = (oracle.sql.ARRAY) this.unpickle80rec(dataContext, result, style, map);
                }
                else
                {
                    result = (oracle.sql.ARRAY) this.unpickle80rec(dataContext, result, beginIndex, count, style, map);
                }
                if (endOffset > (context.m_offset - context.m_beginOffset))
                {
                    context.m_offset = context.m_beginOffset + ((int) endOffset);
                }
            }
            return result;
        }

        /// <summary>
        /// Override of the per-element decoder: the format argument is ignored and a new ARRAY is
        /// created for the value.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(4)]
        public override object unpickle80rec(UnpickleContext context, int format, int style, java.util.Dictionary map)
        {
            return this.unpickle80rec(context, (oracle.sql.ARRAY) null, style, map);
        }

        /// <summary>
        /// Reads the element count and stores it on the ARRAY; style 0 stops there with a
        /// length-only ARRAY. Otherwise the collection flag byte must be 0 or 2, and anything else
        /// raises error 23. The flag picks the format passed to every element: 2 for flag 0, 3 for
        /// flag 2.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private object unpickle80rec(oracle.jdbc.oracore.UnpickleContext context, oracle.sql.ARRAY array, int style, java.util.Dictionary map)
        {
            oracle.sql.ARRAY result = array;
            if (result == null)
            {
                oracle.sql.ArrayDescriptor descriptor = this.createArrayDescriptor();
                oracle.sql.ARRAY created = new oracle.sql.ARRAY(descriptor, (sbyte[]) null, this.m_conn);
                result = created;
            }
            int length = (int) context.read_long();
            result.setLength(length);
            if (style == 0)
            {
                return result;
            }
            int collectionFlag = context.read_byte();
            switch (collectionFlag)
            {
              case 0:
                break;
              case 2:
                break;
              default:
                java.lang.StringBuffer message = new java.lang.StringBuffer("collection flag = ");
                oracle.jdbc.dbaccess.DBError.throwSqlException(23, message.append(collectionFlag).ToString());
                break;
            }
            int format = (collectionFlag != 0) ? 3 : 2;
            this.unpickle80rec_elems(context, result, 1, length, style, map, format);
            return result;
        }

        /// <summary>
        /// Like the full variant, but decodes only elements beginIndex to beginIndex + accessLength
        /// - 1 (1-based), first moving the context to element beginIndex. Unlike the full variant,
        /// it reads the collection flag even when style is 0.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private object unpickle80rec(oracle.jdbc.oracore.UnpickleContext context, oracle.sql.ARRAY array, long beginIndex, int count, int style, java.util.Dictionary map)
        {
            oracle.sql.ARRAY result = array;
            if (result == null)
            {
                oracle.sql.ArrayDescriptor descriptor = this.createArrayDescriptor();
                oracle.sql.ARRAY created = new oracle.sql.ARRAY(descriptor, (sbyte[]) null, this.m_conn);
                result = created;
            }
            long length = context.read_long();
            result.setLength((int) length);
            int collectionFlag = context.read_byte();
            switch (collectionFlag)
            {
              case 0:
                break;
              case 2:
                break;
              default:
                java.lang.StringBuffer message = new java.lang.StringBuffer("collection flag = ");
                oracle.jdbc.dbaccess.DBError.throwSqlException(23, message.append(collectionFlag).ToString());
                break;
            }
            int format = (collectionFlag != 0) ? 3 : 2;
            // Number of elements actually available from beginIndex. For length 10, beginIndex 4
            // and count 5 this gives min(7, 5) = 5; count -1 gives 7. beginIndex 12 gives 0, and
            // then no element is decoded.
            int accessLength = (int) ((beginIndex <= length) ? ((count >= 0) ? java.lang.Math.min(((length - beginIndex) + 1L), ((long) count)) : ((length - beginIndex) + 1L)) : 0L);
            bool cacheOffsets = (oracle.sql.ArrayDescriptor.getCacheStyle(result) == 1);
            // Nothing needs skipping when reading starts at element 1 or the range is empty.
            if ((beginIndex > 1L) && (accessLength > 0))
            {
                // NUMBER, FLOAT and SINT32 elements are skipped with a fixed stride instead of
                // being walked: 23 bytes each in format 2 and 22 in format 3. So beginIndex 4 in
                // format 2 moves 69 bytes. This branch neither reads nor records cached positions.
                if (((this.m_elemType is oracle.jdbc.oracore.OracleTypeNUMBER) || (this.m_elemType is oracle.jdbc.oracore.OracleTypeFLOAT)) || (this.m_elemType is oracle.jdbc.oracore.OracleTypeSINT32))
                {
                    switch (format)
                    {
                      case 2:
                        int skip2 = (23 * (((int) beginIndex) - 1));
                        // Negative only if the int cast or the multiplication overflows; the
                        // offset is then left as is.
                        if (skip2 < 0)
                        {
                            break;
                        }
                        context.m_offset += skip2;
                        break;
                      case 3:
                        int skip3 = (22 * (((int) beginIndex) - 1));
                        if (skip3 < 0)
                        {
                            break;
                        }
                        context.m_offset += skip3;
                        break;
                      default:
                        oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
                        break;
                    }
                }
                else
                {
                    // Other element types use positions cached on the ARRAY by earlier reads. When
                    // lastIndex is below beginIndex, reading resumes at the last recorded position
                    // (moving forward only) and walks the elements in between. With no index
                    // recorded (0 or less), the walk starts at element 1 from the current
                    // position.
                    long lastIndex = result.getLastIndex();
                    if (lastIndex < beginIndex)
                    {
                        if (lastIndex > 0L)
                        {
                            long lastOffset = result.getLastOffset();
                            if (lastOffset > (context.m_offset - context.m_beginOffset))
                            {
                                context.m_offset = context.m_beginOffset + ((int) lastOffset);
                            }
                        }
                        else
                        {
                            lastIndex = 1L;
                        }
                        if (cacheOffsets)
                        {
                            long index = lastIndex;
                            for (; index < beginIndex; index++)
                            {
                                result.setIndexOffset(index, (long) (context.m_offset - context.m_beginOffset));
                                // The decoded value is discarded; the call with style 9 serves to
                                // move the context past one element. When caching is on, each
                                // element's start, relative to m_beginOffset, is stored before it
                                // is passed.
                                this.m_elemType.unpickle80rec(context, format, 9, null);
                            }
                        }
                        else
                        {
                            long index = lastIndex;
                            for (; index < beginIndex; index++)
                            {
                                this.m_elemType.unpickle80rec(context, format, 9, null);
                            }
                        }
                    }
                    else
                    {
                        // When lastIndex is above beginIndex, the context jumps straight to the
                        // cached start of beginIndex if one was stored (-1 means none). Otherwise
                        // it walks from element 1 at the current position.
                        if (lastIndex > beginIndex)
                        {
                            long offset = result.getOffset(beginIndex);
                            if (offset != -1L)
                            {
                                if (offset > (context.m_offset - context.m_beginOffset))
                                {
                                    context.m_offset = context.m_beginOffset + ((int) offset);
                                }
                            }
                            else
                            {
                                if (cacheOffsets)
                                {
                                    long index = 1L;
                                    for (; index < beginIndex; index++)
                                    {
                                        result.setIndexOffset(index, (long) (context.m_offset - context.m_beginOffset));
                                        this.m_elemType.unpickle80rec(context, format, 9, null);
                                    }
                                }
                                else
                                {
                                    int index = 1;
                                    for (; index < beginIndex; index++)
                                    {
                                        this.m_elemType.unpickle80rec(context, format, 9, null);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // lastIndex equals beginIndex, so the last recorded position is the
                            // start of the wanted element.
                            long lastOffset = result.getLastOffset();
                            if (lastOffset > (context.m_offset - context.m_beginOffset))
                            {
                                context.m_offset = context.m_beginOffset + ((int) lastOffset);
                            }
                        }
                    }
                    // Records where element beginIndex starts, so the next ranged read can resume
                    // from here.
                    result.setLastIndexOffset(beginIndex, (long) (context.m_offset - context.m_beginOffset));
                }
            }
            this.unpickle80rec_elems(context, result, (int) beginIndex, accessLength, style, map, format);
            return result;
        }

        /// <summary>
        /// Decodes count consecutive elements into the ARRAY according to style and returns it.
        /// Style 1 builds Datum values, and style 2 builds a Java array typed by the element type
        /// code. Styles 4 to 8 decode NUMBER or FLOAT collections in bulk; other element types
        /// there raise error 23, and unknown styles raise error 1. With caching on, each element's
        /// start, relative to m_beginOffset, is stored under index firstIndex + i before the
        /// element is decoded.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private object unpickle80rec_elems(UnpickleContext context, oracle.sql.ARRAY array, int firstIndex, int count, int style, java.util.Dictionary map, int format)
        {
            bool cacheOffsets = oracle.sql.ArrayDescriptor.getCacheStyle(array) == 1;
            switch (style)
            {
              case 1:
                if (count <= -1)
                {
                    // Raised explicitly for a negative count, before the Datum array is allocated.
                    throw new java.lang.NegativeArraySizeException();
                }
                oracle.sql.Datum[] datums = new oracle.sql.Datum[count];
                if (cacheOffsets)
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        array.setIndexOffset((long) (firstIndex + i), (long) (context.m_offset - context.m_beginOffset));
                        datums[i] = (oracle.sql.Datum) this.m_elemType.unpickle80rec(context, format, style, map);
                    }
                }
                else
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        datums[i] = (oracle.sql.Datum) this.m_elemType.unpickle80rec(context, format, style, map);
                    }
                }
                array.setDatumArray(datums);
                break;
              case 2:
                object[] objects = oracle.sql.ArrayDescriptor.makeJavaArray(count, this.m_elemType.getTypeCode());
                if (cacheOffsets)
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        array.setIndexOffset((long) (firstIndex + i), (long) (context.m_offset - context.m_beginOffset));
                        objects[i] = this.m_elemType.unpickle80rec(context, format, style, map);
                    }
                }
                else
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        objects[i] = this.m_elemType.unpickle80rec(context, format, style, map);
                    }
                }
                array.setObjArray(objects);
                break;
              case 4:
              case 5:
              case 6:
              case 7:
              case 8:
                if (((this.m_elemType is oracle.jdbc.oracore.OracleTypeNUMBER) || (this.m_elemType is oracle.jdbc.oracore.OracleTypeFLOAT)))
                {
                    // The bulk decoder reads count values from the current position; it is passed
                    // start 1 and the element format.
                    array.setObjArray(OracleTypeNUMBER.unpickle80_nativeArray(context, 1L, count, style, format));
                }
                else
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
                }
                break;
              default:
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
                break;
            }
            // Records the index after the last decoded element and where it starts. For example,
            // firstIndex 4 and count 5 record index 9, so a later read from 9 needs no walk.
            array.setLastIndexOffset((long) (firstIndex + count), (long) (context.m_offset - context.m_beginOffset));
            return array;
        }

        /// <summary>
        /// Writes an ARRAY in the PickleContext image format and returns the number of bytes
        /// written. The total is unknown up front, so the position two bytes past the starting
        /// offset is remembered and patched with the total at the end. With a data segment, a
        /// header with the element count is followed by each element; without one, the header
        /// carries the locator instead.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(4)]
        public override int pickle81(PickleContext context, oracle.sql.Datum datum)
        {
            oracle.sql.ARRAY array = (oracle.sql.ARRAY) datum;
            bool hasDataSeg = array.hasDataSeg();
            int length = 0;
            int lengthOffset = context.offset() + 2;
            if (hasDataSeg)
            {
                oracle.sql.Datum[] elements = array.getOracleArray();
                // When m_userCode is 3, the element count may not exceed m_maxSize; for example,
                // 11 elements against a maximum of 10 raise error 71.
                if ((this.m_userCode == 3) && (elements.Length > this.m_maxSize))
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(71, null);
                }
                length += context.writeCollImageHeader_pctx(oracle.jdbc.oracore.PickleContext.KOPI20_LN_MAXV + 1, elements.Length);
                int i = 0;
                for (; i < elements.Length; i++)
                {
                    // Null elements get a null marker from the context instead of being passed to
                    // the element type.
                    if (elements[i] == null)
                    {
                        length += context.writeEltNull_pctx();
                    }
                    else
                    {
                        length += this.m_elemType.pickle81(context, elements[i]);
                    }
                }
            }
            else
            {
                sbyte[] locator = array.getLocator();
                length += context.writeCollImageHeader_pctx(oracle.jdbc.oracore.PickleContext.KOPI20_LN_MAXV + 1, locator);
            }
            context.patchImageLen_pctx(lengthOffset, length);
            return length;
        }

        /// <summary>
        /// Full-read shorthand: beginIndex 1 and count -1.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual oracle.sql.ARRAY unpickle81(PickleContext context, oracle.sql.ARRAY array, int type, int style, java.util.Dictionary map)
        {
            return this.unpickle81(context, array, 1L, -1, type, style, map);
        }

        /// <summary>
        /// Creates the ARRAY when none is supplied, then reads the header. The body is read only
        /// when the header reports inline elements, so for type 3, type 9 or a locator-only image
        /// the ARRAY carries just what the header set.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual oracle.sql.ARRAY unpickle81(PickleContext context, oracle.sql.ARRAY array, long beginIndex, int count, int type, int style, java.util.Dictionary map)
        {
            oracle.sql.ARRAY result = array;
            if (result == null)
            {
                oracle.sql.ArrayDescriptor descriptor = this.createArrayDescriptor();
                oracle.sql.ARRAY created = new oracle.sql.ARRAY(descriptor, (sbyte[]) null, this.m_conn);
                result = created;
            }
            if (this.unpickle81_imgHeader(context, result, type, style))
            {
                if ((beginIndex == 1L) && (count == -1))
                {
                    this.unpickle81_imgBody(context, result, style, map);
                }
                else
                {
                    this.unpickle81_imgBody(context, result, beginIndex, count, style, map);
                }
            }
            return result;
        }

        /// <summary>
        /// Validates and consumes the image header and returns true only when element data follows.
        /// The first flag byte must have KOPI20_IF_IS81 set, KOPI20_IF_NOPS clear, and
        /// KOPI20_IF_COLL or KOPI20_IF_DEGN set; each failed test raises error 1. The next byte is
        /// read and discarded.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual bool unpickle81_imgHeader(PickleContext context, oracle.sql.ARRAY array, int type, int style)
        {
            // For type 3 the image start is recorded before any byte is consumed, with length 0
            // until the length is read below.
            if (type == 3)
            {
                array.setImage(context.m_image, (long) context.m_offset, 0L);
            }
            int flags = context.readByte_pctx();
            if ((flags & 255 & oracle.jdbc.oracore.PickleContext.KOPI20_IF_IS81) == 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Image is not in 8.1 format");
            }
            if ((flags & 255 & oracle.jdbc.oracore.PickleContext.KOPI20_IF_NOPS) != 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Image has no prefix segment");
            }
            if (((flags & 255 & oracle.jdbc.oracore.PickleContext.KOPI20_IF_COLL) == 0) && ((flags & 255 & oracle.jdbc.oracore.PickleContext.KOPI20_IF_DEGN) == 0))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Image is not a collection image");
            }
            context.readByte_pctx();
            if (type == 9)
            {
                // type 9 passes over the image by the length read with true, less 2. For example,
                // 50 moves the offset 48 bytes, and a result of 2 or less moves nothing.
                int skip = context.readLength_pctx(true) - 2;
                if (skip > 0)
                {
                    context.m_offset += skip;
                }
                return false;
            }
            if (type == 3)
            {
                // type 3 stores the image length and moves to image start plus length. For
                // example, start 40 and length 60 leave the offset at 100, unless it is already
                // past that.
                long imageLength = context.readLength_pctx();
                array.setImageLength(imageLength);
                long endOffset = array.getImageOffset() + imageLength;
                if (endOffset > context.m_offset)
                {
                    context.m_offset = (int) endOffset;
                }
                return false;
            }
            // A length is skipped, then the prefix segment is read. Its length includes the prefix
            // flag byte, so the remaining prefixLength - 1 bytes are read, and kept as the locator
            // only when the image is not inline.
            context.skipLength_pctx();
            int prefixLength = context.readLength_pctx();
            array.setPrefixFlag(context.readByte_pctx());
            if (array.isInline())
            {
                context.readDataValue_pctx(prefixLength - 1);
            }
            else
            {
                sbyte[] locator = context.readDataValue_pctx(prefixLength - 1);
                array.setLocator(locator);
            }
            return array.isInline();
        }

        /// <summary>
        /// Reads a discarded byte and the element count, then positions the context at element
        /// beginIndex and decodes accessLength elements. Positioning mirrors the ranged
        /// UnpickleContext variant with two differences. Offsets here are absolute context
        /// positions rather than relative to a begin offset. Every element type, numeric included,
        /// is walked or looked up in the cache. style 0 stops once the count is stored.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual void unpickle81_imgBody(PickleContext context, oracle.sql.ARRAY array, long beginIndex, int count, int style, java.util.Dictionary map)
        {
            context.readByte_pctx();
            int length = context.readLength_pctx();
            array.setLength(length);
            if (style == 0)
            {
                return;
            }
            long totalLength = length;
            // Same bound as in the other ranged reader; for example, length 3, beginIndex 2 and
            // count -1 give 2 elements.
            int accessLength = (int) ((beginIndex <= totalLength) ? ((count >= 0) ? java.lang.Math.min(((totalLength - beginIndex) + 1L), ((long) count)) : ((totalLength - beginIndex) + 1L)) : 0L);
            bool cacheOffsets = (oracle.sql.ArrayDescriptor.getCacheStyle(array) == 1);
            if ((beginIndex > 1L) && (accessLength > 0))
            {
                long lastIndex = array.getLastIndex();
                // Resumes from the last cached position (forward only) and walks up to beginIndex,
                // caching each start when enabled. With no cached index, the walk starts at 1 from
                // here.
                if (lastIndex < beginIndex)
                {
                    if (lastIndex > 0L)
                    {
                        long lastOffset = array.getLastOffset();
                        if (lastOffset > context.m_offset)
                        {
                            context.m_offset = (int) lastOffset;
                        }
                    }
                    else
                    {
                        lastIndex = 1L;
                    }
                    if (cacheOffsets)
                    {
                        long index = lastIndex;
                        for (; index < beginIndex; index++)
                        {
                            array.setIndexOffset(index, (long) context.offset());
                            // The value is discarded; the call with style 9 serves to move past
                            // one element.
                            this.m_elemType.unpickle81rec(context, 9, null);
                        }
                    }
                    else
                    {
                        long index = lastIndex;
                        for (; index < beginIndex; index++)
                        {
                            this.m_elemType.unpickle81rec(context, 9, null);
                        }
                    }
                }
                else
                {
                    // A cached start for beginIndex (anything but -1) is used directly; otherwise
                    // every element from 1 is walked.
                    if (lastIndex > beginIndex)
                    {
                        long offset = array.getOffset(beginIndex);
                        if (offset != -1L)
                        {
                            if (offset > context.m_offset)
                            {
                                context.m_offset = (int) offset;
                            }
                        }
                        else
                        {
                            if (cacheOffsets)
                            {
                                int index = 1;
                                for (; index < beginIndex; index++)
                                {
                                    array.setIndexOffset((long) index, (long) context.offset());
                                    this.m_elemType.unpickle81rec(context, 9, null);
                                }
                            }
                            else
                            {
                                int index = 1;
                                for (; index < beginIndex; index++)
                                {
                                    this.m_elemType.unpickle81rec(context, 9, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        // beginIndex equals the cached last index, whose position is stored.
                        long lastOffset = array.getLastOffset();
                        if (lastOffset > context.m_offset)
                        {
                            context.m_offset = (int) lastOffset;
                        }
                    }
                }
                // Remembers where element beginIndex starts for the next ranged read.
                array.setLastIndexOffset(beginIndex, (long) context.offset());
            }
            this.unpickle81_imgBody_elems(context, array, (int) beginIndex, accessLength, style, map);
        }

        /// <summary>
        /// Reads a discarded byte and the element count, stores the count, and unless style is 0
        /// decodes every element from index 1.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual void unpickle81_imgBody(PickleContext context, oracle.sql.ARRAY array, int style, java.util.Dictionary map)
        {
            context.readByte_pctx();
            int length = context.readLength_pctx();
            array.setLength(length);
            if (style == 0)
            {
                return;
            }
            this.unpickle81_imgBody_elems(context, array, 1, length, style, map);
        }

        /// <summary>
        /// Same dispatch as the UnpickleContext element decoder, with three differences. Each
        /// element decodes itself from the shared context without a format argument. The bulk
        /// numeric decoder takes no format. An unknown style raises error 68 naming the element
        /// type. Positions stored here are absolute context offsets.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private void unpickle81_imgBody_elems(PickleContext context, oracle.sql.ARRAY array, int firstIndex, int count, int style, java.util.Dictionary map)
        {
            bool cacheOffsets = oracle.sql.ArrayDescriptor.getCacheStyle(array) == 1;
            switch (style)
            {
              case 1:
                if (count <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                oracle.sql.Datum[] datums = new oracle.sql.Datum[count];
                if (cacheOffsets)
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        array.setIndexOffset((long) (firstIndex + i), (long) context.offset());
                        datums[i] = (oracle.sql.Datum) this.m_elemType.unpickle81rec(context, style, map);
                    }
                }
                else
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        datums[i] = (oracle.sql.Datum) this.m_elemType.unpickle81rec(context, style, map);
                    }
                }
                array.setDatumArray(datums);
                break;
              case 2:
                object[] objects = oracle.sql.ArrayDescriptor.makeJavaArray(count, this.m_elemType.getTypeCode());
                if (cacheOffsets)
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        array.setIndexOffset((long) (firstIndex + i), (long) context.offset());
                        objects[i] = this.m_elemType.unpickle81rec(context, style, map);
                    }
                }
                else
                {
                    int i = 0;
                    for (; i < count; i++)
                    {
                        objects[i] = this.m_elemType.unpickle81rec(context, style, map);
                    }
                }
                array.setObjArray(objects);
                break;
              case 4:
              case 5:
              case 6:
              case 7:
              case 8:
                if (((this.m_elemType is oracle.jdbc.oracore.OracleTypeNUMBER) || (this.m_elemType is oracle.jdbc.oracore.OracleTypeFLOAT)))
                {
                    array.setObjArray(OracleTypeNUMBER.unpickle81_nativeArray(context, 1L, count, style));
                }
                else
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(23, "This feature is limited to numeric collection");
                }
                break;
              default:
                java.lang.StringBuffer message = new java.lang.StringBuffer("Invalid conversion type ");
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, message.append((object) this.m_elemType).ToString());
                break;
            }
            array.setLastIndexOffset((long) (firstIndex + count), (long) context.offset());
        }

        /// <summary>
        /// Looks up the element type by this type's name and schema in ALL_COLL_TYPES and stores it
        /// as owner.name in slot 0 of m_attrTypeNames, allocating a one-slot array if there is
        /// none. For example, owner APP and name ITEM_T give APP.ITEM_T. No matching row raises
        /// error 1. Synchronized, so two threads never run this query on the same instance at once.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.Synchronized )]
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private void initCollElemTypeName()
        {
            java.sql.PreparedStatement statement = this.m_conn.prepareStatement("SELECT ELEM_TYPE_NAME, ELEM_TYPE_OWNER FROM ALL_COLL_TYPES WHERE TYPE_NAME=? AND OWNER=?");
            statement.setString(1, this.m_typeName);
            statement.setString(2, this.m_schemaName);
            java.sql.ResultSet resultSet = statement.executeQuery();
            if (resultSet.next())
            {
                if (this.m_attrTypeNames == null)
                {
                    this.m_attrTypeNames = new string[1];
                }
                java.lang.StringBuffer fullName = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) resultSet.getString(2)));
                this.m_attrTypeNames[0] = fullName.append(".").append(resultSet.getString(1)).ToString();
            }
            else
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
            }
            resultSet.close();
            statement.close();
        }

        /// <summary>
        /// Collections expose no attribute names: error 1 is reported, and null is returned only if
        /// that report returns. The two-argument overload ignores fetch and behaves the same.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override string getAttributeName(int index)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
            return null;
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override string getAttributeName(int index, bool fetch)
        {
            return this.getAttributeName(index);
        }

        /// <summary>
        /// Only index 1, the element type, is accepted; others raise error 68. The full name is
        /// resolved first when m_hasName is false, ahead of the catalog query that filters on
        /// m_typeName and m_schemaName. The element type name is then loaded once and cached.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override string getAttributeType(int index)
        {
            if (index != 1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
            }
            if (!this.m_hasName)
            {
                this.getFullName();
            }
            if (this.m_attrTypeNames == null)
            {
                this.initCollElemTypeName();
            }
            return this.m_attrTypeNames[0];
        }

        /// <summary>
        /// With fetch false nothing is queried: the cached element type name is returned when both
        /// the name and the cache are present, otherwise null. With fetch true it behaves like the
        /// one-argument form.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override string getAttributeType(int index, bool fetch)
        {
            if (fetch)
            {
                return this.getAttributeType(index);
            }
            if (index != 1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
            }
            if (this.m_hasName && (this.m_attrTypeNames != null))
            {
                return this.m_attrTypeNames[0];
            }
            return null;
        }

        /// <summary>
        /// A collection reports no attributes: 0 here, and null for any index in getAttrTypeAt.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override int getNumAttrs()
        {
            return 0;
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override oracle.jdbc.oracore.OracleType getAttrTypeAt(int index)
        {
            return null;
        }

        /// <summary>
        /// Builds the descriptor once and reuses it from m_descriptor on later calls. A type with
        /// no name, where getFullName(false) also yields null, gets a descriptor built directly
        /// from this instance. A named type is looked up by m_fullName through
        /// ArrayDescriptor.createDescriptor.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual oracle.sql.ArrayDescriptor createArrayDescriptor()
        {
            if (this.m_descriptor == null)
            {
                if (!this.m_hasName && (this.getFullName(false) == null))
                {
                    oracle.sql.ArrayDescriptor descriptor = new oracle.sql.ArrayDescriptor(this, this.m_conn);
                    this.m_descriptor = descriptor;
                }
                else
                {
                    this.m_descriptor = oracle.sql.ArrayDescriptor.createDescriptor(this.m_fullName, this.m_conn);
                }
            }
            return (oracle.sql.ArrayDescriptor) this.m_descriptor;
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual oracle.jdbc.oracore.OracleType getElementType()
        {
            return this.m_elemType;
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int getUserCode()
        {
            return this.m_userCode;
        }

        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual long getMaxLength()
        {
            return this.m_maxSize;
        }

        /// <summary>
        /// Counts the elements reachable from 1-based beginIndex in a collection of length
        /// elements, capped by count when count is 0 or more. For example, length 10, beginIndex 4
        /// and count 2 give 2; count -1 gives 7; beginIndex 11 gives 0.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private long getAccessLength(long length, long beginIndex, int count)
        {
            if (beginIndex > length)
            {
                return 0L;
            }
            if (count < 0)
            {
                return ((length - beginIndex) + 1L);
            }
            return java.lang.Math.min(((length - beginIndex) + 1L), ((long) count));
        }

        /// <summary>
        /// Writes m_userCode, m_maxSize and m_elemType in that order; readObject must read them
        /// back in the same order and with the same types.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/io/IOException;")]
        private void writeObject(java.io.ObjectOutputStream output)
        {
            output.writeInt(this.m_userCode);
            output.writeLong(this.m_maxSize);
            output.writeObject(this.m_elemType);
        }

        [JavaThrownExceptions(
            "2;java/io/IOException;java/lang/ClassNotFoundException;")]
        private void readObject(java.io.ObjectInputStream input)
        {
            this.m_userCode = input.readInt();
            this.m_maxSize = input.readLong();
            this.m_elemType = (oracle.jdbc.oracore.OracleType) input.readObject();
        }

        /// <summary>
        /// Stores the connection and passes it on to the element type, so m_elemType must not be
        /// null here.
        /// </summary>
        [JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public override void setConnection(oracle.jdbc.@internal.OracleConnection connection)
        {
            this.m_conn = connection;
            this.m_elemType.setConnection(connection);
        }
    }
}
