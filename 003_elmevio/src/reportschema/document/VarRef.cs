using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VarRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1739800564;

    private int hash;

    private readonly string ident;

    private readonly RSQueryVarRef query;

    private VarRef(string ident, RSQueryVarRef query) {
      hash = 0;
      this.ident = ident;
      this.query = query;
    }

    public static elmevio.reportschema.document.VarRef create(string ident, RSQueryVarRef query) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(query != null);
      return new VarRef(ident, query);
    }

    public virtual string getIdent() {
      return ident;
    }

    public virtual RSQueryVarRef getQuery() {
      return query;
    }

    public virtual elmevio.reportschema.document.VarRef setIdent(string ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new VarRef(ident, query);
    }

    public virtual elmevio.reportschema.document.VarRef setQuery(RSQueryVarRef query) {
      schema.runtime.err.SchemaException.ensure(query != null);
      return new VarRef(ident, query);
    }

    public override bool Equals(object obj) {
      return obj is VarRef && eq((VarRef) obj);
    }

    public virtual bool eq(VarRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIdent(this, obj) && eqQuery(this, obj);
    }

    private static bool eqIdent(elmevio.reportschema.document.VarRef o1, elmevio.reportschema.document.VarRef o2) {
      string ident1 = o1.getIdent();
      string ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && com.ms.vjsharp.lang.StringImpl.equals(ident1, (object) ident2);
    }

    private static bool eqQuery(elmevio.reportschema.document.VarRef o1, elmevio.reportschema.document.VarRef o2) {
      RSQueryVarRef query1 = o1.getQuery();
      RSQueryVarRef query2 = o2.getQuery();
      if (query1 == null) {
        return query2 == null;
      }
      return query2 != null && query1.eq(query2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append(getIdent());
      buffer.append(", ");
      buffer.append("query=");
      buffer.append((object) getQuery());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
        h ^= query.GetHashCode() + -1597348488;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
