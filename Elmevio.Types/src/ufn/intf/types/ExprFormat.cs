/*
 * Holds an immutable pair of an ExprFormatKind and a BreakSymbolFormat. Both are required: create
 * and both setters reject null, and the setters return a copy with one part replaced. Equality
 * delegates to each part's own eq method. The hash combines each part's GetHashCode and is
 * computed lazily into a cached field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -693211540;

    /// <summary>
    /// Lazily filled hash cache, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.ExprFormatKind kind;

    private readonly elmevio.ufn.intf.types.BreakSymbolFormat breakSymbol;

    /// <summary>
    /// No validation happens here; create, setKind and setBreakSymbol check for null before
    /// reaching this constructor.
    /// </summary>
    private ExprFormat(elmevio.ufn.intf.types.ExprFormatKind kind, elmevio.ufn.intf.types.BreakSymbolFormat breakSymbol) {
      hash = 0;
      this.kind = kind;
      this.breakSymbol = breakSymbol;
    }

    public static elmevio.ufn.intf.types.ExprFormat create(elmevio.ufn.intf.types.ExprFormatKind kind, elmevio.ufn.intf.types.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public virtual elmevio.ufn.intf.types.ExprFormatKind getKind() {
      return kind;
    }

    public virtual elmevio.ufn.intf.types.BreakSymbolFormat getBreakSymbol() {
      return breakSymbol;
    }

    /// <summary>
    /// Builds a new format with the given kind and the current break symbol; the receiver is
    /// unchanged.
    /// </summary>
    public virtual elmevio.ufn.intf.types.ExprFormat setKind(elmevio.ufn.intf.types.ExprFormatKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public virtual elmevio.ufn.intf.types.ExprFormat setBreakSymbol(elmevio.ufn.intf.types.BreakSymbolFormat breakSymbol) {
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
      // Reference identity short-circuits the part-by-part comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqBreakSymbol(this, obj);
    }

    private static bool eqKind(elmevio.ufn.intf.types.ExprFormat o1, elmevio.ufn.intf.types.ExprFormat o2) {
      elmevio.ufn.intf.types.ExprFormatKind kind1 = o1.getKind();
      elmevio.ufn.intf.types.ExprFormatKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      // ExprFormatKind.eq matches on both the variant and its payload.
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqBreakSymbol(elmevio.ufn.intf.types.ExprFormat o1, elmevio.ufn.intf.types.ExprFormat o2) {
      elmevio.ufn.intf.types.BreakSymbolFormat breakSymbol1 = o1.getBreakSymbol();
      elmevio.ufn.intf.types.BreakSymbolFormat breakSymbol2 = o2.getBreakSymbol();
      if (breakSymbol1 == null) {
        return breakSymbol2 == null;
      }
      // Break symbols are compared with their own eq method, not by reference.
      return breakSymbol2 != null && breakSymbol1.eq(breakSymbol2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      // Each part supplies its own ToString. With a plain kind, for example, the output begins
      // "{kind=plain, breakSymbol=".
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
        // The parts are hashed without a null check, because every path to the constructor rejects
        // null.
        h ^= kind.GetHashCode() + -605906716;
        h ^= breakSymbol.GetHashCode() + 910608423;
        // An XOR result of exactly 0 is replaced by TYPE_HASH, so zero keeps meaning "not
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
