using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types
{
    /// <summary>
    /// Immutable formatting context: an optional font size, a table flag, and optional text and
    /// table styles. No field is validated, so the three reference fields may be null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Context : schema.runtime.datatypes.ImmObject
    {

        private const int TYPE_HASH = -1678783089;

        private int hash;

        /// <summary>
        /// Boxed so that null can stand for an absent font size, as the OrNull parameter names
        /// allow.
        /// </summary>
        readonly private java.lang.Integer fontSize;

        readonly private bool table;

        readonly private TextContext textStyle;

        readonly private TableContext tableStyle;

        /** Private constructor. */
        private Context(java.lang.Integer fontSize, bool table, TextContext textStyle, TableContext tableStyle)
        {
            // Every instance, including setter copies, starts with an empty hash cache.
            hash = 0;
            this.fontSize = fontSize;
            this.table = table;
            this.textStyle = textStyle;
            this.tableStyle = tableStyle;
        }

        /** Factory method. */

        public static Context create
            (java.lang.Integer fontSizeOrNull, bool table, TextContext textStyleOrNull, TableContext tableStyleOrNull)
        {
            // The check always passes; every argument combination is accepted.
            SchemaException.ensure(true);
            return new Context(fontSizeOrNull, table, textStyleOrNull, tableStyleOrNull);
        }

        /** Returns the value of the 'fontSize' field. */

        public virtual java.lang.Integer tryGetFontSize()
        {
            java.lang.Integer result = fontSize;
            return result;
        }

        /** Returns the value of the 'table' field. */

        public virtual bool getTable()
        {
            bool result = table;
            return result;
        }

        /** Returns the value of the 'textStyle' field. */

        public virtual TextContext tryGetTextStyle()
        {
            TextContext result = textStyle;
            return result;
        }

        /** Returns the value of the 'tableStyle' field. */

        public virtual TableContext tryGetTableStyle()
        {
            TableContext result = tableStyle;
            return result;
        }

        /** Returns a copy of this object with the 'fontSize' field changed to
            the specified value. */

        public virtual Context setFontSize(java.lang.Integer fontSizeOrNull)
        {
            // Passing null clears the font size.
            return new Context(fontSizeOrNull, table, textStyle, tableStyle);
        }

        /** Returns a copy of this object with the 'table' field changed to
            the specified value. */

        public virtual Context setTable(bool table)
        {
            SchemaException.ensure(true);
            return new Context(fontSize, table, textStyle, tableStyle);
        }

        /** Returns a copy of this object with the 'textStyle' field changed to
            the specified value. */

        public virtual Context setTextStyle(TextContext textStyleOrNull)
        {
            return new Context(fontSize, table, textStyleOrNull, tableStyle);
        }

        /** Returns a copy of this object with the 'tableStyle' field changed to
            the specified value. */

        public virtual Context setTableStyle(TableContext tableStyleOrNull)
        {
            return new Context(fontSize, table, textStyle, tableStyleOrNull);
        }

        /** Returns true iff the specified object is a Context that is value
            equal, at all levels of nesting, to this object (implements
            Object.equals()). */

        public override Boolean Equals(Object obj)
        {
            return ((obj is Context) && eq((Context)obj));
        }

        /** Returns true iff this object is value equal, at all levels of nesting,
            to the specified object. */

        public virtual bool eq(
            Context obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return
                eqFontSize(this, obj) &&
                eqTable(this, obj) &&
                eqTextStyle(this, obj) &&
                eqTableStyle(this, obj);
        }

        /** Utility. */

        private static bool eqFontSize(
            Context o1, Context o2)
        {
            java.lang.Integer f1 = o1.tryGetFontSize();
            java.lang.Integer f2 = o2.tryGetFontSize();
            // The object casts make these plain reference tests for null; the value comparison is
            // left to Equals.
            return
                ((object)f1 == null)
                ? ((object)f2 == null)
                : ((object)f2 != null && f1.Equals(f2));
        }

        /** Utility. */

        private static bool eqTable(
            Context o1, Context o2)
        {
            bool f1 = o1.getTable();
            bool f2 = o2.getTable();
            return
                (f1 == f2);
        }

        /** Utility. */

        private static bool eqTextStyle(
            Context o1, Context o2)
        {
            TextContext f1 = o1.tryGetTextStyle();
            TextContext f2 = o2.tryGetTextStyle();
            return
                (f1 == null)
                ? (f2 == null)
                : (f2 != null && f1.eq(f2));
        }

        /** Utility. */

        private static bool eqTableStyle(
            Context o1, Context o2)
        {
            TableContext f1 = o1.tryGetTableStyle();
            TableContext f2 = o2.tryGetTableStyle();
            return
                (f1 == null)
                ? (f2 == null)
                : (f2 != null && f1.eq(f2));
        }

        /** Returns string representation for debugging only; exact output
            format is unspecified. */

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();

            buf.Append("{");

            buf.Append("fontSize=");
            // Absent fields print as "null", since StringBuilder.Append skips a null object. A
            // context with nothing set prints as "{fontSize=null, table=false, textStyle=null,
            // tableStyle=null}".
            buf.Append((object)tryGetFontSize() ?? "null");
            buf.Append(", ");

            buf.Append("table=");
            // Lowercase, unlike bool.ToString, which gives "True" and "False".
            buf.Append(getTable() ? "true" : "false");
            buf.Append(", ");

            buf.Append("textStyle=");
            buf.Append((object)tryGetTextStyle() ?? "null");
            buf.Append(", ");

            buf.Append("tableStyle=");
            buf.Append((object)tryGetTableStyle() ?? "null");

            buf.Append("}");

            return buf.ToString();
        }

        /** Returns hashcode for this object, which has the same value as that
            returned by hashcode for any object eq to this object. (This
            implements Object.hashcode().) */

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // A null field contributes its bare offset, so absence still changes the hash. A
                // value whose own hash is 0 contributes the same, and eq still tells the two
                // apart.
                h
                    = h ^
                        (((object)fontSize != null) ? (fontSize.GetHashCode() + -1133783488) : -1133783488);
                // The two constants are bitwise complements (-1595176834 is ~1595176833), so
                // flipping the flag changes every bit of this term.
                h
                    = h ^
                        (!table ? 1595176833 : -1595176834);
                h
                    = h ^
                        ((textStyle != null) ? (textStyle.GetHashCode() + -284913356) : -284913356);
                h
                    = h ^
                        ((tableStyle != null) ? (tableStyle.GetHashCode() + 684999635) : 684999635);
                // A zero result is replaced by TYPE_HASH because 0 marks the cache as empty;
                // without this, a zero hash would be recomputed on each call.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

    }

}
