/*
 * Immutable record that combines an EnvIdent, a group flag and a StackItems collection, with value
 * equality and a cached hash. create and the set methods refuse null for ident and items, accept
 * either group value, and always return a new instance. eq compares ident, group and items in that
 * order, handing the two object fields to their own eq methods. GetHashCode combines the same
 * three fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StackElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -563519977;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvIdent ident;

    private readonly bool group;

    /// <summary>
    /// Never null after create or setItems.
    /// </summary>
    private readonly StackItems items;

    private StackElem(elmevio.odl.intf.types.query.EnvIdent ident, bool group, StackItems items) {
      hash = 0;
      this.ident = ident;
      this.group = group;
      this.items = items;
    }

    /// <summary>
    /// ident and items must be non-null, while group may take either value.
    /// </summary>
    public static elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem create(elmevio.odl.intf.types.query.EnvIdent ident, bool group, StackItems items) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(items != null);
      return new StackElem(ident, group, items);
    }

    public virtual elmevio.odl.intf.types.query.EnvIdent getIdent() {
      return ident;
    }

    public virtual bool getGroup() {
      return group;
    }

    public virtual StackItems getItems() {
      return items;
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem setIdent(elmevio.odl.intf.types.query.EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new StackElem(ident, group, items);
    }

    /// <summary>
    /// Returns a copy with only the flag changed; the ident and items references are carried over.
    /// </summary>
    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem setGroup(bool group) {
      schema.runtime.err.SchemaException.ensure(true);
      return new StackElem(ident, group, items);
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem setItems(StackItems items) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new StackElem(ident, group, items);
    }

    public override bool Equals(object obj) {
      return obj is StackElem && eq((StackElem) obj);
    }

    public virtual bool eq(StackElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIdent(this, obj) && eqGroup(this, obj) && eqItems(this, obj);
    }

    /// <summary>
    /// EnvIdent equality comes from EnvIdent.eq, and both null counts as equal.
    /// </summary>
    private static bool eqIdent(elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem o1, elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem o2) {
      elmevio.odl.intf.types.query.EnvIdent ident1 = o1.getIdent();
      elmevio.odl.intf.types.query.EnvIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqGroup(elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem o1, elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem o2) {
      return o1.getGroup() == o2.getGroup();
    }

    /// <summary>
    /// What counts as equal items is set by StackItems.eq; this helper only adds the null handling.
    /// </summary>
    private static bool eqItems(elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem o1, elmevio.ui.appLogic.ctrls.exprcreator.types.StackElem o2) {
      StackItems items1 = o1.getItems();
      StackItems items2 = o2.getItems();
      if (items1 == null) {
        return items2 == null;
      }
      return items2 != null && items1.eq(items2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append(", ");
      buffer.append("group=");
      buffer.append(getGroup());
      buffer.append(", ");
      buffer.append("items=");
      buffer.append((object) getItems());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // ident and items are dereferenced without null checks, which relies on the non-null rule
        // enforced by create and the set methods.
        h ^= ident.GetHashCode() + -1605243232;
        // The flag contributes one of two distinct constants, so the two group values hash
        // differently for otherwise equal fields.
        h ^= !group ? 1606663376 : -1606663377;
        h ^= items.GetHashCode() + -1604766608;
        // A zero result becomes TYPE_HASH, keeping zero reserved as the "not computed" marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
