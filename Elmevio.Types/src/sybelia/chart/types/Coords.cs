/*
 * Coords is an immutable, ordered list of doubles held in a ListObjectArray. add boxes the value
 * and wraps whatever array the backing add returns in a new Coords, leaving this one unchanged.
 * get reads and unboxes a value. Equality and hashing both come from the backing array, so they
 * stay consistent. EMPTY and the public constructor both start from ListObjectArray.ZERO.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    /// <summary>
    /// Immutable list of doubles, kept boxed as java.lang.Double in the backing array.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Coords : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list; new Coords() gives another empty list over the same ZERO array.
        /// </summary>
        public static readonly Coords EMPTY = new Coords();

        private readonly ListObjectArray arr;

        private Coords(ListObjectArray arr)
        {
            this.arr = arr;
        }

        public Coords() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Returns false for null and true for the same instance; otherwise the backing arrays
        /// decide, so separately built lists with equal values compare equal.
        /// </summary>
        public virtual bool eq(Coords obj)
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
            retVal = this.arr.Equals(obj.arr);
            return retVal;
        }

        public override bool Equals(object obj)
        {
            bool retVal = obj is Coords && this.eq((Coords)obj);
            return retVal;
        }

        public virtual int size()
        {
            int retVal = this.arr.size();
            return retVal;
        }

        /// <summary>
        /// Any double is accepted, including NaN and infinities.
        /// </summary>
        public virtual Coords @add(double elem)
        {
            SchemaException.ensure(true);
            // Boxed because the backing array holds objects; get unboxes it again.
            Coords newObj = new Coords(this.arr.@add((object)new java.lang.Double(elem)));
            return newObj;
        }

        /// <summary>
        /// Index checks are left to ListObjectArray.
        /// </summary>
        public virtual double @get(int ix)
        {
            // The cast holds because add is the only way elements enter.
            java.lang.Double val = (java.lang.Double)this.arr.@get(ix);
            double retVal = val.doubleValue();
            return retVal;
        }

        public override string ToString()
        {
            StringBuffer bf = new StringBuffer();
            bf.append("[");
            for (int i = 0;
            i < this.size();
            i++)
            {
                // Values print in Java double text form, for example "[1.0, 2.5]".
                bf.append(this.@get(i));
                // A separator goes only between elements, so an empty list prints "[]" and a
                // single value prints with no comma.
                if (i < this.size() - 1)
                {
                    bf.append(", ");
                }
            }

            bf.append("]");
            string retVal = bf.ToString();
            return retVal;
        }

        /// <summary>
        /// Recomputed on every call, since there is no cache field, and it always agrees with eq
        /// because both use only arr.
        /// </summary>
        public override int GetHashCode()
        {
            int retVal = this.arr.GetHashCode();
            return retVal;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow, so the clone shares the same backing array.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
