/*
 * Pairs a string prefix with an int index as an immutable value, with setters that return modified
 * copies. Equality and hashing are based on both fields. The prefix must be non-null, while any
 * int is accepted for the index.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IdentGenSeed : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -506403343;

    private int hash;

    private readonly string prefix;

    /// <summary>
    /// No range is enforced on the index, so negative values are kept as given.
    /// </summary>
    private readonly int ix;

    private IdentGenSeed(string prefix, int ix) {
      hash = 0;
      this.prefix = prefix;
      this.ix = ix;
    }

    public static elmevio.reportschema.document.IdentGenSeed create(string prefix, int ix) {
      schema.runtime.err.SchemaException.ensure(prefix != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new IdentGenSeed(prefix, ix);
    }

    public virtual string getPrefix() {
      return prefix;
    }

    public virtual int getIx() {
      return ix;
    }

    public virtual elmevio.reportschema.document.IdentGenSeed setPrefix(string prefix) {
      schema.runtime.err.SchemaException.ensure(prefix != null);
      return new IdentGenSeed(prefix, ix);
    }

    public virtual elmevio.reportschema.document.IdentGenSeed setIx(int ix) {
      schema.runtime.err.SchemaException.ensure(true);
      return new IdentGenSeed(prefix, ix);
    }

    public override bool Equals(object obj) {
      return obj is IdentGenSeed && eq((IdentGenSeed) obj);
    }

    public virtual bool eq(IdentGenSeed obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPrefix(this, obj) && eqIx(this, obj);
    }

    private static bool eqPrefix(elmevio.reportschema.document.IdentGenSeed o1, elmevio.reportschema.document.IdentGenSeed o2) {
      string prefix1 = o1.getPrefix();
      string prefix2 = o2.getPrefix();
      if (prefix1 == null) {
        return prefix2 == null;
      }
      // Prefixes are compared by content through StringImpl.equals, not by reference.
      return prefix2 != null && com.ms.vjsharp.lang.StringImpl.equals(prefix1, (object) prefix2);
    }

    private static bool eqIx(elmevio.reportschema.document.IdentGenSeed o1, elmevio.reportschema.document.IdentGenSeed o2) {
      return o1.getIx() == o2.getIx();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("prefix=");
      buffer.append(getPrefix());
      buffer.append(", ");
      buffer.append("ix=");
      // Produces text such as {prefix=row, ix=3}.
      buffer.append(getIx());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is offset by its own constant and then XORed into the type hash.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(prefix) + 1990392802;
        // Under C#'s default unchecked arithmetic, an ix near int.MinValue wraps instead of
        // throwing. ix = 0 contributes -1345880449.
        h ^= ix + -1345880449;
        // 0 is reserved for not computed yet, so a zero result is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
