/*
 * Describes a page by an orientation plus a width and height kept as strings, as an immutable
 * value. create and each setter check their argument for null and build a new instance, leaving
 * the original unchanged. eq compares the orientation with RSPageOrient's eq and both strings with
 * String.Equals, so dimensions match only as identical text. GetHashCode combines the
 * orientation's hash with StringImpl hashes of both strings and caches the result in hash.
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
    public class PageDimControl : ImmObject
    {
        const int TYPE_HASH = 1443640260;

        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        int hash;
        readonly elmevio.reportschema.document.RSPageOrient orient;
        /// <summary>
        /// Stored as plain text, and this class does no parsing or unit handling on it.
        /// </summary>
        readonly String width;
        readonly String height;

        PageDimControl(elmevio.reportschema.document.RSPageOrient orient, String width, String height)
        {
            this.hash = 0;
            this.orient = orient;
            this.width = width;
            this.height = height;
        }

        public static PageDimControl create(elmevio.reportschema.document.RSPageOrient orient, String width, String height)
        {
            SchemaException.ensure(orient != null);
            SchemaException.ensure(width != null);
            SchemaException.ensure(height != null);
            return new PageDimControl(orient, width, height);
        }

        public virtual elmevio.reportschema.document.RSPageOrient getOrient()
        {
            return orient;
        }

        public virtual String getWidth()
        {
            return width;
        }

        public virtual String getHeight()
        {
            return height;
        }

        public virtual PageDimControl setOrient(elmevio.reportschema.document.RSPageOrient orient)
        {
            SchemaException.ensure(orient != null);
            return new PageDimControl(orient, width, height);
        }

        /// <summary>
        /// Replaces only the width. The orientation and height are carried into the new instance.
        /// </summary>
        public virtual PageDimControl setWidth(String width)
        {
            SchemaException.ensure(width != null);
            return new PageDimControl(orient, width, height);
        }

        public virtual PageDimControl setHeight(String height)
        {
            SchemaException.ensure(height != null);
            return new PageDimControl(orient, width, height);
        }

        public override bool Equals(Object obj)
        {
            return (obj is PageDimControl) && eq((PageDimControl)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise orientation, width and
        /// height are compared in that order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(PageDimControl obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqOrient(this, obj) && eqWidth(this, obj) && eqHeight(this, obj);
        }

        static bool eqOrient(PageDimControl o1, PageDimControl o2)
        {
            elmevio.reportschema.document.RSPageOrient a = o1.getOrient();
            elmevio.reportschema.document.RSPageOrient b = o2.getOrient();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        static bool eqWidth(PageDimControl o1, PageDimControl o2)
        {
            String a = o1.getWidth();
            String b = o2.getWidth();
            // String.Equals compares ordinally, so "1.0" and "1" count as different widths even
            // though they read as the same number.
            return (a == null) ? (b == null) : (b != null && a.Equals(b));
        }

        static bool eqHeight(PageDimControl o1, PageDimControl o2)
        {
            String a = o1.getHeight();
            String b = o2.getHeight();
            return (a == null) ? (b == null) : (b != null && a.Equals(b));
        }

        public override String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("orient=");
            buffer.append((Object)getOrient());
            buffer.append(", ");
            buffer.append("width=");
            // Width and height are appended as raw strings without quotes, giving text such as
            // {orient=..., width=10, height=20}.
            buffer.append(getWidth());
            buffer.append(", ");
            buffer.append("height=");
            buffer.append(getHeight());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.orient.GetHashCode() + 1961882005;
                // The strings are hashed with StringImpl.hashCode and the orientation with its own
                // GetHashCode. A distinct constant is added for each field before its XOR.
                h ^= StringImpl.hashCode(this.width) + -1592165770;
                h ^= StringImpl.hashCode(this.height) + 1749473911;
                // A zero result is replaced by TYPE_HASH, so the cache marker is never stored.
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
