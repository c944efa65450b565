/*
 * Holds an immutable value that joins a CExpr path element with a separator string. create and the
 * setters refuse null for either part through SchemaException.ensure. Every change returns a new
 * object. Equality matches the element by CExpr.eq and the separator by string content. The hash
 * covers both parts and is cached on first use.
 */
namespace elmevio.odl_sql.engine.planner.types{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PathCExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1599135667;
    /// <summary>
    /// Cache for GetHashCode; zero means it has not been computed yet.
    /// </summary>
    private int hash;
    
    private readonly CExpr pathElem;
    private readonly string sep;
    
    /// <summary>
    /// Reached only from create and the setters, so both fields are non-null once their checks
    /// pass.
    /// </summary>
    private PathCExpr(CExpr pathElem, string sep) {
        this.hash = 0;
        
        this.pathElem = pathElem;
        this.sep = sep;
    }
    
    public static PathCExpr create(CExpr pathElem, string sep) {
        schema.runtime.err.SchemaException.ensure(!((pathElem==null)));
        schema.runtime.err.SchemaException.ensure(!((sep==null)));
        
        PathCExpr obj = new PathCExpr(pathElem, sep);
        return obj;
    }
    
    public virtual CExpr getPathElem() {
        CExpr res = this.pathElem;
        return res;
    }
    
    public virtual string getSep() {
        string res = this.sep;
        return res;
    }
    
    public virtual PathCExpr setPathElem(CExpr pathElem) {
        schema.runtime.err.SchemaException.ensure(!((pathElem==null)));
        
        PathCExpr obj = new PathCExpr(pathElem, this.sep);
        return obj;
    }
    
    /// <summary>
    /// Returns a new PathCExpr with the same path element and the given separator; the new object
    /// computes its own hash.
    /// </summary>
    public virtual PathCExpr setSep(string sep) {
        schema.runtime.err.SchemaException.ensure(!((sep==null)));
        
        PathCExpr obj = new PathCExpr(this.pathElem, sep);
        return obj;
    }
    
    public override bool Equals(object obj) {
        bool res = ((obj is PathCExpr) && this.eq(((PathCExpr)obj)));
        return res;
    }
    
    public virtual bool eq(PathCExpr obj) {
        // A null argument gives false and the same reference gives true. Otherwise the path
        // elements must match by eq before the separators are compared.
        bool res = ((obj==null)? 
        false : (((( (object) this)==obj))? 
        true : (PathCExpr.eqPathElem(this, obj) && PathCExpr.eqSep(this, obj))));
        return res;
    }
    
    private static bool eqPathElem(PathCExpr o1, PathCExpr o2) {
        CExpr _1 = o1.getPathElem();
        CExpr _2 = o2.getPathElem();
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    private static bool eqSep(PathCExpr o1, PathCExpr o2) {
        string _1 = o1.getSep();
        string _2 = o2.getSep();
        // The separators are compared by content through StringImpl.equals, so two equal strings
        // that are distinct objects still match.
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && com.ms.vjsharp.lang.StringImpl.equals(_1, (object)_2))));
        return res;
    }
    
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("pathElem");
        buf.append("=");
        buf.append(((object)(this.getPathElem())));
        buf.append(", ");
        buf.append("sep");
        buf.append("=");
        // The separator is appended as text, so "." renders as {pathElem=..., sep=.}.
        buf.append(this.getSep());
        buf.append("}");
        string res = buf.ToString();
        return res;
    }
    
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            int h = PathCExpr.TYPE_HASH;
            h ^= (this.pathElem.GetHashCode()-265421148);
            // The separator's hash comes from StringImpl.hashCode, which depends on content like
            // eqSep does; each part is offset by its own constant before the XOR.
            h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.sep)+1227388174);
            // Zero is replaced by TYPE_HASH so the cache test above does not treat a computed hash
            // as missing.
            this.hash = (((h != 0))? h : PathCExpr.TYPE_HASH);
        }
        return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
}

}
