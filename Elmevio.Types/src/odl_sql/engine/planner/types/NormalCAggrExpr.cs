/*
 * Holds an immutable pairing of an AggrFunction with the CExpr it applies to. create and the
 * setters reject null parts through SchemaException.ensure. They always return a new object, so a
 * value never changes once built. Two values are equal when both the operator and the expression
 * match by their eq methods. GetHashCode mixes both parts once and caches the result.
 */
namespace elmevio.odl_sql.engine.planner.types{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NormalCAggrExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1938204002;
    /// <summary>
    /// Zero marks the hash as not yet computed; GetHashCode swaps a computed zero for TYPE_HASH to
    /// keep that meaning.
    /// </summary>
    private int hash;
    
    private readonly elmevio.odl.intf.types.query.AggrFunction aggrOp;
    private readonly CExpr expr;
    
    /// <summary>
    /// Only create and the setters call this, after their null checks, so both fields are non-null
    /// in every instance.
    /// </summary>
    private NormalCAggrExpr(elmevio.odl.intf.types.query.AggrFunction aggrOp, CExpr expr) {
        this.hash = 0;
        
        this.aggrOp = aggrOp;
        this.expr = expr;
    }
    
    public static NormalCAggrExpr create(elmevio.odl.intf.types.query.AggrFunction aggrOp, CExpr expr) {
        schema.runtime.err.SchemaException.ensure(!((aggrOp==null)));
        schema.runtime.err.SchemaException.ensure(!((expr==null)));
        
        NormalCAggrExpr obj = new NormalCAggrExpr(aggrOp, expr);
        return obj;
    }
    
    public virtual elmevio.odl.intf.types.query.AggrFunction getAggrOp() {
        elmevio.odl.intf.types.query.AggrFunction res = this.aggrOp;
        return res;
    }
    
    public virtual CExpr getExpr() {
        CExpr res = this.expr;
        return res;
    }
    
    /// <summary>
    /// Builds a new value with the given operator and the current expression; this instance and its
    /// cached hash stay as they were.
    /// </summary>
    public virtual NormalCAggrExpr setAggrOp(elmevio.odl.intf.types.query.AggrFunction aggrOp) {
        schema.runtime.err.SchemaException.ensure(!((aggrOp==null)));
        
        NormalCAggrExpr obj = new NormalCAggrExpr(aggrOp, this.expr);
        return obj;
    }
    
    public virtual NormalCAggrExpr setExpr(CExpr expr) {
        schema.runtime.err.SchemaException.ensure(!((expr==null)));
        
        NormalCAggrExpr obj = new NormalCAggrExpr(this.aggrOp, expr);
        return obj;
    }
    
    public override bool Equals(object obj) {
        bool res = ((obj is NormalCAggrExpr) && this.eq(((NormalCAggrExpr)obj)));
        return res;
    }
    
    public virtual bool eq(NormalCAggrExpr obj) {
        // A null argument is never equal. The same reference is equal without a field check.
        // Otherwise the operator is compared first, and the expression is compared only if the
        // operators match.
        bool res = ((obj==null)? 
        false : (((( (object) this)==obj))? 
        true : (NormalCAggrExpr.eqAggrOp(this, obj) && NormalCAggrExpr.eqExpr(this, obj))));
        return res;
    }
    
    private static bool eqAggrOp(NormalCAggrExpr o1, NormalCAggrExpr o2) {
        elmevio.odl.intf.types.query.AggrFunction _1 = o1.getAggrOp();
        elmevio.odl.intf.types.query.AggrFunction _2 = o2.getAggrOp();
        // Treats two nulls as equal and a single null as unequal before delegating to
        // AggrFunction.eq.
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    private static bool eqExpr(NormalCAggrExpr o1, NormalCAggrExpr o2) {
        CExpr _1 = o1.getExpr();
        CExpr _2 = o2.getExpr();
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("aggrOp");
        buf.append("=");
        buf.append(((object)(this.getAggrOp())));
        buf.append(", ");
        buf.append("expr");
        buf.append("=");
        buf.append(((object)(this.getExpr())));
        buf.append("}");
        string res = buf.ToString();
        return res;
    }
    
    public override int GetHashCode() {
        // Each field hash is offset by its own constant before it is XORed into TYPE_HASH. A
        // result of zero is replaced by TYPE_HASH so the cache test above stays meaningful.
        if ((this.hash == 0)) {
            int h = NormalCAggrExpr.TYPE_HASH;
            h ^= (this.aggrOp.GetHashCode()+1550867106);
            h ^= (this.expr.GetHashCode()-606070971);
            this.hash = (((h != 0))? h : NormalCAggrExpr.TYPE_HASH);
        }
        return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        // The copy comes from base.MemberwiseClone, so it shares aggrOp and expr with this object.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
}

}
