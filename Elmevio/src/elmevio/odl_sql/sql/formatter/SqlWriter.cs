/*
 * Builds SQL text in memory, tracking the current column so that echo can start a new line before
 * text would pass a fixed width. Indentation is applied when a line break is written. It is set by
 * paired incIndent and decIndent calls and takes effect only at the next br. quoteApos turns a
 * string into a quoted SQL literal. echoString and echoChar write such literals.
 */
using System;
using System.Text;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql.formatter
{
    public class SqlWriter
    {
        private const char APOS = '\'';
        private const int LINE = 100;

        private readonly StringBuilder sb;
        /// <summary>
        /// Characters written since the last br. The indentation spaces added by br are not
        /// counted.
        /// </summary>
        private int pos;
        private int indent;

        public SqlWriter()
        {
            sb = new StringBuilder();
            pos = 0;
            indent = 0;
        }

        public virtual String getString()
        {
            String s = sb.ToString();
            return s;
        }

        /// <summary>
        /// The break is tested before appending, so text is never split. For example, at pos 95 a
        /// 10-character string goes onto a new indented line.
        /// </summary>
        public virtual void echo(String str)
        {
            int len = str.Length;
            if (pos + len > LINE)
            {
                this.br();
            }
            sb.Append(str);
            pos += len;
        }

        /// <summary>
        /// Never breaks, even past the width, so the text stays on the current line.
        /// </summary>
        public virtual void echoNobr(String str)
        {
            sb.Append(str);
            pos += str.Length;
        }

        public virtual void br()
        {
            sb.Append('\n');
            pos = 0;
            for (int i = 0; i < indent; i++)
            {
                sb.Append("  ");
            }
        }

        public virtual void incIndent()
        {
            indent++;
        }

        public virtual void decIndent()
        {
            indent--;
        }

        /// <summary>
        /// Wraps the text in apostrophes and doubles each inner apostrophe. For example, it's
        /// becomes 'it''s', and an empty string becomes ''.
        /// </summary>
        public static String quoteApos(String s)
        {
            StringBuilder esc = new StringBuilder();
            esc.Append('\'');
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // Quotes are quoted by repetition.
                if (c == '\'')
                {
                    esc.Append(c);
                }
                esc.Append(c);
            }
            esc.Append('\'');
            String result = esc.ToString();
            return result;
        }

        public virtual void echoInt(int i)
        {
            this.echo("" + i);
        }

        public virtual void echoString(String @string)
        {
            String str = SqlWriter.quoteApos(@string);
            this.echo(str);
        }

        public virtual void echoChar(char c)
        {
            String str = SqlWriter.quoteApos("" + c);
            this.echo(str);
        }
    }
}
