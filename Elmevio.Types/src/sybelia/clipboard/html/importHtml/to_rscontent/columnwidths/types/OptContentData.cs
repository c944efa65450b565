using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
    /// <summary>
    /// Immutable pair of a column width and the table content inside it. Both fields are required;
    /// setters return a modified copy.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptContentData : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Seeds the hash and also stands in for a computed value of 0, because 0 marks the cache
        /// as empty.
        /// </summary>
        private const int TYPE_HASH = -713860304;

        private int hash;

        readonly private ColWidth width;

        readonly private OptTableContent tableContent;

        /** Private constructor. */
        private OptContentData(ColWidth width, OptTableContent tableContent)
        {
            // A new instance, including each copy from a setter, starts with an empty cache rather
            // than inheriting one.
            hash = 0;
            this.width = width;
            this.tableContent = tableContent;
        }

        /** Factory method. */

        public static OptContentData create
            (ColWidth width, OptTableContent tableContent)
        {
            // create and the setters are the only ways to build an instance, so neither field is
            // ever null; GetHashCode calls into both without null tests.
            SchemaException.ensure((width != null));
            SchemaException.ensure((tableContent != null));
            return new OptContentData(width, tableContent);
        }

        /** Returns the value of the 'width' field. */

        public virtual ColWidth getWidth()
        {
            ColWidth result = width;
            return result;
        }

        /** Returns the value of the 'table_content' field. */

        public virtual OptTableContent getTableContent()
        {
            OptTableContent result = tableContent;
            return result;
        }

        /** Returns a copy of this object with the 'width' field changed to
            the specified value. */

        public virtual OptContentData setWidth(ColWidth width)
        {
            SchemaException.ensure((width != null));
            return new OptContentData(width, tableContent);
        }

        /** Returns a copy of this object with the 'table_content' field
            changed to the specified value. */

        public virtual OptContentData setTableContent(OptTableContent tableContent)
        {
            SchemaException.ensure((tableContent != null));
            return new OptContentData(width, tableContent);
        }

        /** Returns true iff the specified object is an OptContentData that is
            value equal, at all levels of nesting, to this object (implements
            Object.equals()). */

        public override Boolean Equals(Object obj)
        {
            return ((obj is OptContentData) && eq((OptContentData)obj));
        }

        /** Returns true iff this object is value equal, at all levels of nesting,
            to the specified object. */

        public virtual bool eq(
            OptContentData obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The same reference is equal without comparing fields.
            if (this == obj)
            {
                return true;
            }
            return
                eqWidth(this, obj) &&
                eqTableContent(this, obj);
        }

        /** Utility. */

        private static bool eqWidth(
            OptContentData o1, OptContentData o2)
        {
            ColWidth f1 = o1.getWidth();
            ColWidth f2 = o2.getWidth();
            return
                (f1 == null)
                ? (f2 == null)
                : (f2 != null && f1.eq(f2));
        }

        /** Utility. */

        private static bool eqTableContent(
            OptContentData o1, OptContentData o2)
        {
            OptTableContent f1 = o1.getTableContent();
            OptTableContent f2 = o2.getTableContent();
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

            buf.Append("width=");
            buf.Append(getWidth());
            buf.Append(", ");

            buf.Append("tableContent=");
            buf.Append(getTableContent());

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
                // Each field hash gets its own offset before the XOR, so two fields with equal
                // hashes do not cancel each other.
                h
                    = h ^
                        ((width.GetHashCode()) + -1592165770);
                h
                    = h ^
                        ((tableContent.GetHashCode()) + -313566693);
                // Without this remap a result of 0 would leave the cache looking empty and force
                // recomputation on every call. The value is deterministic, so equal objects still
                // hash alike.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

    }

}
