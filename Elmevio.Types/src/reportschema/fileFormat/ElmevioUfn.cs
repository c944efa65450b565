/*
 * Wraps one UFSchemaCompact value in an immutable holder whose wrapped reference is readonly.
 * create and setUfn each check the argument for null with SchemaException.ensure and build a fresh
 * instance. Equality delegates to the wrapped value's eq. The hash code is computed lazily from
 * the wrapped value's GetHashCode and cached in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElmevioUfn : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1303841696;

    /// <summary>
    /// Cached hash code; zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFSchemaCompact ufn;

    private ElmevioUfn(elmevio.ufn.intf.types.UFSchemaCompact ufn) {
      hash = 0;
      this.ufn = ufn;
    }

    public static elmevio.reportschema.fileFormat.ElmevioUfn create(elmevio.ufn.intf.types.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ElmevioUfn(ufn);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact getUfn() {
      return ufn;
    }

    /// <summary>
    /// Returns a new holder instead of changing this one, so instances already shared elsewhere
    /// keep their value.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.ElmevioUfn setUfn(elmevio.ufn.intf.types.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ElmevioUfn(ufn);
    }

    public override bool Equals(object obj) {
      return obj is ElmevioUfn && eq((ElmevioUfn) obj);
    }

    public virtual bool eq(ElmevioUfn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUfn(this, obj);
    }

    private static bool eqUfn(elmevio.reportschema.fileFormat.ElmevioUfn o1, elmevio.reportschema.fileFormat.ElmevioUfn o2) {
      elmevio.ufn.intf.types.UFSchemaCompact ufn1 = o1.getUfn();
      elmevio.ufn.intf.types.UFSchemaCompact ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ufn.GetHashCode() + 1227390125;
        // A computed value of zero would look uncomputed and be recalculated on every call, so it
        // is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
