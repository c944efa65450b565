/*
 * Immutable width and height pair stored as longs. create accepts any two values, including zero
 * or negative ones. setW and setH each return a new Dim with one side replaced. eq compares width,
 * then height, by value after the null and identity shortcuts, and ToString prints both as {w=...,
 * h=...}.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Dim : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 68712;

        private int hash;

        private readonly long w;

        private readonly long h;

        /// <summary>
        /// Private, so all construction goes through create or a set method.
        /// </summary>
        private Dim(long w, long h)
        {
            this.hash = 0;
            this.w = w;
            this.h = h;
        }

        public static Dim create(long w, long h)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            Dim newObj = new Dim(w, h);
            return newObj;
        }

        public virtual long getW()
        {
            long retVal = this.w;
            return retVal;
        }

        public virtual long getH()
        {
            long retVal = this.h;
            return retVal;
        }

        public virtual Dim setW(long w)
        {
            SchemaException.ensure(true);
            Dim newObj = new Dim(w, this.h);
            return newObj;
        }

        public virtual Dim setH(long h)
        {
            SchemaException.ensure(true);
            Dim newObj = new Dim(this.w, h);
            return newObj;
        }

        public override bool Equals(object obj)
        {
            // Null and non-Dim arguments fail the type test and compare unequal.
            bool retVal = obj is Dim && this.eq((Dim)obj);
            return retVal;
        }

        public virtual bool eq(Dim obj)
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
            // Height is compared only when widths match; for example, Dim(3,4) and Dim(3,5) pass
            // eqW and fail eqH.
            retVal = eqW(this, obj) && eqH(this, obj);
            return retVal;
        }

        private static bool eqW(Dim o1, Dim o2)
        {
            long thisVal = o1.getW();
            long objVal = o2.getW();
            bool retVal = thisVal == objVal;
            return retVal;
        }

        private static bool eqH(Dim o1, Dim o2)
        {
            long thisVal = o1.getH();
            long objVal = o2.getH();
            bool retVal = thisVal == objVal;
            return retVal;
        }

        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            // For Dim.create(640, 480) this gives {w=640, h=480}.
            buf.append("{");
            buf.append("w=");
            buf.append(this.getW());
            buf.append(", ");
            buf.append("h=");
            buf.append(this.getH());
            buf.append("}");
            string retVal = buf.ToString();
            return retVal;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow; the two long fields are copied by value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
