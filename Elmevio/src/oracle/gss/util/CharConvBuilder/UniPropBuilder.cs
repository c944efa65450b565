/*
 * Builds a UnicodeProperty table from a text definition and saves it. The constructor does all the
 * work: it builds the shared category-name table once, sets up a StreamTokenizer, and calls
 * getUniProp. getUniProp reads two sections in order. Lines after the "Unicode_property" keyword
 * give a category code to a single code point or an inclusive range. Lines after "decomposition"
 * may set or clear bit 0x8000 on a code point. Each section ends at a line starting with '}' or at
 * end of input; the finished table is then written either as its own file or into an archive, and
 * a malformed line throws an IOException carrying the tokenizer's line number.
 */
namespace oracle.gss.util.CharConvBuilder
{
    using ConverterArchive = oracle.sql.ConverterArchive;

    /// <summary>
    /// Reads Unicode property and decomposition sections from a definition file and stores the
    /// result in the data archive or a separate file.
    /// </summary>
    public class UniPropBuilder
    {
        /// <summary>
        /// The whole build runs inside the constructor, so creating an instance reads the stream
        /// and writes the output, and a parse error surfaces as an IOException from the
        /// constructor.
        /// </summary>
        public UniPropBuilder(string outputDirectory, string archiveFile, bool writeSeparateFile, java.io.FileInputStream input)
        {
            // nameMapping is static, so the first instance builds the table and later instances
            // reuse it.
            if (nameMapping == null)
            {
                nameMapping = createMappingTable();
            }
            m_tokenizer = TokenParser.getTokenizer(input);
            // Underscores are word characters so category names such as LOWERCASE_LETTER stay one
            // token, and case is kept because the lookup table keys are upper case.
            m_tokenizer.wordChars('_', '_');
            m_tokenizer.lowerCaseMode(false);
            getUniProp(outputDirectory, archiveFile, writeSeparateFile, input);
        }

        private void getUniProp(string outputDirectory, string archiveFile, bool writeSeparateFile, java.io.FileInputStream input)
        {
            long rangeStart = 0;
            long rangeEnd = 0;
            long codePoint = 0;
            // Starts outside the parsed code points so the first decomposition entry is never
            // taken as a repeat.
            long previousCodePoint = 65535L;
            UnicodeProperty property = new UnicodeProperty();
            // The Unicode_property section must come before the decomposition section, because
            // both keyword searches read forward through the same stream.
            TokenParser.searchKeyword("Unicode_property", m_tokenizer);
            TokenParser.skipToEol(m_tokenizer);

            int token;
            // Token codes follow StreamTokenizer: -1 is end of input, -2 a number and -3 a word;
            // any other value is the character itself, so 125 is '}', which ends the section.
            while ((token = m_tokenizer.nextToken()) != -1)
            {
                if (token == 125)
                {
                    break;
                }
                // Each code point arrives as two tokens: the number 0, then a word holding the
                // rest of the 0x literal, which hexToLong converts. A line must therefore start
                // with a number token.
                if (m_tokenizer.ttype != -2)
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }

                // Each entry is written as 0x hex, a range "0x...-0x..." or a single code point,
                // then "=" and a braced category name.
                token = m_tokenizer.nextToken();
                if (m_tokenizer.ttype == -3)
                {
                    rangeStart = TokenParser.hexToLong(m_tokenizer.sval);
                }
                token = m_tokenizer.nextToken();
                // 45 is '-', which starts a range; 61 is '=', which marks a single code point, so
                // the range shrinks to that one value.
                if (token == 45)
                {
                    token = m_tokenizer.nextToken();
                    if (m_tokenizer.ttype != -2)
                    {
                        throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                    }

                    token = m_tokenizer.nextToken();
                    if (m_tokenizer.ttype == -3)
                    {
                        rangeEnd = TokenParser.hexToLong(m_tokenizer.sval);
                        token = m_tokenizer.nextToken();
                    }
                    else
                    {
                        throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                    }
                }
                else if (token == 61)
                {
                    rangeEnd = rangeStart;
                }
                else
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }
                // Both paths leave the current token at the separator after the code points, so
                // the next read must be 123, the opening '{'.
                if (token == -1)
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }

                token = m_tokenizer.nextToken();
                if (token != 123)
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }

                token = m_tokenizer.nextToken();
                string category;

                if (m_tokenizer.ttype == -3)
                    category = m_tokenizer.sval;
                else
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }
                // The loop is inclusive: 0x0041-0x005A with UPPERCASE_LETTER makes 26 calls, each
                // storing code 1, with the long code points narrowed to int.
                for (long current = rangeStart; current <= rangeEnd; current++)
                {
                    // An unknown category name makes the lookup return null and the cast throws,
                    // ending the build.
                    property.setData((int)current, ((java.lang.Integer)nameMapping.get(category)).intValue(), true);
                }
                // The rest of the line, including the closing '}', is skipped.
                TokenParser.skipToEol(m_tokenizer);
            }
            TokenParser.searchKeyword("decomposition", m_tokenizer);
            TokenParser.skipToEol(m_tokenizer);
            // A decomposition line is a code point, then 59 ';', then fields; 44 below is ','.
            while ((token = m_tokenizer.nextToken()) != -1)
            {
                if (token == 125)
                {
                    break;
                }
                if (m_tokenizer.ttype != -2)
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }
                token = m_tokenizer.nextToken();
                if (m_tokenizer.ttype == -3)
                {
                    codePoint = TokenParser.hexToLong(m_tokenizer.sval);
                }
                token = m_tokenizer.nextToken();
                if (m_tokenizer.ttype != 59)
                {
                    throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
                }
                {
                    int next;
                    // Skips the tokens of the next field until a ';', a ',', token 10
                    // (StreamTokenizer's end-of-line code) or end of input.
                    do
                    {
                        next = m_tokenizer.nextToken();
                        token = next;
                    }
                    while ((next != -1 && token != 59 && token != 44 && token != 10));
                }
                // The next token is checked for the word "C" only when that field ended on ';'. A
                // ',' or a line end leaves the flag untouched.
                if (token == 59)
                {
                    token = m_tokenizer.nextToken();
                    if (token == -3 && m_tokenizer.sval.Equals("C"))
                    {
                        // Bit 0x8000 flags a code point whose decomposition type field reads "C".
                        property.setData((int)(long)(codePoint), (property.getData((int)(long)(codePoint)) | 32768), false);
                    }
                }
                // A code point listed twice in a row has its 0x8000 flag cleared again, keeping
                // only the low 15 bits.
                if (previousCodePoint == codePoint)
                {
                    // Setting happens before clearing, so a code point listed on two lines in a
                    // row always ends cleared, even if the second line also reads "C"; a stored
                    // 0x8007 becomes 0x0007.
                    property.setData((int)(long)(codePoint), (property.getData((int)(long)(codePoint)) & 32767), false);
                }
                previousCodePoint = codePoint;
                TokenParser.skipToEol(m_tokenizer);
            }
            if (property != null)
            {
                // finishSet runs before either write, so the object written is the finished table.
                property.finishSet();
                ConverterArchive archive = new ConverterArchive();
                try
                {
                    // When writeSeparateFile is true, the table goes to its own unicodeprop.glb in
                    // outputDirectory. Otherwise it is inserted into archiveFile under the path
                    // shown.
                    if (writeSeparateFile)
                        archive.insertObjtoFile(outputDirectory, "unicodeprop.glb", property);
                    else
                        archive.insertSingleObj(archiveFile, property, "/oracle/gss/util/data/unicodeprop.glb");
                    return;
                }
                catch (java.io.IOException e)
                {
                    // A write failure is only reported, so the build still ends normally with no
                    // output file.
                    java.lang.System.err.println(e.getMessage());
                    return;
                }
            }
            return;
        }

        private void throwErrorMessage()
        {
            throw new java.io.IOException("Error in file at line: " + m_tokenizer.lineno());
        }

        /// <summary>
        /// 32 names map to codes 1 through 30, within the initial capacity of 50.
        /// </summary>
        private java.util.Hashtable createMappingTable()
        {
            java.util.Hashtable table = new java.util.Hashtable(50);

            // Values are the category codes of UnicodeProperty (LU 1, LL 2, ...); the three
            // surrogate names share one code.
            table.put("LOWERCASE_LETTER", new java.lang.Integer(2));
            table.put("UPPERCASE_LETTER", new java.lang.Integer(1));
            table.put("TITLECASE_LETTER", new java.lang.Integer(3));
            table.put("NON_SPACING_MARK", new java.lang.Integer(4));
            table.put("COMBINING_SPACING_MARK", new java.lang.Integer(5));
            table.put("ENCLOSING_MARK", new java.lang.Integer(6));
            table.put("DECIMAL_DIGIT_NUMBER", new java.lang.Integer(7));
            table.put("LETTER_NUMBER", new java.lang.Integer(8));
            table.put("OTHER_NUMBER", new java.lang.Integer(9));
            table.put("SPACE_SEPARATOR", new java.lang.Integer(10));
            table.put("LINE_SEPARATOR", new java.lang.Integer(11));
            table.put("PARAGRAPH_SEPARATOR", new java.lang.Integer(12));
            table.put("CONTROL", new java.lang.Integer(13));
            table.put("FORMAT", new java.lang.Integer(14));
            table.put("SURROGATE", new java.lang.Integer(15));
            table.put("HIGH_SURROGATE", new java.lang.Integer(15));
            table.put("LOW_SURROGATE", new java.lang.Integer(15));
            table.put("PRIVATE_USE", new java.lang.Integer(16));
            table.put("NOT_ASSIGNED", new java.lang.Integer(17));
            table.put("MODIFIER_LETTER", new java.lang.Integer(18));
            table.put("OTHER_LETTER", new java.lang.Integer(19));
            table.put("CONNECTOR_PUNCTUATION", new java.lang.Integer(20));
            table.put("DASH_PUNCTUATION", new java.lang.Integer(21));
            table.put("START_PUNCTUATION", new java.lang.Integer(22));
            table.put("INITIAL_QUOTE_PUNCTUATION", new java.lang.Integer(23));
            table.put("FINAL_QUOTE_PUNCTUATION", new java.lang.Integer(24));
            table.put("END_PUNCTUATION", new java.lang.Integer(25));
            table.put("OTHER_PUNCTUATION", new java.lang.Integer(26));
            table.put("MATH_SYMBOL", new java.lang.Integer(27));
            table.put("CURRENCY_SYMBOL", new java.lang.Integer(28));
            table.put("MODIFIER_SYMBOL", new java.lang.Integer(29));
            table.put("OTHER_SYMBOL", new java.lang.Integer(30));
            return table;
        }
        /// <summary>
        /// This tokenizer is shared by getUniProp and every error path; each error message takes
        /// its line number from it.
        /// </summary>
        private java.io.StreamTokenizer m_tokenizer;
        private static java.util.Hashtable nameMapping;
        // Value lost; no caller determines it.
        private static readonly System.String UNIPROPNAME;
        // Value lost; no caller determines it.
        private static readonly System.String UNIPROPDIR;
    }
}
