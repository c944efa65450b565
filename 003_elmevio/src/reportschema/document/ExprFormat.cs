using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -693211540;

    private int hash;

    private readonly elmevio.reportschema.document.ExprFormatKind kind;

    private readonly elmevio.reportschema.document.BreakSymbolFormat breakSymbol;

    private ExprFormat(elmevio.reportschema.document.ExprFormatKind kind, elmevio.reportschema.document.BreakSymbolFormat breakSymbol) {
      hash = 0;
      this.kind = kind;
      this.breakSymbol = breakSymbol;
    }

    public static elmevio.reportschema.document.ExprFormat create(elmevio.reportschema.document.ExprFormatKind kind, elmevio.reportschema.document.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public virtual elmevio.reportschema.document.ExprFormatKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.BreakSymbolFormat getBreakSymbol() {
      return breakSymbol;
    }

    public virtual elmevio.reportschema.document.ExprFormat setKind(elmevio.reportschema.document.ExprFormatKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public virtual elmevio.reportschema.document.ExprFormat setBreakSymbol(elmevio.reportschema.document.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public override bool Equals(object obj) {
      return obj is ExprFormat && eq((ExprFormat) obj);
    }

    public virtual bool eq(ExprFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqBreakSymbol(this, obj);
    }

    private static bool eqKind(elmevio.reportschema.document.ExprFormat o1, elmevio.reportschema.document.ExprFormat o2) {
      elmevio.reportschema.document.ExprFormatKind kind1 = o1.getKind();
      elmevio.reportschema.document.ExprFormatKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqBreakSymbol(elmevio.reportschema.document.ExprFormat o1, elmevio.reportschema.document.ExprFormat o2) {
      elmevio.reportschema.document.BreakSymbolFormat breakSymbol1 = o1.getBreakSymbol();
      elmevio.reportschema.document.BreakSymbolFormat breakSymbol2 = o2.getBreakSymbol();
      if (breakSymbol1 == null) {
        return breakSymbol2 == null;
      }
      return breakSymbol2 != null && breakSymbol1.eq(breakSymbol2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("breakSymbol=");
      buffer.append((object) getBreakSymbol());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= breakSymbol.GetHashCode() + 910608423;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
