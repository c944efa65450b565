/*
 * Defines immutable value types for the editor interface layer: two tagged unions,
 * DirectionMoveCmd and DragVis, and the records DragGridColMoveVis, DragSquareVis, DrawStep and
 * FormatToken. A union keeps an int variant tag and an optional boxed payload. Its payload-free
 * variants are shared singletons built in the static constructor, and each is/as accessor pair
 * reads the tag and casts the payload. Records are built through create, which checks their
 * reference fields for non-null, and each set method returns a new instance instead of changing
 * the receiver. DragVis carries two of the records as payloads, so its equality, hash and text
 * form delegate to them, and every type caches its hash lazily in a field where 0 means not yet
 * computed.
 */
using System;

namespace elmevio.sybelia.intf.types
{
    #pragma warning disable CS0114, CS0108
    /// <summary>
    /// Reprezentuje směr pohybu objektu pomocí šipek
    /// </summary>
    public class DirectionMoveCmd : global::schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into the hash of payload-free variants, and stored in place of a computed hash of
        /// 0 so that GetHashCode can keep treating 0 as an empty cache.
        /// </summary>
        private const int TYPE_HASH = -1318377654;
        /// <summary>
        /// Filled lazily by GetHashCode, with 0 meaning not computed yet; it is the only instance
        /// field not marked readonly because it is written after construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instances for the two payload-free variants, created once in the static
        /// constructor; createLeft and createRight hand these out, so any two lefts are the same
        /// reference.
        /// </summary>
        private static readonly global::elmevio.sybelia.intf.types.DirectionMoveCmd CONST_LEFT;
        private static readonly global::elmevio.sybelia.intf.types.DirectionMoveCmd CONST_RIGHT;
        /// <summary>
        /// Case tag as tested by the is methods: 0 left, 1 right, 2 up, 3 down.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload of the up and down cases, boxed as java.lang.Long; null for left and right,
        /// which eq and GetHashCode both depend on.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Used only for payload-free variants, so value stays null.
        /// </summary>
        private DirectionMoveCmd(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload variants must carry a value, and ensure rejects null here, which keeps null
        /// reserved for the payload-free cases.
        /// </summary>
        private DirectionMoveCmd(int  variant, object  value)
        {
            hash = 0;
            global::schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared singleton instead of allocating, so eq settles two lefts on the
        /// reference check alone.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DirectionMoveCmd createLeft()
        {
            global::elmevio.sybelia.intf.types.DirectionMoveCmd res = CONST_LEFT;
            return res;
        }

        public static global::elmevio.sybelia.intf.types.DirectionMoveCmd createRight()
        {
            global::elmevio.sybelia.intf.types.DirectionMoveCmd res = CONST_RIGHT;
            return res;
        }

        /// <summary>
        /// Boxes the long into a java.lang.Long under tag 2, and asUp unboxes it again; for
        /// example, createUp(3).asUp() gives 3.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DirectionMoveCmd createUp(long  value)
        {
            global::elmevio.sybelia.intf.types.DirectionMoveCmd res = new global::elmevio.sybelia.intf.types.DirectionMoveCmd(2, (object)new java.lang.Long(value));
            return res;
        }

        /// <summary>
        /// Same as createUp but with tag 3, so createUp(3) and createDown(3) differ in eq, and
        /// their hash bases differ too (1447 against 1373 before the same payload hash is XORed
        /// in).
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DirectionMoveCmd createDown(long  value)
        {
            global::elmevio.sybelia.intf.types.DirectionMoveCmd res = new global::elmevio.sybelia.intf.types.DirectionMoveCmd(3, (object)new java.lang.Long(value));
            return res;
        }

        public virtual bool isLeft()
        {
            return this.variant == 0;
        }

        public virtual bool isRight()
        {
            return this.variant == 1;
        }

        public virtual bool isUp()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Precondition: the instance is an up. Ensure rejects any other variant before the cast,
        /// so the cast to java.lang.Long only runs on the payload stored by createUp.
        /// </summary>
        public virtual long asUp()
        {
            global::schema.runtime.err.SchemaException.ensure(this.isUp());
            long res = ((java.lang.Long)this.value).longValue();
            return res;
        }

        public virtual bool isDown()
        {
            return this.variant == 3;
        }

        /// <summary>
        /// Same contract as asUp for tag 3; calling it on a left, right or up instance fails the
        /// ensure check.
        /// </summary>
        public virtual long asDown()
        {
            global::schema.runtime.err.SchemaException.ensure(this.isDown());
            long res = ((java.lang.Long)this.value).longValue();
            return res;
        }

        /// <summary>
        /// Tests the tag against the four cases in the same order as the is methods. The branches
        /// take no action, so an instance from the factories returns normally, and the errM throw
        /// is reached only for a tag outside 0..3.
        /// </summary>
        public virtual void match()
        {
            if (this.isLeft())
            {
            }
            else if (this.isRight())
            {
            }
            else if (this.isUp())
            {
            }
            else if (this.isDown())
            {
            }
            else
            {
                throw global::ocean.common.Err.errM(this);
            }

        }

        /// <summary>
        /// Like match, but for up and down it also calls the as accessor, so the ensure check and
        /// the payload cast run; left and right have nothing to unpack.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isLeft())
            {
            }
            else if (this.isRight())
            {
            }
            else if (this.isUp())
            {
                this.asUp();
            }
            else if (this.isDown())
            {
                this.asDown();
            }
            else
            {
                throw global::ocean.common.Err.errM(this);
            }

        }

        /// <summary>
        /// Prints payload-free cases by name and payload cases as name(value); for example,
        /// createDown(7) prints down(7). The final throw covers a tag that none of the checks
        /// accept.
        /// </summary>
        public override string ToString()
        {
            string res;
            if (this.isLeft())
            {
                res = "left";
            }
            else if (this.isRight())
            {
                res = "right";
            }
            else if (this.isUp())
            {
                res = "" + "up" + ("(" + (this.asUp()) + ")");
            }
            else if (this.isDown())
            {
                res = "" + "down" + ("(" + (this.asDown()) + ")");
            }
            else
            {
                throw global::schema.runtime.err.SchemaException.err();
            }

            return res;
        }

        /// <summary>
        /// Equal when the tags match and the payloads are both null or equal by the payload's
        /// Equals. A null argument gives false, and the same reference gives true before the fields
        /// are read. Two separate createUp(4) results are distinct boxes, so they go through the
        /// payload's Equals.
        /// </summary>
        public virtual bool eq(global::elmevio.sybelia.intf.types.DirectionMoveCmd obj)
        {
            bool res;
            if (obj == null)
            {
                res = false;
            }
            else if ((System.Object)this == obj)
            {
                res = true;
            }
            else if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Accepts any object but answers true only for a DirectionMoveCmd that passes eq, so
        /// objects of any other type compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool res;
            if (obj is global::elmevio.sybelia.intf.types.DirectionMoveCmd && this.eq((global::elmevio.sybelia.intf.types.DirectionMoveCmd)obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Computed once and cached. The base term variant*(variant-79)+1601 gives each tag its own
        /// value: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373. Payload-free cases XOR
        /// in TYPE_HASH, and payload cases XOR in the payload's hash, with strings hashed through
        /// StringImpl. A result of 0 is replaced by TYPE_HASH so later calls still find the cache
        /// filled.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object o = this.value;
                    tmp ^= o is string ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode();
                }
                else
                {
                    tmp ^= TYPE_HASH;
                }

                this.hash = tmp == 0 ? TYPE_HASH : tmp;
            }

            return this.hash;
        }

        /// <summary>
        /// Returns the shallow copy made by the base MemberwiseClone, so the copy shares the
        /// payload reference and carries over the cached hash.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builds the two singletons before any static member is used, since createLeft and
        /// createRight only read these fields.
        /// </summary>
        static DirectionMoveCmd()
        {
            CONST_LEFT = new global::elmevio.sybelia.intf.types.DirectionMoveCmd(0);
            CONST_RIGHT = new global::elmevio.sybelia.intf.types.DirectionMoveCmd(1);
        }
    }
}
#pragma warning restore CS0114, CS0108


#pragma warning disable CS0114, CS0108
namespace elmevio.sybelia.intf.types
{
    /// <summary>
    /// Immutable record of a container pointer and three ints, which DragVis carries as the payload
    /// of its tag-3 case.
    /// </summary>
    public class DragGridColMoveVis : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1489260727;
        /// <summary>
        /// Lazily computed hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly elmevio.reportschema.selAndPtrs.RSReportContPtr ptr;
        private readonly int pos;
        private readonly int srcCol;
        private readonly int target;
        /// <summary>
        /// Stores the values without checks; create and the set methods validate before calling it.
        /// </summary>
        private DragGridColMoveVis(elmevio.reportschema.selAndPtrs.RSReportContPtr  ptr, int  pos, int  srcCol, int  target)
        {
            hash = 0;
            this.ptr = ptr;
            this.pos = pos;
            this.srcCol = srcCol;
            this.target = target;
        }

        /// <summary>
        /// Entry point for new instances: ptr must be non-null, and the three ints are accepted
        /// with any value, including negatives.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DragGridColMoveVis create(global::elmevio.reportschema.selAndPtrs.RSReportContPtr  ptr, int  pos, int  srcCol, int  target)
        {
            global::schema.runtime.err.SchemaException.ensure(ptr != null);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::elmevio.sybelia.intf.types.DragGridColMoveVis res = new global::elmevio.sybelia.intf.types.DragGridColMoveVis(ptr, pos, srcCol, target);
            return res;
        }

        public virtual global::elmevio.reportschema.selAndPtrs.RSReportContPtr getPtr()
        {
            global::elmevio.reportschema.selAndPtrs.RSReportContPtr res = ptr;
            return res;
        }

        public virtual int getPos()
        {
            int res = pos;
            return res;
        }

        public virtual int getSrcCol()
        {
            int res = srcCol;
            return res;
        }

        public virtual int getTarget()
        {
            int res = target;
            return res;
        }

        /// <summary>
        /// Returns a copy with ptr replaced and the other three fields carried over, leaving the
        /// receiver unchanged; setPos, setSrcCol and setTarget follow the same pattern for their
        /// field.
        /// </summary>
        public virtual global::elmevio.sybelia.intf.types.DragGridColMoveVis setPtr(global::elmevio.reportschema.selAndPtrs.RSReportContPtr  ptr)
        {
            global::schema.runtime.err.SchemaException.ensure(ptr != null);
            global::elmevio.sybelia.intf.types.DragGridColMoveVis res = new global::elmevio.sybelia.intf.types.DragGridColMoveVis(ptr, pos, srcCol, target);
            return res;
        }

        /// <summary>
        /// For example, x.setPos(5) yields a new record equal to x except that getPos() is 5, while
        /// x still reports its old pos.
        /// </summary>
        public virtual global::elmevio.sybelia.intf.types.DragGridColMoveVis setPos(int  pos)
        {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::elmevio.sybelia.intf.types.DragGridColMoveVis res = new global::elmevio.sybelia.intf.types.DragGridColMoveVis(ptr, pos, srcCol, target);
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.DragGridColMoveVis setSrcCol(int  srcCol)
        {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::elmevio.sybelia.intf.types.DragGridColMoveVis res = new global::elmevio.sybelia.intf.types.DragGridColMoveVis(ptr, pos, srcCol, target);
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.DragGridColMoveVis setTarget(int  target)
        {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::elmevio.sybelia.intf.types.DragGridColMoveVis res = new global::elmevio.sybelia.intf.types.DragGridColMoveVis(ptr, pos, srcCol, target);
            return res;
        }

        public override bool Equals(object obj)
        {
            bool res;
            if (obj is global::elmevio.sybelia.intf.types.DragGridColMoveVis && this.eq((global::elmevio.sybelia.intf.types.DragGridColMoveVis)obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Field-by-field equality through the four static helpers, evaluated left to right and
        /// stopping at the first mismatch; ptr is compared with RSReportContPtr.eq and the ints
        /// with ==.
        /// </summary>
        public virtual bool eq(global::elmevio.sybelia.intf.types.DragGridColMoveVis obj)
        {
            bool res;
            if (obj == null)
            {
                res = false;
            }
            else if ((System.Object)this == obj)
            {
                res = true;
            }
            else if (global::elmevio.sybelia.intf.types.DragGridColMoveVis.eqPtr(this, obj) && global::elmevio.sybelia.intf.types.DragGridColMoveVis.eqPos(this, obj) && global::elmevio.sybelia.intf.types.DragGridColMoveVis.eqSrcCol(this, obj) && global::elmevio.sybelia.intf.types.DragGridColMoveVis.eqTarget(this, obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Treats two null pointers as equal and one null as unequal, and otherwise defers to the
        /// pointer's own eq.
        /// </summary>
        private static bool eqPtr(global::elmevio.sybelia.intf.types.DragGridColMoveVis  o1, global::elmevio.sybelia.intf.types.DragGridColMoveVis  o2)
        {
            global::elmevio.reportschema.selAndPtrs.RSReportContPtr v1 = o1.getPtr();
            global::elmevio.reportschema.selAndPtrs.RSReportContPtr v2 = o2.getPtr();
            bool res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return res;
        }

        private static bool eqPos(global::elmevio.sybelia.intf.types.DragGridColMoveVis  o1, global::elmevio.sybelia.intf.types.DragGridColMoveVis  o2)
        {
            int v1 = o1.getPos();
            int v2 = o2.getPos();
            bool res = v1 == v2;
            return res;
        }

        private static bool eqSrcCol(global::elmevio.sybelia.intf.types.DragGridColMoveVis  o1, global::elmevio.sybelia.intf.types.DragGridColMoveVis  o2)
        {
            int v1 = o1.getSrcCol();
            int v2 = o2.getSrcCol();
            bool res = v1 == v2;
            return res;
        }

        private static bool eqTarget(global::elmevio.sybelia.intf.types.DragGridColMoveVis  o1, global::elmevio.sybelia.intf.types.DragGridColMoveVis  o2)
        {
            int v1 = o1.getTarget();
            int v2 = o2.getTarget();
            bool res = v1 == v2;
            return res;
        }

        /// <summary>
        /// Builds text of the form {ptr=..., pos=1, srcCol=2, target=3}, with ptr rendered by its
        /// own ToString through the object overload of append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("ptr=");
            res.append((object)this.getPtr());
            res.append(", ");
            res.append("pos=");
            res.append(this.getPos());
            res.append(", ");
            res.append("srcCol=");
            res.append(this.getSrcCol());
            res.append(", ");
            res.append("target=");
            res.append(this.getTarget());
            res.append("}");
            string sRes = res.ToString();
            return sRes;
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field plus a fixed offset; for example, with pos
        /// 0 the pos step XORs in 1227385604. Under C#'s default unchecked arithmetic, a large
        /// field plus its offset wraps instead of throwing. ptr.GetHashCode is called directly,
        /// relying on create and setPtr having rejected null. A zero result is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            int res;
            if (this.hash == 0)
            {
                res = TYPE_HASH;
                res ^= this.ptr.GetHashCode() + 1227385758;
                res ^= this.pos + 1227385604;
                res ^= this.srcCol + 2076187212;
                res ^= this.target + 2089597665;
                this.hash = res == 0 ? TYPE_HASH : res;
            }

            res = this.hash;
            return res;
        }

        /// <summary>
        /// Shallow copy through the base MemberwiseClone, so ptr and the cached hash are carried
        /// over unchanged.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
#pragma warning restore CS0114, CS0108


#pragma warning disable CS0114, CS0108
namespace elmevio.sybelia.intf.types
{
    /// <summary>
    /// Reprezentuje pozici v místě, na kterém je nad myší typ obrázku (chart)
    /// </summary>
    public class DragSquareVis : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Starting value of the hash, also stored in place of a computed 0.
        /// </summary>
        private const int TYPE_HASH = 1105674959;
        private int hash;
        /// <summary>
        /// Immutable pair of an object size and a content element pointer, which DragVis carries as
        /// the payload of its tag-4 case.
        /// </summary>
        private readonly elmevio.sybelia.intf.types.ObjectSize objectSize;
        private readonly elmevio.reportschema.selAndPtrs.RSContentElemPtr chartPtr;
        private DragSquareVis(elmevio.sybelia.intf.types.ObjectSize  objectSize, elmevio.reportschema.selAndPtrs.RSContentElemPtr  chartPtr)
        {
            hash = 0;
            this.objectSize = objectSize;
            this.chartPtr = chartPtr;
        }

        /// <summary>
        /// Both parts are required: ensure rejects a null objectSize or chartPtr, and each set
        /// method repeats the check for the field it replaces.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DragSquareVis create(global::elmevio.sybelia.intf.types.ObjectSize  objectSize, global::elmevio.reportschema.selAndPtrs.RSContentElemPtr  chartPtr)
        {
            global::schema.runtime.err.SchemaException.ensure(objectSize != null);
            global::schema.runtime.err.SchemaException.ensure(chartPtr != null);
            global::elmevio.sybelia.intf.types.DragSquareVis res = new global::elmevio.sybelia.intf.types.DragSquareVis(objectSize, chartPtr);
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.ObjectSize getObjectSize()
        {
            global::elmevio.sybelia.intf.types.ObjectSize res = objectSize;
            return res;
        }

        public virtual global::elmevio.reportschema.selAndPtrs.RSContentElemPtr getChartPtr()
        {
            global::elmevio.reportschema.selAndPtrs.RSContentElemPtr res = chartPtr;
            return res;
        }

        /// <summary>
        /// Returns a new instance with objectSize replaced and chartPtr carried over; the receiver
        /// is unchanged.
        /// </summary>
        public virtual global::elmevio.sybelia.intf.types.DragSquareVis setObjectSize(global::elmevio.sybelia.intf.types.ObjectSize  objectSize)
        {
            global::schema.runtime.err.SchemaException.ensure(objectSize != null);
            global::elmevio.sybelia.intf.types.DragSquareVis res = new global::elmevio.sybelia.intf.types.DragSquareVis(objectSize, chartPtr);
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.DragSquareVis setChartPtr(global::elmevio.reportschema.selAndPtrs.RSContentElemPtr  chartPtr)
        {
            global::schema.runtime.err.SchemaException.ensure(chartPtr != null);
            global::elmevio.sybelia.intf.types.DragSquareVis res = new global::elmevio.sybelia.intf.types.DragSquareVis(objectSize, chartPtr);
            return res;
        }

        public override bool Equals(object obj)
        {
            bool res;
            if (obj is global::elmevio.sybelia.intf.types.DragSquareVis && this.eq((global::elmevio.sybelia.intf.types.DragSquareVis)obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Equal when objectSize and chartPtr are both equal by their own eq methods; a mismatch in
        /// objectSize skips the pointer comparison.
        /// </summary>
        public virtual bool eq(global::elmevio.sybelia.intf.types.DragSquareVis obj)
        {
            bool res;
            if (obj == null)
            {
                res = false;
            }
            else if ((System.Object)this == obj)
            {
                res = true;
            }
            else if (global::elmevio.sybelia.intf.types.DragSquareVis.eqObjectSize(this, obj) && global::elmevio.sybelia.intf.types.DragSquareVis.eqChartPtr(this, obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the comparison goes to
        /// ObjectSize.eq.
        /// </summary>
        private static bool eqObjectSize(global::elmevio.sybelia.intf.types.DragSquareVis  o1, global::elmevio.sybelia.intf.types.DragSquareVis  o2)
        {
            global::elmevio.sybelia.intf.types.ObjectSize v1 = o1.getObjectSize();
            global::elmevio.sybelia.intf.types.ObjectSize v2 = o2.getObjectSize();
            bool res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return res;
        }

        private static bool eqChartPtr(global::elmevio.sybelia.intf.types.DragSquareVis  o1, global::elmevio.sybelia.intf.types.DragSquareVis  o2)
        {
            global::elmevio.reportschema.selAndPtrs.RSContentElemPtr v1 = o1.getChartPtr();
            global::elmevio.reportschema.selAndPtrs.RSContentElemPtr v2 = o2.getChartPtr();
            bool res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return res;
        }

        /// <summary>
        /// Produces {objectSize=..., chartPtr=...}, with each part rendered by its own ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("objectSize=");
            res.append((object)this.getObjectSize());
            res.append(", ");
            res.append("chartPtr=");
            res.append((object)this.getChartPtr());
            res.append("}");
            string sRes = res.ToString();
            return sRes;
        }

        /// <summary>
        /// Follows the same scheme as the other records: TYPE_HASH XORed with each field's hash
        /// plus an offset, then cached, with 0 replaced by TYPE_HASH. Both fields are dereferenced
        /// directly, relying on the non-null checks in create and the set methods.
        /// </summary>
        public override int GetHashCode()
        {
            int res;
            if (this.hash == 0)
            {
                res = TYPE_HASH;
                res ^= this.objectSize.GetHashCode() + -1027645136;
                res ^= this.chartPtr.GetHashCode() + -62905472;
                this.hash = res == 0 ? TYPE_HASH : res;
            }

            res = this.hash;
            return res;
        }

        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
#pragma warning restore CS0114, CS0108


#pragma warning disable CS0114, CS0108
namespace elmevio.sybelia.intf.types
{
    /// <summary>
    /// Drag and Drop Visual layer
    /// </summary>
    public class DragVis : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Plays the same role as TYPE_HASH in DirectionMoveCmd: it is mixed into the none case and
        /// replaces a zero hash.
        /// </summary>
        private const int TYPE_HASH = -717799892;
        private int hash;
        /// <summary>
        /// Shared instance of the none case, the only payload-free variant of this union.
        /// </summary>
        private static readonly global::elmevio.sybelia.intf.types.DragVis CONST_NONE;
        /// <summary>
        /// Case tag: 0 none, 1 vLine, 2 dropTarget, 3 gridColMove, 4 chartMoveVis.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Holds a boxed java.lang.Long for vLine, an RSPlace or record object for the other
        /// payload cases, and null for none.
        /// </summary>
        private readonly object value;
        private DragVis(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null payload, so createDropTarget, createGridColMove and createChartMoveVis
        /// all fail the ensure check when handed null.
        /// </summary>
        private DragVis(int  variant, object  value)
        {
            hash = 0;
            global::schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static global::elmevio.sybelia.intf.types.DragVis createNone()
        {
            global::elmevio.sybelia.intf.types.DragVis res = CONST_NONE;
            return res;
        }

        /// <summary>
        /// Boxes the long under tag 1, and asVLine unboxes it.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DragVis createVLine(long  value)
        {
            global::elmevio.sybelia.intf.types.DragVis res = new global::elmevio.sybelia.intf.types.DragVis(1, (object)new java.lang.Long(value));
            return res;
        }

        public static global::elmevio.sybelia.intf.types.DragVis createDropTarget(global::elmevio.reportschema.selAndPtrs.RSPlace  value)
        {
            global::elmevio.sybelia.intf.types.DragVis res = new global::elmevio.sybelia.intf.types.DragVis(2, (object)value);
            return res;
        }

        public static global::elmevio.sybelia.intf.types.DragVis createGridColMove(global::elmevio.sybelia.intf.types.DragGridColMoveVis  value)
        {
            global::elmevio.sybelia.intf.types.DragVis res = new global::elmevio.sybelia.intf.types.DragVis(3, (object)value);
            return res;
        }

        public static global::elmevio.sybelia.intf.types.DragVis createChartMoveVis(global::elmevio.sybelia.intf.types.DragSquareVis  value)
        {
            global::elmevio.sybelia.intf.types.DragVis res = new global::elmevio.sybelia.intf.types.DragVis(4, (object)value);
            return res;
        }

        /// <summary>
        /// Shortcut that builds the DragGridColMoveVis through its create, so the non-null check on
        /// ptr applies, then wraps it as tag 3; for example, mkGridColMove(p, 1, 2,
        /// 3).asGridColMove().getSrcCol() is 2.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DragVis mkGridColMove(global::elmevio.reportschema.selAndPtrs.RSReportContPtr  ptr, int  pos, int  srcCol, int  target)
        {
            global::elmevio.sybelia.intf.types.DragVis res = global::elmevio.sybelia.intf.types.DragVis.createGridColMove(global::elmevio.sybelia.intf.types.DragGridColMoveVis.create(ptr, pos, srcCol, target));
            return res;
        }

        /// <summary>
        /// Same pattern for tag 4: DragSquareVis.create checks both arguments for null before the
        /// result is wrapped.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DragVis mkChartMoveVis(global::elmevio.sybelia.intf.types.ObjectSize  objectSize, global::elmevio.reportschema.selAndPtrs.RSContentElemPtr  chartPtr)
        {
            global::elmevio.sybelia.intf.types.DragVis res = global::elmevio.sybelia.intf.types.DragVis.createChartMoveVis(global::elmevio.sybelia.intf.types.DragSquareVis.create(objectSize, chartPtr));
            return res;
        }

        public virtual bool isNone()
        {
            return this.variant == 0;
        }

        public virtual bool isVLine()
        {
            return this.variant == 1;
        }

        public virtual long asVLine()
        {
            global::schema.runtime.err.SchemaException.ensure(this.isVLine());
            long res = ((java.lang.Long)this.value).longValue();
            return res;
        }

        public virtual bool isDropTarget()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Fails the ensure check unless the tag is 2, then casts the stored payload back to
        /// RSPlace.
        /// </summary>
        public virtual global::elmevio.reportschema.selAndPtrs.RSPlace asDropTarget()
        {
            global::schema.runtime.err.SchemaException.ensure(this.isDropTarget());
            global::elmevio.reportschema.selAndPtrs.RSPlace res = (global::elmevio.reportschema.selAndPtrs.RSPlace)this.value;
            return res;
        }

        public virtual bool isGridColMove()
        {
            return this.variant == 3;
        }

        /// <summary>
        /// Fails the ensure check unless the tag is 3; the payload was stored by createGridColMove,
        /// so the cast matches.
        /// </summary>
        public virtual global::elmevio.sybelia.intf.types.DragGridColMoveVis asGridColMove()
        {
            global::schema.runtime.err.SchemaException.ensure(this.isGridColMove());
            global::elmevio.sybelia.intf.types.DragGridColMoveVis res = (global::elmevio.sybelia.intf.types.DragGridColMoveVis)this.value;
            return res;
        }

        public virtual bool isChartMoveVis()
        {
            return this.variant == 4;
        }

        public virtual global::elmevio.sybelia.intf.types.DragSquareVis asChartMoveVis()
        {
            global::schema.runtime.err.SchemaException.ensure(this.isChartMoveVis());
            global::elmevio.sybelia.intf.types.DragSquareVis res = (global::elmevio.sybelia.intf.types.DragSquareVis)this.value;
            return res;
        }

        /// <summary>
        /// Same shape as DirectionMoveCmd.match over five tags; the errM throw is reached only for
        /// a tag outside 0..4.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
            {
            }
            else if (this.isVLine())
            {
            }
            else if (this.isDropTarget())
            {
            }
            else if (this.isGridColMove())
            {
            }
            else if (this.isChartMoveVis())
            {
            }
            else
            {
                throw global::ocean.common.Err.errM(this);
            }

        }

        /// <summary>
        /// Calls the matching as accessor for every payload case, so its tag check and cast run;
        /// none has nothing to unpack.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isNone())
            {
            }
            else if (this.isVLine())
            {
                this.asVLine();
            }
            else if (this.isDropTarget())
            {
                this.asDropTarget();
            }
            else if (this.isGridColMove())
            {
                this.asGridColMove();
            }
            else if (this.isChartMoveVis())
            {
                this.asChartMoveVis();
            }
            else
            {
                throw global::ocean.common.Err.errM(this);
            }

        }

        /// <summary>
        /// Payload cases print as name(payload), so nested records show their brace form. For
        /// example, mkGridColMove(p, 1, 2, 3) prints gridColMove({ptr=..., pos=1, srcCol=2,
        /// target=3}), with p rendered by its ToString.
        /// </summary>
        public override string ToString()
        {
            string res;
            if (this.isNone())
            {
                res = "none";
            }
            else if (this.isVLine())
            {
                res = "" + "vLine" + ("(" + (this.asVLine()) + ")");
            }
            else if (this.isDropTarget())
            {
                res = "" + "dropTarget" + ("(" + (this.asDropTarget()) + ")");
            }
            else if (this.isGridColMove())
            {
                res = "" + "gridColMove" + ("(" + (this.asGridColMove()) + ")");
            }
            else if (this.isChartMoveVis())
            {
                res = "" + "chartMoveVis" + ("(" + (this.asChartMoveVis()) + ")");
            }
            else
            {
                throw global::schema.runtime.err.SchemaException.err();
            }

            return res;
        }

        /// <summary>
        /// Requires equal tags and equal payloads by the payload's Equals. For gridColMove and
        /// chartMoveVis, that Equals is the record's field-wise eq, so two separately built drags
        /// with equal fields compare equal.
        /// </summary>
        public virtual bool eq(global::elmevio.sybelia.intf.types.DragVis obj)
        {
            bool res;
            if (obj == null)
            {
                res = false;
            }
            else if ((System.Object)this == obj)
            {
                res = true;
            }
            else if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        public override bool Equals(object obj)
        {
            bool res;
            if (obj is global::elmevio.sybelia.intf.types.DragVis && this.eq((global::elmevio.sybelia.intf.types.DragVis)obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Uses the same tag-based hash as DirectionMoveCmd; the extra tag 4 gives a base of
        /// 4*(4-79)+1601 = 1301. Payload cases take the payload's GetHashCode, so record payloads
        /// contribute their own cached hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object o = this.value;
                    tmp ^= o is string ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode();
                }
                else
                {
                    tmp ^= TYPE_HASH;
                }

                this.hash = tmp == 0 ? TYPE_HASH : tmp;
            }

            return this.hash;
        }

        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Creates the none singleton before createNone can read it.
        /// </summary>
        static DragVis()
        {
            CONST_NONE = new global::elmevio.sybelia.intf.types.DragVis(0);
        }
    }
}
#pragma warning restore CS0114, CS0108


#pragma warning disable CS0114, CS0108
namespace elmevio.sybelia.intf.types
{
    /// <summary>
    /// Krok, který může udělat Draw
    /// </summary>
    public class DrawStep : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -762262960;
        private int hash;
        /// <summary>
        /// Pair of document pages and a print layout; both are required and checked for non-null in
        /// create and in each set method.
        /// </summary>
        private readonly elmevio.renderschema.PrintDocPages pages;
        private readonly elmevio.sybelia.intf.types.PrintLayout layout;
        private DrawStep(elmevio.renderschema.PrintDocPages  pages, elmevio.sybelia.intf.types.PrintLayout  layout)
        {
            hash = 0;
            this.pages = pages;
            this.layout = layout;
        }

        /// <summary>
        /// Rejects a null pages or layout before construction, which GetHashCode depends on because
        /// it dereferences both.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.DrawStep create(global::elmevio.renderschema.PrintDocPages  pages, global::elmevio.sybelia.intf.types.PrintLayout  layout)
        {
            global::schema.runtime.err.SchemaException.ensure(pages != null);
            global::schema.runtime.err.SchemaException.ensure(layout != null);
            global::elmevio.sybelia.intf.types.DrawStep res = new global::elmevio.sybelia.intf.types.DrawStep(pages, layout);
            return res;
        }

        public virtual global::elmevio.renderschema.PrintDocPages getPages()
        {
            global::elmevio.renderschema.PrintDocPages res = pages;
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.PrintLayout getLayout()
        {
            global::elmevio.sybelia.intf.types.PrintLayout res = layout;
            return res;
        }

        /// <summary>
        /// Returns a new step with pages replaced and layout carried over; the receiver is
        /// unchanged.
        /// </summary>
        public virtual global::elmevio.sybelia.intf.types.DrawStep setPages(global::elmevio.renderschema.PrintDocPages  pages)
        {
            global::schema.runtime.err.SchemaException.ensure(pages != null);
            global::elmevio.sybelia.intf.types.DrawStep res = new global::elmevio.sybelia.intf.types.DrawStep(pages, layout);
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.DrawStep setLayout(global::elmevio.sybelia.intf.types.PrintLayout  layout)
        {
            global::schema.runtime.err.SchemaException.ensure(layout != null);
            global::elmevio.sybelia.intf.types.DrawStep res = new global::elmevio.sybelia.intf.types.DrawStep(pages, layout);
            return res;
        }

        public override bool Equals(object obj)
        {
            bool res;
            if (obj is global::elmevio.sybelia.intf.types.DrawStep && this.eq((global::elmevio.sybelia.intf.types.DrawStep)obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Settles null and identity first, then compares pages and layout, each through its own
        /// eq, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(global::elmevio.sybelia.intf.types.DrawStep obj)
        {
            bool res;
            if (obj == null)
            {
                res = false;
            }
            else if ((System.Object)this == obj)
            {
                res = true;
            }
            else if (global::elmevio.sybelia.intf.types.DrawStep.eqPages(this, obj) && global::elmevio.sybelia.intf.types.DrawStep.eqLayout(this, obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        private static bool eqPages(global::elmevio.sybelia.intf.types.DrawStep  o1, global::elmevio.sybelia.intf.types.DrawStep  o2)
        {
            global::elmevio.renderschema.PrintDocPages v1 = o1.getPages();
            global::elmevio.renderschema.PrintDocPages v2 = o2.getPages();
            bool res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return res;
        }

        private static bool eqLayout(global::elmevio.sybelia.intf.types.DrawStep  o1, global::elmevio.sybelia.intf.types.DrawStep  o2)
        {
            global::elmevio.sybelia.intf.types.PrintLayout v1 = o1.getLayout();
            global::elmevio.sybelia.intf.types.PrintLayout v2 = o2.getLayout();
            bool res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            return res;
        }

        /// <summary>
        /// Produces {pages=..., layout=...}, with each part rendered by its own ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("pages=");
            res.append((object)this.getPages());
            res.append(", ");
            res.append("layout=");
            res.append((object)this.getLayout());
            res.append("}");
            string sRes = res.ToString();
            return sRes;
        }

        /// <summary>
        /// TYPE_HASH XORed with each field's hash plus a fixed offset, computed once; a zero result
        /// is stored as TYPE_HASH so the cache test stays valid.
        /// </summary>
        public override int GetHashCode()
        {
            int res;
            if (this.hash == 0)
            {
                res = TYPE_HASH;
                res ^= this.pages.GetHashCode() + -1598866316;
                res ^= this.layout.GetHashCode() + 1860781178;
                this.hash = res == 0 ? TYPE_HASH : res;
            }

            res = this.hash;
            return res;
        }

        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
#pragma warning restore CS0114, CS0108


#pragma warning disable CS0114, CS0108
namespace elmevio.sybelia.intf.types
{
    /// <summary>
    /// Token - item v edit boxu s povinným formátem s pozicí v něm
    /// </summary>
    public class FormatToken : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1178805214;
        private int hash;
        /// <summary>
        /// Token text, which is non-null for any instance built through create or setVal.
        /// </summary>
        private readonly string val;
        /// <summary>
        /// Position stored with the token; no range is checked, so zero or negative values are
        /// accepted.
        /// </summary>
        private readonly int lastPos;
        private FormatToken(string val, int lastPos)
        {
            hash = 0;
            this.val = val;
            this.lastPos = lastPos;
        }

        /// <summary>
        /// val must be non-null, and lastPos is taken as is.
        /// </summary>
        public static global::elmevio.sybelia.intf.types.FormatToken create(string val, int lastPos)
        {
            global::schema.runtime.err.SchemaException.ensure(val != null);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::elmevio.sybelia.intf.types.FormatToken res = new global::elmevio.sybelia.intf.types.FormatToken(val, lastPos);
            return res;
        }

        public virtual string getVal()
        {
            string res = val;
            return res;
        }

        public virtual int getLastPos()
        {
            int res = lastPos;
            return res;
        }

        public virtual global::elmevio.sybelia.intf.types.FormatToken setVal(string val)
        {
            global::schema.runtime.err.SchemaException.ensure(val != null);
            global::elmevio.sybelia.intf.types.FormatToken res = new global::elmevio.sybelia.intf.types.FormatToken(val, lastPos);
            return res;
        }

        /// <summary>
        /// Returns a new token with the same text and the given lastPos; the receiver keeps its old
        /// position.
        /// </summary>
        public virtual global::elmevio.sybelia.intf.types.FormatToken setLastPos(int lastPos)
        {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::elmevio.sybelia.intf.types.FormatToken res = new global::elmevio.sybelia.intf.types.FormatToken(val, lastPos);
            return res;
        }

        public override bool Equals(object obj)
        {
            bool res;
            if (obj is global::elmevio.sybelia.intf.types.FormatToken && this.eq((global::elmevio.sybelia.intf.types.FormatToken)obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        public virtual bool eq(global::elmevio.sybelia.intf.types.FormatToken obj)
        {
            bool res;
            if (obj == null)
            {
                res = false;
            }
            else if ((System.Object)this == obj)
            {
                res = true;
            }
            else if (global::elmevio.sybelia.intf.types.FormatToken.eqVal(this, obj) && global::elmevio.sybelia.intf.types.FormatToken.eqLastPos(this, obj))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Compares the text with StringImpl.equals, by content rather than by reference; two nulls
        /// would count as equal.
        /// </summary>
        private static bool eqVal(global::elmevio.sybelia.intf.types.FormatToken  o1, global::elmevio.sybelia.intf.types.FormatToken  o2)
        {
            string v1 = o1.getVal();
            string v2 = o2.getVal();
            bool res = v1 == null ? v2 == null : v2 != null && global::com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
            return res;
        }

        private static bool eqLastPos(global::elmevio.sybelia.intf.types.FormatToken  o1, global::elmevio.sybelia.intf.types.FormatToken  o2)
        {
            int v1 = o1.getLastPos();
            int v2 = o2.getLastPos();
            bool res = v1 == v2;
            return res;
        }

        /// <summary>
        /// For example, create("ab", 2) prints {val=ab, lastPos=2}; val is appended without quotes,
        /// so text holding commas or braces makes the output ambiguous.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("val=");
            res.append(this.getVal());
            res.append(", ");
            res.append("lastPos=");
            res.append(this.getLastPos());
            res.append("}");
            string sRes = res.ToString();
            return sRes;
        }

        /// <summary>
        /// Hashes val with StringImpl.hashCode, so equal texts give equal hashes, in line with
        /// eqVal's content comparison. The lastPos term is added to a fixed offset before the XOR,
        /// and a zero result is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            int res;
            if (this.hash == 0)
            {
                res = TYPE_HASH;
                res ^= global::com.ms.vjsharp.lang.StringImpl.hashCode(this.val) + 1227390929;
                res ^= this.lastPos + 1844213902;
                this.hash = res == 0 ? TYPE_HASH : res;
            }

            res = this.hash;
            return res;
        }

        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
#pragma warning restore CS0114, CS0108
