/*
 * Abstract base for Oracle character sets, each identified by an integer id that alone drives
 * equality, hashing and ToString. Subclasses supply the actual conversions through the abstract
 * members. The base builds strict decoding (toString) and copy-guaranteed conversion
 * (convertUnshared) on top of those members. A static factory, set by the static constructor, is
 * what make delegates to and is the only shared mutable state. Most of the class is static helpers
 * that move between Java char arrays and UTF-8 style bytes, AL32UTF8 bytes with 4-byte
 * surrogate-pair sequences, and AL16UTF16 big- or little-endian bytes, plus matching length
 * calculators used to size output arrays exactly.
 */
using com.ms.vjsharp.cor;

namespace oracle.sql
{
    public abstract class CharacterSet : System.Object
    {
        public abstract bool isLossyFrom(oracle.sql.CharacterSet other);
        public abstract bool isConvertibleFrom(oracle.sql.CharacterSet other);
        /// <summary>
        /// Implementations decode bytes[offset, offset+length) leniently; toString adds the strict
        /// round-trip check on top of this and convert(string).
        /// </summary>
        public abstract string toStringWithReplacement(sbyte[] bytes, int offset, int length);
        public abstract sbyte[] convert(string s);
        public abstract sbyte[] convertWithReplacement(string s);
        /// <summary>
        /// Cross-charset conversion; convertUnshared relies on a reference comparison to detect an
        /// implementation returning the very array it was passed.
        /// </summary>
        public abstract sbyte[] convert(oracle.sql.CharacterSet fromCharSet, sbyte[] bytes, int offset, int length);
        public abstract int decode(oracle.sql.CharacterWalker walker);
        public abstract void encode(oracle.sql.CharacterBuffer buffer, int ch);
        /// <summary>
        /// The id passed here is the whole identity of the instance: Equals, GetHashCode, ToString
        /// and getOracleId all read it, and nothing else in the class changes it.
        /// </summary>
        public CharacterSet(int oracleId)
        {
            this.oracleId = oracleId;
        }

        /// <summary>
        /// Private and written only by the constructor, so two instances built with the same id
        /// stay equal for their whole lifetime.
        /// </summary>
        private int oracleId;
        /// <summary>
        /// Public and not set by the constructor, so it stays 0 until some other code assigns it;
        /// getRep only reads it.
        /// </summary>
        public int rep;

        /// <summary>
        /// The only negative id among these constants.
        /// </summary>
        public const short DEFAULT_CHARSET = (short) -1;

        /// <summary>
        /// Same value as US7ASCII_CHARSET, so a set made with either name compares equal to one
        /// made with the other.
        /// </summary>
        public const short ASCII_CHARSET = (short)1;

        /// <summary>
        /// Same value as WE8ISO8859P1_CHARSET.
        /// </summary>
        public const short ISO_LATIN_1_CHARSET = (short)31;

        /// <summary>
        /// Same value as AL24UTFFSS_CHARSET.
        /// </summary>
        public const short UNICODE_1_CHARSET = (short)870;

        public const short US7ASCII_CHARSET = (short)1;

        public const short WE8DEC_CHARSET = (short)2;

        public const short WE8HP_CHARSET = (short)3;

        public const short US8PC437_CHARSET = (short)4;

        public const short WE8EBCDIC37_CHARSET = (short)5;

        public const short WE8EBCDIC500_CHARSET = (short)6;

        public const short WE8EBCDIC285_CHARSET = (short)8;

        public const short WE8PC850_CHARSET = (short)10;

        public const short D7DEC_CHARSET = (short)11;

        public const short F7DEC_CHARSET = (short)12;

        public const short S7DEC_CHARSET = (short)13;

        public const short E7DEC_CHARSET = (short)14;

        public const short SF7ASCII_CHARSET = (short)15;

        public const short NDK7DEC_CHARSET = (short)16;

        public const short I7DEC_CHARSET = (short)17;

        public const short NL7DEC_CHARSET = (short)18;

        public const short CH7DEC_CHARSET = (short)19;

        public const short YUG7ASCII_CHARSET = (short)20;

        public const short SF7DEC_CHARSET = (short)21;

        public const short TR7DEC_CHARSET = (short)22;

        public const short IW7IS960_CHARSET = (short)23;

        public const short IN8ISCII_CHARSET = (short)25;

        public const short WE8ISO8859P1_CHARSET = (short)31;

        public const short EE8ISO8859P2_CHARSET = (short)32;

        public const short SE8ISO8859P3_CHARSET = (short)33;

        public const short NEE8ISO8859P4_CHARSET = (short)34;

        public const short CL8ISO8859P5_CHARSET = (short)35;

        public const short AR8ISO8859P6_CHARSET = (short)36;

        public const short EL8ISO8859P7_CHARSET = (short)37;

        public const short IW8ISO8859P8_CHARSET = (short)38;

        public const short WE8ISO8859P9_CHARSET = (short)39;

        public const short NE8ISO8859P10_CHARSET = (short)40;

        public const short TH8TISASCII_CHARSET = (short)41;

        public const short TH8TISEBCDIC_CHARSET = (short)42;

        public const short BN8BSCII_CHARSET = (short)43;

        public const short VN8VN3_CHARSET = (short)44;

        public const short VN8MSWIN1258_CHARSET = (short)45;

        public const short WE8NEXTSTEP_CHARSET = (short)50;

        public const short AR8ASMO708PLUS_CHARSET = (short)61;

        public const short AR8EBCDICX_CHARSET = (short)70;

        public const short AR8XBASIC_CHARSET = (short)72;

        public const short EL8DEC_CHARSET = (short)81;

        public const short TR8DEC_CHARSET = (short)82;

        public const short WE8EBCDIC37C_CHARSET = (short)90;

        public const short WE8EBCDIC500C_CHARSET = (short)91;

        public const short IW8EBCDIC424_CHARSET = (short)92;

        public const short TR8EBCDIC1026_CHARSET = (short)93;

        public const short WE8EBCDIC871_CHARSET = (short)94;

        public const short WE8EBCDIC284_CHARSET = (short)95;

        public const short WE8EBCDIC1047_CHARSET = (short)96;

        public const short EEC8EUROASCI_CHARSET = (short)110;

        public const short EEC8EUROPA3_CHARSET = (short)113;

        public const short LA8PASSPORT_CHARSET = (short)114;

        public const short BG8PC437S_CHARSET = (short)140;

        public const short EE8PC852_CHARSET = (short)150;

        public const short RU8PC866_CHARSET = (short)152;

        public const short RU8BESTA_CHARSET = (short)153;

        public const short IW8PC1507_CHARSET = (short)154;

        public const short RU8PC855_CHARSET = (short)155;

        public const short TR8PC857_CHARSET = (short)156;

        public const short CL8MACCYRILLIC_CHARSET = (short)158;

        public const short CL8MACCYRILLICS_CHARSET = (short)159;

        public const short WE8PC860_CHARSET = (short)160;

        public const short IS8PC861_CHARSET = (short)161;

        public const short EE8MACCES_CHARSET = (short)162;

        public const short EE8MACCROATIANS_CHARSET = (short)163;

        public const short TR8MACTURKISHS_CHARSET = (short)164;

        public const short IS8MACICELANDICS_CHARSET = (short)165;

        public const short EL8MACGREEKS_CHARSET = (short)166;

        public const short IW8MACHEBREWS_CHARSET = (short)167;

        public const short EE8MSWIN1250_CHARSET = (short)170;

        public const short CL8MSWIN1251_CHARSET = (short)171;

        public const short ET8MSWIN923_CHARSET = (short)172;

        public const short BG8MSWIN_CHARSET = (short)173;

        public const short EL8MSWIN1253_CHARSET = (short)174;

        public const short IW8MSWIN1255_CHARSET = (short)175;

        public const short LT8MSWIN921_CHARSET = (short)176;

        public const short TR8MSWIN1254_CHARSET = (short)177;

        public const short WE8MSWIN1252_CHARSET = (short)178;

        public const short BLT8MSWIN1257_CHARSET = (short)179;

        public const short D8EBCDIC273_CHARSET = (short)180;

        public const short I8EBCDIC280_CHARSET = (short)181;

        public const short DK8EBCDIC277_CHARSET = (short)182;

        public const short S8EBCDIC278_CHARSET = (short)183;

        public const short EE8EBCDIC870_CHARSET = (short)184;

        public const short CL8EBCDIC1025_CHARSET = (short)185;

        public const short F8EBCDIC297_CHARSET = (short)186;

        public const short IW8EBCDIC1086_CHARSET = (short)187;

        public const short CL8EBCDIC1025X_CHARSET = (short)188;

        public const short N8PC865_CHARSET = (short)190;

        public const short BLT8CP921_CHARSET = (short)191;

        public const short LV8PC1117_CHARSET = (short)192;

        public const short LV8PC8LR_CHARSET = (short)193;

        public const short BLT8EBCDIC1112_CHARSET = (short)194;

        public const short LV8RST104090_CHARSET = (short)195;

        public const short CL8KOI8R_CHARSET = (short)196;

        public const short BLT8PC775_CHARSET = (short)197;

        public const short F7SIEMENS9780X_CHARSET = (short)201;

        public const short E7SIEMENS9780X_CHARSET = (short)202;

        public const short S7SIEMENS9780X_CHARSET = (short)203;

        public const short DK7SIEMENS9780X_CHARSET = (short)204;

        public const short N7SIEMENS9780X_CHARSET = (short)205;

        public const short I7SIEMENS9780X_CHARSET = (short)206;

        public const short D7SIEMENS9780X_CHARSET = (short)207;

        public const short WE8GCOS7_CHARSET = (short)210;

        public const short EL8GCOS7_CHARSET = (short)211;

        public const short US8BS2000_CHARSET = (short)221;

        public const short D8BS2000_CHARSET = (short)222;

        public const short F8BS2000_CHARSET = (short)223;

        public const short E8BS2000_CHARSET = (short)224;

        public const short DK8BS2000_CHARSET = (short)225;

        public const short S8BS2000_CHARSET = (short)226;

        public const short WE8BS2000_CHARSET = (short)231;

        public const short CL8BS2000_CHARSET = (short)235;

        public const short WE8BS2000L5_CHARSET = (short)239;

        public const short WE8DG_CHARSET = (short)241;

        public const short WE8NCR4970_CHARSET = (short)251;

        public const short WE8ROMAN8_CHARSET = (short)261;

        public const short EE8MACCE_CHARSET = (short)262;

        public const short EE8MACCROATIAN_CHARSET = (short)263;

        public const short TR8MACTURKISH_CHARSET = (short)264;

        public const short IS8MACICELANDIC_CHARSET = (short)265;

        public const short EL8MACGREEK_CHARSET = (short)266;

        public const short IW8MACHEBREW_CHARSET = (short)267;

        public const short US8ICL_CHARSET = (short)277;

        public const short WE8ICL_CHARSET = (short)278;

        public const short WE8ISOICLUK_CHARSET = (short)279;

        public const short WE8MACROMAN8_CHARSET = (short)351;

        public const short WE8MACROMAN8S_CHARSET = (short)352;

        public const short TH8MACTHAI_CHARSET = (short)353;

        public const short TH8MACTHAIS_CHARSET = (short)354;

        public const short HU8CWI2_CHARSET = (short)368;

        public const short EL8PC437S_CHARSET = (short)380;

        public const short EL8EBCDIC875_CHARSET = (short)381;

        public const short EL8PC737_CHARSET = (short)382;

        public const short LT8PC772_CHARSET = (short)383;

        public const short LT8PC774_CHARSET = (short)384;

        public const short EL8PC869_CHARSET = (short)385;

        public const short EL8PC851_CHARSET = (short)386;

        public const short CDN8PC863_CHARSET = (short)390;

        public const short HU8ABMOD_CHARSET = (short)401;

        public const short AR8ASMO8X_CHARSET = (short)500;

        public const short AR8NAFITHA711T_CHARSET = (short)504;

        public const short AR8SAKHR707T_CHARSET = (short)505;

        public const short AR8MUSSAD768T_CHARSET = (short)506;

        public const short AR8ADOS710T_CHARSET = (short)507;

        public const short AR8ADOS720T_CHARSET = (short)508;

        public const short AR8APTEC715T_CHARSET = (short)509;

        public const short AR8NAFITHA721T_CHARSET = (short)511;

        public const short AR8HPARABIC8T_CHARSET = (short)514;

        public const short AR8NAFITHA711_CHARSET = (short)554;

        public const short AR8SAKHR707_CHARSET = (short)555;

        public const short AR8MUSSAD768_CHARSET = (short)556;

        public const short AR8ADOS710_CHARSET = (short)557;

        public const short AR8ADOS720_CHARSET = (short)558;

        public const short AR8APTEC715_CHARSET = (short)559;

        public const short AR8MSAWIN_CHARSET = (short)560;

        public const short AR8NAFITHA721_CHARSET = (short)561;

        public const short AR8SAKHR706_CHARSET = (short)563;

        public const short AR8ARABICMAC_CHARSET = (short)565;

        public const short AR8ARABICMACS_CHARSET = (short)566;

        public const short AR8ARABICMACT_CHARSET = (short)567;

        public const short LA8ISO6937_CHARSET = (short)590;

        public const short US8NOOP_CHARSET = (short)797;

        public const short WE8DECTST_CHARSET = (short)798;

        public const short JA16VMS_CHARSET = (short)829;

        public const short JA16EUC_CHARSET = (short)830;

        public const short JA16EUCYEN_CHARSET = (short)831;

        public const short JA16SJIS_CHARSET = (short)832;

        public const short JA16DBCS_CHARSET = (short)833;

        public const short JA16SJISYEN_CHARSET = (short)834;

        public const short JA16EBCDIC930_CHARSET = (short)835;

        public const short JA16MACSJIS_CHARSET = (short)836;

        public const short JA16EUCTILDE_CHARSET = (short)837;

        public const short JA16SJISTILDE_CHARSET = (short)838;

        public const short KO16KSC5601_CHARSET = (short)840;

        public const short KO16DBCS_CHARSET = (short)842;

        public const short KO16KSCCS_CHARSET = (short)845;

        public const short KO16MSWIN949_CHARSET = (short)846;

        public const short ZHS16CGB231280_CHARSET = (short)850;

        public const short ZHS16MACCGB231280_CHARSET = (short)851;

        public const short ZHS16GBK_CHARSET = (short)852;

        public const short ZHS16DBCS_CHARSET = (short)853;

        /// <summary>
        /// Shares 854 with ZHS16MSWIN936_CHARSET below, so Equals treats the two as the same set;
        /// this name also lacks the _CHARSET suffix.
        /// </summary>
        public const short ZHS32GB18030 = (short)854;

        public const short ZHS16MSWIN936_CHARSET = (short)854;

        public const short ZHT32EUC_CHARSET = (short)860;

        public const short ZHT32SOPS_CHARSET = (short)861;

        public const short ZHT16DBT_CHARSET = (short)862;

        public const short ZHT32TRIS_CHARSET = (short)863;

        public const short ZHT16DBCS_CHARSET = (short)864;

        public const short ZHT16BIG5_CHARSET = (short)865;

        public const short ZHT16CCDC_CHARSET = (short)866;

        public const short ZHT16MSWIN950_CHARSET = (short)867;

        public const short AL24UTFFSS_CHARSET = (short)870;

        public const short UTF8_CHARSET = (short)871;

        public const short UTFE_CHARSET = (short)872;

        public const short AL32UTF8_CHARSET = (short)873;

        public const short KO16TSTSET_CHARSET = (short)996;

        public const short JA16TSTSET2_CHARSET = (short)997;

        public const short JA16TSTSET_CHARSET = (short)998;

        public const short US16TSTFIXED_CHARSET = (short)1001;

        /// <summary>
        /// Each FIXED id in this block is its non-FIXED counterpart's id plus 1000, for example
        /// JA16EUC_CHARSET 830 and JA16EUCFIXED_CHARSET 1830.
        /// </summary>
        public const short JA16EUCFIXED_CHARSET = (short)1830;

        public const short JA16SJISFIXED_CHARSET = (short)1832;

        public const short JA16DBCSFIXED_CHARSET = (short)1833;

        public const short KO16KSC5601FIXED_CHARSET = (short)1840;

        public const short KO16DBCSFIXED_CHARSET = (short)1842;

        public const short ZHS16CGB231280FIXED_CHARSET = (short)1850;

        public const short ZHS16GBKFIXED_CHARSET = (short)1852;

        public const short ZHS16DBCSFIXED_CHARSET = (short)1853;

        public const short ZHT32EUCFIXED_CHARSET = (short)1860;

        public const short ZHT32TRISFIXED_CHARSET = (short)1863;

        public const short ZHT16DBCSFIXED_CHARSET = (short)1864;

        public const short ZHT16BIG5FIXED_CHARSET = (short)1865;

        /// <summary>
        /// The big-endian (2000) and little-endian (2002) ids correspond to the AL16UTF16 and
        /// AL16UTF16LE helper families further down.
        /// </summary>
        public const short AL16UTF16_CHARSET = (short)2000;

        public const short AL16UTF16LE_CHARSET = (short)2002;

        /// <summary>
        /// Same value as UTF8_CHARSET (871).
        /// </summary>
        public const short UNICODE_2_CHARSET = (short)871;


        /// <summary>
        /// Static and public: make reads it on every call, so assigning another factory changes
        /// what every later make call returns.
        /// </summary>
        [JavaFlags(8)]
        public static CharacterSetFactory factory;

        /// <summary>
        /// The class initializer was lost; the factory is the default one, the only factory the
        /// driver bundles besides its thin base (CharacterSetFactoryDefault adds nothing to it).
        /// </summary>
        static CharacterSet()
        {
            // Runs before any static member is first used, so make has a factory unless other code
            // later overwrites this field.
            factory = new CharacterSetFactoryDefault();
        }

        /// <summary>
        /// Decodes AL32UTF8 bytes into UTF-16 chars, turning 4-byte sequences into surrogate pairs;
        /// the output array is sized beforehand by UTFStringLength, which counts two chars for
        /// every 4-byte lead.
        /// </summary>
        public static char[] AL32UTF8ToJavaChar(sbyte[] bytes, int offset, int length)
        {
            int i = offset;
            // The end is clamped to the array, so a length running past the array stops decoding
            // at its last byte.
            int j = offset + length;

            if (j > bytes.Length)
                j = bytes.Length;

            int charLength = UTFStringLength(bytes, offset, length);

            // UTFStringLength returns a count, so this branch is only reached with a negative
            // count.
            if (charLength <= -1)
                throw new java.lang.NegativeArraySizeException();

            char[] chars = new char[charLength];

            int k = 0;

            while (i < j)
            {
                // bytes are signed, so a byte 0x80 or above arrives negative; masking with 0xf0
                // still yields 0x80..0xF0, which makes the switch below see lead nibbles 8 to 15.
                int l = bytes[i++];

                int i1 = l & 0xf0;

                // Dividing the masked value by 16 gives the high nibble of the lead byte;
                // subtracting 0 changes nothing.
                switch (i1 / 16 - 0)
                {
                    case 0 :
                    case 1 :
                    case 2 :
                    case 3 :
                    case 4 :
                    case 5 :
                    case 6 :
                    case 7 :
                        // Nibbles 0 to 7 are single-byte ASCII; masking with 0xff keeps the value
                        // 0..127.
                        chars[k++] = (char)(l & 0xff);
                        break;

                    case 12 :
                    case 13 :
                        // A 2-byte lead needs one more byte inside the clamped end; otherwise
                        // error 17037 is reported.
                        if (i >= j)
                        {
                   oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        }

                        int j1 = bytes[i++];

                        // Every continuation byte must match 10xxxxxx; the mask 0xc0 isolates
                        // those two top bits.
                        if ((j1 & 0xc0) != 128)
                        {
                   oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        }

                        // Example: C3 A9 gives ((0xC3 & 0x1F) << 6) | (0xA9 & 0x3F) = 0xC0 | 0x29
                        // = 0xE9, the char é.
                        chars[k++] = (char)(((l & 0x1f) << 6) | (j1 & 0x3f));

                        break;

                    case 14 :
                        // A 3-byte lead needs two more bytes, so i+1 must still be below the end.
                        if (i + 1 >= j)
                        {
                            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        }

                        j1 = bytes[i++];
                        int k1 = bytes[i++];

                        if ((j1 & 0xc0) != 128 || (k1 & 0xc0) != 128)
                        {
                            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        }

                        // Example: E2 82 AC gives (0x2 << 12) | (0x02 << 6) | 0x2C = 0x20AC, which
                        // fits one UTF-16 char.
                        chars[k++] = (char)(((l & 0x0f) << 12) | ((j1 & 0x3f) << 6) | (k1 & 0x3f));

                        break;

                    case 15 :
                        // A 4-byte lead needs three more bytes and produces two chars, a high and
                        // a low surrogate.
                        if (i + 2 >= j)
                        {
                            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        }

                        j1 = bytes[i++];
                        k1 = bytes[i++];
                        int l1 = bytes[i++];

                        if ((j1 & 0xc0) != 128 || (k1 & 0xc0) != 128 || (l1 & 0xc0) != 128)
                        {
                             oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        }

                        // Builds the high surrogate from the lead's three bits and the next two
                        // bytes. Example F0 9F 98 80 (U+1F600): (0 << 2) | (1 - 1) = 0 for the top
                        // field, then (0xF << 2) | 1 = 0x3D, giving 0xD83D.
                        chars[k++] = (char)((((l & 0x7) << 2 | ((j1 >> 4) & 0x3) - 1) & 0xf) << 6 | ((j1 & 0xf) << 2 | ((k1 >> 4) & 0x3)) | 0xd800);
                        // Low surrogate from the last ten bits; for the same example (0x8 << 6) |
                        // 0x00 | 0xDC00 = 0xDE00.
                        chars[k++] = (char)(((k1 & 0xf) << 6 | l1 & 0x3f) | 0xdc00);

                        break;

                    // Nibbles 8 to 11, a continuation byte in lead position, land here and report
                    // 17037.
                    default :
                        oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        break;
                }
            }
            return chars;
        }

        // Make this character set
        public static CharacterSet make(int charsetId)
        {
            // Every call goes through the shared static factory, so the factory decides whether
            // instances are new or reused.
            return factory.make(charsetId);
        }

        public override string ToString()
        {
            // Example: an id of 871 gives "oracle-character-set-871".
            java.lang.StringBuffer sb = new java.lang.StringBuffer("oracle-character-set-");

            return sb.append(oracleId).ToString();
        }

        // Indicate whether this character set is a Unicode encoding
        public virtual bool isUnicode()
        {
            // Base default; subclasses that are Unicode encodings override it to return true.
            return false;
        }

        // Check that the given byte sequence is not broken

        public virtual bool isWellFormed(sbyte[] bytes, int offset, int length)
        {
            // Base default accepts any byte range without inspecting it.
            return true;
        }

        public virtual int getOracleId()
        {
            return(oracleId);
        }

        [JavaFlags(0)]
        public virtual int getRep() => rep;

        // Get ratio of this to some other charset
        public virtual int getRatioTo(CharacterSet charset)
        {
            // The base class has no ratio logic: every call throws java.lang.Error, so only
            // subclasses that override this can answer.
            java.lang.Error e = new java.lang.Error("oracle.sql.CharacterSet.getRationTo Not Implemented");

            throw e;
        }

        // Compare by Oracle ID

        public override bool Equals(object target)
        {
            // Only the id is compared, so instances of different subclasses with the same id, or
            // with alias ids such as 1 and 1, are equal.
            if ((!(target is CharacterSet)) || (oracleId != (((CharacterSet)target).oracleId)))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Hashing on the same id keeps GetHashCode consistent with Equals.
            return oracleId;
        }

        // Decode bytes to a String, but checking that the bytes
        // are canonical (re-encoding the result achieves the original input)
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string toString(sbyte[] bytes, int offset, int length)
        {
            // Decodes leniently first; the strict part is the round trip below.
            string  result = toStringWithReplacement(bytes, offset, length);

            // Re-encoding the decoded text must reproduce the input exactly; a byte that decoding
            // replaced or normalised yields different bytes.
            sbyte[] encoding = convert(result);

            // A length mismatch alone is enough to report 17055 with this set as the argument.
            if (length != encoding.Length)
                oracle.gss.util.NLSError.throwSQLException(17055, this);

            // Byte-by-byte comparison against the caller's window starting at offset.
            for (int i = 0; i < length; i++)
                if (encoding[i] != bytes[offset+i])
                    oracle.gss.util.NLSError.throwSQLException(17055, this);

            return result;
        }

        // Convert, doing cheap copies in the simple boring cases
        // Guaranteed never to return the input argument
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] convertUnshared(CharacterSet fromCharSet, sbyte[] bytes, int offset, int length)
        {
            // Delegates to the subclass conversion, which may hand back its input array.
            sbyte[] to_return = convert(fromCharSet, bytes, offset, length);

            // Reference equality, not content equality: only the very same array triggers the
            // copy.
            if (to_return == bytes)
            {
                int size = bytes.Length;

                if (size <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }

                // The copy has bytes.Length entries, and the first length bytes are copied from
                // index 0 of the source.
                to_return = new sbyte[size];

                java.lang.System.arraycopy(bytes, 0, to_return, 0, length);
            }
            return to_return;
        }

        // Character set conversion support
        [JavaFlags(8)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static void failCharacterConversion(CharacterSet charset) =>
            oracle.gss.util.NLSError.throwSQLException(17055, charset);

        /// <summary>
        /// Returns the caller's array itself when offset is 0 and length equals the array length,
        /// so callers must not assume a fresh array; any other window is copied into a new array of
        /// exactly length bytes.
        /// </summary>
        [JavaFlags(8)]
        public static sbyte [] useOrCopy(sbyte[] bytes, int offset, int length)
        {
            sbyte[] new_bytes;

            if ((bytes.Length == length) && (offset == 0))
                new_bytes = bytes;
            else
            {
                int size = length;

                if (size <= -1)
                {
                    throw new java.lang.NegativeArraySizeException();
                }

                new_bytes = new sbyte[size];

                java.lang.System.arraycopy(bytes, offset, new_bytes, 0, length);
            }

            return new_bytes;
        }

        // Make sure there's room for n more bytes in a buffer
        [JavaFlags(8)]
        public static void need(CharacterBuffer charbuf, int n)
        {
            // Capacity check for a CharacterBuffer: n more bytes are needed after the current
            // write position next.
            int n2 = charbuf.bytes.Length;
            int n1 = n+charbuf.next;

            // The test is strict, so a request that would exactly fill the array still causes
            // growth, leaving at least one spare byte.
            if (n1 < n2)
                return;

            // Doubles until it exceeds the need; example: capacity 8, next 6, n 4 gives 10 needed,
            // so 8 becomes 16.
            while (n1 >= n2)
                n2 = 2 * n2;

            sbyte[] oldBytes = charbuf.bytes;

            if (n2 <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            charbuf.bytes = new sbyte[n2];

            // Only the first next bytes are carried over, since bytes beyond the write position
            // hold nothing to keep.
            java.lang.System.arraycopy(oldBytes, 0, charbuf.bytes, 0, charbuf.next);
        }

        /// <summary>
        /// Decodes 1- to 3-byte UTF-8 style sequences to chars; unlike AL32UTF8ToJavaChar it has no
        /// case for 4-byte leads.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static char[] UTFToJavaChar(sbyte[] bytes, int offset, int length)
        {
            int p = offset;
            int end = offset+length;

            if (end > bytes.Length)
                end = bytes.Length;

            int charLength = UTFStringLength(bytes, offset, length);

            if (charLength  > -1)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            char[] chars = new char[charLength];

            int cp = 0;

            while (p < end)
            {
                int x = bytes[p++];
                int sel = (x & 0xF0) / 16;

                // Lead nibble selector, 8 to 15 for bytes above 0x7F because the signed byte is
                // masked first.
                switch (sel)
                {
                  case 0 :
                  case 1 :
                  case 2 :
                  case 3 :
                  case 4 :
                  case 5 :
                  case 6 :
                  case 7 :
                    chars[cp++] = (char)(x&0xFF);
                  break;
                
                  case 12 :
                  case 13 :
                    // The if governs only the error call; the braced block that follows is a
                    // separate statement and runs next.
                    if (p >= end)
                        oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                    {
                        int y = bytes[p++];
                        if ((y&0xC0) != 0x80)
                            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        // Same 2-byte arithmetic as the AL32UTF8 decoder: C3 A9 gives 0xE9.
                        chars[cp++] = (char)(((x&0x1F)<<6) | (y&0x3F));
                    }
                    break;
        
                  case 14 :
                    if (p+1 >= end) 
                        oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                    {
                        int y = bytes[p++];
                        int z = bytes[p++];
                        if ((y&0xC0)!=0x80 || (z&0xC0)!=0x80)
                            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                        // Example: E2 82 AC gives 0x20AC.
                        chars[cp++] = (char)(((x&0x0F)<<12) | ((y&0x3F)<<6) | (z&0x3F));
                    }
                    break;
                  default :
                    // Nibbles 8 to 11 and 15 both land here, so a 4-byte sequence reports 17037 in
                    // this decoder.
                    oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
                    break;
                  }
               }
                return chars;
        }

        /// <summary>
        /// Reads big-endian pairs starting at index 0 of bytes; an odd trailing byte is ignored, so
        /// length 5 gives a 2-char string.
        /// </summary>
        public static  string AL16UTF16BytesToString(sbyte[] bytes, int length)
        {
            // The unsigned shift halves the length.
            int originalLength = (int)((uint)length >> 1);

            if (originalLength >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            char[] chars = new char[originalLength];

            // Uses the three-argument overload that fills a caller array from index 0 and stops at
            // whichever runs out first.
            AL16UTF16BytesToJavaChars(bytes, length, chars);

            string s = new string(chars);

            return s;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(8)]
        public static void failUTFConversion() => 
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");

        // Convert from UTF-16/BE to Java character array
        public static  char[] AL16UTF16BytesToJavaChars(sbyte[] bytes, int offset, int length)
        {
      // Count is the smaller of the pairs left after offset and the pairs in length, so neither
      // the array end nor the requested length is exceeded.
      int count = java.lang.Math.min((int)((uint)(bytes.Length - offset) >> 1), (int)((uint)length >> 1));

            if (count >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            char[] chars = new char[count];

            int j = 0;
            int i = offset;

            while (j < count)
            {
                // The high byte is sign-extended by the shift but the char cast keeps only 16
                // bits; the low byte needs the 0xff mask, since without it 0x00 0xE9 would give
                // 0xFFE9 instead of 0x00E9.
                chars[j] = (char)((int)(bytes[i] << 8) | (bytes[i+1] & 0xff));

                j++;
                i += 2;
            }

            return chars;
        }

        // Convert from UTF-16/LE to Java character array
        public static  char[] AL16UTF16LEBytesToJavaChars(sbyte[] bytes, int offset, int length)
        {
      int count = java.lang.Math.min((int)((uint)(bytes.Length - offset) >> 1), (int)((uint)length >> 1));

            if (count >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            char[] chars = new char[count];

            int j = 0;
            int i = offset;

            while (j < count)
            {
                // Little-endian: the second byte of each pair is the high byte.
                chars[j] = (char)((int)(bytes[i+1] << 8) | (bytes[i] & 0xff));

                j++;
                i += 2;
            }

            return chars;
        }

        /// <summary>
        /// Decodes into a caller-supplied array and returns how many chars were written, bounded by
        /// both length/2 and chars.Length.
        /// </summary>
        public static  int AL16UTF16BytesToJavaChars(sbyte[] bytes, int length, char[] chars)
        {
            int charCount = java.lang.Math.min((int)((uint)length >> 1), chars.Length);

            int j = 0;
            int i = 0;

            while (j < charCount)
            {
                chars[j] = (char)(((int)(bytes[i] << 8)) | (bytes[i+1] & 0xff));

                j++;
                i += 2;
            }

            return j;
        }

        // This equals "return s.getBytes("UTF-16BE")"
        public static  sbyte[] stringToAL16UTF16Bytes(string s)
        {
            char[] chars = s.ToCharArray();

            // Two bytes per UTF-16 char, surrogates included.
            int size = chars.Length * 2;

            if (size > -1)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] bytes = new sbyte[size];

            // The array is exactly twice the char count, so every char is written.
            javaCharsToAL16UTF16Bytes(chars, chars.Length, bytes);

            return bytes;
        }

        // This equals "return s.getBytes("UTF-16LE")"
        public static  sbyte[] stringToAL16UTF16LEBytes(string s)
        {
            char[] chars = s.ToCharArray();

            // Two bytes per char, as for the big-endian form.
            int size = chars.Length * 2;

            if (size > -1)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] bytes = new sbyte[size];

            // Fills every byte, low byte of each char first.
            javaCharsToAL16UTF16LEBytes(chars, chars.Length, bytes);

            return bytes;
        }

        public static  int javaCharsToAL16UTF16Bytes(char[] chars, int charCount, sbyte[] bytes)
        {
    // Writes no more chars than the array holds pairs for.
    int max = java.lang.Math.min(charCount, ((int)(uint)bytes.Length) >> 1);
            int k = 0;
            int j = 0;

            while (k < max)
            {
                // Big-endian: the high byte goes first.
                bytes[j] = (sbyte)(int)((uint)chars[k] >> 8);
                bytes[j + 1] = (sbyte)(chars[k] & 0xff);

                k++;
                j += 2;
            }

            // Returns one more than the number of bytes written; for 3 chars j is 6 and 7 is
            // returned.
            return (j + 1);
        }

        // Convert from Java character array to UTF-16/LE
        public static  int javaCharsToAL16UTF16LEBytes(char[] chars, int charCount, sbyte[] bytes)
        {
    // Same bound as the big-endian encoder.
    int max = java.lang.Math.min(charCount, ((int)(uint)bytes.Length) >> 1);
            int k = 0;
            int j = 0;

            while (k < max)
            {
                // Little-endian: the low byte goes first.
                bytes[j] = (sbyte)(chars[k] & 0xff);
                bytes[j + 1] = (sbyte)(int)((uint)chars[k] >> 8);

                k++;
                j += 2;
            }

            // Also returns bytes written plus one.
            return (j + 1);
        }

        // Convert code point UTF-32  TO UTF-16
        [JavaFlags(25)]
        public static long convertUTF32toUTF16(long codePointUTF32)
        {
            // Supplemental unicode code points
            if (codePointUTF32 > (long)0xffff)
            {
                // Supplementary code points are packed as high surrogate in bits 31..16 and low
                // surrogate in bits 15..0, built one byte at a time. Example U+1F600: 0xF600 >> 18
                // is 0, giving 0xD8; then 0x3D joins it as 0xD83D; then 0xDE; then 0x00, returning
                // 0xD83DDE00.
                long LeadingSurrogate = 216 + ((codePointUTF32 - 65536) >> 18 & 255);
                LeadingSurrogate = (codePointUTF32 - 65536) >> 10 & 255 | LeadingSurrogate << 8;
                LeadingSurrogate = 220 + ((codePointUTF32 & 1023) >> 8 & 255) | LeadingSurrogate << 8;
                LeadingSurrogate = codePointUTF32 & 255 | LeadingSurrogate << 8;

                return LeadingSurrogate;
            }

            // Values up to 0xFFFF come back unchanged.
            return codePointUTF32;
        }

        // Compute the number of Java chars a UTF byte sequence decodes to
        public static  int UTFStringLength(sbyte[] bytes, int offset, int length)
        {
            // NOTE:
            //
            // 4 bytes sequence in UTF-8 can produce 2 16-bit char's;
            // thus, the maximum number of chars needed to
            // store a given length is equal to the number of bytes.
            // This calculation is how long source[offset .. offset+length]
            // will be when converted to Java chars

            int n = 0;

            // n counts one per lead byte and i jumps by the length that lead announces. Example E2
            // 82 AC 41: the nibble 14 advances 3 (n=1), then 0x41 advances 1 (n=2).
            for (int i = offset; i < offset + length; n++)
            {
                // Signed byte; the 0xf0 mask before the shift makes the selector 0 to 15.
                int t = bytes[i];

                switch ((t & 0xf0) >> 4)
                {
                  case 1 :
                  case 2 :
                  case 3 :
                  case 4 :
                  case 5 :
                  case 6 :
                  case 7 :
                    i++;
                  break;
        
                  case 12 :
                  case 13 :
                    i += 2;
                  break;
        
                  case 14 :
                    i += 3;
                  break;

                  // A 4-byte lead is counted twice because it decodes to a surrogate pair.
                  case 15 :
                    i += 4;
                    n++;
                  break;

                  // Nibble 0 and continuation nibbles 8 to 11 count as one char and advance one
                  // byte.
                  default :
                    i++;
                  break;
                }
            }
            return n;
        }

        // Convert string to equivalent bytes
        public static  sbyte[] stringToUTF(string s)
        {

            // Encodes to the 1- to 3-byte form; surrogates are encoded one char at a time, 3 bytes
            // each.
            int length = com.ms.vjsharp.lang.StringImpl.length(s);

            // Compute final length
            int size = stringUTFLength(s);

            if (size >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            // stringUTFLength classifies chars exactly as javaCharsToUTF does, so this array is
            // exactly large enough.
            sbyte[] bytes = new sbyte [size];

            int num_chars = length;

            if (num_chars >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            char[] chars = new char[num_chars];

            com.ms.vjsharp.lang.StringImpl.getChars(s, 0, length, chars, 0);

            try
            {
              // With an exactly sized array the overflow check in javaCharsToUTF does not fire.
              javaCharsToUTF(chars, 0, length, bytes, 0);
            }
            catch(java.sql.SQLException)
            {
              // impossible
            }
            return bytes;
        }

        public static  sbyte[] stringToAL32UTF8(string s)
        {

            int length = com.ms.vjsharp.lang.StringImpl.length(s);

            // Counts 4 bytes for a high surrogate followed by any char, matching the first pass of
            // javaCharsToAL32UTF8.
            int size = string32UTF8Length(s);

            if (size > -1)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] bytes = new sbyte[size];

            int num_chars = length;

            if (num_chars >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }

            char[] chars = new char[num_chars];

            com.ms.vjsharp.lang.StringImpl.getChars(s, 0, length, chars, 0);

            try
            {
                // Any SQLException from the encoder is swallowed and the array is returned as it
                // stands.
                javaCharsToAL32UTF8(chars, 0, length, bytes, 0);
            }
            catch(java.sql.SQLException)
            {
            }

            return bytes;
        }

        // Convert from Java character array to UTF

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static  int javaCharsToUTF(char[] chars, int offset, int length, sbyte[] bytes, int bytes_offset)
        {
    // Out-of-range offset, length and bytes_offset are clamped rather than rejected.
    int first = offset;
            int end = offset + length;

            if (first < 0)
                first = 0;

            if (end > chars.Length)
                end = chars.Length;

            if (bytes_offset < 0)
                bytes_offset = 0;

            int size = 0;

            // First pass only measures, so the capacity check happens before any byte is written.
            for (int i = first; i < end; i++)
            {
                int ch = chars[i];

                if ((ch >= 0) && (ch <= 127))
                    size++;
                else if (ch > 2047)
                    size += 3;
                else
                    size += 2;
            }

            // On too small a target, error 17038 is reported and the array is left untouched.
            if (size + bytes_offset > bytes.Length)
                oracle.gss.util.NLSError.throwSQLException(17038, "JavaCharsToCHARBytes");

            int tmp = bytes_offset;

            for (int i = first; i < end; i++)
            {
                int ch = chars[i];

                if ((ch >= 0) && (ch <= 127))
                {
                    bytes[tmp++] = (sbyte)ch;
                }
                else if (ch > 2047)
                {
                    // Example 0x20AC: E0|2, 80|0x02, 80|0x2C gives E2 82 AC.
                    bytes[tmp++] = (sbyte)(0xE0 | ((ch >> 12) & 0x0F ));
                    bytes[tmp++] = (sbyte)(0x80 | ((ch >>  6) & 0x3F ));
                    bytes[tmp++] = (sbyte)(0x80 | ((ch >>  0) & 0x3F ));
                } 
                else 
                {
                    // Example 0xE9: C0|3, 80|0x29 gives C3 A9.
                    bytes[tmp++] = (sbyte)(0xC0 | ((ch >>  6) & 0x1F ));
                    bytes[tmp++] = (sbyte)(0x80 | ((ch  >>  0) & 0x3F ));
                }
            }

            // Returns the number of bytes written, not the end index.
            return tmp - bytes_offset;
        }

        // Convert from Java character array to UTF

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static  int javaCharsToAL32UTF8(char[] chars, int offset, int length, sbyte[] bytes, int bytes_offset)
        {
            // Same clamping as javaCharsToUTF, but a high surrogate followed by a low surrogate
            // becomes one 4-byte sequence.
            int first = offset;
            int end = offset + length;

            if (first < 0)
                first = 0;

            if (end > chars.Length)
                end = chars.Length;

            if (bytes_offset < 0)
                bytes_offset = 0;

            int size = 0;

            for (int i = first; i < end; i++)
            {
                int ch = chars[i];

                if ((ch >= 0) && (ch <= 127))
                    size++;
                else if (ch >= 0xd800 && ch <= 0xdbff && i + 1 < end)
                {
                    // The size pass counts 4 for a high surrogate with any following char and
                    // skips that char without checking its range.
                    size += 4;
                    ++i;
                }
                else if (ch > 2047)
                    size += 3;
                else
                    size += 2;
            }

            if (size + bytes_offset > bytes.Length )
                oracle.gss.util.NLSError.throwSQLException(17038, "JavaCharsToCHARBytes");

            // Second pass writes; idx tracks the absolute position in bytes.
            int idx = bytes_offset;

            for (int i = first; i < end; i++)
            {
                int ch = chars[i];

                if ((ch >= 0) && (ch <= 127))
                {
                    bytes[idx++] = (sbyte)ch;
                }
                else if (ch >= 0xd800 && ch <= 0xdbff)
                {
                    // high surrogate
                    if (i + 1 < end)
                    {
                        // low surrogate
                        int HiOrderLeadingSurrogate = chars[i + 1];
                        // The two flags below together test that the next char lies in
                        // 0xDC00..0xDFFF (56320..57343).
                        int HiOrderSurrogateIsLow;

                        if (HiOrderLeadingSurrogate < 56320)
                        {
                            HiOrderSurrogateIsLow = 0;
                        }
                        else
                        {
                            HiOrderSurrogateIsLow = 1;
                        }

                        int HiOrderSurrogateIsHigh;

                        if (HiOrderLeadingSurrogate > 57343)
                        {
                            HiOrderSurrogateIsHigh = 0;
                        }
                        else
                        {
                            HiOrderSurrogateIsHigh = 1;
                        }

                        // When the next char is not a low surrogate, nothing is written for this
                        // high surrogate and the next char is handled on its own pass.
                        if ((HiOrderSurrogateIsLow & HiOrderSurrogateIsHigh) != 0)
                        {
                            // Plane field of the high surrogate plus one. Trace 0xD83D, 0xDE00:
                            // (0xD83D >> 6) & 0xf is 0, so 1; the bytes come out F0, 9F, 98, 80.
                            int codePointUTF32 = (ch >> 6 & 0xf) + 1;

                            bytes[idx++] = (sbyte)((codePointUTF32 >> 2 & 7) | 0xf0);

                            bytes[idx++] = (sbyte)((codePointUTF32 & 3) << 4 | ch >> 2 & 0xf | 0x80);

                            bytes[idx++] = (sbyte)((ch & 3) << 4 | (HiOrderLeadingSurrogate >> 6 & 0xf) | 0x80);

                            // The low surrogate's last six bits fill the final continuation byte;
                            // i++ then consumes it.
                            bytes[idx++] = (sbyte)((HiOrderLeadingSurrogate & 0x3f) | 0x80);
                            i++;
                        }
                    }
                    else
                    {
                        // A high surrogate at the very end has no partner and is written as an
                        // ordinary 3-byte char, matching the size pass.
                        bytes[idx++] = (sbyte)(0xE0 | ((ch >> 12) & 0x0F ));
                        bytes[idx++] = (sbyte)(0x80 | ((ch >>  6) & 0x3F ));
                        bytes[idx++] = (sbyte)(0x80 | ((ch >>  0) & 0x3F ));
                    }
                }
                else if (ch > 2047)
                {
                    bytes[idx++] = (sbyte)(0xE0 | ((ch >> 12) & 0x0F ));
                    bytes[idx++] = (sbyte)(0x80 | ((ch >>  6) & 0x3F ));
                    bytes[idx++] = (sbyte)(0x80 | ((ch >>  0) & 0x3F ));
                }
                else
                {
                    bytes[idx++] = (sbyte)(0xC0 | ((ch >> 6) & 0x1F ));
                    bytes[idx++] = (sbyte)(0x80 | ((ch >> 0) & 0x3F ));
                }
            }

            // Returns bytes written; with the skip above this can be fewer than the measured size.
            return idx - bytes_offset;
        }

        // Compute string length in UTF encoding

        public static  int stringUTFLength(string s)
        {
            // Same classification as javaCharsToUTF, so it sizes stringToUTF exactly. Example
            // "aé€" gives 1 + 2 + 3 = 6; each surrogate counts 3.
            int size = 0;

            int length = com.ms.vjsharp.lang.StringImpl.length(s);

            for (int i = 0; i < length; i++)
            {
                int ch = (int)com.ms.vjsharp.lang.StringImpl.charAt(s, i);

                if ((ch >= 0) && (ch <= 127))
                    size++;
                else if (ch > 2047)
                    size += 3;
                else
                    size += 2;
            }

            return size;
        }

        public static  int string32UTF8Length(string s)
        {
            // Like stringUTFLength, but a high surrogate with any following char counts 4 for
            // both. Example "a" plus 0xD83D 0xDE00 gives 1 + 4 = 5.
            int size = 0;

            int length = com.ms.vjsharp.lang.StringImpl.length(s);

            for (int i = 0; i < length; i++)
            {
                int ch = (int)com.ms.vjsharp.lang.StringImpl.charAt(s, i);

                if ((ch >= 0) && (ch <= 127))
                    size++;
                else if (ch > 2047)
                {
                    if ((ch >= 0xd800) && (ch <= 0xdbff) && (i + 1) < length)
                    {
                        size += 4;
                        i++;
                    }
                    else
                    {
                        size += 3;
                    }
                }
                else
                    size += 2;
            }

            return size;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The value from ObjectImpl.clone is not used; the returned copy is
            // base.MemberwiseClone, a shallow copy, so oracleId and rep carry over by value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
