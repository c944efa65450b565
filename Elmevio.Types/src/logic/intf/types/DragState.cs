/*
 * Represents one immutable drag state as a tagged union. An integer variant picks the kind of drag
 * (normal, line, column, external, internal, grid column move or chart), and a single object field
 * holds that kind's payload. Callers build values through the createX factories, or through the
 * mkX helpers, which first assemble the payload from its parts; the private constructors are the
 * only place the tag is set. Readers test the kind with isX and then fetch the payload with the
 * matching asX, which checks the tag before casting. Equality, hashing and ToString all switch on
 * the same variant numbers, so a new kind has to be added to each of them together.
 */
using System;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
    /// <summary>
    /// Value class whose variant and value are readonly; only the cached hash field is written
    /// after construction.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DragState : ImmObject
    {
        /// <summary>
        /// Shared instance for the normal state. createNormal hands it out instead of allocating,
        /// so every normal state obtained through createNormal is the same object.
        /// </summary>
        private static readonly DragState CONST_NORMAL = new DragState(0);
        /// <summary>
        /// Mixed into the hash of a state without a payload, and stored in place of a computed hash
        /// of zero, so that zero can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 1681581981;
        /// <summary>
        /// Lazily cached hash; zero marks it as not yet computed, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Tag selecting the kind, as set by the factories below: 0 normal, 1 line, 2 column, 3
        /// external, 4 internal, 5 grid column move, 6 chart.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the current variant; it is null only for the normal state, whose constructor
        /// takes no value.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Used only for the normal state, which has no payload, so it skips the null check done by
        /// the two-argument constructor.
        /// </summary>
        private DragState(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        
        private DragState(int variant, object value)
        {
            // A null payload makes SchemaException.ensure receive false, so a null value is
            // refused for every non-normal kind.
            if((value!=null?1:0)==0)
            {
                SchemaException.ensure((false?1:0)!=0);
            }
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Returns the shared CONST_NORMAL rather than a new object, so repeated calls give
        /// reference-equal results.
        /// </summary>
        public static DragState createNormal()
        {
            DragState dragState = DragState.CONST_NORMAL;
            return dragState;
        }
        
        public static DragState createLine(CaretPos value)
        {
            global::elmevio.logic.intf.types.DragState dragState = new DragState(1, value);
            return dragState;
        }
        
        public static DragState createColumn(DragColumn value)
        {
            global::elmevio.logic.intf.types.DragState dragState = new DragState(2, value);
            return dragState;
        }
        
        public static DragState createExternal(DragExternal value)
        {
            global::elmevio.logic.intf.types.DragState dragState = new DragState(3, value);
            return dragState;
        }
        
        public static DragState createInternal(DragInternal value)
        {
            global::elmevio.logic.intf.types.DragState dragState = new DragState(4, value);
            return dragState;
        }
        
        public static DragState createGridColMove(DragGridCol value)
        {
            global::elmevio.logic.intf.types.DragState dragState = new DragState(5, value);
            return dragState;
        }
        
        public static DragState createChart(DragChart value)
        {
            global::elmevio.logic.intf.types.DragState dragState = new DragState(6, value);
            return dragState;
        }
        
        /// <summary>
        /// The mkX helpers build the payload record from its parts and pass it to the matching
        /// createX. For example, mkColumn wraps ptr and x in a DragColumn and yields a state with
        /// variant 2.
        /// </summary>
        public static DragState mkColumn(ColumnPtr ptr, long x)
        {
            global::elmevio.logic.intf.types.DragState dragState = DragState.createColumn(global::elmevio.logic.intf.types.DragColumn.create(ptr, x));
            return dragState;
        }
        
        public static DragState mkExternal(RSPlace placeOrNull, bool canDrop, bool realExternal)
        {
            global::elmevio.logic.intf.types.DragState dragState = DragState.createExternal(global::elmevio.logic.intf.types.DragExternal.create(placeOrNull, canDrop, realExternal));
            return dragState;
        }
        
        public static DragState mkInternal(RSClipboard content, RSPlace placeOrNull, bool canDrop)
        {
            global::elmevio.logic.intf.types.DragState dragState = DragState.createInternal(global::elmevio.logic.intf.types.DragInternal.create(content, placeOrNull, canDrop));
            return dragState;
        }
        
        public static DragState mkGridColMove(RSReportContPtr ptr, int pos, int srcCol, int target)
        {
            global::elmevio.logic.intf.types.DragState dragState = DragState.createGridColMove(global::elmevio.logic.intf.types.DragGridCol.create(ptr, pos, srcCol, target));
            return dragState;
        }
        
        public static DragState mkChart(RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize)
        {
            global::elmevio.logic.intf.types.DragState dragState = DragState.createChart(global::elmevio.logic.intf.types.DragChart.create(ptrChart, positionOrSize));
            return dragState;
        }
        
        public virtual bool isNormal()
        {
            bool flag = (variant == 0 ? 1 : 0)!=0;
            return flag;
        }
        
        public virtual bool isLine()
        {
            bool flag = (variant == 1?1:0)!=0;
            return flag;
        }
        
        /// <summary>
        /// Each asX accessor first ensures the variant matches. Asking for the wrong kind, such as
        /// asLine on a column drag, therefore fails in SchemaException.ensure before the cast is
        /// tried.
        /// </summary>
        public virtual CaretPos asLine()
        {
            SchemaException.ensure(isLine());
            CaretPos caretPos = (CaretPos)value;
            return caretPos;
        }
        
        public virtual bool isColumn()
        {
            bool flag = (variant == 2?1:0)!=0;
            return flag;
        }
        
        public virtual DragColumn asColumn()
        {
            SchemaException.ensure(isColumn());
            DragColumn dragColumn = (DragColumn)value;
            return dragColumn;
        }
        
        public virtual bool isExternal()
        {
            bool flag = (variant == 3?1:0)!=0;
            return flag;
        }
        
        public virtual DragExternal asExternal()
        {
            SchemaException.ensure(isExternal());
            DragExternal dragExternal = (DragExternal)value;
            return dragExternal;
        }
        
        public virtual bool isInternal()
        {
            bool flag = (variant == 4?1:0)!=0;
            return flag;
        }
        
        public virtual DragInternal asInternal()
        {
            SchemaException.ensure(isInternal());
            DragInternal dragInternal = (DragInternal)value;
            return dragInternal;
        }
        
        public virtual bool isGridColMove()
        {
            bool flag = (variant == 5?1:0)!=0;
            return flag;
        }
        
        public virtual DragGridCol asGridColMove()
        {
            SchemaException.ensure(isGridColMove());
            DragGridCol dragGridCol = (DragGridCol)value;
            return dragGridCol;
        }
        
        public virtual bool isChart()
        {
            bool flag = (variant == 6?1:0)!=0;
            return flag;
        }
        
        public virtual DragChart asChart()
        {
            SchemaException.ensure(isChart());
            DragChart dragChart = (DragChart)value;
            return dragChart;
        }
        
        /// <summary>
        /// Walks the kinds in tag order and does nothing for any of them. It throws Err.errM only
        /// when the variant lies outside 0 to 6, which the factories here never produce.
        /// </summary>
        public virtual void match()
        {
            if(!isNormal())
            {
                if(isLine())
                {
                }
                else
                {
                    if(isColumn())
                    {
                    }
                    else
                    {
                        if(isExternal())
                        {
                        }
                        else
                        {
                            if(isInternal())
                            {
                            }
                            else
                            {
                                if(isGridColMove())
                                {
                                }
                                else
                                {
                                    if(isChart())
                                    {
                                    }
                                    else
                                    {
                                        throw Err.errM(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like match, but for each kind it also calls the matching asX and drops the result,
        /// so both the variant check and the payload cast run. A payload whose type differs from
        /// what its tag promises would surface here as a cast failure.
        /// </summary>
        public virtual void matchUnpack()
        {
            if(isNormal())
            {
            }
            else
            {
                if(isLine())
                {
                    asLine();
                }
                else
                {
                    if(isColumn())
                    {
                        asColumn();
                    }
                    else
                    {
                        if(isExternal())
                        {
                            asExternal();
                        }
                        else
                        {
                            if(isInternal())
                            {
                                asInternal();
                            }
                            else
                            {
                                if(isGridColMove())
                                {
                                    asGridColMove();
                                }
                                else
                                {
                                    if(isChart())
                                    {
                                        asChart();
                                    }
                                    else
                                    {
                                        throw Err.errM(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Formats the state as the kind name with the payload's own text in parentheses. A column
        /// drag prints as column(...) using DragColumn's ToString; the normal state prints as plain
        /// normal.
        /// </summary>
        public override String ToString()
        {
            String str;
            if(isNormal())
            {
                str = "normal";
            }
            else
            {
                if(isLine())
                {
                    str = "line(" + (asLine())+ ")";
                }
                else
                {
                    if(isColumn())
                    {
                        str = "column(" + (asColumn())+ ")";
                    }
                    else
                    {
                        if(isExternal())
                        {
                            str = "external(" + (asExternal())+ ")";
                        }
                        else
                        {
                            if(isInternal())
                            {
                                str = "internal(" + (asInternal())+ ")";
                            }
                            else
                            {
                                if(isGridColMove())
                                {
                                    str = "gridColMove(" + (asGridColMove())+ ")";
                                }
                                else
                                {
                                    if(isChart())
                                    {
                                        str = "chart(" + (asChart())+ ")";
                                    }
                                    else
                                    {
                                        throw SchemaException.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return str;
        }
        
        /// <summary>
        /// Two states are equal when they share the variant and their payloads are equal by the
        /// payload's Equals. Two normal states match because both values are null.
        /// </summary>
        public virtual bool eq(DragState obj)
        {
            bool flag;
            if(obj==null)
            {
                flag = false;
            }
            else
            {
                // The reference check comes first and settles the shared normal instance without
                // looking at any fields.
                if(this==obj)
                {
                    flag = true;
                }
                else
                {
                    if(variant != obj.variant || (value==null?obj.value!=null:!value.Equals(obj.value)))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }
        
        /// <summary>
        /// Accepts any object but defers to eq only for a DragState; other types and null return
        /// false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool flag;
            if(!(obj is DragState) || !eq((DragState)obj))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }
        
        /// <summary>
        /// Computed once and cached. The base is variant*(variant-79)+1601: variant 0 gives 1601,
        /// variant 2 gives 2*(-77)+1601 = 1447, and variant 6 gives 1163. The payload's hash is
        /// then XORed in, or TYPE_HASH when there is no payload.
        /// </summary>
        public override int GetHashCode()
        {
            int num;
            if(hash == 0)
            {
                num = variant*(variant - 79) + 1601;
                if(value!=null)
                {
                    // String payloads are hashed with StringImpl.hashCode instead of their .NET
                    // GetHashCode; other payloads use their own GetHashCode. Equal payloads must
                    // hash alike for Equals and GetHashCode to agree.
                    num ^= (!(value is String)?value.GetHashCode():global::com.ms.vjsharp.lang.StringImpl.hashCode((String)value));
                }
                else
                {
                    num ^= TYPE_HASH;
                }
                // A result of zero would look uncomputed and be recalculated on every call, so
                // TYPE_HASH is stored instead.
                hash = (num!=0?num:TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Public shallow copy. base.MemberwiseClone copies the fields, so the copy shares the
        /// payload reference, keeps any hash already cached and compares equal to the original. The
        /// result of ObjectImpl.clone is discarded; only the MemberwiseClone copy is returned.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual Object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object @object = base.MemberwiseClone();
            return @object;
        }
    }
}
