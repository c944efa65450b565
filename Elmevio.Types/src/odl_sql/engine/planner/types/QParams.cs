/*
 * Holds an immutable pair of an RSQueryParams and an RSQueryValueParams. create and the setters
 * check both parts for null with SchemaException.ensure. They build new objects instead of
 * changing this one, so a QParams keeps its values for its whole life. Two values are equal when
 * both parts match by their own eq methods. The hash combines both parts and is cached after the
 * first call.
 */
namespace elmevio.odl_sql.engine.planner.types{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class QParams : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1256760631;
    /// <summary>
    /// Caches the hash; zero means not computed yet, and GetHashCode never leaves zero here once it
    /// has run.
    /// </summary>
    private int hash;
    
    private readonly elmevio.odl.intf.types.query.RSQueryParams ents;
    private readonly elmevio.odl.intf.types.query.RSQueryValueParams vals;
    
    /// <summary>
    /// Private, so every instance has passed the null checks in create or a setter before these
    /// fields are set.
    /// </summary>
    private QParams(elmevio.odl.intf.types.query.RSQueryParams ents, elmevio.odl.intf.types.query.RSQueryValueParams vals) {
        this.hash = 0;
        
        this.ents = ents;
        this.vals = vals;
    }
    
    public static QParams create(elmevio.odl.intf.types.query.RSQueryParams ents, elmevio.odl.intf.types.query.RSQueryValueParams vals) {
        schema.runtime.err.SchemaException.ensure(!((ents==null)));
        schema.runtime.err.SchemaException.ensure(!((vals==null)));
        
        QParams obj = new QParams(ents, vals);
        return obj;
    }
    
    public virtual elmevio.odl.intf.types.query.RSQueryParams getEnts() {
        elmevio.odl.intf.types.query.RSQueryParams res = this.ents;
        return res;
    }
    
    public virtual elmevio.odl.intf.types.query.RSQueryValueParams getVals() {
        elmevio.odl.intf.types.query.RSQueryValueParams res = this.vals;
        return res;
    }
    
    /// <summary>
    /// Keeps the current vals and swaps in new ents. The resulting object starts with a zero hash
    /// and computes its own when first asked.
    /// </summary>
    public virtual QParams setEnts(elmevio.odl.intf.types.query.RSQueryParams ents) {
        schema.runtime.err.SchemaException.ensure(!((ents==null)));
        
        QParams obj = new QParams(ents, this.vals);
        return obj;
    }
    
    public virtual QParams setVals(elmevio.odl.intf.types.query.RSQueryValueParams vals) {
        schema.runtime.err.SchemaException.ensure(!((vals==null)));
        
        QParams obj = new QParams(this.ents, vals);
        return obj;
    }
    
    public override bool Equals(object obj) {
        bool res = ((obj is QParams) && this.eq(((QParams)obj)));
        return res;
    }
    
    public virtual bool eq(QParams obj) {
        // Null gives false, and the same reference gives true without a field check. Otherwise
        // ents are compared first, and vals are compared only if ents match.
        bool res = ((obj==null)? 
        false : (((( (object) this)==obj))? 
        true : (QParams.eqEnts(this, obj) && QParams.eqVals(this, obj))));
        return res;
    }
    
    private static bool eqEnts(QParams o1, QParams o2) {
        elmevio.odl.intf.types.query.RSQueryParams _1 = o1.getEnts();
        elmevio.odl.intf.types.query.RSQueryParams _2 = o2.getEnts();
        // Two nulls count as equal, and one null against a non-null counts as unequal; otherwise
        // RSQueryParams.eq decides.
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    private static bool eqVals(QParams o1, QParams o2) {
        elmevio.odl.intf.types.query.RSQueryValueParams _1 = o1.getVals();
        elmevio.odl.intf.types.query.RSQueryValueParams _2 = o2.getVals();
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("ents");
        buf.append("=");
        // Renders as {ents=..., vals=...}, using each part's own ToString.
        buf.append(((object)(this.getEnts())));
        buf.append(", ");
        buf.append("vals");
        buf.append("=");
        buf.append(((object)(this.getVals())));
        buf.append("}");
        string res = buf.ToString();
        return res;
    }
    
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            // TYPE_HASH is the starting value. Each part's hash is shifted by its own constant and
            // then XORed in.
            int h = QParams.TYPE_HASH;
            h ^= (this.ents.GetHashCode()-606080456);
            h ^= (this.vals.GetHashCode()-605586750);
            // A zero result is replaced by TYPE_HASH so the zero test above still means not yet
            // computed.
            this.hash = (((h != 0))? h : QParams.TYPE_HASH);
        }
        return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        // Returns the shallow copy from base.MemberwiseClone, which shares ents, vals and the
        // cached hash with this object.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
}

}
