/*
 * Holds an immutable pair of a NamedParams and a ParamNamesMap. You build instances only through
 * create or the two setters. Each of these checks its argument for null with
 * SchemaException.ensure and builds a new object rather than changing this one. Equality compares
 * both fields with their own eq methods. The hash is worked out from both fields on first request
 * and then kept.
 */
namespace elmevio.odl_sql.engine.planner.types{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NamedParamsWithMap : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -27995209;
    /// <summary>
    /// Cached hash, where zero means not yet computed; this is why GetHashCode never stores zero.
    /// </summary>
    private int hash;
    
    private readonly elmevio.odl_sql.sql.types.NamedParams @params;
    private readonly ParamNamesMap map;
    
    /// <summary>
    /// Private, so every instance passes the null checks in create or a setter, and the cached hash
    /// starts at zero.
    /// </summary>
    private NamedParamsWithMap(elmevio.odl_sql.sql.types.NamedParams @params, ParamNamesMap map) {
        this.hash = 0;
        
        this.@params = @params;
        this.map = map;
    }
    
    public static NamedParamsWithMap create(elmevio.odl_sql.sql.types.NamedParams @params, ParamNamesMap map) {
        schema.runtime.err.SchemaException.ensure(!((@params==null)));
        schema.runtime.err.SchemaException.ensure(!((map==null)));
        
        NamedParamsWithMap obj = new NamedParamsWithMap(@params, map);
        return obj;
    }
    
    public virtual elmevio.odl_sql.sql.types.NamedParams getParams() {
        elmevio.odl_sql.sql.types.NamedParams res = this.@params;
        return res;
    }
    
    public virtual ParamNamesMap getMap() {
        ParamNamesMap res = this.map;
        return res;
    }
    
    /// <summary>
    /// The result keeps this object's map and starts with its own zero hash, so it computes a fresh
    /// one.
    /// </summary>
    public virtual NamedParamsWithMap setParams(elmevio.odl_sql.sql.types.NamedParams @params) {
        schema.runtime.err.SchemaException.ensure(!((@params==null)));
        
        NamedParamsWithMap obj = new NamedParamsWithMap(@params, this.map);
        return obj;
    }
    
    public virtual NamedParamsWithMap setMap(ParamNamesMap map) {
        schema.runtime.err.SchemaException.ensure(!((map==null)));
        
        NamedParamsWithMap obj = new NamedParamsWithMap(this.@params, map);
        return obj;
    }
    
    public override bool Equals(object obj) {
        // The is test also turns away null, so eq only ever receives a NamedParamsWithMap.
        bool res = ((obj is NamedParamsWithMap) && this.eq(((NamedParamsWithMap)obj)));
        return res;
    }
    
    public virtual bool eq(NamedParamsWithMap obj) {
        // Null gives false and the same reference gives true without reading fields; otherwise
        // params and map must both match by eq.
        bool res = ((obj==null)? 
        false : (((( (object) this)==obj))? 
        true : (NamedParamsWithMap.eqParams(this, obj) && NamedParamsWithMap.eqMap(this, obj))));
        return res;
    }
    
    private static bool eqParams(NamedParamsWithMap o1, NamedParamsWithMap o2) {
        elmevio.odl_sql.sql.types.NamedParams _1 = o1.getParams();
        elmevio.odl_sql.sql.types.NamedParams _2 = o2.getParams();
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    private static bool eqMap(NamedParamsWithMap o1, NamedParamsWithMap o2) {
        ParamNamesMap _1 = o1.getMap();
        ParamNamesMap _2 = o2.getMap();
        bool res = ((_1==null)? 
        (_2==null) : ((null!=_2 && _1.eq(_2))));
        return res;
    }
    
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("params");
        buf.append("=");
        buf.append(((object)(this.getParams())));
        buf.append(", ");
        buf.append("map");
        buf.append("=");
        buf.append(((object)(this.getMap())));
        buf.append("}");
        string res = buf.ToString();
        return res;
    }
    
    public override int GetHashCode() {
        // If the XOR below comes to zero, TYPE_HASH is stored instead, so later calls find a
        // nonzero value and skip the recomputation.
        if ((this.hash == 0)) {
            int h = NamedParamsWithMap.TYPE_HASH;
            h ^= (this.@params.GetHashCode()+1975075542);
            h ^= (this.map.GetHashCode()+1227382284);
            this.hash = (((h != 0))? h : NamedParamsWithMap.TYPE_HASH);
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
