/*
 * Holds one table cell region as an immutable value. create checks row, content and bgColor for
 * null, then calls the private constructor, which stores all nine fields as readonly. Changing a
 * field goes through a setter, which builds a new instance from the current fields plus the one
 * replaced value, so code holding the older instance keeps seeing its old values. Equality runs
 * from Equals through eq to one private static helper per field, and each helper reads both sides
 * through the getters. ToString reads the same fields through the getters in declaration order,
 * and MemberwiseClone gives a shallow copy.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
    /// <summary>
    /// Immutable table cell region holding a position and size, a column index, a row edge,
    /// content, a background colour and a border flag. Every setter returns a new instance and
    /// leaves this one unchanged.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GCellRgn : ImmObject
    {
        private const int TYPE_HASH = 1513270736;
        
        private int hash;
        
        /// <summary>
        /// Only row, content and bgColor are checked, and only for null. The ensure(true) calls
        /// accept every value, so x, y, w, h and col may be zero or negative. No relation between
        /// them is checked either; for example, x + w is never compared with anything.
        /// </summary>
        public static GCellRgn create(long x, long y, long w, long h, int col, elmevio.reportschema.selAndPtrs.RSIterEdge row, CellRgnContent content, elmevio.reportschema.@base.Color bgColor, bool drawAdditionalBorder)
        {
            GCellRgn __return__;
            
            // The nine ensure calls follow parameter order, one per parameter: the first five line
            // up with x, y, w, h and col, then come row, content and bgColor, and the last one
            // lines up with drawAdditionalBorder. Keep this order if a parameter is added, so each
            // check stays next to the value it belongs to.
            schema.runtime.err.SchemaException.ensure(true);
            
            schema.runtime.err.SchemaException.ensure(true);
            
            schema.runtime.err.SchemaException.ensure(true);
            
            schema.runtime.err.SchemaException.ensure(true);
            
            schema.runtime.err.SchemaException.ensure(true);
            
            // The checks run one after another, so when row and content are both null, the row
            // check is the one that rejects the call first.
            schema.runtime.err.SchemaException.ensure((row != null?1:0) != 0);
            
            schema.runtime.err.SchemaException.ensure((content != null?1:0) != 0);
            
            schema.runtime.err.SchemaException.ensure((bgColor != null?1:0) != 0);
            
            schema.runtime.err.SchemaException.ensure(true);
            
            // Arguments pass through in parameter order. x, y, w and h share the type long, so
            // swapping two of them here, such as w and h, would still compile, and only equality
            // or ToString output would show it.
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        /// <summary>
        /// x, y, w and h are read back only through getX, getY, getW and getH. They take part in eq
        /// by exact value and in ToString as decimal numbers.
        /// </summary>
        private readonly long x;
        
        private readonly long y;
        
        private readonly long w;
        
        private readonly long h;
        
        /// <summary>
        /// col is an int, unlike the long position and size fields, and eqCol compares it with ==.
        /// </summary>
        private readonly int col;
        
        /// <summary>
        /// The reference fields hold the objects they were given, not copies. The region therefore
        /// stays only as unchanged as the RSIterEdge, CellRgnContent and Color objects it points
        /// to. Every setter passes the same references on to the new instance.
        /// </summary>
        private readonly elmevio.reportschema.selAndPtrs.RSIterEdge row;
        
        private readonly CellRgnContent content;
        
        private readonly elmevio.reportschema.@base.Color bgColor;
        
        /// <summary>
        /// The flag is stored as given and takes part in eq and ToString like every other field, so
        /// two regions that differ only in this flag are not equal.
        /// </summary>
        private readonly bool drawAdditionalBorder;
        
        /// <summary>
        /// Stores the arguments without any check. Only create and the setters validate, so any new
        /// caller inside this class must keep the non-null rule for row, content and bgColor
        /// itself.
        /// </summary>
        private GCellRgn(long x, long y, long w, long h, int col, elmevio.reportschema.selAndPtrs.RSIterEdge row, CellRgnContent content, elmevio.reportschema.@base.Color bgColor, bool drawAdditionalBorder)
        {
            // Each of the nine assignments is needed: readonly fields can only be set in a
            // constructor, and a field left out here would keep its default of 0, false or null in
            // every instance.
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.col = col;
            this.row = row;
            this.content = content;
            this.bgColor = bgColor;
            this.drawAdditionalBorder = drawAdditionalBorder;
        }
        
        /// <summary>
        /// The getters are virtual, and the eq helpers and ToString read values through them, not
        /// through the fields. A subclass that overrides a getter therefore changes equality and
        /// text output as well.
        /// </summary>
        public virtual long getX()
        {
            long __return__;
            
            __return__ = x;
            
            return __return__;
        }
        
        public virtual long getY()
        {
            long __return__;
            
            __return__ = y;
            
            return __return__;
        }
        
        public virtual long getW()
        {
            long __return__;
            
            __return__ = w;
            
            return __return__;
        }
        
        public virtual long getH()
        {
            long __return__;
            
            __return__ = h;
            
            return __return__;
        }
        
        public virtual int getCol()
        {
            int __return__;
            
            __return__ = col;
            
            return __return__;
        }
        
        /// <summary>
        /// The same RSIterEdge reference that was stored is returned, so the caller shares that
        /// object with this region.
        /// </summary>
        public virtual elmevio.reportschema.selAndPtrs.RSIterEdge getRow()
        {
            elmevio.reportschema.selAndPtrs.RSIterEdge __return__;
            
            __return__ = row;
            
            return __return__;
        }
        
        public virtual CellRgnContent getContent()
        {
            CellRgnContent __return__;
            
            __return__ = content;
            
            return __return__;
        }
        
        public virtual elmevio.reportschema.@base.Color getBgColor()
        {
            elmevio.reportschema.@base.Color __return__;
            
            __return__ = bgColor;
            
            return __return__;
        }
        
        public virtual bool getDrawAdditionalBorder()
        {
            bool __return__;
            
            __return__ = drawAdditionalBorder;
            
            return __return__;
        }
        
        /// <summary>
        /// Each setter copies the other eight fields into a new instance. The numeric and flag
        /// setters accept any value, while setRow, setContent and setBgColor reject null.
        /// </summary>
        public virtual GCellRgn setX(long x)
        {
            // For example, a region with x=0 and w=100 given setX(10) yields a new region with
            // x=10 and w=100, while the original still reports x=0.
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure(true);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        public virtual GCellRgn setY(long y)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure(true);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        public virtual GCellRgn setW(long w)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure(true);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        public virtual GCellRgn setH(long h)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure(true);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        public virtual GCellRgn setCol(int col)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure(true);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        /// <summary>
        /// Only the row changes. The new region shares content and bgColor with this one, since the
        /// current references are passed on unchanged.
        /// </summary>
        public virtual GCellRgn setRow(elmevio.reportschema.selAndPtrs.RSIterEdge row)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure((row != null?1:0) != 0);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        public virtual GCellRgn setContent(CellRgnContent content)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure((content != null?1:0) != 0);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        public virtual GCellRgn setBgColor(elmevio.reportschema.@base.Color bgColor)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure((bgColor != null?1:0) != 0);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        /// <summary>
        /// A call with the current flag value still builds a new object. The result is equal to
        /// this one through eq but is a different reference, and the same holds for every setter.
        /// </summary>
        public virtual GCellRgn setDrawAdditionalBorder(bool drawAdditionalBorder)
        {
            GCellRgn __return__;
            
            schema.runtime.err.SchemaException.ensure(true);
            
            __return__ = new GCellRgn(x, y, w, h, col, row, content, bgColor, drawAdditionalBorder);
            
            return __return__;
        }
        
        /// <summary>
        /// Only GCellRgn instances, subclasses included, reach eq. Any other type gives false, and
        /// so does null, because the 'is' test is false for null.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool __return__;
            
            __return__ = 0 != ((obj is GCellRgn) && eq((GCellRgn)obj)?1:0);
            
            return __return__;
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise all nine fields must
        /// match, checked in the order listed and stopping at the first difference. Position, size,
        /// col and the flag are compared by value; row, content and bgColor use their own eq.
        /// </summary>
        public virtual bool eq(GCellRgn obj)
        {
            bool __return__;
            
            if (((object)obj) == null)
            {
                __return__ = false;
            }
            else
            {
                if (((object)this) == ((object)obj))
                {
                    __return__ = true;
                }
                else
                {
                    // The five value comparisons come before any eq call on row, content or
                    // bgColor. Two regions with different x therefore return false without
                    // reaching those calls. The && chain stops at the first field that differs.
                    __return__ = 0 != ((eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqCol(this, obj) && eqRow(this, obj) && eqContent(this, obj) && eqBgColor(this, obj) && eqDrawAdditionalBorder(this, obj))?1:0);
                }
            }
            
            return __return__;
        }
        
        private static bool eqX(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            long r1 = o1.getX();
            
            long r2 = o2.getX();
            
            // The longs must match exactly, with no tolerance, so regions at x=10 and x=11 are
            // different.
            __return__ = 0 != ((r1 == r2)?1:0);
            
            return __return__;
        }
        
        private static bool eqY(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            long r1 = o1.getY();
            
            long r2 = o2.getY();
            
            __return__ = 0 != ((r1 == r2)?1:0);
            
            return __return__;
        }
        
        private static bool eqW(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            long r1 = o1.getW();
            
            long r2 = o2.getW();
            
            __return__ = 0 != ((r1 == r2)?1:0);
            
            return __return__;
        }
        
        private static bool eqH(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            long r1 = o1.getH();
            
            long r2 = o2.getH();
            
            __return__ = 0 != ((r1 == r2)?1:0);
            
            return __return__;
        }
        
        private static bool eqCol(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            // col is compared as a plain int. Two regions at the same position but with col 1 and
            // col 2 are not equal.
            int r1 = o1.getCol();
            
            int r2 = o2.getCol();
            
            __return__ = 0 != ((r1 == r2)?1:0);
            
            return __return__;
        }
        
        private static bool eqRow(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            elmevio.reportschema.selAndPtrs.RSIterEdge r1 = o1.getRow();
            
            elmevio.reportschema.selAndPtrs.RSIterEdge r2 = o2.getRow();
            
            // Two nulls count as equal and one null as different, so eq is never called on a null
            // reference. Instances built through create or the setters never hold null here. The
            // same pattern is used for content and bgColor.
            __return__ = 0 != (((r1 == null)?((r2 == null)?1:0):((((r2 != null) && r1.eq(r2))?1:0))));
            
            return __return__;
        }
        
        private static bool eqContent(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            CellRgnContent r1 = o1.getContent();
            
            CellRgnContent r2 = o2.getContent();
            
            __return__ = 0 != (((r1 == null)?((r2 == null)?1:0):((((r2 != null) && r1.eq(r2))?1:0))));
            
            return __return__;
        }
        
        private static bool eqBgColor(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            elmevio.reportschema.@base.Color r1 = o1.getBgColor();
            
            elmevio.reportschema.@base.Color r2 = o2.getBgColor();
            
            __return__ = 0 != (((r1 == null)?((r2 == null)?1:0):((((r2 != null) && r1.eq(r2))?1:0))));
            
            return __return__;
        }
        
        private static bool eqDrawAdditionalBorder(GCellRgn o1, GCellRgn o2)
        {
            bool __return__;
            
            bool r1 = o1.getDrawAdditionalBorder();
            
            bool r2 = o2.getDrawAdditionalBorder();
            
            // Two bools are equal only if both are true or both are false.
            __return__ = 0 != ((r1 == r2)?1:0);
            
            return __return__;
        }
        
        /// <summary>
        /// Fields appear in declaration order. For example, x=0, y=0, w=100, h=20, col=2 starts as
        /// "{x=0, y=0, w=100, h=20, col=2, row=". Row, content and bgColor are rendered by their
        /// own ToString, and the flag as true or false.
        /// </summary>
        public override string ToString()
        {
            string __return__;
            
            StringBuffer buf = new StringBuffer();
            
            buf.append("{");
            
            buf.append("x=");
            
            // Long values are written in decimal, so a negative width would print as w=-5.
            buf.append(getX());
            
            buf.append(", ");
            
            buf.append("y=");
            
            buf.append(getY());
            
            buf.append(", ");
            
            buf.append("w=");
            
            buf.append(getW());
            
            buf.append(", ");
            
            buf.append("h=");
            
            buf.append(getH());
            
            buf.append(", ");
            
            buf.append("col=");
            
            buf.append(getCol());
            
            buf.append(", ");
            
            buf.append("row=");
            
            // row goes through its own ToString. A null reference would print as null, but create
            // and the setters keep row from being null.
            buf.append(getRow());
            
            buf.append(", ");
            
            buf.append("content=");
            
            buf.append(getContent());
            
            buf.append(", ");
            
            buf.append("bgColor=");
            
            buf.append(getBgColor());
            
            buf.append(", ");
            
            buf.append("drawAdditionalBorder=");
            
            // The bool is written as true or false, so the text ends with
            // drawAdditionalBorder=true} or drawAdditionalBorder=false}.
            buf.append(getDrawAdditionalBorder());
            
            buf.append("}");
            
            __return__ = buf.ToString();
            
            return __return__;
        }
        
        /// <summary>
        /// The copy is shallow: the new object shares row, content and bgColor with this one.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            object __return__;
            
            ObjectImpl.clone(this);
            
            // The copy holds the same values in all nine fields, so eq reports it equal to this
            // instance even though it is a different reference.
            __return__ = base.MemberwiseClone();
            
            return __return__;
        }
    }
}
