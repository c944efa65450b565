/*
 * Pairs a user id with a CaretPosArray of selections in an immutable value. It is made through
 * create, and each field is replaced through setters that return new instances. Every path that
 * builds an instance checks both fields for null with SchemaException.ensure. Equality compares
 * the id by string content and the arrays with CaretPosArray.eq. The hash mixes both fields and is
 * cached after first use. VisibleSelectionsDict keys these values by their user id.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VisibleSelections : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -18258343;

    /// <summary>
    /// Cached hash, where 0 means not computed.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly elmevio.sybelia.intf.types.CaretPosArray sel;

    private VisibleSelections(string userId, elmevio.sybelia.intf.types.CaretPosArray sel) {
      hash = 0;
      this.userId = userId;
      this.sel = sel;
    }

    public static elmevio.sybelia.intf.types.VisibleSelections create(string userId, elmevio.sybelia.intf.types.CaretPosArray sel) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(sel != null);
      return new VisibleSelections(userId, sel);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual elmevio.sybelia.intf.types.CaretPosArray getSel() {
      return sel;
    }

    /// <summary>
    /// Returns a new value with the new id. A copy already stored in a VisibleSelectionsDict stays
    /// under its old key.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.VisibleSelections setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new VisibleSelections(userId, sel);
    }

    public virtual elmevio.sybelia.intf.types.VisibleSelections setSel(elmevio.sybelia.intf.types.CaretPosArray sel) {
      schema.runtime.err.SchemaException.ensure(sel != null);
      return new VisibleSelections(userId, sel);
    }

    public override bool Equals(object obj) {
      return obj is VisibleSelections && eq((VisibleSelections) obj);
    }

    public virtual bool eq(VisibleSelections obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Ids are compared first, so the selection arrays are only compared for the same user.
      return eqUserId(this, obj) && eqSel(this, obj);
    }

    private static bool eqUserId(elmevio.sybelia.intf.types.VisibleSelections o1, elmevio.sybelia.intf.types.VisibleSelections o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // The id is compared by content with StringImpl.equals.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqSel(elmevio.sybelia.intf.types.VisibleSelections o1, elmevio.sybelia.intf.types.VisibleSelections o2) {
      elmevio.sybelia.intf.types.CaretPosArray sel1 = o1.getSel();
      elmevio.sybelia.intf.types.CaretPosArray sel2 = o2.getSel();
      if (sel1 == null) {
        return sel2 == null;
      }
      return sel2 != null && sel1.eq(sel2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("sel=");
      buffer.append((object) getSel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in the StringImpl hash of the id and the array's hash, each
    /// offset by a constant. CaretPosArray hands its hash to its ObjectArray. A result of 0 is
    /// stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= sel.GetHashCode() + 1227388170;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
