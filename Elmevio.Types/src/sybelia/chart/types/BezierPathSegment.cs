/*
 * Immutable value made of a Coords and a PathSegmentType, both required to be non-null by create
 * and by the matching set method. Set methods return a new instance and leave the receiver
 * untouched. Equality compares coords, then type, through their own eq methods. GetHashCode mixes
 * the hashes of the same two fields and caches the result in hash.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BezierPathSegment : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 441632463;

        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private readonly Coords coords;

        private readonly PathSegmentType type;

        /// <summary>
        /// Performs no validation; it is reached only after the ensure checks in create, setCoords
        /// and setType.
        /// </summary>
        private BezierPathSegment(Coords coords, PathSegmentType type)
        {
            this.hash = 0;
            this.coords = coords;
            this.type = type;
        }

        public static BezierPathSegment create(Coords coords, PathSegmentType type)
        {
            SchemaException.ensure(coords != null);
            SchemaException.ensure(type != null);
            BezierPathSegment newObj = new BezierPathSegment(coords, type);
            return newObj;
        }

        public virtual Coords getCoords()
        {
            Coords retVal = this.coords;
            return retVal;
        }

        public virtual PathSegmentType getType()
        {
            PathSegmentType retVal = this.type;
            return retVal;
        }

        public virtual BezierPathSegment setCoords(Coords coords)
        {
            SchemaException.ensure(coords != null);
            BezierPathSegment newObj = new BezierPathSegment(coords, this.type);
            return newObj;
        }

        public virtual BezierPathSegment setType(PathSegmentType type)
        {
            SchemaException.ensure(type != null);
            BezierPathSegment newObj = new BezierPathSegment(this.coords, type);
            return newObj;
        }

        public override bool Equals(object obj)
        {
            bool retVal = obj is BezierPathSegment && this.eq((BezierPathSegment)obj);
            return retVal;
        }

        public virtual bool eq(BezierPathSegment obj)
        {
            bool retVal;
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            // coords is compared first; a mismatch there skips the type comparison.
            retVal = eqCoords(this, obj) && eqType(this, obj);
            return retVal;
        }

        private static bool eqCoords(BezierPathSegment o1, BezierPathSegment o2)
        {
            Coords thisVal = o1.getCoords();
            Coords objVal = o2.getCoords();
            // Null cases are handled symmetrically, even though create and the set methods keep
            // both fields non-null.
            bool same = (thisVal == null ? objVal == null : objVal != null && thisVal.eq((Coords)objVal));
            bool retVal = same;
            return retVal;
        }

        private static bool eqType(BezierPathSegment o1, BezierPathSegment o2)
        {
            PathSegmentType thisVal = o1.getType();
            PathSegmentType objVal = o2.getType();
            bool same = (thisVal == null ? objVal == null : objVal != null && thisVal.eq((PathSegmentType)objVal));
            bool retVal = same;
            return retVal;
        }

        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("coords=");
            // Yields text such as {coords=..., type=...}, with each part taken from the field's
            // own ToString.
            buf.append((object)this.getCoords());
            buf.append(", ");
            buf.append("type=");
            buf.append((object)this.getType());
            buf.append("}");
            string retVal = buf.ToString();
            return retVal;
        }

        public override int GetHashCode()
        {
            // Computed at most once per instance; the fields are readonly, so the cached value
            // stays valid.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each field's hash is offset by its own constant and folded in with XOR. The
                // fields are dereferenced directly, relying on create having rejected null.
                h ^= this.coords.GetHashCode() + 1615752558;
                h ^= this.type.GetHashCode() + -605623158;
                // If the XOR happens to be 0, TYPE_HASH is stored instead, so the zero sentinel
                // still means uncomputed and later calls skip the work.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow, so coords and type references are shared with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
