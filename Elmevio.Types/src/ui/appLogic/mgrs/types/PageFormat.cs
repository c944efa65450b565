/*
 * Pairs a PageFormatKind with a text label as an immutable value, and serves as the element type
 * held by PageFormatArray. create and both setters check their arguments for null and return a new
 * instance. eq compares the kind by its own eq and the label by String.Equals. GetHashCode caches
 * a combination of both fields in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageFormat : ImmObject
    {
        const int TYPE_HASH = -1391150202;

        /// <summary>
        /// Zero marks the hash as not yet computed, and every new instance starts there.
        /// </summary>
        int hash;
        readonly PageFormatKind kind;
        readonly String label;

        PageFormat(PageFormatKind kind, String label)
        {
            this.hash = 0;
            this.kind = kind;
            this.label = label;
        }

        public static PageFormat create(PageFormatKind kind, String label)
        {
            SchemaException.ensure(kind != null);
            SchemaException.ensure(label != null);
            return new PageFormat(kind, label);
        }

        public virtual PageFormatKind getKind()
        {
            return kind;
        }

        public virtual String getLabel()
        {
            return label;
        }

        public virtual PageFormat setKind(PageFormatKind kind)
        {
            SchemaException.ensure(kind != null);
            return new PageFormat(kind, label);
        }

        /// <summary>
        /// Returns a new instance with the kind carried over. This instance keeps its old label.
        /// </summary>
        public virtual PageFormat setLabel(String label)
        {
            SchemaException.ensure(label != null);
            return new PageFormat(kind, label);
        }

        public override bool Equals(Object obj)
        {
            return (obj is PageFormat) && eq((PageFormat)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the kind must match before
        /// the label is compared.
        /// </summary>
        public virtual bool eq(PageFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqKind(this, obj) && eqLabel(this, obj);
        }

        static bool eqKind(PageFormat o1, PageFormat o2)
        {
            PageFormatKind a = o1.getKind();
            PageFormatKind b = o2.getKind();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        static bool eqLabel(PageFormat o1, PageFormat o2)
        {
            String a = o1.getLabel();
            String b = o2.getLabel();
            // The label comparison is ordinal and case-sensitive, so "A4" and "a4" count as
            // different labels.
            return (a == null) ? (b == null) : (b != null && a.Equals(b));
        }

        public override String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("kind=");
            buffer.append((Object)getKind());
            buffer.append(", ");
            buffer.append("label=");
            // The label is appended without quotes, giving text such as {kind=..., label=Letter}.
            buffer.append(getLabel());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.kind.GetHashCode() + -605906716;
                h ^= StringImpl.hashCode(this.label) + -1602565212;
                // A zero result is replaced by TYPE_HASH, so the uncached marker is never stored.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
