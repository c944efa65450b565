/*
 * Holds character data as raw bytes together with the character set that encodes them, and
 * converts that text to strings, numbers, dates, streams and booleans. The constructors and
 * setValue store the set, its numeric id and the bytes, and getCharacterSet rebuilds the set from
 * the id when only the id is known. getString decodes strictly over getLength() bytes, and
 * getStringWithReplacement decodes the whole array with replacement. Most conversions start from
 * the replacement form through ToString.
 */
using System;

namespace oracle.sql
{
    using DBError = oracle.jdbc.dbaccess.DBError;

    public class  CHAR : oracle.sql.Datum
    {
        // The initializers of DEFAULT_CHARSET and empty were lost; their names give them: the set
        // made for CharacterSet.DEFAULT_CHARSET, and an empty byte array.
        public static readonly oracle.sql.CharacterSet DEFAULT_CHARSET = oracle.sql.CharacterSet.make(oracle.sql.CharacterSet.DEFAULT_CHARSET);
        /// <summary>
        /// Stays null until setValue or getCharacterSet fills it; oracleId mirrors it so the set
        /// can be rebuilt.
        /// </summary>
        private oracle.sql.CharacterSet charSet;
        private int oracleId;
        /// <summary>
        /// Shared zero-length array that setValue stores in place of a null byte array.
        /// </summary>
        private static sbyte[] empty = new sbyte[0];

        public CHAR()
        {
        }

        public CHAR(sbyte[] bytes, oracle.sql.CharacterSet characterset)
        {
            setValue(bytes, characterset);
        }

        /// <summary>
        /// Copies length bytes from offset into a new array, so later changes to the caller's array
        /// do not reach this value. With offset 2 and length 3 over a 10-byte array, it keeps bytes
        /// 2, 3 and 4. A negative length raises NegativeArraySizeException before any copy.
        /// </summary>
        public CHAR(sbyte[] bytes, int offset, int length, oracle.sql.CharacterSet characterset)
        {
            if(length <= -1)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] copy = new sbyte[length];
            Array.Copy((Array)bytes, offset, (Array)copy, 0, length);
            setValue(copy, characterset);
        }

        /// <summary>
        /// A null set falls back to DEFAULT_CHARSET, and that same set both encodes the string and
        /// is stored with the bytes.
        /// </summary>
        public CHAR(string s, oracle.sql.CharacterSet characterset)
        //throws SQLException
        {
            if(characterset == null)
                characterset = oracle.sql.CHAR.DEFAULT_CHARSET;
            setValue(characterset.convert(s), characterset);
        }

        /// <summary>
        /// Uses the object's ToString text; a null obj throws NullReferenceException before the
        /// string constructor runs.
        /// </summary>
        public CHAR(object obj, oracle.sql.CharacterSet characterset)
        //throws SQLException
        :
            this(obj.ToString(), characterset)
        {
        }

        /// <summary>
        /// An oracleId of 0, as left by the parameterless constructor, becomes -1 before
        /// CharacterSet.make is called. The set built is cached in charSet.
        /// </summary>
        public virtual oracle.sql.CharacterSet getCharacterSet()
        {
            if(charSet == null)
            {
                if(oracleId == 0)
                    oracleId = -1;
                charSet = oracle.sql.CharacterSet.make(oracleId);
            }
            return charSet;
        }

        /// <summary>
        /// Decodes only the first getLength() bytes with the strict conversion, while
        /// getStringWithReplacement decodes the whole array.
        /// </summary>
        public virtual string getString()
        //throws SQLException
        {
            string s = getCharacterSet().toString(shareBytes(), 0, (int)getLength());
            return s;
        }

        public virtual string getStringWithReplacement()
        {
            sbyte[] bytes = shareBytes();
            string s = getCharacterSet().toStringWithReplacement(bytes, 0, bytes.Length);
            return s;
        }

        public override string ToString()
        {
            return getStringWithReplacement();
        }

        /// <summary>
        /// Requires obj to be a CHAR with an equal character set, checked first, and base equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if((obj is oracle.sql.CHAR) == false || !(getCharacterSet().Equals(((oracle.sql.CHAR)obj).getCharacterSet())) || !(base.Equals(obj)))
                return false;
            else
                return true;
        }

        /// <summary>
        /// A null set becomes DEFAULT_CHARSET and null bytes become the shared empty array. The
        /// set's id is recorded so getCharacterSet can rebuild the set later.
        /// </summary>
        public virtual void setValue(sbyte[] bytes, oracle.sql.CharacterSet characterset)
        {
            charSet = characterset != null ? characterset : oracle.sql.CHAR.DEFAULT_CHARSET;
            oracleId = charSet.getOracleId();
            setShareBytes(bytes != null ? bytes : oracle.sql.CHAR.empty);
        }

        /// <summary>
        /// Returns the replacement-decoded string, which matches makeJdbcArray building string
        /// arrays rather than CHAR arrays.
        /// </summary>
        public override object toJdbc()
        //throws SQLException
        {
            return stringValue();
        }

        public override bool isConvertibleTo(java.lang.Class type)
        {
            string s = type.getName();
            if(String.Equals(s, "java.lang.String") == true || String.Equals(s, "java.lang.Long") == true || String.Equals(s, "java.math.BigDecimal") == true || String.Equals(s, "java.io.InputStream") == true || String.Equals(s, "java.sql.Date") == true || String.Equals(s, "java.sql.Time") == true || String.Equals(s, "java.sql.Timestamp") == true || String.Equals(s, "java.io.Reader") == true)
                return true;
            else
                return false;
        }

        public override string stringValue()
        {
            return ToString();
        }

        /// <summary>
        /// Only null or the exact one-character text "0" gives false; "00", "false" and the empty
        /// string all give true.
        /// </summary>
        public override bool booleanValue()
        //throws SQLException
        {
            int result = 0;
            string text = stringValue();
            if(text == null)

                result = 0;

            else if((text.Length == 1) && (text[0] == '0'))

                result = 0;

            else

                result = 1;

            return result != 0;
        }

        /// <summary>
        /// Goes through longValue and hands error 26 to DBError when the value is outside int
        /// range, for example 3000000000.
        /// </summary>
        public override int intValue()
        //throws SQLException
        {
            long value = longValue();
            if(value > 2147483647L || value < -2147483648L)
                DBError.throwSqlException(26, null);
            int result = (int)value;
            return result;
        }

        /// <summary>
        /// Same check for the range -128 to 127: 200 goes to error 26, and -5 is returned as is.
        /// </summary>
        public override sbyte byteValue()
        //throws SQLException
        {
            long value = longValue();
            if(value > 127L || value < -128L)
                DBError.throwSqlException(26, null);
            sbyte result = (sbyte)(int)value;
            return result;
        }

        /// <summary>
        /// Parses the replacement-decoded text with java.sql.Date.valueOf; the time and timestamp
        /// methods below do the same with their own valueOf.
        /// </summary>
        public override java.sql.Date dateValue()
        //throws SQLException
        {
            java.sql.Date date = java.sql.Date.valueOf(stringValue());
            return date;
        }

        public override java.sql.Time timeValue()
        //throws SQLException
        {
            java.sql.Time time = java.sql.Time.valueOf(stringValue());
            return time;
        }

        public override java.sql.Timestamp timestampValue()
        //throws SQLException
        {
            java.sql.Timestamp timestamp = java.sql.Timestamp.valueOf(stringValue());
            return timestamp;
        }

        /// <summary>
        /// Reads from the strict getString rather than the replacement form that ToString uses.
        /// </summary>
        public override java.io.Reader characterStreamValue()
        //throws SQLException
        {
            java.io.StringReader reader = new java.io.StringReader(getString());
            java.io.StringReader stringreader = reader;
            return stringreader;
        }

        /// <summary>
        /// ASCII and binary streams both come from the base class's getStream over the same bytes.
        /// </summary>
        public override java.io.InputStream asciiStreamValue()
        //throws SQLException
        {
            return getStream();
        }

        public override java.io.InputStream binaryStreamValue()
        //throws SQLException
        {
            return getStream();
        }

        public override object makeJdbcArray(int size)
        {
            if(size <= -1)
                throw new java.lang.NegativeArraySizeException();
            string[] strings = new string[size];
            return strings;
        }

    }
}
