/*
 * Pairs an AggregationWithRefExpr with an int index ix as an immutable value. create and
 * setAggregExpr require a non-null expression, and both setters return a new instance instead of
 * changing this one. Equality compares the expression with its own eq and the index by value. The
 * hash code is computed once from both fields and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.manip.impl.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AggregationExprWithPos : ImmObject
    {
        /// <summary>
        /// Seed for the hash, and the value stored in place of a computed zero.
        /// </summary>
        private const int TYPE_HASH = 141961175;
        
        /// <summary>
        /// Lazily filled hash cache, where zero means not computed.
        /// </summary>
        private int hash;

        private readonly elmevio.odl.intf.types.query.AggregationWithRefExpr aggregExpr;
        
        private readonly int ix;

        /// <summary>
        /// Private and unchecked; create and the setters do the null check before calling here.
        /// </summary>
        private AggregationExprWithPos(elmevio.odl.intf.types.query.AggregationWithRefExpr aggregExpr, int ix) : base()
        {
            hash = 0;
            this.aggregExpr = aggregExpr;
            this.ix = ix;
        }

        /// <summary>
        /// Requires a non-null aggregExpr, checked through SchemaException.ensure. ix is not
        /// range-checked, so any int, negative ones included, is kept as given.
        /// </summary>
        public static AggregationExprWithPos create(elmevio.odl.intf.types.query.AggregationWithRefExpr aggregExpr, int ix)
        {
            schema.runtime.err.SchemaException.ensure((aggregExpr != null));
            schema.runtime.err.SchemaException.ensure(true);
            AggregationExprWithPos result = new AggregationExprWithPos(aggregExpr, ix);
            return result;
        }

        public virtual elmevio.odl.intf.types.query.AggregationWithRefExpr getAggregExpr()
        {
            elmevio.odl.intf.types.query.AggregationWithRefExpr result = aggregExpr;
            return result;
        }
        
        public virtual int getIx()
        {
            int result = ix;
            return result;
        }
        
        /// <summary>
        /// Keeps ix and replaces the expression; the same non-null rule as create applies.
        /// </summary>
        public virtual AggregationExprWithPos setAggregExpr(elmevio.odl.intf.types.query.AggregationWithRefExpr aggregExpr)
        {
            schema.runtime.err.SchemaException.ensure((aggregExpr != null));
            AggregationExprWithPos result = new AggregationExprWithPos(aggregExpr, ix);
            return result;
        }

        public virtual AggregationExprWithPos setIx(int ix)
        {
            schema.runtime.err.SchemaException.ensure(true);
            AggregationExprWithPos result = new AggregationExprWithPos(aggregExpr, ix);
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result = obj is AggregationExprWithPos && eq((AggregationExprWithPos)obj);
            return result;
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the expression must be
        /// eq and the index equal.
        /// </summary>
        public virtual bool eq(AggregationExprWithPos obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (this == obj)
                {
                    result = true;
                }
                else
                {
                    bool equal = eqAggregExpr(this, obj) && eqIx(this, obj);
                    result = equal;
                }
            }

            return result;
        }

        private static bool eqAggregExpr(AggregationExprWithPos o1, AggregationExprWithPos o2)
        {
            elmevio.odl.intf.types.query.AggregationWithRefExpr o1AggregExpr = o1.getAggregExpr();
            elmevio.odl.intf.types.query.AggregationWithRefExpr o2AggregExpr = o2.getAggregExpr();
            // Null-tolerant comparison: two nulls match, exactly one null does not, and otherwise
            // AggregationWithRefExpr.eq decides.
            bool result = (o1AggregExpr == null ? o2AggregExpr == null : !(o1AggregExpr == null || o2AggregExpr == null) && o1AggregExpr.eq(o2AggregExpr));
            return result;
        }
        
        private static bool eqIx(AggregationExprWithPos o1, AggregationExprWithPos o2)
        {
            int o1Ix = o1.getIx();
            int o2Ix = o2.getIx();
            bool result = (o1Ix == o2Ix);
            return result;
        }

        /// <summary>
        /// Gives text such as {aggregExpr=&lt;expression text&gt;, ix=3}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer ret = new StringBuffer();
            ret.append("{");
            ret.append("aggregExpr=");
            ret.append(getAggregExpr());
            ret.append(", ");
            ret.append("ix=");
            ret.append(getIx());
            ret.append("}");
            return ret.ToString();
        }
        
        /// <summary>
        /// XORs each field, offset by its own constant, into TYPE_HASH and caches the result. For
        /// example, with ix = 0 the index term is -1345880449.
        /// </summary>
        public override int GetHashCode()
        {
            int h;
            if (hash == 0)
            {
                h = TYPE_HASH;
                // Calls GetHashCode on aggregExpr directly, which relies on aggregExpr being
                // non-null as required at creation.
                h ^= aggregExpr.GetHashCode() + -959761960;
                h ^= ix + -1345880449;
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone, then returns the shallow copy from base.MemberwiseClone, which
        /// holds the same expression reference and index.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
