/*
 * Holds two non-null Length values, a top space and a bottom space, in an immutable object.
 * Changes go through set methods that return a new instance, and equality and the cached hash
 * depend only on the two lengths.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types
{
    /*!
     * ヘッダ/フッター部スタイル設定
     */
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HeaderFooterStyle : ImmObject
    {
        private const  int TYPE_HASH = 539073513;

        /// <summary>
        /// Lazily computed hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly Length topSpace;

        private readonly Length bottomSpace;

        private HeaderFooterStyle(Length topSpace, Length bottomSpace)
        {
            hash = 0;
            this.topSpace = topSpace;
            this.bottomSpace = bottomSpace;
        }

        /// <summary>
        /// Both lengths must be non-null; SchemaException.ensure rejects a null in either one
        /// before the object is built.
        /// </summary>
        public static HeaderFooterStyle create(Length topSpace, Length bottomSpace)
        {
            SchemaException.ensure(topSpace != null);
            SchemaException.ensure(bottomSpace != null);
            HeaderFooterStyle value_ = new HeaderFooterStyle(topSpace, bottomSpace);
            return value_;
        }

        public virtual Length getTopSpace()
        {
            Length value_ = topSpace;
            return value_;
        }

        public virtual Length getBottomSpace()
        {
            Length value_ = bottomSpace;
            return value_;
        }

        /// <summary>
        /// Builds a new instance with the given top space and the current bottom space, leaving
        /// this object unchanged; the new instance starts with no cached hash.
        /// </summary>
        public virtual HeaderFooterStyle setTopSpace(Length topSpace)
        {
            SchemaException.ensure(topSpace != null);
            HeaderFooterStyle value_ = new HeaderFooterStyle(topSpace, bottomSpace);
            return value_;
        }

        public virtual HeaderFooterStyle setBottomSpace(Length bottomSpace)
        {
            SchemaException.ensure(bottomSpace != null);
            HeaderFooterStyle value_ = new HeaderFooterStyle(topSpace, bottomSpace);
            return value_;
        }

        public override bool Equals(object obj)
        {
            bool value_ = obj is HeaderFooterStyle && eq((HeaderFooterStyle)obj);
            return value_;
        }

        /// <summary>
        /// Null is unequal and the same reference is equal straight away; otherwise the top space
        /// is compared first, and a mismatch there skips the bottom comparison.
        /// </summary>
        public virtual bool eq(HeaderFooterStyle obj)
        {
            bool value_;
            if (obj == null)
            {
                value_ = false;
                return value_;
            }

            if (this == obj)
            {
                value_ = true;
                return value_;
            }

            value_ = eqTopSpace(this, obj) && eqBottomSpace(this, obj);
            return value_;
        }

        private static bool eqTopSpace(HeaderFooterStyle o1, HeaderFooterStyle o2)
        {
            Length o1_topSpace = o1.getTopSpace();
            Length o2_topSpace = o2.getTopSpace();
            bool value_ = o1_topSpace == null ? o2_topSpace == null : (o2_topSpace != null 
              && o1_topSpace.eq(o2_topSpace));
            return value_;
        }

        private static bool eqBottomSpace(HeaderFooterStyle o1, HeaderFooterStyle o2)
        {
            Length o1_bottomSpace = o1.getBottomSpace();
            Length o2_bottomSpace = o2.getBottomSpace();
            bool value_ = o1_bottomSpace == null ? o2_bottomSpace == null : (o2_bottomSpace != 
              null && o1_bottomSpace.eq(o2_bottomSpace));
            return value_;
        }

        /// <summary>
        /// Produces {topSpace=..., bottomSpace=...} from the string forms of the Length values.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("topSpace=");
            sb.append((object)getTopSpace());
            sb.append(", ");
            sb.append("bottomSpace=");
            sb.append((object)getBottomSpace());
            sb.append("}");
            string value_ = sb.ToString();
            return value_;
        }

        /// <summary>
        /// Starts from TYPE_HASH, XORs in topSpace's hash plus its offset, then bottomSpace's hash
        /// plus its offset; if the result is 0, TYPE_HASH is stored instead so the value still
        /// counts as cached.
        /// </summary>
        public override int GetHashCode()
        {
            int h;
            if (hash == 0)
            {
                h = TYPE_HASH;
                h ^= topSpace.GetHashCode() + 1818362369;
                h ^= bottomSpace.GetHashCode() + -1123806645;
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        /// <summary>
        /// Shallow copy: the clone shares both Length objects and the cached hash with this
        /// instance.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
