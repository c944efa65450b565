/*
 * Holds an immutable record of four long values x, y, w and h, an int contentPos, a required
 * DelimitingSign pageBrSign, an optional DelimitingSign afterElemSign and a hidden flag. Instances
 * come from create, which checks that pageBrSign is non-null. Each set method copies every other
 * field into a fresh instance through the private constructor, so an existing object never
 * changes. Equality walks the fields in declaration order and stops at the first mismatch. It
 * compares the two signs through DelimitingSign.eq and treats two nulls as equal. ToString prints
 * the same fields in the same order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.sybelia_doc
{
    /// <summary>
    /// The attribute records ImmObject as the Java interface, and the eight data fields are
    /// readonly, so the only way to get a changed value is to build a new instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageBrRgn
        : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = -1433984774;
        private int hash;
        /// <summary>64-bit int
        /// </summary>
        private readonly long x;
        /// <summary>64-bit int
        /// </summary>
        private readonly long y;
        /// <summary>64-bit int
        /// </summary>
        private readonly long w;
        /// <summary>64-bit int
        /// </summary>
        private readonly long h;
        private readonly int contentPos;
        /// <summary>
        /// Required: create and setPageBrSign both reject null, and the other setters pass on the
        /// sign this instance already holds, so getPageBrSign returns non-null for instances built
        /// through them.
        /// </summary>
        private readonly sybelia.sybelia_doc.DelimitingSign pageBrSign;
        /// <summary>
        /// Optional: may be null, in which case tryGetAfterElemSign returns null and two regions
        /// that both lack it compare equal on this field.
        /// </summary>
        private readonly sybelia.sybelia_doc.DelimitingSign afterElemSign;
        private readonly bool isHidden;

        /// <summary>
        /// Stores its arguments without checks; create and the setters apply the pageBrSign rule
        /// before calling it.
        /// </summary>
        private PageBrRgn(long x, long y, long w, long h, int contentPos, sybelia.sybelia_doc.DelimitingSign pageBrSign, sybelia.sybelia_doc.DelimitingSign afterElemSign, bool isHidden)
        {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.contentPos = contentPos;
            this.pageBrSign = pageBrSign;
            this.afterElemSign = afterElemSign;
            this.isHidden = isHidden;
        }

        /// <summary>
        /// Of the arguments only pageBrSign is validated; the numeric values may take any value of
        /// their type, negatives included, and afterElemSignOrNull may be null.
        /// </summary>
        public static sybelia.sybelia_doc.PageBrRgn create(long x, long y, long w, long h, int contentPos, sybelia.sybelia_doc.DelimitingSign pageBrSign, sybelia.sybelia_doc.DelimitingSign afterElemSignOrNull, bool isHidden)
        {
            schema.runtime.err.SchemaException.ensure(true);//x
            schema.runtime.err.SchemaException.ensure(true);//y
            schema.runtime.err.SchemaException.ensure(true);//w
            schema.runtime.err.SchemaException.ensure(true);//h
            schema.runtime.err.SchemaException.ensure(true);//contentPos
            schema.runtime.err.SchemaException.ensure(pageBrSign != null);
            schema.runtime.err.SchemaException.ensure(true);//isHidden
            // Arguments go to the constructor in parameter order; swapping two longs or the two
            // signs would still compile, so keep the order exact.
            return new sybelia.sybelia_doc.PageBrRgn(x, y, w, h, contentPos, pageBrSign, afterElemSignOrNull, isHidden);
        }

        public virtual long getX()
        {
            return this.x;
        }

        public virtual long getY()
        {
            return this.y;
        }

        public virtual long getW()
        {
            return this.w;
        }

        public virtual long getH()
        {
            return this.h;
        }

        public virtual int getContentPos()
        {
            return this.contentPos;
        }

        public virtual sybelia.sybelia_doc.DelimitingSign getPageBrSign()
        {
            return this.pageBrSign;
        }

        public virtual sybelia.sybelia_doc.DelimitingSign tryGetAfterElemSign()
        {
            return this.afterElemSign;
        }

        public virtual bool getIsHidden()
        {
            return this.isHidden;
        }

        /// <summary>
        /// Returns a new instance that differs only in x and leaves this one untouched, so
        /// r.setX(5) on its own has no effect on r; the result must be kept.
        /// </summary>
        public virtual sybelia.sybelia_doc.PageBrRgn setX(long x)
        {
            schema.runtime.err.SchemaException.ensure(true);//x
            return new sybelia.sybelia_doc.PageBrRgn(x, this.y, this.w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign, this.isHidden);
        }

        public virtual sybelia.sybelia_doc.PageBrRgn setY(long y)
        {
            schema.runtime.err.SchemaException.ensure(true);//y
            return new sybelia.sybelia_doc.PageBrRgn(this.x, y, this.w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign, this.isHidden);
        }

        public virtual sybelia.sybelia_doc.PageBrRgn setW(long w)
        {
            schema.runtime.err.SchemaException.ensure(true);//w
            return new sybelia.sybelia_doc.PageBrRgn(this.x, this.y, w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign, this.isHidden);
        }

        public virtual sybelia.sybelia_doc.PageBrRgn setH(long h)
        {
            schema.runtime.err.SchemaException.ensure(true);//h
            return new sybelia.sybelia_doc.PageBrRgn(this.x, this.y, this.w, h, this.contentPos, this.pageBrSign, this.afterElemSign, this.isHidden);
        }

        public virtual sybelia.sybelia_doc.PageBrRgn setContentPos(int contentPos)
        {
            schema.runtime.err.SchemaException.ensure(true);//contentPos
            return new sybelia.sybelia_doc.PageBrRgn(this.x, this.y, this.w, this.h, contentPos, this.pageBrSign, this.afterElemSign, this.isHidden);
        }

        public virtual sybelia.sybelia_doc.PageBrRgn setPageBrSign(sybelia.sybelia_doc.DelimitingSign pageBrSign)
        {
            schema.runtime.err.SchemaException.ensure(pageBrSign != null);
            return new sybelia.sybelia_doc.PageBrRgn(this.x, this.y, this.w, this.h, this.contentPos, pageBrSign, this.afterElemSign, this.isHidden);
        }

        /// <summary>
        /// Passing null clears the optional sign; unlike setPageBrSign there is no check.
        /// </summary>
        public virtual sybelia.sybelia_doc.PageBrRgn setAfterElemSign(sybelia.sybelia_doc.DelimitingSign afterElemSignOrNull)
        {
            return new sybelia.sybelia_doc.PageBrRgn(this.x, this.y, this.w, this.h, this.contentPos, this.pageBrSign, afterElemSignOrNull, this.isHidden);
        }

        public virtual sybelia.sybelia_doc.PageBrRgn setIsHidden(bool isHidden)
        {
            schema.runtime.err.SchemaException.ensure(true);//isHidden
            return new sybelia.sybelia_doc.PageBrRgn(this.x, this.y, this.w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign, isHidden);
        }

        public override bool Equals(object obj)
        {
            return obj is sybelia.sybelia_doc.PageBrRgn && this.eq((sybelia.sybelia_doc.PageBrRgn)obj);
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise it returns
        /// true only when all eight field comparisons hold, and the &amp;&amp; chain stops at the
        /// first mismatch, checking x first and isHidden last.
        /// </summary>
        public virtual bool eq(sybelia.sybelia_doc.PageBrRgn obj)
        {
            return obj != null && (this == obj || sybelia.sybelia_doc.PageBrRgn.eqX(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqY(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqW(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqH(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqContentPos(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqPageBrSign(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqAfterElemSign(this, obj) && sybelia.sybelia_doc.PageBrRgn.eqIsHidden(this, obj));
        }

        /// <summary>
        /// Each eq helper reads both values through the public virtual getters, so a subclass that
        /// overrides a getter changes what eq compares.
        /// </summary>
        private static bool eqX(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            // 64-bit int
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }

        private static bool eqY(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            // 64-bit int
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }

        private static bool eqW(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            // 64-bit int
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }

        private static bool eqH(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            // 64-bit int
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }

        private static bool eqContentPos(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            int v1 = o1.getContentPos();
            int v2 = o2.getContentPos();
            return v1 == v2;
        }

        private static bool eqPageBrSign(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            sybelia.sybelia_doc.DelimitingSign v1 = o1.getPageBrSign();
            sybelia.sybelia_doc.DelimitingSign v2 = o2.getPageBrSign();
            // A null sign matches only another null; otherwise the comparison goes through
            // DelimitingSign.eq, not reference identity.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqAfterElemSign(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            sybelia.sybelia_doc.DelimitingSign v1 = o1.tryGetAfterElemSign();
            sybelia.sybelia_doc.DelimitingSign v2 = o2.tryGetAfterElemSign();
            // Here null is an ordinary value, so a region with no after-element sign equals
            // another with none, and never equals one that has a sign.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqIsHidden(sybelia.sybelia_doc.PageBrRgn o1, sybelia.sybelia_doc.PageBrRgn o2)
        {
            bool v1 = o1.getIsHidden();
            bool v2 = o2.getIsHidden();
            return v1 == v2;
        }

        public override string ToString()
        {
            // Produces text such as {x=0, y=10, w=200, h=30, contentPos=3, pageBrSign=...,
            // afterElemSign=..., isHidden=false}, with each sign rendered through its own string
            // form.
            return new java.lang.StringBuffer().append("{").append("x=").append(this.getX()).append(", ").append("y=").append(this.getY()).append(", ").append("w=").append(this.getW()).append(", ").append("h=").append(this.getH()).append(", ").append("contentPos=").append(this.getContentPos()).append(", ").append("pageBrSign=").append(this.getPageBrSign()).append(", ").append("afterElemSign=").append(this.tryGetAfterElemSign()).append(", ").append("isHidden=").append(this.getIsHidden()).append("}").ToString();
        }

        /// <summary>
        /// Hides the inherited protected MemberwiseClone with a public one. ObjectImpl.clone runs
        /// first and its result is not used; base.MemberwiseClone then returns a shallow copy that
        /// shares the same DelimitingSign objects.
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
