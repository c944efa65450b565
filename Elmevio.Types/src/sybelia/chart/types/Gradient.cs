/*
 * Immutable two-color gradient over a Rect, with all three fields required to be non-null by
 * create and by each set method. Set methods return a new Gradient with one field replaced. eq
 * compares color1, color2 and rect in order: the colors through StringImpl.equals and rect through
 * Rect.eq. GetHashCode folds the same three fields into a cached value. FillColor wraps a Gradient
 * as its gradient case.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Gradient : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 154295120;

        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly string color1;

        private readonly string color2;

        private readonly Rect rect;

        /// <summary>
        /// Does no checks; the ensure calls in create and the set methods keep every field
        /// non-null.
        /// </summary>
        private Gradient(string color1, string color2, Rect rect)
        {
            this.hash = 0;
            this.color1 = color1;
            this.color2 = color2;
            this.rect = rect;
        }

        public static Gradient create(string color1, string color2, Rect rect)
        {
            SchemaException.ensure(color1 != null);
            SchemaException.ensure(color2 != null);
            SchemaException.ensure(rect != null);
            Gradient newObj = new Gradient(color1, color2, rect);
            return newObj;
        }

        public virtual string getColor1()
        {
            string retVal = this.color1;
            return retVal;
        }

        public virtual string getColor2()
        {
            string retVal = this.color2;
            return retVal;
        }

        public virtual Rect getRect()
        {
            Rect retVal = this.rect;
            return retVal;
        }

        public virtual Gradient setColor1(string color1)
        {
            SchemaException.ensure(color1 != null);
            Gradient newObj = new Gradient(color1, this.color2, this.rect);
            return newObj;
        }

        public virtual Gradient setColor2(string color2)
        {
            SchemaException.ensure(color2 != null);
            Gradient newObj = new Gradient(this.color1, color2, this.rect);
            return newObj;
        }

        public virtual Gradient setRect(Rect rect)
        {
            SchemaException.ensure(rect != null);
            Gradient newObj = new Gradient(this.color1, this.color2, rect);
            return newObj;
        }

        public override bool Equals(object obj)
        {
            bool retVal = obj is Gradient && this.eq((Gradient)obj);
            return retVal;
        }

        public virtual bool eq(Gradient obj)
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
            // Stops at the first mismatch, so rect is compared only when both colors already
            // agree.
            retVal = eqColor1(this, obj) && eqColor2(this, obj) && eqRect(this, obj);
            return retVal;
        }

        private static bool eqColor1(Gradient o1, Gradient o2)
        {
            string thisVal = o1.getColor1();
            string objVal = o2.getColor1();
            // String equality goes through StringImpl.equals, which matches the
            // StringImpl.hashCode used in GetHashCode, so equal colors contribute equal hashes.
            bool same = (thisVal == null ? objVal == null : objVal != null && com.ms.vjsharp.lang.StringImpl.equals(thisVal, (object)objVal));
            bool retVal = same;
            return retVal;
        }

        private static bool eqColor2(Gradient o1, Gradient o2)
        {
            string thisVal = o1.getColor2();
            string objVal = o2.getColor2();
            bool same = (thisVal == null ? objVal == null : objVal != null && com.ms.vjsharp.lang.StringImpl.equals(thisVal, (object)objVal));
            bool retVal = same;
            return retVal;
        }

        private static bool eqRect(Gradient o1, Gradient o2)
        {
            Rect thisVal = o1.getRect();
            Rect objVal = o2.getRect();
            bool same = (thisVal == null ? objVal == null : objVal != null && thisVal.eq((Rect)objVal));
            bool retVal = same;
            return retVal;
        }

        public override string ToString()
        {
            // Produces text like {color1=red, color2=blue, rect=...}, with rect rendered by its
            // own ToString.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("color1=");
            buf.append(this.getColor1());
            buf.append(", ");
            buf.append("color2=");
            buf.append(this.getColor2());
            buf.append(", ");
            buf.append("rect=");
            buf.append((object)this.getRect());
            buf.append("}");
            string retVal = buf.ToString();
            return retVal;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Each field's hash is offset by its own constant before the XOR. The fields are
                // dereferenced without null checks, relying on the non-null rule.
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.color1) + 1615660670;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.color2) + 1615660671;
                h ^= this.rect.GetHashCode() + -605702348;
                // A zero result is swapped for TYPE_HASH so the cache does not recompute on every
                // call.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow and shares the color strings and the Rect with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
