/*
 * Holds an immutable record of one paragraph region: four long values x, y, w and h, top and
 * bottom flags, an int contentPos, a required TextLines, a hidden flag and an addBorderThickness
 * flag. create builds instances and validates only that lines is non-null. Every set method
 * returns a fresh instance through the private constructor with one field replaced. eq compares
 * all ten fields in declaration order, matching lines through TextLines.eq, and ToString lists the
 * same ten fields in the same order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.sybelia_doc
{
    /// <summary>
    /// All ten data fields are readonly, so an instance never changes after construction; changes
    /// are made by building new instances through the set methods.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParRgn
        : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = -1911575400;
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
        /// <summary>true if this is a top paragraph like (top|top,bot|top,bot,tail)
        /// </summary>
        private readonly bool isTop;
        /// <summary>true if this is a bottom paragraph like (top,bot|top,bot,tail|bot,tail)
        /// </summary>
        private readonly bool isBottom;
        private readonly int contentPos;
        /// <summary>
        /// Non-null for instances built through create or setLines, because both apply the non-null
        /// check.
        /// </summary>
        private readonly sybelia.sybelia_doc.TextLines lines;
        private readonly bool isHidden;
        private readonly bool addBorderThickness;

        /// <summary>
        /// Stores its arguments unchecked; create and the setters do the validating before they
        /// call it.
        /// </summary>
        private ParRgn(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, sybelia.sybelia_doc.TextLines lines, bool isHidden, bool addBorderThickness)
        {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.isTop = isTop;
            this.isBottom = isBottom;
            this.contentPos = contentPos;
            this.lines = lines;
            this.isHidden = isHidden;
            this.addBorderThickness = addBorderThickness;
        }

        /// <summary>
        /// Only lines is validated. isTop and isBottom are independent, so all four combinations
        /// are accepted, and the numeric arguments may take any value of their type.
        /// </summary>
        public static sybelia.sybelia_doc.ParRgn create(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, sybelia.sybelia_doc.TextLines lines, bool isHidden, bool addBorderThickness)
        {
            schema.runtime.err.SchemaException.ensure(true);//x
            schema.runtime.err.SchemaException.ensure(true);//y
            schema.runtime.err.SchemaException.ensure(true);//w
            schema.runtime.err.SchemaException.ensure(true);//h
            schema.runtime.err.SchemaException.ensure(true);//isTop
            schema.runtime.err.SchemaException.ensure(true);//isBottom
            schema.runtime.err.SchemaException.ensure(true);//contentPos
            schema.runtime.err.SchemaException.ensure(lines != null);
            schema.runtime.err.SchemaException.ensure(true);//isHidden
            schema.runtime.err.SchemaException.ensure(true);//addBorderThickness
            // Arguments go to the constructor in parameter order; since several neighbours share a
            // type (four longs, several bools), a swap would still compile, so keep the order
            // exact.
            return new sybelia.sybelia_doc.ParRgn(x, y, w, h, isTop, isBottom, contentPos, lines, isHidden, addBorderThickness);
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

        public virtual bool getIsTop()
        {
            return this.isTop;
        }

        public virtual bool getIsBottom()
        {
            return this.isBottom;
        }

        public virtual int getContentPos()
        {
            return this.contentPos;
        }

        /// <summary>
        /// Returns the stored TextLines reference itself; no copy is made here.
        /// </summary>
        public virtual sybelia.sybelia_doc.TextLines getLines()
        {
            return this.lines;
        }

        public virtual bool getIsHidden()
        {
            return this.isHidden;
        }

        /// <summary>if true, a border around the paragraph is a part of the image (filename, name, layout);
        /// if false, a border drawn by drawpar isn't a part of the image (like some linefills)
        /// </summary>
        public virtual bool getAddBorderThickness()
        {
            return this.addBorderThickness;
        }

        /// <summary>
        /// Like every setter here, this builds a new ParRgn with only x replaced and leaves this
        /// instance as it was, so the result must be kept.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParRgn setX(long x)
        {
            schema.runtime.err.SchemaException.ensure(true);//x
            return new sybelia.sybelia_doc.ParRgn(x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        public virtual sybelia.sybelia_doc.ParRgn setY(long y)
        {
            schema.runtime.err.SchemaException.ensure(true);//y
            return new sybelia.sybelia_doc.ParRgn(this.x, y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        public virtual sybelia.sybelia_doc.ParRgn setW(long w)
        {
            schema.runtime.err.SchemaException.ensure(true);//w
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        public virtual sybelia.sybelia_doc.ParRgn setH(long h)
        {
            schema.runtime.err.SchemaException.ensure(true);//h
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        /// <summary>
        /// Sets isTop alone and nothing ties it to isBottom, so setIsTop(true) on a region whose
        /// isBottom is true yields one marked both top and bottom.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParRgn setIsTop(bool isTop)
        {
            schema.runtime.err.SchemaException.ensure(true);//isTop
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, this.h, isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        public virtual sybelia.sybelia_doc.ParRgn setIsBottom(bool isBottom)
        {
            schema.runtime.err.SchemaException.ensure(true);//isBottom
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, this.h, this.isTop, isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        public virtual sybelia.sybelia_doc.ParRgn setContentPos(int contentPos)
        {
            schema.runtime.err.SchemaException.ensure(true);//contentPos
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, contentPos, this.lines, this.isHidden, this.addBorderThickness);
        }

        /// <summary>
        /// Rejects null, which keeps the non-null rule for lines that create also applies.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParRgn setLines(sybelia.sybelia_doc.TextLines lines)
        {
            schema.runtime.err.SchemaException.ensure(lines != null);
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, lines, this.isHidden, this.addBorderThickness);
        }

        /// <summary>
        /// A hidden region still takes part in eq and ToString like any other field.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParRgn setIsHidden(bool isHidden)
        {
            schema.runtime.err.SchemaException.ensure(true);//isHidden
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, isHidden, this.addBorderThickness);
        }

        /// <summary>
        /// Changes only the flag; w and h stay as they were.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParRgn setAddBorderThickness(bool addBorderThickness)
        {
            schema.runtime.err.SchemaException.ensure(true);//addBorderThickness
            return new sybelia.sybelia_doc.ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, addBorderThickness);
        }

        public override bool Equals(object obj)
        {
            return obj is sybelia.sybelia_doc.ParRgn && this.eq((sybelia.sybelia_doc.ParRgn)obj);
        }

        public virtual bool eq(sybelia.sybelia_doc.ParRgn obj)
        {
            // Returns false for null and true for the same reference. Otherwise it returns true
            // only when all ten comparisons hold, and the && chain stops at the first differing
            // field, checking x first and addBorderThickness last.
            return obj != null && (this == obj || sybelia.sybelia_doc.ParRgn.eqX(this, obj) && sybelia.sybelia_doc.ParRgn.eqY(this, obj) && sybelia.sybelia_doc.ParRgn.eqW(this, obj) && sybelia.sybelia_doc.ParRgn.eqH(this, obj) && sybelia.sybelia_doc.ParRgn.eqIsTop(this, obj) && sybelia.sybelia_doc.ParRgn.eqIsBottom(this, obj) && sybelia.sybelia_doc.ParRgn.eqContentPos(this, obj) && sybelia.sybelia_doc.ParRgn.eqLines(this, obj) && sybelia.sybelia_doc.ParRgn.eqIsHidden(this, obj) && sybelia.sybelia_doc.ParRgn.eqAddBorderThickness(this, obj));
        }

        /// <summary>
        /// Each eq helper reads both values through the public virtual getters, so a subclass that
        /// overrides a getter changes what eq compares.
        /// </summary>
        private static bool eqX(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            // 64-bit int
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }

        private static bool eqY(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            // 64-bit int
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }

        private static bool eqW(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            // 64-bit int
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }

        private static bool eqH(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            // 64-bit int
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }

        private static bool eqIsTop(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            bool v1 = o1.getIsTop();
            bool v2 = o2.getIsTop();
            return v1 == v2;
        }

        private static bool eqIsBottom(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            bool v1 = o1.getIsBottom();
            bool v2 = o2.getIsBottom();
            return v1 == v2;
        }

        private static bool eqContentPos(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            int v1 = o1.getContentPos();
            int v2 = o2.getContentPos();
            return v1 == v2;
        }

        private static bool eqLines(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            sybelia.sybelia_doc.TextLines v1 = o1.getLines();
            sybelia.sybelia_doc.TextLines v2 = o2.getLines();
            // Tolerates null even though create and setLines keep lines non-null; otherwise
            // equality goes through TextLines.eq.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqIsHidden(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            bool v1 = o1.getIsHidden();
            bool v2 = o2.getIsHidden();
            return v1 == v2;
        }

        private static bool eqAddBorderThickness(sybelia.sybelia_doc.ParRgn o1, sybelia.sybelia_doc.ParRgn o2)
        {
            bool v1 = o1.getAddBorderThickness();
            bool v2 = o2.getAddBorderThickness();
            return v1 == v2;
        }

        public override string ToString()
        {
            // Yields text such as {x=0, y=0, w=100, h=40, isTop=true, isBottom=false,
            // contentPos=2, lines=..., isHidden=false, addBorderThickness=true}, with lines
            // rendered through its own string form.
            return new java.lang.StringBuffer().append("{").append("x=").append(this.getX()).append(", ").append("y=").append(this.getY()).append(", ").append("w=").append(this.getW()).append(", ").append("h=").append(this.getH()).append(", ").append("isTop=").append(this.getIsTop()).append(", ").append("isBottom=").append(this.getIsBottom()).append(", ").append("contentPos=").append(this.getContentPos()).append(", ").append("lines=").append(this.getLines()).append(", ").append("isHidden=").append(this.getIsHidden()).append(", ").append("addBorderThickness=").append(this.getAddBorderThickness()).append("}").ToString();
        }

        /// <summary>
        /// base.MemberwiseClone gives a shallow copy, so the clone shares the same TextLines
        /// object; ObjectImpl.clone runs first and its result is not used.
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
