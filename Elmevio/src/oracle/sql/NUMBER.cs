/*
 * Holds a decimal number as a byte form of an exponent byte and base-100 digits, with fixed short
 * forms for zero and both infinities, and converts it to and from integers, doubles, BigDecimal,
 * BigInteger, booleans and decimal text. Constructors hand their argument to a static toBytes
 * overload, and value accessors decode the shared Datum bytes with a static to* method. Encoders
 * build an intermediate array of exponent then digits and finish with _toLnxFmt, while decoders
 * start with _fromLnxFmt. Math methods pass the bytes to the library from _getLnxLib and wrap its
 * result in a new NUMBER.
 */
namespace oracle.sql
{
    using System;
    using System.Text;
    
    
    public partial class NUMBER : Datum
    {
        
        /// <summary>
        /// Encoded form of long.MaxValue, built in the static constructor; toLong compares
        /// candidate byte arrays against it and MIN_LONG with Datum.compareBytes to reject values
        /// outside the long range before asking the library to convert.
        /// </summary>
        public static sbyte[] MAX_LONG;
        
        public static sbyte[] MIN_LONG;
        
        /// <summary>
        /// The zero form is the single byte -128 from _makeZero, the one array _isZero recognises.
        /// </summary>
        public NUMBER() : 
                base(_makeZero())
        {
        }
        
        /// <summary>
        /// Widened to long by toBytes(sbyte), so it is encoded by the library's lnxmin like the
        /// other integer overloads.
        /// </summary>
        public NUMBER(sbyte value) : 
                base(toBytes(value))
        {
        }
        
        /// @throws java.sql.SQLException
        public NUMBER(double value) : 
                base(toBytes(value))
        {
        }
        
        /// <summary>
        /// There is no toBytes(float) overload, so the float widens to double and takes the
        /// toBytes(double) path: NaN throws IllegalArgumentException, the infinities map to their
        /// special forms and anything else goes to lnxren.
        /// </summary>
        public NUMBER(float value) : 
                base(toBytes(value))
        {
        }
        
        /// <summary>
        /// Widened to long and encoded by lnxmin through _getLnxLib.
        /// </summary>
        public NUMBER(int value) : 
                base(toBytes(value))
        {
        }
        
        /// <summary>
        /// Encoded by _getLnxLib().lnxmin; the two extremes of long are what MAX_LONG and MIN_LONG
        /// hold.
        /// </summary>
        public NUMBER(long value) : 
                base(toBytes(value))
        {
        }
        
        /// @throws java.sql.SQLException
        public NUMBER(object value) : 
                base()
        {
            // The base constructor runs without bytes, then exactly one branch below stores bytes
            // through setShareBytes. Types are tested in a fixed order, and each boxed numeric
            // type is unboxed and sent to the matching toBytes overload, so Integer and Long both
            // end in lnxmin and Float and Double in the double path.
            if ((value is java.lang.Integer))
            {
                ((Datum)this).setShareBytes(toBytes(((java.lang.Integer)value).intValue()));
            }
            else
            {
                if ((value is java.lang.Long))
                {
                    ((Datum)this).setShareBytes(toBytes(((java.lang.Long)value).longValue()));
                }
                else
                {
                    if ((value is java.lang.Float))
                    {
                        ((Datum)this).setShareBytes(toBytes(((java.lang.Float)value).floatValue()));
                    }
                    else
                    {
                        if ((value is java.lang.Double))
                        {
                            ((Datum)this).setShareBytes(toBytes(((java.lang.Double)value).doubleValue()));
                        }
                        else
                        {
                            // BigInteger goes through its own digit conversion, rounded to 19
                            // base-100 digits if it has more.
                            if ((value is java.math.BigInteger))
                            {
                                ((Datum)this).setShareBytes(toBytes(((java.math.BigInteger)value)));
                            }
                            else
                            {
                                // BigDecimal keeps the digits its scale implies and is rounded to
                                // 20 base-100 digits if it has more.
                                if ((value is java.math.BigDecimal))
                                {
                                    ((Datum)this).setShareBytes(toBytes(((java.math.BigDecimal)value)));
                                }
                                else
                                {
                                    // Boolean becomes the integer 1 or 0.
                                    if ((value is java.lang.Boolean))
                                    {
                                        ((Datum)this).setShareBytes(toBytes(((java.lang.Boolean)value).booleanValue()));
                                    }
                                    else
                                    {
                                        // Text goes through stringToBytes, which counts the
                                        // characters after the first '.' to supply the fraction
                                        // length that toBytes(string, int) needs.
                                        if ((value is System.String))
                                        {
                                            ((Datum)this).setShareBytes(this.stringToBytes(((System.String)value)));
                                        }
                                        else
                                        {
                                            // Any other type ends here; a null argument lands here
                                            // as well, because an is-test is false for null.
                                            java.sql.SQLException error = new java.sql.SQLException("Initialization failed");
                                            throw error;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// @throws java.sql.SQLException
        public NUMBER(System.String text, int scale) : 
                base(toBytes(text, scale))
        {
        }
        
        /// @throws java.sql.SQLException
        public NUMBER(java.math.BigDecimal value) : 
                base(toBytes(value))
        {
        }
        
        /// @throws java.sql.SQLException
        public NUMBER(java.math.BigInteger value) : 
                base(toBytes(value))
        {
        }
        
        public NUMBER(short value) : 
                base(toBytes(value))
        {
        }
        
        /// <summary>
        /// true is encoded as the integer 1 and false as zero; booleanValue reads every non-zero
        /// value back as true.
        /// </summary>
        public NUMBER(bool value) : 
                base(toBytes(value))
        {
        }
        
        /// <summary>
        /// Stores an already encoded array as given; nothing here checks it, so callers holding
        /// bytes from elsewhere can test them first with isValid.
        /// </summary>
        public NUMBER(sbyte[] bytes) : 
                base(bytes)
        {
        }
        
        /// <summary>
        /// Writes one base-100 digit as exactly two decimal characters with a leading zero, as
        /// every digit after the first needs: 7 becomes "07" and 42 becomes "42". A negative value
        /// or one of LNXBASE or more writes "00".
        /// </summary>
        private static void _byteTo2Chars(sbyte value, char[] chars, int position)
        {
            if ((value < 0))
            {
                chars[position] = '0';
                chars[(position + 1)] = '0';
            }
            else
            {
                if ((value < 10))
                {
                    chars[position] = '0';
                    chars[(position + 1)] = ((char)((CHARACTER_ZERO + value)));
                }
                else
                {
                    if ((value < LNXBASE))
                    {
                        // Tens and units of the digit; for 42, 42 / 10 = 4 and 42 % 10 = 2.
                        chars[position] = ((char)((CHARACTER_ZERO + (value / 10))));
                        chars[(position + 1)] = ((char)((CHARACTER_ZERO + (value % 10))));
                    }
                    else
                    {
                        chars[position] = '0';
                        chars[(position + 1)] = '0';
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a digit with no leading zero and returns how many characters it used, so callers
        /// can advance their position; toString uses it for the first digit and for a last digit
        /// whose units are zero. A negative value writes nothing and returns 0; 5 gives "5" and 1,
        /// 42 gives "42" and 2.
        /// </summary>
        private static int _byteToChars(sbyte value, char[] chars, int position)
        {
            if ((value < 0))
            {
                return 0;
            }
            else
            {
                if ((value < 10))
                {
                    chars[position] = ((char)((CHARACTER_ZERO + value)));
                    return 1;
                }
                else
                {
                    if ((value < LNXBASE))
                    {
                        chars[position] = ((char)((CHARACTER_ZERO + (value / 10))));
                        chars[(position + 1)] = ((char)((CHARACTER_ZERO + (value % 10))));
                        return 2;
                    }
                    else
                    {
                        // Values from 100 up to the sbyte limit of 127 take three characters:
                        // value / 10 is at least 10, so subtracting 10 from its character gives
                        // the middle digit, and 123 becomes '1', '2', '3'.
                        chars[position] = '1';
                        chars[(position + 1)] = ((char)(((CHARACTER_ZERO + (value / 10)) 
                                        - 10)));
                        chars[(position + 2)] = ((char)((CHARACTER_ZERO + (value % 10))));
                        return 3;
                    }
                }
            }
        }
        
        /// <summary>
        /// Turns the stored form into the intermediate form the converters use: element 0 the
        /// signed base-100 exponent, then one element per digit in 0 to 99. For a negative number
        /// it also drops the trailing 102 added by _toLnxFmt. Worked example: 12 stored as [-63,
        /// 13] decodes to [0, 12], and -12 stored as [62, 89, 102] decodes to [0, 12] too; the sign
        /// is not kept, so callers read it with _isPositive.
        /// </summary>
        public static sbyte[] _fromLnxFmt(sbyte[] bytes)
        {
            int length = bytes.Length;
            sbyte[] result;
            int index;
            if (_isPositive(bytes))
            {
                result = new sbyte[length];
                // Masking with -129 clears bit 7, the positive marker, and subtracting 65 with the
                // sbyte cast leaves the exponent: for the byte -63, (-63 & -129) - 65 is -256,
                // which casts to 0.
                result[0] = ((sbyte)(((bytes[0] & -129) - 65)));
                index = 1;
                for (; (index < length); index = (1 + index))
                {
                    // Positive digits are stored one higher than their value.
                    result[index] = ((sbyte)((bytes[index] - 1)));
                }
            }
            else
            {
                // A negative number with fewer than 20 digits carries a final 102 that is not a
                // digit, so the result is one element shorter; only a 21-byte array whose last
                // byte is not 102 keeps all its bytes.
                if ((((length - 1) == 20) 
                            && (bytes[(length - 1)] != 102)))
                {
                    result = new sbyte[length];
                }
                else
                {
                    result = new sbyte[(length - 1)];
                }
                // The exponent byte of a negative number is bitwise complemented before the same
                // mask and offset: 62 ^ -1 is -63, which decodes to 0 as in the positive case.
                result[0] = ((sbyte)((((bytes[0] ^ -1) & -129) - 65)));
                index = 1;
                for (; (index < result.Length); index = (1 + index))
                {
                    // Negative digits are stored as 101 minus the digit, so 12 is stored as 89;
                    // the loop bound is the result length, which stops before a trailing 102.
                    result[index] = ((sbyte)((101 - bytes[index])));
                }
            }
            return result;
        }
        
        /// <summary>
        /// The library the number operations run on: the server library when the driver runs
        /// inside the database (drvType set), otherwise the thin library.
        /// </summary>
        private static LnxLib _getLnxLib()
        {
            // Both branches hand out the LnxLibThin instance cached by _getThinLib while _slnxlib
            // keeps the value the static constructor gives it.
            if ((drvType == null))
            {
                return _getThinLib();
            }
            return _slnxlib;
        }

        /// <summary>
        /// The value as a double, through its exact decimal value; the infinities stay infinite.
        /// </summary>
        public static double toDouble(sbyte[] bytes)
        {
            // The three special forms are checked first because toBigDecimal throws on an
            // infinity.
            if (_isZero(bytes))
            {
                return 0.0;
            }
            if (_isPosInf(bytes))
            {
                return Double.PositiveInfinity;
            }
            if (_isNegInf(bytes))
            {
                return Double.NegativeInfinity;
            }
            // Rounds once, from the exact BigDecimal to the nearest double; 12.5 stored as [0, 12,
            // 50] comes back as exactly 12.5.
            return toBigDecimal(bytes).doubleValue();
        }

        /// <summary>
        /// The constants. The int bounds follow toInt's range check: a double above
        /// DOUBLE_MAX_INT (or below DOUBLE_MIN_INT) up to DOUBLE_MAX_INT_2 (DOUBLE_MIN_INT_2) rounds
        /// to the float bound and so is caught by the second test, which covers the float's half
        /// step of 128 at 2^31. INT_MAX and DBL_MAX (text lengths) and LANGID lost their values and
        /// no caller determines them: INT_MAX stays 0, which asks lnxnuc for the whole text, and
        /// LANGID is read only with drvType set, which nothing here sets. BIGDEC_NEGZERO is read
        /// by nothing.
        /// </summary>
        static NUMBER()
        {
            // Runs first because the lines below reach the library: toBytes(long) goes through
            // _getLnxLib, toBytes(double) through _getThinLib, and toInt reads _slnxlib directly;
            // _getThinLib also fills _thinlib, so both fields refer to one LnxLibThin.
            _slnxlib = _getThinLib();
            // Shared instances that the converters return or compare against; BigDecimal and
            // BigInteger values are immutable, so one instance serves every call.
            BIGDEC_ZERO = new java.math.BigDecimal("0");
            BIGDEC_ONE = new java.math.BigDecimal("1");
            BIGINT_ZERO = java.math.BigInteger.ZERO;
            BIGINT_HUND = java.math.BigInteger.valueOf(100L);
            FLOAT_MAX_INT = 2147483647f;
            FLOAT_MIN_INT = -2147483648f;
            DOUBLE_MAX_INT = 2147483647.0;
            DOUBLE_MIN_INT = -2147483648.0;
            DOUBLE_MAX_INT_2 = 2147483648.0 + 128.0;
            DOUBLE_MIN_INT_2 = -2147483648.0 - 128.0;
            // Built with toBytes(long), so the bounds toLong compares against use the same
            // encoding as any value from the long constructors.
            MAX_LONG = toBytes(long.MaxValue);
            MIN_LONG = toBytes(long.MinValue);
            // Encoded from double constants through lnxren, so these NUMBERs carry no more
            // precision than the doubles they come from.
            PI = toBytes(Math.PI);
            E = toBytes(Math.E);
            LN10 = toBytes(Math.Log(10.0));
        }

        /// <summary>
        /// Creates the LnxLibThin on the first call and returns that cached instance on each later
        /// one; the static constructor makes the first call.
        /// </summary>
        private static LnxLib _getThinLib()
        {
            if ((_thinlib == null))
            {
                LnxLibThin library = new LnxLibThin();
                _thinlib = library;
            }
            return _thinlib;
        }
        
        /// <summary>
        /// True for either infinity form: positive infinity is the two bytes [-1, 101] and negative
        /// infinity the single byte [0]. The length tests keep longer numbers that start with the
        /// same bytes from matching; an empty array throws IndexOutOfRangeException at bytes[0].
        /// </summary>
        public static bool _isInf(sbyte[] bytes)
        {
            if ((((bytes.Length == 2) 
                            && (bytes[0] == -1)) 
                            && (bytes[1] == 101)) 
                        || ((bytes[0] == 0) 
                            && (bytes.Length == 1)))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Zero counts as an integer and infinities do not. Otherwise the value is an integer when
        /// every stored digit lies before the point, that is when the digit count is at most
        /// exponent + 1: 1200 is [1, 12] with one digit against 2 and passes, while 12.5 is [0, 12,
        /// 50] with two digits against 1 and fails.
        /// </summary>
        private static bool _isInt(sbyte[] bytes)
        {
            if ((_isZero(bytes) == true))
            {
                return true;
            }
            if ((_isInf(bytes) == true))
            {
                return false;
            }
            sbyte[] digits = _fromLnxFmt(bytes);
            int exponent = digits[0];
            int digitCount = ((sbyte)((digits.Length - 1)));
            if ((digitCount > (exponent + 1)))
            {
                return false;
            }
            return true;
        }
        
        public static bool _isNegInf(sbyte[] bytes)
        {
            if (((bytes[0] == 0) 
                        && (bytes.Length == 1)))
            {
                return true;
            }
            return false;
        }
        
        public static bool _isPosInf(sbyte[] bytes)
        {
            if ((((bytes.Length == 2) 
                            && (bytes[0] == -1)) 
                            && (bytes[1] == 101)))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Reads bit 7 of the first byte. Zero ([-128]) and positive infinity ([-1, 101]) both have
        /// it set and count as positive here, while negative infinity ([0]) does not; callers that
        /// care about zero test _isZero first, as sign does.
        /// </summary>
        public static bool _isPositive(sbyte[] bytes)
        {
            if (((bytes[0] & -128) != 0))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Zero has exactly one form, the single byte -128, so a length and value test is enough.
        /// </summary>
        public static bool _isZero(sbyte[] bytes)
        {
            if (((bytes[0] == -128) 
                        && (bytes.Length == 1)))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Each of these three builders allocates a new array on every call, so no two results
        /// share storage.
        /// </summary>
        public static sbyte[] _makeNegInf()
        {
            sbyte[] result = new sbyte[1];
            result[0] = 0;
            return result;
        }
        
        public static sbyte[] _makePosInf()
        {
            sbyte[] result = new sbyte[2];
            result[0] = -1;
            result[1] = 101;
            return result;
        }
        
        public static sbyte[] _makeZero()
        {
            sbyte[] result = new sbyte[1];
            result[0] = -128;
            return result;
        }
        
        /// <summary>
        /// Writes to Console.Out the array's length, a colon, then every byte as a signed decimal
        /// followed by a space, then a line break: [-63, 13] prints "2: -63 13 ".
        /// </summary>
        private static void _printBytes(sbyte[] bytes)
        {
            int length = bytes.Length;
            System.Int32 lengthValue = length;
            System.Text.StringBuilder builder = new System.Text.StringBuilder(lengthValue.ToString());
            System.String header = builder.Append(": ").ToString();
            System.IO.TextWriter output = System.Console.Out;
            output.Write(header);
            for (int index = 0; (index < length); index = (index + 1))
            {
                System.Int32 byteValue = ((int)(bytes[index]));
                System.Text.StringBuilder itemBuilder = new System.Text.StringBuilder(byteValue.ToString());
                System.String item = itemBuilder.Append(" ").ToString();
                System.IO.TextWriter itemOutput = System.Console.Out;
                itemOutput.Write(item);
            }
            System.Console.Out.WriteLine();
        }
        
        /// <summary>
        /// Inverse of _fromLnxFmt: takes element 0 as the base-100 exponent and the rest as digits
        /// 0 to 99 and produces the stored bytes for the given sign. The encoders call it last,
        /// after trimming trailing zero digits. Worked example: [0, 12] gives [-63, 13] when
        /// positive and [62, 89, 102] when negative.
        /// </summary>
        public static sbyte[] _toLnxFmt(sbyte[] digits, bool positive)
        {
            int length = digits.Length;
            sbyte[] result;
            int index;
            if (positive)
            {
                result = new sbyte[length];
                // Adding LNXSGNBT + LNXMXFMT + 1, that is 193, sets bit 7 for the sign and offsets
                // the exponent; the sbyte cast wraps 193 to -63.
                result[0] = ((sbyte)((digits[0] + ((LNXSGNBT + LNXMXFMT) + 1))));
                index = 1;
                for (; (index < length); index = (index + 1))
                {
                    result[index] = ((sbyte)((digits[index] + 1)));
                }
            }
            else
            {
                // Room for the trailing 102 is made only when there are fewer than 20 digits; a
                // full 20-digit negative number has no terminator, the case _fromLnxFmt and
                // isValid allow for.
                if (((length - 1) < 20))
                {
                    result = new sbyte[(length + 1)];
                }
                else
                {
                    result = new sbyte[length];
                }
                // The negative exponent byte is the positive one bitwise complemented: 193 ^ -1 is
                // -194, which casts to 62.
                result[0] = ((sbyte)(((digits[0] + ((LNXSGNBT + LNXMXFMT) + 1)) 
                                ^ -1)));
                index = 1;
                for (; (index < length); index = (index + 1))
                {
                    // 101 - digit maps digits 0 to 99 onto 101 down to 2, so the 102 after them is
                    // larger than any digit byte.
                    result[index] = ((sbyte)((101 - digits[index])));
                }
                // After the loop index equals the input length, which is at most 20 exactly when
                // the array was made one longer.
                if ((index <= 20))
                {
                    result[index] = 102;
                }
            }
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER abs()
        {
            // Like the other math methods of this shape, passes the shared bytes to the library
            // routine and wraps whatever byte array it returns in a new NUMBER; the library
            // decides what infinities or arguments outside a function's domain produce.
            NUMBER result = new NUMBER(_getLnxLib().lnxabs(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER acos()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxacos(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER add(NUMBER other)
        {
            // Binary operations pass this value's bytes first and the argument's second; a null
            // argument fails at its shareBytes call with a NullReferenceException.
            NUMBER result = new NUMBER(_getLnxLib().lnxadd(((Datum)this).shareBytes(), ((Datum)other).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER asin()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxasin(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER atan()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxatan(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER atan2(NUMBER other)
        {
            // The receiver's bytes go first and the argument's second, the same order as the other
            // two-operand methods.
            NUMBER result = new NUMBER(_getLnxLib().lnxatan2(((Datum)this).shareBytes(), ((Datum)other).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public override java.math.BigDecimal bigDecimalValue()
        {
            // Throws SQLException for either infinity, since toBigDecimal has no value for them.
            return toBigDecimal(((Datum)this).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public virtual java.math.BigInteger bigIntegerValue()
        {
            // Keeps only the integer part, cutting toward zero: -12.5 gives -12 and any value
            // strictly between -1 and 1 gives 0.
            return toBigInteger(((Datum)this).shareBytes());
        }
        
        public override bool booleanValue()
        {
            // Only the exact zero form reads as false; every other value, the infinities included,
            // is true.
            return toBoolean(((Datum)this).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public override sbyte byteValue()
        {
            // Goes through toLong and then checks the range -128 to 127, so an out-of-range value
            // or an infinity throws SQLException instead of wrapping.
            return toByte(((Datum)this).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER ceil()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxceil(((Datum)this).shareBytes()));
            return result;
        }
        
        public virtual int compareTo(NUMBER other)
        {
            // Compares the encoded arrays with Datum.compareBytes without decoding them; toLong
            // relies on the same comparison for its range test. A null argument fails at its
            // shareBytes call.
            return Datum.compareBytes(((Datum)this).shareBytes(), ((Datum)other).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER cos()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxcos(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER cosh()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxcsh(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER decrement()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxdec(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER div(NUMBER other)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxdiv(((Datum)this).shareBytes(), ((Datum)other).shareBytes()));
            return result;
        }
        
        public override double doubleValue()
        {
            return toDouble(((Datum)this).shareBytes());
        }
        
        /// <summary>
        /// Wraps the E array built in the static constructor.
        /// </summary>
        public static NUMBER e()
        {
            NUMBER result = new NUMBER(E);
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER exp()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxexp(((Datum)this).shareBytes()));
            return result;
        }
        
        public override float floatValue()
        {
            // Decimal to double, then double to float: each step rounds, so the result is the
            // nearest double rounded again to float precision.
            return toFloat(((Datum)this).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER floatingPointRound(int precision)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxfpr(((Datum)this).shareBytes(), precision));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER floor()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxflo(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public static NUMBER formattedTextToNumber(System.String text, System.String format, System.String language)
        {
            // Static: parses text against a format pattern and language in the library's lnxfcn
            // and wraps the result; nothing here checks the three strings.
            NUMBER result = new NUMBER(_getLnxLib().lnxfcn(text, format, language));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER increment()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxinc(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public override int intValue()
        {
            // Delegates to toInt, which converts through text and a double, unlike longValue,
            // which goes through the library's lnxsni.
            return toInt(((Datum)this).shareBytes());
        }
        
        public override bool isConvertibleTo(java.lang.Class type)
        {
            // Matches the class's exact name against eight fixed names, the same eight types the
            // object constructor accepts; subclasses and other types such as java.lang.Short give
            // false, and a null type fails at getName.
            System.String name = type.getName();
            if (((System.String.CompareOrdinal(name, "java.lang.Integer") == 0) 
                        || ((System.String.CompareOrdinal(name, "java.lang.Long") == 0) 
                            || ((System.String.CompareOrdinal(name, "java.lang.Float") == 0) 
                                || ((System.String.CompareOrdinal(name, "java.lang.Double") == 0) 
                                    || ((System.String.CompareOrdinal(name, "java.math.BigInteger") == 0) 
                                        || ((System.String.CompareOrdinal(name, "java.math.BigDecimal") == 0) 
                                            || ((System.String.CompareOrdinal(name, "java.lang.String") == 0) 
                                                || (System.String.CompareOrdinal(name, "java.lang.Boolean") == 0)))))))))
            {
                return true;
            }
            return false;
        }
        
        public virtual bool isInf()
        {
            return _isInf(((Datum)this).shareBytes());
        }
        
        /// <summary>
        /// Decides from the stored digit count and exponent alone, without converting the value.
        /// </summary>
        public virtual bool isInt()
        {
            return _isInt(((Datum)this).shareBytes());
        }
        
        public virtual bool isNegInf()
        {
            return _isNegInf(((Datum)this).shareBytes());
        }
        
        public virtual bool isPosInf()
        {
            return _isPosInf(((Datum)this).shareBytes());
        }
        
        /// <summary>
        /// Checks that an array is a well-formed encoding without decoding it. Positive arrays: one
        /// byte must be zero, [-1, 101] is positive infinity only at length 2, otherwise at most 21
        /// bytes, digit bytes 1 to 100 and neither the first nor the last digit byte equal to 1, a
        /// zero digit. Negative arrays: fewer than 3 bytes must be negative infinity, otherwise at
        /// most 21 bytes, a trailing 102 unless all 20 digit bytes are present, and digit bytes 2
        /// to 101 with the first and last not 101.
        /// </summary>
        public static bool isValid(sbyte[] bytes)
        {
            int length = ((sbyte)(bytes.Length));
            int index;
            int digit;
            if (_isPositive(bytes))
            {
                if ((length == 1))
                {
                    return _isZero(bytes);
                }
                else
                {
                    if (((bytes[0] == -1) 
                                && (bytes[1] == 101)))
                    {
                        // The bytes -1, 101 are positive infinity, and any longer array starting
                        // with them is rejected rather than read as a number.
                        return (length == 2);
                    }
                    else
                    {
                        if ((length > 21))
                        {
                            return false;
                        }
                        else
                        {
                            // A zero first or last digit, stored as 1, is rejected; the encoders
                            // trim trailing zero digits before storing.
                            if (((bytes[1] < 2) 
                                        || (bytes[(length - 1)] < 2)))
                            {
                                return false;
                            }
                            else
                            {
                                index = 1;
                                for (; (index < length); index = (index + 1))
                                {
                                    digit = bytes[index];
                                    if (((digit < 1) 
                                                || (digit > LNXBASE)))
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                // A negative number needs at least the exponent byte, one digit and the 102, so
                // anything shorter is valid only as the one-byte negative infinity.
                if ((length < 3))
                {
                    return _isNegInf(bytes);
                }
                else
                {
                    if ((length > 21))
                    {
                        return false;
                    }
                    else
                    {
                        // Without a trailing 102 only a full 21-byte array, 20 digits, is
                        // accepted; with it, the length is reduced so the terminator stays out of
                        // the digit checks.
                        if ((bytes[(length - 1)] != 102))
                        {
                            if ((length <= 20))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            length = ((sbyte)((length - 1)));
                        }
                        if (((bytes[1] > LNXBASE) 
                                    || (bytes[(length - 1)] > LNXBASE)))
                        {
                            return false;
                        }
                        index = 1;
                        for (; (index < length); index = (index + 1))
                        {
                            digit = bytes[index];
                            if (((digit < 2) 
                                        || (digit > 101)))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
        }
        
        public virtual bool isZero()
        {
            return _isZero(((Datum)this).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER ln()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxln(((Datum)this).shareBytes()));
            return result;
        }
        
        public static NUMBER ln10()
        {
            // Wraps the LN10 array built in the static constructor from Math.Log(10.0).
            NUMBER result = new NUMBER(LN10);
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER log(NUMBER logBase)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxlog(((Datum)this).shareBytes(), ((Datum)logBase).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public override long longValue()
        {
            // Delegates to toLong, which range-checks against MAX_LONG and MIN_LONG before the
            // library converts.
            return toLong(((Datum)this).shareBytes());
        }
        
        public override object makeJdbcArray(int length)
        {
            // Returns a BigDecimal array of the given length with every element null, matching the
            // BigDecimal that toJdbc produces.
            java.math.BigDecimal[] result = new java.math.BigDecimal[length];
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER mod(NUMBER other)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxmod(((Datum)this).shareBytes(), ((Datum)other).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER mul(NUMBER other)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxmul(((Datum)this).shareBytes(), ((Datum)other).shareBytes()));
            return result;
        }
        
        public static NUMBER negInf()
        {
            // Wraps a new one-byte negative infinity form.
            NUMBER result = new NUMBER(_makeNegInf());
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER negate()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxneg(((Datum)this).shareBytes()));
            return result;
        }
        
        public static NUMBER pi()
        {
            NUMBER result = new NUMBER(PI);
            return result;
        }
        
        public static NUMBER posInf()
        {
            NUMBER result = new NUMBER(_makePosInf());
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER pow(int power)
        {
            // An int exponent goes to lnxpow and a NUMBER exponent to lnxbex; both keep this value
            // as the base.
            NUMBER result = new NUMBER(_getLnxLib().lnxpow(((Datum)this).shareBytes(), power));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER pow(NUMBER power)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxbex(((Datum)this).shareBytes(), ((Datum)power).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER round(int decimals)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxrou(((Datum)this).shareBytes(), decimals));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER scale(int precision, int scaleDigits, bool[] truncated)
        {
            // The truncated array is handed to the library as it is, along with the precision and
            // scale.
            NUMBER result = new NUMBER(_getLnxLib().lnxsca(((Datum)this).shareBytes(), precision, scaleDigits, truncated));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER shift(int digits)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxshift(((Datum)this).shareBytes(), digits));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual short shortValue()
        {
            return toShort(((Datum)this).shareBytes());
        }
        
        public virtual int sign()
        {
            // Zero is tested first because its one byte has the sign bit set and would otherwise
            // read as positive; positive infinity gives 1 and negative infinity -1.
            if ((_isZero(((Datum)this).shareBytes()) == true))
            {
                return 0;
            }
            else
            {
                if ((_isPositive(((Datum)this).shareBytes()) == false))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER sin()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxsin(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER sinh()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxsnh(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER sqroot()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxsqr(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        private sbyte[] stringToBytes(System.String text)
        {
            // Counts the characters after the first '.', after trimming, as the fraction length:
            // "12.50" gives 2 and "-3.5" gives 1, and text without a point gives 0.
            int fractionDigits = 0;
            text = text.Trim();
            if ((text.IndexOf('.') >= 0))
            {
                fractionDigits = (text.Length - (1 + text.IndexOf('.')));
            }
            return toBytes(text, fractionDigits);
        }
        
        public override System.String stringValue()
        {
            // Decodes with toString, which prints plain decimal text without an exponent.
            return toString(((Datum)this).shareBytes());
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER sub(NUMBER other)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxsub(((Datum)this).shareBytes(), ((Datum)other).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER tan()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxtan(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER tanh()
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxtnh(((Datum)this).shareBytes()));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public static NUMBER textToPrecisionNumber(System.String text, bool precisionFlag, int precision, bool scaleFlag, int scaleDigits, System.String language)
        {
            // Static: passes the text, the precision and scale values with their flags, and the
            // language straight to lnxcpn and wraps the result.
            NUMBER result = new NUMBER(_getLnxLib().lnxcpn(text, precisionFlag, precision, scaleFlag, scaleDigits, language));
            return result;
        }
        
        /// @throws java.sql.SQLException
        public static java.math.BigDecimal toBigDecimal(sbyte[] bytes)
        {
            // Rebuilds the exact value from the base-100 digits. The digits, read as one integer,
            // are converted to binary in ten 16-bit words, words[9] the least significant, by
            // repeated multiply-by-10000-and-add, one pair of digits at a time. The words become
            // the big-endian magnitude of a BigInteger, the sign is applied, and the decimal point
            // is moved by twice the gap between exponent and digit count.
            long[] words = new long[10];
            int wordIndex = 9;
            int position = 1;
            int outPosition = 0;
            // Zero and the infinities are handled before decoding; an infinity throws the same
            // SQLException that the integer range checks use.
            if (_isZero(bytes))
            {
                return BIGDEC_ZERO;
            }
            if (_isInf(bytes))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            int positive;
            if (_isPositive(bytes))
            {
                positive = 1;
            }
            else
            {
                positive = 0;
            }
            sbyte[] digits = _fromLnxFmt(bytes);
            int digitCount = (digits.Length - 1);
            int remaining = digitCount;
            // An odd digit count takes one digit alone first so that the rest pair up: [1, 23, 45]
            // starts with 1 and then adds 2345. An even count starts with two, as 12.5 does with
            // [12, 50], giving 1250.
            if (((digitCount & 1) 
                        == 1))
            {
                words[wordIndex] = digits[position];
                position = (position + 1);
                remaining = (remaining - 1);
            }
            else
            {
                words[wordIndex] = ((digits[position] * LNXBASE) 
                            + digits[(position + 1)]);
                position = (position + 2);
                remaining = (remaining - 2);
            }
            int topWord = wordIndex;
            long carry;
            // Each pass multiplies the number so far by 10000 and adds the next pair, at most
            // 9999. Multiplying by 10000 adds under 14 bits, so one new top word per pass is
            // enough, and it may hold 0. A valid array has at most 20 digits, so there are at most
            // nine passes and the top word stops at words[0].
            for (; (remaining != 0); remaining = (remaining - 2))
            {
                carry = ((digits[position] * LNXBASE) 
                            + digits[(position + 1)]);
                wordIndex = 9;
                for (; (wordIndex >= topWord); wordIndex = (wordIndex - 1))
                {
                    // Each word keeps its low 16 bits and passes the rest up as carry; a word
                    // below 65536 times 10000 plus the carry stays well inside a long.
                    carry = (carry + (words[wordIndex] * 10000L));
                    words[wordIndex] = (carry & 65535L);
                    carry = (carry >> 16);
                }
                topWord = (topWord - 1);
                words[topWord] = carry;
                position = (position + 2);
            }
            int byteCount;
            // The top word gives one byte if it is below 256 and two otherwise, and every lower
            // word gives two, so 1250 (0x04E2) becomes the bytes 4 and -30.
            if (((words[topWord] >> 8) != 0L))
            {
                byteCount = ((2 * (9 - topWord)) 
                            + 2);
            }
            else
            {
                byteCount = ((2 * (9 - topWord)) 
                            + 1);
            }
            sbyte[] magnitude = new sbyte[byteCount];
            if (((byteCount & 1) 
                        == 1))
            {
                magnitude[outPosition] = ((sbyte)(words[topWord]));
                outPosition = (outPosition + 1);
            }
            else
            {
                magnitude[outPosition] = ((sbyte)((words[topWord] >> 8)));
                outPosition = (outPosition + 1);
                magnitude[outPosition] = ((sbyte)((words[topWord] & 255L)));
                outPosition = (outPosition + 1);
            }
            topWord = (topWord + 1);
            for (; (topWord <= 9); topWord = (topWord + 1))
            {
                magnitude[outPosition] = ((sbyte)((words[topWord] >> 8)));
                magnitude[(outPosition + 1)] = ((sbyte)((words[topWord] & 255L)));
                outPosition = (outPosition + 2);
            }
            // BigInteger reads the magnitude as an unsigned big-endian number, so a leading zero
            // byte from an empty top word does not change it.
            java.math.BigInteger unscaled = new java.math.BigInteger(((positive == 0) ? -1 : 1), magnitude);
            java.math.BigDecimal result = new java.math.BigDecimal(unscaled);
            // The digits as an integer differ from the value by 100 to the power exponent -
            // digitCount + 1, so the point moves twice that. For 12.5 that is 0 - 2 + 1 = -1: 1250
            // becomes 12.50, and since the last digit 50 ends in 0 the scale drops from 2 to 1,
            // giving 12.5. For 1200, [1, 12] gives 1 - 1 + 1 = 1 and 12 becomes 1200.
            int pointShift = ((digits[0] - digitCount) + 1);
            result = result.movePointRight((pointShift * 2));
            // setScale removes only the one zero that the last digit's units contribute, which
            // divides exactly, so no rounding mode is needed.
            if (((pointShift < 0) 
                        && ((digits[digitCount] % 10) == 0)))
            {
                result = result.setScale(-((pointShift * 2) + 1));
            }
            return result;
        }
        
        /// @throws java.sql.SQLException
        public static java.math.BigInteger toBigInteger(sbyte[] bytes)
        {
            // Same conversion as toBigDecimal, but only over the digits before the point,
            // min(exponent + 1, digit count) of them. The fraction is dropped, cutting toward
            // zero, and zero pairs after the last stored digit are restored by multiplying by a
            // power of 100.
            long[] words = new long[10];
            int wordIndex = 9;
            int position = 1;
            int outPosition = 0;
            if (_isZero(bytes))
            {
                return BIGINT_ZERO;
            }
            if (_isInf(bytes))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            int positive;
            if (_isPositive(bytes))
            {
                positive = 1;
            }
            else
            {
                positive = 0;
            }
            sbyte[] digits = _fromLnxFmt(bytes);
            // A negative exponent means the magnitude is below 1, so the integer part is zero.
            if ((digits[0] < 0))
            {
                return BIGINT_ZERO;
            }
            // For 1234.5 stored as [1, 12, 34, 50], exponent + 1 = 2 digits are used, giving 1234,
            // and the 50 is dropped.
            int usedDigits = java.lang.Math.min((((int)(digits[0])) + 1), (digits.Length - 1));
            int remaining = usedDigits;
            if (((usedDigits & 1) 
                        == 1))
            {
                words[wordIndex] = digits[position];
                position = (position + 1);
                remaining = (remaining - 1);
            }
            else
            {
                words[wordIndex] = ((digits[position] * LNXBASE) 
                            + digits[(position + 1)]);
                position = (position + 2);
                remaining = (remaining - 2);
            }
            int topWord = wordIndex;
            long carry;
            for (; (remaining != 0); remaining = (remaining - 2))
            {
                carry = ((digits[position] * LNXBASE) 
                            + digits[(position + 1)]);
                wordIndex = 9;
                for (; (wordIndex >= topWord); wordIndex = (wordIndex - 1))
                {
                    carry = (carry + (words[wordIndex] * 10000L));
                    words[wordIndex] = (carry & 65535L);
                    carry = (carry >> 16);
                }
                topWord = (topWord - 1);
                words[topWord] = carry;
                position = (position + 2);
            }
            int byteCount;
            if (((words[topWord] >> 8) != 0L))
            {
                byteCount = ((2 * (9 - topWord)) 
                            + 2);
            }
            else
            {
                byteCount = ((2 * (9 - topWord)) 
                            + 1);
            }
            sbyte[] magnitude = new sbyte[byteCount];
            if (((byteCount & 1) 
                        == 1))
            {
                magnitude[outPosition] = ((sbyte)(words[topWord]));
                outPosition = (outPosition + 1);
            }
            else
            {
                magnitude[outPosition] = ((sbyte)((words[topWord] >> 8)));
                outPosition = (outPosition + 1);
                magnitude[outPosition] = ((sbyte)((words[topWord] & 255L)));
                outPosition = (outPosition + 1);
            }
            topWord = (topWord + 1);
            for (; (topWord <= 9); topWord = (topWord + 1))
            {
                magnitude[outPosition] = ((sbyte)((words[topWord] >> 8)));
                magnitude[(outPosition + 1)] = ((sbyte)((words[topWord] & 255L)));
                outPosition = (outPosition + 2);
            }
            java.math.BigInteger result = new java.math.BigInteger(((positive == 0) ? -1 : 1), magnitude);
            // Restores the zero pairs after the last stored digit: 1200 is [1, 12], one digit
            // used, so 12 is multiplied by 100 to the power 1 - 0 = 1. When a fraction was dropped
            // the power is 0, as for 1234.5.
            int power = (digits[0] - (usedDigits - 1));
            return result.multiply(BIGINT_HUND.pow(power));
        }
        
        public static bool toBoolean(sbyte[] bytes)
        {
            if ((_isZero(bytes) == true))
            {
                return false;
            }
            return true;
        }
        
        /// @throws java.sql.SQLException
        public static sbyte toByte(sbyte[] bytes)
        {
            long value = 0L;
            value = toLong(bytes);
            if (((value > 127L) 
                        || (value < -128L)))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            return ((sbyte)(value));
        }
        
        /// <summary>
        /// Returns Datum.getBytes() rather than the shareBytes() that the other instance methods
        /// read.
        /// </summary>
        public virtual sbyte[] toBytes()
        {
            return ((Datum)this).getBytes();
        }
        
        public static sbyte[] toBytes(sbyte value)
        {
            return toBytes(((long)(value)));
        }
        
        /// @throws java.sql.SQLException
        public static sbyte[] toBytes(double value)
        {
            // NaN has no encoding and throws IllegalArgumentException, not SQLException.
            if ((Double.IsNaN(value) == true))
            {
                java.lang.IllegalArgumentException error = new java.lang.IllegalArgumentException(oracle.core.lmx.CoreException.getMessage((sbyte)(11)));
                throw error;
            }
            // Negative zero compares equal to 0, so both zeros give the one-byte zero form and no
            // negative zero is ever encoded.
            if (((value == 0) 
                        || (value == -0d)))
            {
                return _makeZero();
            }
            if ((value == Double.PositiveInfinity))
            {
                return _makePosInf();
            }
            if ((value == Double.NegativeInfinity))
            {
                return _makeNegInf();
            }
            // Finite non-zero values are encoded by the thin library's lnxren, taken from
            // _getThinLib directly rather than through _getLnxLib.
            return _getThinLib().lnxren(value);
        }
        
        public static sbyte[] toBytes(int value)
        {
            return toBytes(((long)(value)));
        }
        
        public static sbyte[] toBytes(long value)
        {
            // The sbyte, short, int, long and bool overloads all end here; the library builds the
            // encoding from the long.
            return _getLnxLib().lnxmin(value);
        }
        
        /// @throws java.sql.SQLException
        public static sbyte[] toBytes(System.String text, int fractionDigits)
        {
            // Parses plain decimal text with an optional leading '-' into the encoded form;
            // fractionDigits must be the count of characters after the point, as stringToBytes
            // computes it. Text whose first significant character is the point and other text take
            // separate paths; both fill a buffer of base-100 digits while counting the exponent,
            // keep at most LNXMXOUT significant characters and round on the first one dropped.
            // Empty text throws IndexOutOfRangeException at text[0].
            int end = 0;
            int start = 0;
            sbyte[] digits = new sbyte[BIGLENMAX];
            int digitIndex = 0;
            bool positive = true;
            bool roundUp = false;
            bool hasPoint = false;
            int exponent = 0;
            int digitCount = 0;
            int skipped = 0;
            int maxDigits = LNXMXOUT;
            int roundPosition = 0;
            int pair = 0;
            int offset = 0;
            int leadingZeros = 0;
            text = text.Trim();
            int length = text.Length;
            // Only '-' is taken as a sign; the characters after it are copied to chars, so every
            // index below refers to the unsigned text.
            if ((text[0] == '-'))
            {
                length = (length - 1);
                positive = false;
                offset = 1;
            }
            end = length;
            char[] chars = new char[length];
            text.CopyTo(offset, chars, 0, length);
            // Leading zeros are skipped and counted; text of only zeros, such as "000" or "-0", is
            // zero.
            while (((start < end) 
                        && (chars[start] == '0')))
            {
                start = (start + 1);
                leadingZeros = (leadingZeros + 1);
            }
            if ((start == end))
            {
                return _makeZero();
            }
            // Path for values below 1 written with the point first after the leading zeros, such
            // as "0.0012" or ".5".
            if (((length >= 2) 
                        && (chars[start] == '.')))
            {
                // Trailing zeros after the point carry no value, and "0.000" ends as zero here.
                while (((end > 0) 
                            && (chars[(end - 1)] == '0')))
                {
                    end = (end - 1);
                }
                start = (start + 1);
                if ((start == end))
                {
                    return _makeZero();
                }
                // The first two fraction characters form the digit at exponent -1, and each
                // further leading "00" pair lowers the exponent once more: "0.0012" skips one pair
                // and stores 12 at exponent -2.
                exponent = (exponent - 1);
                while (((start < (end - 1)) 
                            && ((chars[start] == '0') 
                                && (chars[(start + 1)] == '0'))))
                {
                    exponent = (exponent - 1);
                    skipped = (skipped + 2);
                    start = (start + 2);
                }
                // An exponent of -65 or lower throws an underflow SQLException instead of being
                // encoded.
                if ((exponent <= -65))
                {
                    java.sql.SQLException underflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(2)));
                    throw underflow;
                }
                // More than maxDigits significant characters: for text of the form "0.…" the point
                // is at index 1, so 2 + maxDigits + skipped is the index just past the first
                // maxDigits characters after the skipped pairs. The first dropped character, at
                // roundPosition, decides the rounding later.
                if (((end - start) > maxDigits))
                {
                    int limit = (2 + maxDigits);
                    if ((skipped > 0))
                    {
                        limit = (limit + skipped);
                    }
                    if ((limit <= end))
                    {
                        end = limit;
                    }
                    roundPosition = end;
                    roundUp = true;
                }
                // Digits are filled from the end backwards. An odd character count makes the last
                // character a whole digit times 10: ".125" stores 50, then 12 before it, giving
                // [12, 50] at exponent -1, which is 0.125.
                digitIndex = ((end - start) >> 1);
                if ((((end - start) % 2) != 0))
                {
                    digits[digitIndex] = ((sbyte)((java.lang.Integer.parseInt(new System.String(chars, (end - 1), 1)) * 10)));
                    digitCount = (digitCount + 1);
                    end = (end - 1);
                }
                while ((end > start))
                {
                    digitIndex = (digitIndex - 1);
                    digits[digitIndex] = ((sbyte)(java.lang.Integer.parseInt(new System.String(chars, (end - 2), 2))));
                    end = (end - 2);
                    digitCount = (digitCount + 1);
                }
            }
            else
            {
                // Path for every other text, using the caller's fraction length. Trailing fraction
                // zeros are removed first, keeping fractionDigits in step: "12.50" with 2 becomes
                // "12.5" with 1.
                while (((fractionDigits > 0) 
                            && ((end > 0) 
                                && (chars[(end - 1)] == '0'))))
                {
                    end = (end - 1);
                    fractionDigits = (fractionDigits - 1);
                }
                // With no fraction left, a dangling point is dropped and each trailing "00" pair
                // of the integer moves into the exponent: "1200" becomes "12" with exponent 1.
                if (((fractionDigits == 0) 
                            && (end > 1)))
                {
                    if ((chars[(end - 1)] == '.'))
                    {
                        end = (end - 1);
                    }
                    if ((start == end))
                    {
                        return _makeZero();
                    }
                    while (((end > 1) 
                                && ((chars[(end - 2)] == '0') 
                                    && (chars[(end - 1)] == '0'))))
                    {
                        end = (end - 2);
                        exponent = (exponent + 1);
                    }
                }
                // Checked against the pairs stripped so far; an exponent above 62 throws an
                // overflow SQLException.
                if ((exponent > 62))
                {
                    java.sql.SQLException overflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                    throw overflow;
                }
                // Scans the whole unsigned text, including anything past end, for a point, so a
                // trailing point removed above still sets hasPoint.
                for (int pointIndex = 0; (pointIndex < length); pointIndex = (pointIndex + 1))
                {
                    if ((chars[pointIndex] == '.'))
                    {
                        hasPoint = true;
                        break;
                    }
                }
                // When more than maxDigits digit characters remain, end is set to index maxDigits,
                // plus one for a point, the fraction length shrinks by the characters dropped but
                // not below 0, and the first dropped character is kept for rounding.
                if ((((end - start) - (hasPoint ? 1 : 0)) > maxDigits))
                {
                    int limit = (maxDigits + (hasPoint ? 1 : 0));
                    int dropped = (end - limit);
                    end = limit;
                    fractionDigits = (fractionDigits - dropped);
                    if ((fractionDigits < 0))
                    {
                        fractionDigits = 0;
                    }
                    roundUp = true;
                    roundPosition = end;
                }
                // Number of integer characters after the leading zeros: with a fraction the point
                // sits at end - fractionDigits - 1, without one it is everything from start to
                // end. For "0123.45", 7 - 2 - 1 = 4, less one leading zero, gives 3.
                int integerDigits;
                if ((fractionDigits != 0))
                {
                    integerDigits = ((end - fractionDigits) - 1);
                }
                else
                {
                    integerDigits = (end - start);
                }
                if (((leadingZeros > 0) 
                            && (fractionDigits != 0)))
                {
                    integerDigits = (integerDigits - leadingZeros);
                }
                // Pairs are aligned on the point, so an odd integer length makes the first digit a
                // single character: "12345" reads 1, then 23 and 45, ending at exponent 2.
                if (((integerDigits % 2) 
                            != 0))
                {
                    pair = java.lang.Integer.parseInt(new System.String(chars, start, 1));
                    start = (start + 1);
                    integerDigits = (integerDigits - 1);
                    // With a point and maxDigits digit characters, an odd integer part would need
                    // 21 base-100 digits where at most 20 are stored; dropping one more character
                    // and rounding on it keeps 20.
                    if (((end - 1) 
                                == maxDigits))
                    {
                        fractionDigits = (fractionDigits - 1);
                        end = (end - 1);
                        roundUp = true;
                        roundPosition = end;
                    }
                }
                else
                {
                    pair = java.lang.Integer.parseInt(new System.String(chars, start, 2));
                    start = (start + 2);
                    integerDigits = (integerDigits - 2);
                }
                // The first digit goes to index 0 without raising the exponent, and each further
                // integer pair raises it by one, so the exponent ends at the count of integer
                // digits minus one plus any stripped pairs.
                digits[digitIndex] = ((sbyte)(pair));
                digitIndex = (digitIndex + 1);
                digitCount = (digitCount + 1);
                while ((integerDigits > 0))
                {
                    digits[digitIndex] = ((sbyte)(java.lang.Integer.parseInt(new System.String(chars, start, 2))));
                    digitIndex = (digitIndex + 1);
                    start = (start + 2);
                    exponent = (exponent + 1);
                    integerDigits = (integerDigits - 2);
                    digitCount = (digitCount + 1);
                }
                // Fraction digits are filled from the end too, with digitIndex jumping to the last
                // fraction slot, and an odd fraction length makes the last character a digit times
                // 10. For "123.45" the integer part gives [1, 23] at exponent 1 and 45 lands at
                // index 2; for "1.5" the 5 lands at index 1 as 50.
                if ((start < end))
                {
                    if (((fractionDigits % 2) 
                                != 0))
                    {
                        digitIndex = (digitIndex + (fractionDigits / 2));
                        digits[digitIndex] = ((sbyte)((java.lang.Integer.parseInt(new System.String(chars, (end - 1), 1)) * 10)));
                        end = (end - 1);
                        fractionDigits = (fractionDigits - 1);
                    }
                    else
                    {
                        digitIndex = ((digitIndex + (fractionDigits / 2)) - 1);
                        digits[digitIndex] = ((sbyte)(java.lang.Integer.parseInt(new System.String(chars, (end - 2), 2))));
                        end = (end - 2);
                        fractionDigits = (fractionDigits - 2);
                    }
                    digitCount = (digitCount + 1);
                    digitIndex = (digitIndex - 1);
                }
                while ((fractionDigits > 0))
                {
                    digits[digitIndex] = ((sbyte)(java.lang.Integer.parseInt(new System.String(chars, (end - 2), 2))));
                    digitIndex = (digitIndex - 1);
                    end = (end - 2);
                    fractionDigits = (fractionDigits - 2);
                    digitCount = (digitCount + 1);
                }
            }
            // Rounds half up on the first dropped character: 5 or more adds one to the last kept
            // digit. A digit reaching LNXBASE becomes 0 and carries left, and a carry out of the
            // first digit sets it to 1 and raises the exponent. Digits ending as 0 are trimmed, so
            // 99.99 rounded up becomes [1] at exponent 1, which is 100.
            if (roundUp)
            {
                int carryIndex = digitCount;
                pair = java.lang.Integer.parseInt(new System.String(chars, roundPosition, 1));
                if ((pair >= 5))
                {
                    carryIndex = (carryIndex - 1);
                    digits[carryIndex] = ((sbyte)((digits[carryIndex] + 1)));
                    while ((digits[carryIndex] == LNXBASE))
                    {
                        if ((carryIndex == 0))
                        {
                            exponent = (exponent + 1);
                            digits[carryIndex] = 1;
                            break;
                        }
                        else
                        {
                            digits[carryIndex] = 0;
                            carryIndex = (carryIndex - 1);
                            digits[carryIndex] = ((sbyte)((digits[carryIndex] + 1)));
                        }
                    }
                    for (int trimIndex = (digitCount - 1); (trimIndex >= 0); trimIndex = (trimIndex - 1))
                    {
                        if ((digits[trimIndex] != 0))
                        {
                            break;
                        }
                        else
                        {
                            digitCount = (digitCount - 1);
                        }
                    }
                }
            }
            // Prefixes the exponent to the digits to form the intermediate array _toLnxFmt
            // expects.
            sbyte[] result = new sbyte[(digitCount + 1)];
            result[0] = ((sbyte)(exponent));
            System.Array.Copy(((System.Array)(digits)), 0, ((System.Array)(result)), 1, digitCount);
            return _toLnxFmt(result, positive);
        }
        
        /// @throws java.sql.SQLException
        public static sbyte[] toBytes(java.math.BigDecimal value)
        {
            // Encodes a BigDecimal exactly, rounding only past 20 base-100 digits. It takes the
            // unscaled magnitude as bytes, converts them to base-1000000 groups, groups[21] the
            // lowest, by feeding in 12 bits at a time, splits the groups into base-100 digits,
            // realigns those digits by one decimal place when the scale is odd, and derives the
            // base-100 exponent from a decimal exponent found up front.
            sbyte[] hundreds = new sbyte[HUNDIGMAX];
            long[] magnitudeBytes = new long[BIGINTARRAYMAX];
            long[] groups = new long[BIGLENMAX];
            int groupIndex = 21;
            int bytePosition = 0;
            int topGroup = 21;
            int outPosition = 0;
            int exponent = 0;
            java.math.BigDecimal absolute = value.abs();
            int decimalExponent = 0;
            // Zero, at any scale, has the one-byte form.
            if ((value.signum() == 0))
            {
                return _makeZero();
            }
            int positive;
            if ((value.signum() == -1))
            {
                positive = 0;
            }
            else
            {
                positive = 1;
            }
            int valueScale = value.scale();
            // decimalExponent is found by moving the point one place at a time: below 1 it is
            // minus the places needed to reach 1 (0.05 gives -2, 0.125 gives -1), otherwise the
            // count of integer digits (12.5 gives 2, 123.4 gives 3). The number of passes grows
            // with the size of that exponent.
            int comparison = absolute.compareTo(BIGDEC_ONE);
            int pointShift = 0;
            java.math.BigDecimal probe;
            if ((comparison == -1))
            {
                do
                {
                    pointShift = (pointShift + 1);
                    probe = absolute.movePointRight(pointShift);
                }
                while ((probe.compareTo(BIGDEC_ONE) < 0));
                decimalExponent = -pointShift;
            }
            else
            {
                do
                {
                    pointShift = (pointShift + 1);
                    probe = absolute.movePointLeft(pointShift);
                }
                while ((probe.compareTo(BIGDEC_ONE) >= 0));
                decimalExponent = pointShift;
            }
            // Moving the point right by the scale yields the unscaled value, 125 for 12.5 with
            // scale 1 and 12 for 1.2E+3 with scale -2; toByteArray gives its big-endian two's
            // complement bytes, which for this non-negative value are the magnitude, sometimes
            // with a leading 0.
            sbyte[] raw = absolute.movePointRight(valueScale).toBigInteger().toByteArray();
            // More than BIGINTARRAYMAX bytes would not fit magnitudeBytes and throw an overflow
            // SQLException.
            if ((raw.Length > 54))
            {
                java.sql.SQLException overflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw overflow;
            }
            int index;
            // Bytes are copied as unsigned values 0 to 255.
            for (index = 0; (index < raw.Length); index = (index + 1))
            {
                if ((raw[index] < 0))
                {
                    magnitudeBytes[index] = (raw[index] + 256);
                }
                else
                {
                    magnitudeBytes[index] = raw[index];
                }
            }
            int remaining = raw.Length;
            long accumulator;
            // The leading length % 3 bytes seed the lowest group so that the rest come in whole
            // 3-byte blocks: 2 bytes, below 65536, or 1 byte fit one group directly; with nothing
            // left over, the first 3 bytes, below 2^24, split over two groups by 1000000.
            switch ((remaining % 3))
            {
                case 2:
                    groups[groupIndex] = ((magnitudeBytes[bytePosition] << 8) 
                                + magnitudeBytes[(bytePosition + 1)]);
                    bytePosition = (bytePosition + 2);
                    remaining = (remaining - 2);
                    break;
                case 1:
                    groups[groupIndex] = magnitudeBytes[bytePosition];
                    bytePosition = (bytePosition + 1);
                    remaining = (remaining - 1);
                    break;
                default:
                    accumulator = (((magnitudeBytes[bytePosition] << 16) 
                                + (magnitudeBytes[(bytePosition + 1)] << 8)) 
                                + magnitudeBytes[(bytePosition + 2)]);
                    groups[groupIndex] = (accumulator % 1000000L);
                    groups[(groupIndex - 1)] = (accumulator / 1000000L);
                    topGroup = (topGroup - ((groups[(groupIndex - 1)] == 0L) ? 0 : 1));
                    bytePosition = (bytePosition + 3);
                    remaining = (remaining - 3);
                    break;
            }
            // Each 3-byte block is taken as two 12-bit halves; for each half every group is
            // multiplied by 4096 (a shift by 12) with the half and carries added, the remainder
            // mod 1000000 kept, and a final carry opens a new top group.
            while ((remaining != 0))
            {
                accumulator = ((magnitudeBytes[bytePosition] << 4) 
                            + (magnitudeBytes[(bytePosition + 1)] >> 4));
                groupIndex = 21;
                for (; (groupIndex >= topGroup); groupIndex = (groupIndex - 1))
                {
                    accumulator = (accumulator + (groups[groupIndex] << 12));
                    groups[groupIndex] = (accumulator % 1000000L);
                    accumulator = (accumulator / 1000000L);
                }
                if ((accumulator != 0L))
                {
                    topGroup = (topGroup - 1);
                    groups[topGroup] = accumulator;
                }
                accumulator = (((magnitudeBytes[(bytePosition + 1)] & 15L) << 8) 
                            + magnitudeBytes[(bytePosition + 2)]);
                groupIndex = 21;
                for (; (groupIndex >= topGroup); groupIndex = (groupIndex - 1))
                {
                    accumulator = (accumulator + (groups[groupIndex] << 12));
                    groups[groupIndex] = (accumulator % 1000000L);
                    accumulator = (accumulator / 1000000L);
                }
                if ((accumulator != 0L))
                {
                    topGroup = (topGroup - 1);
                    groups[topGroup] = accumulator;
                }
                bytePosition = (bytePosition + 3);
                remaining = (remaining - 3);
            }
            int digitCount;
            // The top group gives one to three base-100 digits, leaving out its leading zeros, and
            // every lower group exactly three; digitCount counts them all. 125 in one group gives
            // [1, 25] and 12345 gives [1, 23, 45].
            hundreds[outPosition] = ((sbyte)((groups[topGroup] / 10000L)));
            if ((hundreds[outPosition] != 0))
            {
                digitCount = ((3 * (21 - topGroup)) 
                            + 3);
                hundreds[(outPosition + 1)] = ((sbyte)(((groups[topGroup] % 10000L) 
                                / 100L)));
                hundreds[(outPosition + 2)] = ((sbyte)((groups[topGroup] % 100L)));
                outPosition = (outPosition + 3);
            }
            else
            {
                hundreds[outPosition] = ((sbyte)(((groups[topGroup] % 10000L) 
                                / 100L)));
                if ((hundreds[outPosition] != 0))
                {
                    digitCount = ((3 * (21 - topGroup)) 
                                + 2);
                    hundreds[(outPosition + 1)] = ((sbyte)((groups[topGroup] % 100L)));
                    outPosition = (outPosition + 2);
                }
                else
                {
                    hundreds[outPosition] = ((sbyte)(groups[topGroup]));
                    digitCount = ((3 * (21 - topGroup)) 
                                + 1);
                    outPosition = (outPosition + 1);
                }
            }
            groupIndex = (topGroup + 1);
            for (; (groupIndex <= 21); groupIndex = (groupIndex + 1))
            {
                hundreds[outPosition] = ((sbyte)((groups[groupIndex] / 10000L)));
                hundreds[(outPosition + 1)] = ((sbyte)(((groups[groupIndex] % 10000L) 
                                / 100L)));
                hundreds[(outPosition + 2)] = ((sbyte)((groups[groupIndex] % 100L)));
                outPosition = (outPosition + 3);
            }
            // Trailing zero digits are dropped from the count.
            for (index = (outPosition - 1); (index >= 0); index = (index - 1))
            {
                if ((hundreds[index] != 0))
                {
                    break;
                }
                else
                {
                    digitCount = (digitCount - 1);
                }
            }
            // These digits are aligned on the units of the unscaled integer, so an odd positive
            // scale puts the point inside a digit and every digit shifts by one decimal place.
            // 12.5 (unscaled 125, scale 1) gives [1, 25], shifted left to [12, 50]; 1.5 (unscaled
            // 15) gives [15], shifted right to [1, 50].
            if (((valueScale > 0) 
                        && ((valueScale & 1) != 0)))
            {
                int count = digitCount;
                sbyte[] shifted = new sbyte[(count + 1)];
                // A first digit of 9 or less can take a decimal place from its right neighbour, so
                // digits shift left and the count may shrink; otherwise they shift right into a
                // new slot at the end and the count may grow.
                if ((hundreds[0] <= 9))
                {
                    for (index = 0; (index < (count - 1)); index = (index + 1))
                    {
                        shifted[index] = ((sbyte)((((hundreds[index] % 10) 
                                        * 10) 
                                        + (hundreds[(index + 1)] / 10))));
                    }
                    shifted[index] = ((sbyte)(((hundreds[index] % 10) 
                                        * 10)));
                    if ((shifted[(count - 1)] == 0))
                    {
                        digitCount = (digitCount - 1);
                    }
                }
                else
                {
                    shifted[count] = ((sbyte)(((hundreds[(count - 1)] % 10) 
                                        * 10)));
                    for (index = (count - 1); (index > 0); index = (index - 1))
                    {
                        shifted[index] = ((sbyte)(((hundreds[index] / 10) 
                                        + ((hundreds[(index - 1)] % 10) 
                                        * 10))));
                    }
                    shifted[index] = ((sbyte)((hundreds[index] / 10)));
                    if ((shifted[count] > 0))
                    {
                        digitCount = (digitCount + 1);
                    }
                }
                System.Array.Copy(((System.Array)(shifted)), 0, ((System.Array)(hundreds)), 0, digitCount);
            }
            // Past 20 digits, the 21st (index 20) decides rounding half up on index 19, with the
            // same carry and trimming as the text parser; a carry out of the first digit raises
            // decimalExponent.
            if ((digitCount > 20))
            {
                index = 20;
                digitCount = 20;
                if ((hundreds[index] >= 50))
                {
                    index = (index - 1);
                    hundreds[index] = ((sbyte)((hundreds[index] + 1)));
                    while ((hundreds[index] == LNXBASE))
                    {
                        if ((index == 0))
                        {
                            decimalExponent = (decimalExponent + 1);
                            hundreds[index] = 1;
                            break;
                        }
                        else
                        {
                            hundreds[index] = 0;
                            index = (index - 1);
                            hundreds[index] = ((sbyte)((hundreds[index] + 1)));
                        }
                    }
                    for (index = (digitCount - 1); (index >= 0); index = (index - 1))
                    {
                        if ((hundreds[index] != 0))
                        {
                            break;
                        }
                        else
                        {
                            digitCount = (digitCount - 1);
                        }
                    }
                }
            }
            // Turns decimalExponent into the base-100 exponent. For values of 1 or more it is
            // (decimalExponent - 1) / 2, so 123.4 gives 1. Below 1 the first digit decides: 0.125,
            // with [12, 50] and -1, gives -3 / 2 = -1, and 0.05, with [5] and -2, gives -4 / 2 + 1
            // = -1, since C# integer division truncates toward zero.
            if ((decimalExponent <= 0))
            {
                if ((hundreds[0] < 10))
                {
                    exponent = ((-(2 - decimalExponent) / 2) 
                                + 1);
                }
                else
                {
                    exponent = (-(2 - decimalExponent) / 2);
                }
            }
            else
            {
                exponent = ((decimalExponent - 1) / 2);
            }
            // Exponents above 62 throw overflow and those of -65 or below throw underflow, the
            // same limits as the text parser.
            if ((exponent > 62))
            {
                java.sql.SQLException overflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw overflow;
            }
            if ((exponent <= -65))
            {
                java.sql.SQLException underflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(2)));
                throw underflow;
            }
            sbyte[] result = new sbyte[(digitCount + 1)];
            result[0] = ((sbyte)(exponent));
            System.Array.Copy(((System.Array)(hundreds)), 0, ((System.Array)(result)), 1, digitCount);
            return _toLnxFmt(result, (positive != 0));
        }
        
        /// @throws java.sql.SQLException
        public static sbyte[] toBytes(java.math.BigInteger value)
        {
            // Same byte-to-group-to-digit conversion as the BigDecimal overload, with no scale
            // realignment, since an integer's pairs already end at the point. The exponent comes
            // from an estimate rather than a search, and the digits are rounded past 19 rather
            // than 20.
            sbyte[] hundreds = new sbyte[HUNDIGMAX];
            long[] magnitudeBytes = new long[BIGINTARRAYMAX];
            long[] groups = new long[BIGLENMAX];
            int groupIndex = 21;
            int bytePosition = 0;
            int topGroup = 21;
            int outPosition = 0;
            int positive = 1;
            if ((value.signum() == 0))
            {
                return _makeZero();
            }
            java.math.BigInteger magnitude = value;
            sbyte[] raw;
            int exponent;
            if ((value.signum() == -1))
            {
                magnitude = value.abs();
                positive = 0;
                raw = magnitude.toByteArray();
                // bitLength times BIGRATIO, floored, estimates the base-100 exponent, and the
                // check below lowers it by one when the magnitude is below 100 to that power.
                // 12345 has 14 bits, giving 2, and 10000 is not above it; 9999 also has 14 bits
                // and gives 2, but is below 10000, so it becomes 1.
                exponent = com.ms.vjsharp.util.Utilities.doubleToInt(java.lang.Math.floor((magnitude.bitLength() * BIGRATIO)));
            }
            else
            {
                raw = value.toByteArray();
                exponent = com.ms.vjsharp.util.Utilities.doubleToInt(java.lang.Math.floor((value.bitLength() * BIGRATIO)));
            }
            if ((magnitude.compareTo(BIGINT_HUND.pow(exponent)) < 0))
            {
                exponent = (exponent - 1);
            }
            if ((raw.Length > 54))
            {
                java.sql.SQLException overflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw overflow;
            }
            int index;
            for (index = 0; (index < raw.Length); index = (index + 1))
            {
                if ((raw[index] < 0))
                {
                    magnitudeBytes[index] = (raw[index] + 256);
                }
                else
                {
                    magnitudeBytes[index] = raw[index];
                }
            }
            int remaining = raw.Length;
            long accumulator;
            switch ((remaining % 3))
            {
                case 2:
                    groups[groupIndex] = ((magnitudeBytes[bytePosition] << 8) 
                                + magnitudeBytes[(bytePosition + 1)]);
                    bytePosition = (bytePosition + 2);
                    remaining = (remaining - 2);
                    break;
                case 1:
                    groups[groupIndex] = magnitudeBytes[bytePosition];
                    bytePosition = (bytePosition + 1);
                    remaining = (remaining - 1);
                    break;
                default:
                    accumulator = (((magnitudeBytes[bytePosition] << 16) 
                                + (magnitudeBytes[(bytePosition + 1)] << 8)) 
                                + magnitudeBytes[(bytePosition + 2)]);
                    groups[groupIndex] = (accumulator % 1000000L);
                    groups[(groupIndex - 1)] = (accumulator / 1000000L);
                    topGroup = (topGroup - ((groups[(groupIndex - 1)] == 0L) ? 0 : 1));
                    bytePosition = (bytePosition + 3);
                    remaining = (remaining - 3);
                    break;
            }
            while ((remaining != 0))
            {
                accumulator = ((magnitudeBytes[bytePosition] << 4) 
                            + (magnitudeBytes[(bytePosition + 1)] >> 4));
                groupIndex = 21;
                for (; (groupIndex >= topGroup); groupIndex = (groupIndex - 1))
                {
                    accumulator = (accumulator + (groups[groupIndex] << 12));
                    groups[groupIndex] = (accumulator % 1000000L);
                    accumulator = (accumulator / 1000000L);
                }
                if ((accumulator != 0L))
                {
                    topGroup = (topGroup - 1);
                    groups[topGroup] = accumulator;
                }
                accumulator = (((magnitudeBytes[(bytePosition + 1)] & 15L) << 8) 
                            + magnitudeBytes[(bytePosition + 2)]);
                groupIndex = 21;
                for (; (groupIndex >= topGroup); groupIndex = (groupIndex - 1))
                {
                    accumulator = (accumulator + (groups[groupIndex] << 12));
                    groups[groupIndex] = (accumulator % 1000000L);
                    accumulator = (accumulator / 1000000L);
                }
                if ((accumulator != 0L))
                {
                    topGroup = (topGroup - 1);
                    groups[topGroup] = accumulator;
                }
                bytePosition = (bytePosition + 3);
                remaining = (remaining - 3);
            }
            int digitCount;
            hundreds[outPosition] = ((sbyte)((groups[topGroup] / 10000L)));
            if ((hundreds[outPosition] != 0))
            {
                digitCount = ((3 * (21 - topGroup)) 
                            + 3);
                hundreds[(outPosition + 1)] = ((sbyte)(((groups[topGroup] % 10000L) 
                                / 100L)));
                hundreds[(outPosition + 2)] = ((sbyte)((groups[topGroup] % 100L)));
                outPosition = (outPosition + 3);
            }
            else
            {
                hundreds[outPosition] = ((sbyte)(((groups[topGroup] % 10000L) 
                                / 100L)));
                if ((hundreds[outPosition] != 0))
                {
                    digitCount = ((3 * (21 - topGroup)) 
                                + 2);
                    hundreds[(outPosition + 1)] = ((sbyte)((groups[topGroup] % 100L)));
                    outPosition = (outPosition + 2);
                }
                else
                {
                    hundreds[outPosition] = ((sbyte)(groups[topGroup]));
                    digitCount = ((3 * (21 - topGroup)) 
                                + 1);
                    outPosition = (outPosition + 1);
                }
            }
            groupIndex = (topGroup + 1);
            for (; (groupIndex <= 21); groupIndex = (groupIndex + 1))
            {
                hundreds[outPosition] = ((sbyte)((groups[groupIndex] / 10000L)));
                hundreds[(outPosition + 1)] = ((sbyte)(((groups[groupIndex] % 10000L) 
                                / 100L)));
                hundreds[(outPosition + 2)] = ((sbyte)((groups[groupIndex] % 100L)));
                outPosition = (outPosition + 3);
            }
            for (index = (outPosition - 1); (index >= 0); index = (index - 1))
            {
                if ((hundreds[index] != 0))
                {
                    break;
                }
                else
                {
                    digitCount = (digitCount - 1);
                }
            }
            // Past 19 digits the 20th (index 19) decides rounding half up, carrying into the
            // exponent when the first digit overflows.
            if ((digitCount > 19))
            {
                index = 19;
                digitCount = 19;
                if ((hundreds[index] >= 50))
                {
                    index = (index - 1);
                    hundreds[index] = ((sbyte)((hundreds[index] + 1)));
                    while ((hundreds[index] == LNXBASE))
                    {
                        if ((index == 0))
                        {
                            exponent = (exponent + 1);
                            hundreds[index] = 1;
                            break;
                        }
                        else
                        {
                            hundreds[index] = 0;
                            index = (index - 1);
                            hundreds[index] = ((sbyte)((hundreds[index] + 1)));
                        }
                    }
                    for (index = (digitCount - 1); (index >= 0); index = (index - 1))
                    {
                        if ((hundreds[index] != 0))
                        {
                            break;
                        }
                        else
                        {
                            digitCount = (digitCount - 1);
                        }
                    }
                }
            }
            // Only overflow can occur here, since a non-zero integer's exponent is never negative.
            if ((exponent > 62))
            {
                java.sql.SQLException overflow = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw overflow;
            }
            sbyte[] result = new sbyte[(digitCount + 1)];
            result[0] = ((sbyte)(exponent));
            System.Array.Copy(((System.Array)(hundreds)), 0, ((System.Array)(result)), 1, digitCount);
            return _toLnxFmt(result, (positive != 0));
        }
        
        public static sbyte[] toBytes(short value)
        {
            return toBytes(((long)(value)));
        }
        
        public static sbyte[] toBytes(bool value)
        {
            if ((value == true))
            {
                return toBytes(1L);
            }
            return toBytes(0L);
        }
        
        public static float toFloat(sbyte[] bytes)
        {
            return ((float)(toDouble(bytes)));
        }
        
        /// @throws java.sql.SQLException
        public virtual System.String toFormattedText(System.String format, System.String language)
        {
            // Passes the bytes, format pattern and language to the library's lnxnfn and returns
            // its text as it is.
            return _getLnxLib().lnxnfn(((Datum)this).shareBytes(), format, language);
        }
        
        /// @throws java.sql.SQLException
        public static int toInt(sbyte[] bytes)
        {
            // Infinities throw at once. Otherwise the library renders the value as text, the text
            // is parsed as a double, and the range test described on the static constructor
            // rejects anything outside int before doubleToInt converts it.
            if ((_isInf(bytes) == true))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            System.String text;
            if ((drvType == null))
            {
                text = _slnxlib.lnxnuc(bytes, INT_MAX, null);
            }
            else
            {
                text = _slnxlib.lnxnuc(bytes, INT_MAX, LANGID);
            }
            double number = java.lang.Double.valueOf(text).doubleValue();
            if ((((float)(number)) > FLOAT_MAX_INT) || (((float)(number)) < FLOAT_MIN_INT) || ((number > DOUBLE_MAX_INT) 
                        && (number <= DOUBLE_MAX_INT_2)) || ((number < DOUBLE_MIN_INT) 
                        && (number >= DOUBLE_MIN_INT_2)))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            return com.ms.vjsharp.util.Utilities.doubleToInt(number);
        }
        
        /// @throws java.sql.SQLException
        public override object toJdbc()
        {
            // An infinity makes bigDecimalValue throw; the exception is caught and a new
            // SQLException with the same message is returned as the result object rather than
            // thrown, so the result is either a BigDecimal or an SQLException.
            try
            {
                return bigDecimalValue();
            }
            catch (java.sql.SQLException caught)
            {
                java.sql.SQLException error = new java.sql.SQLException(((java.lang.Throwable)caught).getMessage());
                return error;
            }
        }
        
        /// @throws java.sql.SQLException
        public static long toLong(sbyte[] bytes)
        {
            // Zero returns 0 at once. Infinities and values whose bytes compare above MAX_LONG or
            // below MIN_LONG throw SQLException, and only values inside that range reach the
            // library's lnxsni.
            if ((_isZero(bytes) == true))
            {
                return 0L;
            }
            if (((_isInf(bytes) == true) 
                        || ((Datum.compareBytes(bytes, MAX_LONG) > 0) 
                        || (Datum.compareBytes(bytes, MIN_LONG) < 0))))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            return _getLnxLib().lnxsni(bytes);
        }
        
        /// @throws java.sql.SQLException
        public static short toShort(sbyte[] bytes)
        {
            // Same pattern as toByte, with the bounds -32768 to 32767.
            long value = 0L;
            value = toLong(bytes);
            if (((value > 32767L) 
                        || (value < -32768L)))
            {
                java.sql.SQLException error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)(3)));
                throw error;
            }
            return ((short)(value));
        }
        
        /// <summary>
        /// Prints the value as plain decimal text with no exponent: the first base-100 digit
        /// without a leading zero, later ones as two characters, zero pairs after the last digit as
        /// "00", and for a fraction a final digit without its trailing zero. The char buffer is
        /// sized for the longest case and only the written part is returned.
        /// </summary>
        public static System.String toString(sbyte[] bytes)
        {
            int position = 0;
            if ((_isZero(bytes) == true))
            {
                return "0";
            }
            java.lang.Double infinity;
            if ((_isPosInf(bytes) == true))
            {
                infinity = new java.lang.Double(Double.PositiveInfinity);
                return infinity.ToString();
            }
            if ((_isNegInf(bytes) == true))
            {
                infinity = new java.lang.Double(Double.NegativeInfinity);
                return infinity.ToString();
            }
            sbyte[] digits = _fromLnxFmt(bytes);
            int exponent = digits[0];
            int digitCount = (digits.Length - 1);
            // trailingPairs is the count of zero pairs after the last stored digit, and 0 or more
            // means an integer; 1200, [1, 12], gives 1.
            int trailingPairs = (exponent - (digitCount - 1));
            int length;
            // Buffer sizes, each with a slot for the sign: an integer needs two characters per
            // pair, a number with integer and fraction parts its digits plus the point, and a
            // value below 1 the "0.", the leading zero pairs and the digits.
            if ((trailingPairs >= 0))
            {
                length = ((2 * (exponent + 1)) 
                            + 1);
            }
            else
            {
                if ((exponent >= 0))
                {
                    length = (2 * (digitCount + 1));
                }
                else
                {
                    length = ((2 * (digitCount - exponent)) 
                                + 3);
                }
            }
            char[] chars = new char[length];
            if ((_isPositive(bytes) == false))
            {
                chars[position++] = '-';
            }
            int index;
            if ((trailingPairs >= 0))
            {
                // Integer case: 12345, [2, 1, 23, 45], writes "1", "23", "45", and the exponent,
                // lowered once per later digit, ends at 0; for 1200 it stays 1 and adds one "00".
                position = (position + _byteToChars(digits[1], chars, position));
                index = 2;
                for (; (index <= digitCount); index = (index + 1))
                {
                    _byteTo2Chars(digits[index], chars, position);
                    position = (position + 2);
                    exponent = (exponent - 1);
                }
                if ((exponent > 0))
                {
                    for (; (exponent > 0); exponent = (exponent - 1))
                    {
                        chars[position++] = '0';
                        chars[position++] = '0';
                    }
                }
            }
            else
            {
                // pointPairs is exponent + 1, the count of digits before the point. For 123.45,
                // [1, 1, 23, 45], it is 2: "1", "23", the point, then the last digit 45.
                int pointPairs = (digitCount + trailingPairs);
                if ((pointPairs > 0))
                {
                    position = (position + _byteToChars(digits[1], chars, position));
                    if ((pointPairs == 1))
                    {
                        chars[position++] = '.';
                    }
                    index = 2;
                    for (; (index < digitCount); index = (index + 1))
                    {
                        _byteTo2Chars(digits[index], chars, position);
                        position = (position + 2);
                        if ((pointPairs == index))
                        {
                            chars[position++] = '.';
                        }
                    }
                    // The last fraction digit loses a trailing zero: 12.5 stores 50 last and
                    // prints "12.5", not "12.50", while a last digit of 5 still prints as "05".
                    if (((digits[index] % 10) 
                                == 0))
                    {
                        position = (position + _byteToChars(((sbyte)((digits[index] / 10))), chars, position));
                    }
                    else
                    {
                        _byteTo2Chars(digits[index], chars, position);
                        position = (position + 2);
                    }
                }
                else
                {
                    // Below 1: "0.", one "00" per missing leading pair, then the digits; 0.0012,
                    // [-2, 12], prints "0.0012" and 0.05, [-1, 5], prints "0.05".
                    chars[position++] = '0';
                    chars[position++] = '.';
                    for (; (pointPairs < 0); pointPairs = (pointPairs + 1))
                    {
                        chars[position++] = '0';
                        chars[position++] = '0';
                    }
                    index = 1;
                    for (; (index < digitCount); index = (index + 1))
                    {
                        _byteTo2Chars(digits[index], chars, position);
                        position = (position + 2);
                    }
                    if (((digits[index] % 10) 
                                == 0))
                    {
                        position = (position + _byteToChars(((sbyte)((digits[index] / 10))), chars, position));
                    }
                    else
                    {
                        _byteTo2Chars(digits[index], chars, position);
                        position = (position + 2);
                    }
                }
            }
            return new System.String(chars, 0, position);
        }
        
        /// @throws java.sql.SQLException
        public virtual System.String toText(int length, System.String language)
        {
            // Unlike toInt, passes the caller's length and language to lnxnuc.
            return _getLnxLib().lnxnuc(((Datum)this).shareBytes(), length, language);
        }
        
        /// @throws java.sql.SQLException
        public virtual NUMBER truncate(int decimals)
        {
            NUMBER result = new NUMBER(_getLnxLib().lnxtru(((Datum)this).shareBytes(), decimals));
            return result;
        }
        
        public static NUMBER zero()
        {
            NUMBER result = new NUMBER(_makeZero());
            return result;
        }
        
        /// <summary>
        /// The character code of '0'; adding a digit value to it gives that digit's character.
        /// </summary>
        private const int CHARACTER_ZERO = 48;
        
        /// <summary>
        /// Factor applied to a BigInteger's bit length in toBytes(BigInteger) to estimate its
        /// base-100 exponent before the exact check.
        /// </summary>
        private const double BIGRATIO = 0.1505149978319906;
        
        /// <summary>
        /// Size of the digit buffer in toBytes(string, int) and of the groups array in the two
        /// big-number encoders, whose index 21 is the lowest group.
        /// </summary>
        private const int BIGLENMAX = 22;
        
        private const sbyte BYTE_MAX_VALUE = 127;
        
        private const sbyte BYTE_MIN_VALUE = -128;
        
        private const short SHORT_MAX_VALUE = 32767;
        
        private const short SHORT_MIN_VALUE = -32768;
        
        public const sbyte LNXM_NUM = 22;
        
        /// <summary>
        /// With LNXMXFMT forms the 193 that _toLnxFmt adds to the exponent; this bit is also what
        /// _isPositive reads.
        /// </summary>
        public const int LNXSGNBT = 128;
        
        public const sbyte LNXDIGS = 20;
        
        public const sbyte LNXEXPBS = 64;
        
        public const double ORANUM_FBASE = 100;
        
        /// <summary>
        /// Radix of the stored digits; a digit reaching it during rounding carries into the next
        /// one.
        /// </summary>
        public const int LNXBASE = 100;
        
        public const sbyte IEEE_DBL_DIG = 15;
        
        private const sbyte IEEE_FLT_DIG = 6;
        
        public const int LNXEXPMX = 127;
        
        public const int LNXEXPMN = 0;
        
        /// <summary>
        /// Most significant decimal characters toBytes(string, int) keeps before rounding on the
        /// next one.
        /// </summary>
        public const int LNXMXOUT = 40;
        
        public const int LNXMXFMT = 64;
        
        private const sbyte DIGEND = 21;
        
        private const sbyte ODIGEND = 9;
        
        /// <summary>
        /// Three base-100 digits for each base-1000000 group, times 22 groups.
        /// </summary>
        private const int HUNDIGMAX = 66;
        
        /// <summary>
        /// Size of magnitudeBytes; a longer magnitude throws before it is copied.
        /// </summary>
        private const int BIGINTARRAYMAX = 54;
        
        /// <summary>
        /// PI, E and LN10 are filled by the static constructor and wrapped by pi(), e() and ln10().
        /// </summary>
        private static readonly sbyte[] PI;
        
        private static readonly sbyte[] E;
        
        private static readonly sbyte[] LN10;
        
        /// <summary>
        /// Library read directly by toInt and returned by _getLnxLib when drvType is set.
        /// </summary>
        private static LnxLib _slnxlib;
        
        /// <summary>
        /// Cache filled on the first _getThinLib call.
        /// </summary>
        private static LnxLib _thinlib;
        
        // Value lost; no caller determines it.
        private static readonly java.math.BigDecimal BIGDEC_NEGZERO;
        
        /// <summary>
        /// Returned by toBigDecimal for every encoded zero.
        /// </summary>
        private static readonly java.math.BigDecimal BIGDEC_ZERO;

        /// <summary>
        /// Comparison point in the decimal exponent search of toBytes(BigDecimal).
        /// </summary>
        private static readonly java.math.BigDecimal BIGDEC_ONE;

        /// <summary>
        /// Returned by toBigInteger for zero and for values below 1 in magnitude.
        /// </summary>
        private static readonly java.math.BigInteger BIGINT_ZERO;

        /// <summary>
        /// Base raised to powers in toBigInteger and toBytes(BigInteger).
        /// </summary>
        private static readonly java.math.BigInteger BIGINT_HUND;

        // Value lost; no caller determines it.
        private static int DBL_MAX;

        // Value lost; no caller determines it.
        private static int INT_MAX;

        private static float FLOAT_MAX_INT;

        private static float FLOAT_MIN_INT;

        private static double DOUBLE_MAX_INT;

        private static double DOUBLE_MIN_INT;

        private static double DOUBLE_MAX_INT_2;
        
        private static double DOUBLE_MIN_INT_2;
        
        // The initializer was lost. Set, it picks LnxLibServer, the library of a driver running
        // inside the database (kprb), which getConnectionInstance refuses; so it stays null and
        // LnxLibThin serves every NUMBER the thin driver reads.
        private static object drvType;
        
        // Value lost; no caller determines it.
        private static System.String LANGID;
    }
}
