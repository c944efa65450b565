/*
 * Immutable value pairing a Bar with a series number and x and y depth offsets. Instances come
 * only from create, which rejects a null bar. Each set method returns a fresh copy with one field
 * replaced, so an existing instance never changes. Equality is structural: Equals narrows to eq,
 * which returns early on null and identity, then compares bar through Bar.eq and the three numbers
 * by value, in field order. ToString renders the four fields in that same order.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BarWithDepth : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -612461846;

        private int hash;

        private readonly Bar bar;

        private readonly int serieNumber;

        private readonly long x_depth;

        private readonly long y_depth;

        /// <summary>
        /// Private, so every instance passes through create or a set method; the constructor itself
        /// does no checks.
        /// </summary>
        private BarWithDepth(Bar bar, int serieNumber, long x_depth, long y_depth)
        {
            this.hash = 0;
            this.bar = bar;
            this.serieNumber = serieNumber;
            this.x_depth = x_depth;
            this.y_depth = y_depth;
        }

        public static BarWithDepth create(Bar bar, int serieNumber, long x_depth, long y_depth)
        {
            // Only bar is constrained; serieNumber and both depths accept any value, including
            // zero and negatives.
            SchemaException.ensure(bar != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            BarWithDepth newObj = new BarWithDepth(bar, serieNumber, x_depth, y_depth);
            return newObj;
        }

        public virtual Bar getBar()
        {
            Bar retVal = this.bar;
            return retVal;
        }

        public virtual int getSerieNumber()
        {
            int retVal = this.serieNumber;
            return retVal;
        }

        public virtual long getX_depth()
        {
            long retVal = this.x_depth;
            return retVal;
        }

        public virtual long getY_depth()
        {
            long retVal = this.y_depth;
            return retVal;
        }

        /// <summary>
        /// Keeps the non-null rule for bar that create enforces; the other three fields are carried
        /// over unchanged.
        /// </summary>
        public virtual BarWithDepth setBar(Bar bar)
        {
            SchemaException.ensure(bar != null);
            BarWithDepth newObj = new BarWithDepth(bar, this.serieNumber, this.x_depth, this.y_depth);
            return newObj;
        }

        public virtual BarWithDepth setSerieNumber(int serieNumber)
        {
            SchemaException.ensure(true);
            BarWithDepth newObj = new BarWithDepth(this.bar, serieNumber, this.x_depth, this.y_depth);
            return newObj;
        }

        public virtual BarWithDepth setX_depth(long x_depth)
        {
            SchemaException.ensure(true);
            BarWithDepth newObj = new BarWithDepth(this.bar, this.serieNumber, x_depth, this.y_depth);
            return newObj;
        }

        public virtual BarWithDepth setY_depth(long y_depth)
        {
            SchemaException.ensure(true);
            BarWithDepth newObj = new BarWithDepth(this.bar, this.serieNumber, this.x_depth, y_depth);
            return newObj;
        }

        public override bool Equals(object obj)
        {
            // The type test makes a null or foreign object unequal without reaching eq.
            bool retVal = obj is BarWithDepth && this.eq((BarWithDepth)obj);
            return retVal;
        }

        public virtual bool eq(BarWithDepth obj)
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
            // Evaluation stops at the first differing field, so Bar.eq runs before any number is
            // compared.
            retVal = eqBar(this, obj) && eqSerieNumber(this, obj) && eqX_depth(this, obj) && eqY_depth(this, obj);
            return retVal;
        }

        private static bool eqBar(BarWithDepth o1, BarWithDepth o2)
        {
            Bar thisVal = o1.getBar();
            Bar objVal = o2.getBar();
            // create and setBar keep both bars non-null, but the null branches still give a
            // defined answer if either side were null.
            bool same = (thisVal == null ? objVal == null : objVal != null && thisVal.eq((Bar)objVal));
            bool retVal = same;
            return retVal;
        }

        private static bool eqSerieNumber(BarWithDepth o1, BarWithDepth o2)
        {
            int thisVal = o1.getSerieNumber();
            int objVal = o2.getSerieNumber();
            bool retVal = thisVal == objVal;
            return retVal;
        }

        private static bool eqX_depth(BarWithDepth o1, BarWithDepth o2)
        {
            long thisVal = o1.getX_depth();
            long objVal = o2.getX_depth();
            bool retVal = thisVal == objVal;
            return retVal;
        }

        private static bool eqY_depth(BarWithDepth o1, BarWithDepth o2)
        {
            long thisVal = o1.getY_depth();
            long objVal = o2.getY_depth();
            bool retVal = thisVal == objVal;
            return retVal;
        }

        public override string ToString()
        {
            // Produces text such as {bar=..., serieNumber=2, x_depth=10, y_depth=10}, with the bar
            // rendered by its own ToString.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("bar=");
            buf.append((object)this.getBar());
            buf.append(", ");
            buf.append("serieNumber=");
            buf.append(this.getSerieNumber());
            buf.append(", ");
            buf.append("x_depth=");
            buf.append(this.getX_depth());
            buf.append(", ");
            buf.append("y_depth=");
            buf.append(this.getY_depth());
            buf.append("}");
            string retVal = buf.ToString();
            return retVal;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The returned copy is shallow, so it shares the same Bar reference as the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
