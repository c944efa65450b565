/*
 * Holds four paragraph margins (left, right, top and bottom) as an immutable value in which any
 * side may be null. create and the setters accept null freely. Each setter returns a new instance
 * with one side replaced, leaving the original untouched. Equality treats two null sides as equal,
 * and the hash, built from the same four sides, is computed on first use and then cached.
 */
using elmevio.reportschema.@base;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.manip.intf.types
{
    public class ParMargin : ImmObject
    {
        /// <summary>
        /// No argument is checked, so any mix of null and non-null sides is allowed.
        /// </summary>
        public static ParMargin create( Length leftOrNull, Length rightOrNull, Length topOrNull, Length bottomOrNull)
        {
            return new ParMargin( leftOrNull, rightOrNull, topOrNull, bottomOrNull);
        }

        private ParMargin( Length left, Length right, Length top, Length bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        /// <summary>
        /// Each tryGet getter may return null, so callers must test the result before using it.
        /// </summary>
        public virtual Length tryGetLeft()
        {
            return left;
        }

        public virtual Length tryGetRight()
        {
            return right;
        }

        public virtual Length tryGetTop()
        {
            return top;
        }

        public virtual Length tryGetBottom()
        {
            return bottom;
        }

        /// <summary>
        /// Returns a copy with only the left side replaced, and passing null clears that side in
        /// the copy. The other setters do the same for their own side.
        /// </summary>
        public virtual ParMargin setLeft( Length leftOrNull)
        {
            return new ParMargin( leftOrNull, right, top, bottom);
        }

        public virtual ParMargin setRight( Length rightOrNull)
        {
            return new ParMargin( left, rightOrNull, top, bottom);
        }

        public virtual ParMargin setTop( Length topOrNull)
        {
            return new ParMargin( left, right, topOrNull, bottom);
        }

        public virtual ParMargin setBottom( Length bottomOrNull)
        {
            return new ParMargin( left, right, top, bottomOrNull);
        }

        public override bool Equals( object obj)
        {
            return (obj is ParMargin) && eq((ParMargin)obj);
        }

        public virtual bool eq( ParMargin obj)
        {
            if (obj == null)
                return false;

            // A reference test through object casts lets an identical instance return true at
            // once.
            if ((object)this == (object)obj)
                return true;

            // Sides are compared in the order left, right, top, bottom, and the first mismatch
            // ends the check.
            return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
        }

        /// <summary>
        /// The comparison tolerates null: both null is equal, exactly one null is unequal, and
        /// otherwise Length.eq decides. For example, a null left against a set left makes the whole
        /// eq false.
        /// </summary>
        private static bool eqLeft( ParMargin o1, ParMargin o2)
        {
            Length first = o1.tryGetLeft();
            Length second = o2.tryGetLeft();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqRight( ParMargin o1, ParMargin o2)
        {
            Length first = o1.tryGetRight();
            Length second = o2.tryGetRight();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqTop( ParMargin o1, ParMargin o2)
        {
            Length first = o1.tryGetTop();
            Length second = o2.tryGetTop();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqBottom( ParMargin o1, ParMargin o2)
        {
            Length first = o1.tryGetBottom();
            Length second = o2.tryGetBottom();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        /// <summary>
        /// Produces {left=..., right=..., top=..., bottom=...} from each side's string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();

            buf.append("{");
            buf.append("left=");
            buf.append((object)tryGetLeft());
            buf.append(", ");
            buf.append("right=");
            buf.append((object)tryGetRight());
            buf.append(", ");
            buf.append("top=");
            buf.append((object)tryGetTop());
            buf.append(", ");
            buf.append("bottom=");
            buf.append((object)tryGetBottom());
            buf.append("}");

            return buf.ToString();
        }

        private const int TYPE_HASH = -919829105;
        private int hash = 0;

        /// <summary>
        /// The hash is cached with 0 meaning not yet computed, and a null side contributes just its
        /// fixed offset. For example, a margin with only left set and an empty margin differ only
        /// in the left term, where the offset alone becomes left.GetHashCode() plus that offset.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= (left != null ? left.GetHashCode() + -605881001 : -605881001);
                result ^= (right != null ? right.GetHashCode() + -1596780852 : -1596780852);
                result ^= (top != null ? top.GetHashCode() + 1227389445 : 1227389445);
                result ^= (bottom != null ? bottom.GetHashCode() + 1587274619 : 1587274619);
                // A zero result is swapped for TYPE_HASH, so the cache marker is never stored as a
                // real hash.
                hash = result != 0 ? result : TYPE_HASH;
            }

            return hash;
        }

        private readonly Length left;
        private readonly Length right;
        private readonly Length top;
        private readonly Length bottom;
    }
}
