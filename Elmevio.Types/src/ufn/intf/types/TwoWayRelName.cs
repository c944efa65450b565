/*
 * Pairs a forward and a backward relation name as a value with readonly fields. create checks that
 * both strings are non-null, the getters return them, and setNameFwd or setNameBkw build a new
 * instance with one name replaced. Equality compares both names by string content, and the hash is
 * derived from both names and cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TwoWayRelName : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1446806561;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string nameFwd;

    private readonly string nameBkw;

    /// <summary>
    /// Performs no null checks; create and the two setters do them before calling.
    /// </summary>
    private TwoWayRelName(string nameFwd, string nameBkw) {
      hash = 0;
      this.nameFwd = nameFwd;
      this.nameBkw = nameBkw;
    }

    public static elmevio.ufn.intf.types.TwoWayRelName create(string nameFwd, string nameBkw) {
      schema.runtime.err.SchemaException.ensure(nameFwd != null);
      schema.runtime.err.SchemaException.ensure(nameBkw != null);
      return new TwoWayRelName(nameFwd, nameBkw);
    }

    public virtual string getNameFwd() {
      return nameFwd;
    }

    public virtual string getNameBkw() {
      return nameBkw;
    }

    /// <summary>
    /// Returns a new instance that keeps the backward name; the receiver's readonly fields stay as
    /// they are.
    /// </summary>
    public virtual elmevio.ufn.intf.types.TwoWayRelName setNameFwd(string nameFwd) {
      schema.runtime.err.SchemaException.ensure(nameFwd != null);
      return new TwoWayRelName(nameFwd, nameBkw);
    }

    public virtual elmevio.ufn.intf.types.TwoWayRelName setNameBkw(string nameBkw) {
      schema.runtime.err.SchemaException.ensure(nameBkw != null);
      return new TwoWayRelName(nameFwd, nameBkw);
    }

    public override bool Equals(object obj) {
      return obj is TwoWayRelName && eq((TwoWayRelName) obj);
    }

    public virtual bool eq(TwoWayRelName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both names must match. The forward comparison runs first and short-circuits the backward
      // one.
      return eqNameFwd(this, obj) && eqNameBkw(this, obj);
    }

    private static bool eqNameFwd(elmevio.ufn.intf.types.TwoWayRelName o1, elmevio.ufn.intf.types.TwoWayRelName o2) {
      string nameFwd1 = o1.getNameFwd();
      string nameFwd2 = o2.getNameFwd();
      if (nameFwd1 == null) {
        return nameFwd2 == null;
      }
      return nameFwd2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameFwd1, (object) nameFwd2);
    }

    private static bool eqNameBkw(elmevio.ufn.intf.types.TwoWayRelName o1, elmevio.ufn.intf.types.TwoWayRelName o2) {
      string nameBkw1 = o1.getNameBkw();
      string nameBkw2 = o2.getNameBkw();
      if (nameBkw1 == null) {
        return nameBkw2 == null;
      }
      return nameBkw2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameBkw1, (object) nameBkw2);
    }

    /// <summary>
    /// Output shape is {nameFwd=a, nameBkw=b} for names a and b.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("nameFwd=");
      buffer.append(getNameFwd());
      buffer.append(", ");
      buffer.append("nameBkw=");
      buffer.append(getNameBkw());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each name's content hash gets its own constant offset before the XOR, so swapping the
        // forward and backward names generally changes the result instead of cancelling out.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(nameFwd) + -681743400;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(nameBkw) + -681747597;
        // A computed 0 is replaced by TYPE_HASH so that the cache field can keep using 0 as its
        // empty marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
