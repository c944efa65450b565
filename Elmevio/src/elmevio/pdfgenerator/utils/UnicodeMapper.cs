/*
 * Reads a line-based table from a stream into lookup maps between code points, glyph names and
 * single-byte codes, in one of three layouts chosen by TYPE_AGL, TYPE_SYMBZAPF or TYPE_SYMBTT.
 * create picks the LineParser for the type. createMaps feeds it each line not starting with "#"
 * and files every accepted Tuple into the maps that type uses, skipping the lines a parser
 * rejects. The instance is then only read: each getter answers for the types whose maps it fills
 * and returns null otherwise.
 */
using System;
namespace elmevio.pdfgenerator.utils {
    using ocean.common;
    using HashMap = java.util.HashMap;
    using Integer = java.lang.Integer;
    using InputStream = java.io.InputStream;

    public partial class UnicodeMapper {
        public const int TYPE_AGL = 0;
        public const int TYPE_SYMBZAPF = 1;
        public const int TYPE_SYMBTT = 2;
        private static string COMMENT_MARKER = "#";
        private static char AGL_DATA_SEPARATOR = ';';
        private static string SYMBZAPF_DATA_SEPARATOR = ";";
        public static UnicodeMapper create(InputStream @is, int type) {
            Err.errN(@is);
            TextFileReader reader = TextFileReader.tryCreate(@is);
            Err.errN(reader);
            UnicodeMapper.LineParser lineParser = null;
            if (type == UnicodeMapper.TYPE_AGL) {
                lineParser = new UnicodeMapper.LineParserAgl();
            } else if (type == UnicodeMapper.TYPE_SYMBZAPF) {
                lineParser = new UnicodeMapper.LineParserSymbZapf();
            } else if (type == UnicodeMapper.TYPE_SYMBTT) {
                lineParser = new UnicodeMapper.LineParserSymbTT();
            } else {
                Err.err("Unrecognized type: " + type);
            }
            UnicodeMapper.HashTuple tuple = createMaps(reader, lineParser, type);
            reader.close();
            UnicodeMapper result = new UnicodeMapper(tuple, type);
            return result;
        }
        /// <summary>
        /// code2name and name2code are filled for TYPE_AGL and TYPE_SYMBZAPF, name2byte only for
        /// TYPE_SYMBZAPF, and byte2code only for TYPE_SYMBTT; the other maps stay empty.
        /// </summary>
        private readonly HashMap code2name;
        private readonly HashMap name2code;
        private readonly HashMap name2byte;
        private readonly HashMap byte2code;
        private readonly int type;
        /// <summary>
        /// A hexadecimal number such as "00C6"; null for any other text, so the line is skipped.
        /// </summary>
        private static Integer parseHexString(string str) {
            try {
                // Integer.parseInt with radix 16 also accepts a leading sign, so "-1" gives -1
                // instead of null.
                return new Integer(Integer.parseInt(str, 16));
            } catch (java.lang.NumberFormatException) {
                return null;
            }
        }
        private class Tuple {
            public readonly Integer code;
            public readonly string name;
            public readonly Integer byteCode;
            public Tuple(Integer code, string name, Integer byteCode) {
                this.code = code;
                this.name = name;
                this.byteCode = byteCode;
            }
        }

        private class LineParserAgl : UnicodeMapper.LineParser {
            public virtual UnicodeMapper.Tuple parse(string line) {
                int indFirst = line.IndexOf(UnicodeMapper.AGL_DATA_SEPARATOR);
                // indFirst > 0 requires a non-empty first field, and a second ';' must follow it,
                // so a line such as "00C6;AE" is rejected. Example: "00C6;AE;x" gives code 198 and
                // name "AE", with no byte code. A first field that is not hex still yields a
                // tuple, but with a null code.
                if (indFirst > 0) {
                    int indSecond = line.IndexOf(UnicodeMapper.AGL_DATA_SEPARATOR, indFirst + 1);
                    if (indSecond > 0) {
                        // Both fields are taken without trimming, so spaces around a ';' stay in
                        // the name or make the hex parse fail.
                        Integer code = UnicodeMapper.parseHexString(line.Substring(0, (indFirst) - (0)));
                        string name = line.Substring(indFirst + 1, (indSecond) - (indFirst + 1));
                        UnicodeMapper.Tuple tuple = new UnicodeMapper.Tuple(code, name, null);
                        return tuple;
                    }
                }
                return null;
            }
        }

        private class LineParserSymbZapf : UnicodeMapper.LineParser {
            public virtual UnicodeMapper.Tuple parse(string line) {
                SimpleParser parser = new SimpleParser(line);
                string token = parser.getToken();
                Integer code = null;
                if (token != null) {
                    code = UnicodeMapper.parseHexString(token);
                }
                token = parser.getToken();
                Integer byteCode = null;
                if (token != null) {
                    byteCode = UnicodeMapper.parseHexString(token);
                }
                // The name is the first token after the last ';'. Example: "2701 21 ; a1" gives
                // code 0x2701, byte code 0x21 and name "a1". Without any ';', LastIndexOf gives
                // -1, the whole line is scanned again, and the code token itself becomes the name.
                int indSemicolon = line.LastIndexOf(UnicodeMapper.SYMBZAPF_DATA_SEPARATOR);
                token = new SimpleParser(line.Substring(indSemicolon + 1)).getToken();
                if ((code != null) && (byteCode != null) && (token != null)) {
                    UnicodeMapper.Tuple tuple = new UnicodeMapper.Tuple(code, token, byteCode);
                    return tuple;
                } else {
                    return null;
                }
            }
        }

        private class LineParserSymbTT : UnicodeMapper.LineParser {
            public virtual UnicodeMapper.Tuple parse(string line) {
                SimpleParser parser = new SimpleParser(line);
                Integer code = null;
                Integer byteCode = null;
                string token = parser.getToken();
                if (token != null) {
                    code = UnicodeMapper.parseHexString(token);
                }
                token = parser.getToken();
                if (token != null) {
                    byteCode = UnicodeMapper.parseHexString(token);
                }
                // Only the first two hex tokens count; the name stays null and the rest of the
                // line is ignored.
                if ((code != null) && (byteCode != null)) {
                    UnicodeMapper.Tuple result = new UnicodeMapper.Tuple(code, null, byteCode);
                    return result;
                } else {
                    return null;
                }
            }
        }

        private class HashTuple {
            public readonly HashMap c2n;
            public readonly HashMap n2c;
            public readonly HashMap n2b;
            public readonly HashMap b2c;
            public HashTuple(HashMap c2n, HashMap n2c, HashMap n2b, HashMap b2c) {
                this.c2n = c2n;
                this.n2c = n2c;
                this.n2b = n2b;
                this.b2c = b2c;
            }
        }

        private interface LineParser {
            UnicodeMapper.Tuple parse(string line);
        }

        private UnicodeMapper(UnicodeMapper.HashTuple maps, int type) {
            this.code2name = maps.c2n;
            this.name2code = maps.n2c;
            this.name2byte = maps.n2b;
            this.byte2code = maps.b2c;
            this.type = type;
        }
        public virtual bool isSymbZapf() {
            bool result = type == UnicodeMapper.TYPE_SYMBZAPF;
            return result;
        }
        public virtual string getName(int code) {
            if ((type == UnicodeMapper.TYPE_AGL) || (type == UnicodeMapper.TYPE_SYMBZAPF)) {
                return ((string)(code2name.get(new Integer(code))));
            } else {
                return null;
            }
        }
        public virtual Integer getCode(string name) {
            if ((type == UnicodeMapper.TYPE_AGL) || (type == UnicodeMapper.TYPE_SYMBZAPF)) {
                return ((Integer)(name2code.get(name)));
            } else {
                return null;
            }
        }
        public virtual Integer getByteCode(string name) {
            if (type == UnicodeMapper.TYPE_SYMBZAPF) {
                return ((Integer)(name2byte.get(name)));
            } else {
                return null;
            }
        }
        /// <summary>
        /// This int overload maps a byte code to a code point, and only TYPE_SYMBTT fills it;
        /// getCode(string) maps a name instead.
        /// </summary>
        public virtual Integer getCode(int byteCode) {
            if (type == UnicodeMapper.TYPE_SYMBTT) {
                return ((Integer)(byte2code.get(new Integer(byteCode))));
            } else {
                return null;
            }
        }
        private static UnicodeMapper.HashTuple createMaps(TextFileReader reader, UnicodeMapper.LineParser lineParser, int type) {
            HashMap code2name = new HashMap();
            HashMap name2code = new HashMap();
            HashMap name2byte = new HashMap();
            HashMap byte2code = new HashMap();
            string line;
            for (line = reader.readLine(); line != null; line = reader.readLine()) {
                // An empty line reaches the parser and is rejected there, because the AGL parser
                // finds no ';' and the others find no token.
                if (!line.StartsWith(COMMENT_MARKER)) {
                    UnicodeMapper.Tuple tuple = lineParser.parse(line);
                    if (tuple != null) {
                        // Each continue keeps a tuple out of the other types' maps. A repeated key
                        // is overwritten by the later line.
                        if (type == TYPE_AGL) {
                            code2name.put(tuple.code, tuple.name);
                            name2code.put(tuple.name, tuple.code);
                            continue;
                        }
                        if (type == TYPE_SYMBTT) {
                            byte2code.put(tuple.byteCode, tuple.code);
                            continue;
                        }
                        if (type == TYPE_SYMBZAPF) {
                            code2name.put(tuple.code, tuple.name);
                            // code2name is keyed by both the code point and the byte code, so
                            // getName answers for either. When a byte code equals another line's
                            // code point, the two Integer keys collide and the later put wins.
                            code2name.put(tuple.byteCode, tuple.name);
                            name2code.put(tuple.name, tuple.code);
                            name2byte.put(tuple.name, tuple.byteCode);
                        }
                    }
                }
            }
            UnicodeMapper.HashTuple result = new UnicodeMapper.HashTuple(code2name, name2code, name2byte, byte2code);
            return result;
        }
    }
}
