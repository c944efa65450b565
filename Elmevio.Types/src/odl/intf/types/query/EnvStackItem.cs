/*
 * Bundles an EnvItem, an EnvItems list, an EnvIdent, a PrevElem and an optional GroupEnv into one
 * immutable value. create and the setters require the first four parts to be non-null, while the
 * group may be null. Each setter returns a new instance with one part replaced. Equality compares
 * all five parts with their own eq, and the hash is built from all five and cached after first
 * use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvStackItem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -2056531090;

    /// <summary>
    /// 0 until GetHashCode has run.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvItem item;

    private readonly elmevio.odl.intf.types.query.EnvItems items;

    private readonly elmevio.odl.intf.types.query.EnvIdent ident;

    private readonly elmevio.odl.intf.types.query.PrevElem prevElem;

    /// <summary>
    /// The only optional part; it is read through tryGetGroup and may be null.
    /// </summary>
    private readonly elmevio.odl.intf.types.query.GroupEnv group;

    private EnvStackItem(elmevio.odl.intf.types.query.EnvItem item, elmevio.odl.intf.types.query.EnvItems items, elmevio.odl.intf.types.query.EnvIdent ident, elmevio.odl.intf.types.query.PrevElem prevElem, elmevio.odl.intf.types.query.GroupEnv group) {
      hash = 0;
      this.item = item;
      this.items = items;
      this.ident = ident;
      this.prevElem = prevElem;
      this.group = group;
    }

    /// <summary>
    /// Four ensure checks guard the required parts; groupOrNull is passed through unchecked.
    /// </summary>
    public static elmevio.odl.intf.types.query.EnvStackItem create(elmevio.odl.intf.types.query.EnvItem item, elmevio.odl.intf.types.query.EnvItems items, elmevio.odl.intf.types.query.EnvIdent ident, elmevio.odl.intf.types.query.PrevElem prevElem, elmevio.odl.intf.types.query.GroupEnv groupOrNull) {
      schema.runtime.err.SchemaException.ensure(item != null);
      schema.runtime.err.SchemaException.ensure(items != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(prevElem != null);
      return new EnvStackItem(item, items, ident, prevElem, groupOrNull);
    }

    public virtual elmevio.odl.intf.types.query.EnvItem getItem() {
      return item;
    }

    public virtual elmevio.odl.intf.types.query.EnvItems getItems() {
      return items;
    }

    public virtual elmevio.odl.intf.types.query.EnvIdent getIdent() {
      return ident;
    }

    public virtual elmevio.odl.intf.types.query.PrevElem getPrevElem() {
      return prevElem;
    }

    public virtual elmevio.odl.intf.types.query.GroupEnv tryGetGroup() {
      return group;
    }

    public virtual elmevio.odl.intf.types.query.EnvStackItem setItem(elmevio.odl.intf.types.query.EnvItem item) {
      schema.runtime.err.SchemaException.ensure(item != null);
      return new EnvStackItem(item, items, ident, prevElem, group);
    }

    public virtual elmevio.odl.intf.types.query.EnvStackItem setItems(elmevio.odl.intf.types.query.EnvItems items) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new EnvStackItem(item, items, ident, prevElem, group);
    }

    public virtual elmevio.odl.intf.types.query.EnvStackItem setIdent(elmevio.odl.intf.types.query.EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new EnvStackItem(item, items, ident, prevElem, group);
    }

    public virtual elmevio.odl.intf.types.query.EnvStackItem setPrevElem(elmevio.odl.intf.types.query.PrevElem prevElem) {
      schema.runtime.err.SchemaException.ensure(prevElem != null);
      return new EnvStackItem(item, items, ident, prevElem, group);
    }

    /// <summary>
    /// Unlike the other setters, this one accepts null, which clears the group.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.EnvStackItem setGroup(elmevio.odl.intf.types.query.GroupEnv groupOrNull) {
      return new EnvStackItem(item, items, ident, prevElem, groupOrNull);
    }

    public override bool Equals(object obj) {
      return obj is EnvStackItem && eq((EnvStackItem) obj);
    }

    /// <summary>
    /// After the null and identity checks, the parts are compared in declaration order, and
    /// evaluation stops at the first mismatch.
    /// </summary>
    public virtual bool eq(EnvStackItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqItem(this, obj) && eqItems(this, obj) && eqIdent(this, obj) && eqPrevElem(this, obj) && eqGroup(this, obj);
    }

    private static bool eqItem(elmevio.odl.intf.types.query.EnvStackItem o1, elmevio.odl.intf.types.query.EnvStackItem o2) {
      elmevio.odl.intf.types.query.EnvItem item1 = o1.getItem();
      elmevio.odl.intf.types.query.EnvItem item2 = o2.getItem();
      if (item1 == null) {
        return item2 == null;
      }
      return item2 != null && item1.eq(item2);
    }

    private static bool eqItems(elmevio.odl.intf.types.query.EnvStackItem o1, elmevio.odl.intf.types.query.EnvStackItem o2) {
      elmevio.odl.intf.types.query.EnvItems items1 = o1.getItems();
      elmevio.odl.intf.types.query.EnvItems items2 = o2.getItems();
      if (items1 == null) {
        return items2 == null;
      }
      return items2 != null && items1.eq(items2);
    }

    private static bool eqIdent(elmevio.odl.intf.types.query.EnvStackItem o1, elmevio.odl.intf.types.query.EnvStackItem o2) {
      elmevio.odl.intf.types.query.EnvIdent ident1 = o1.getIdent();
      elmevio.odl.intf.types.query.EnvIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqPrevElem(elmevio.odl.intf.types.query.EnvStackItem o1, elmevio.odl.intf.types.query.EnvStackItem o2) {
      elmevio.odl.intf.types.query.PrevElem prevElem1 = o1.getPrevElem();
      elmevio.odl.intf.types.query.PrevElem prevElem2 = o2.getPrevElem();
      if (prevElem1 == null) {
        return prevElem2 == null;
      }
      return prevElem2 != null && prevElem1.eq(prevElem2);
    }

    /// <summary>
    /// Two items without a group are equal in this part; an item with a group and one without are
    /// not.
    /// </summary>
    private static bool eqGroup(elmevio.odl.intf.types.query.EnvStackItem o1, elmevio.odl.intf.types.query.EnvStackItem o2) {
      elmevio.odl.intf.types.query.GroupEnv group1 = o1.tryGetGroup();
      elmevio.odl.intf.types.query.GroupEnv group2 = o2.tryGetGroup();
      if (group1 == null) {
        return group2 == null;
      }
      return group2 != null && group1.eq(group2);
    }

    /// <summary>
    /// Prints every part as name=value inside braces, in field order, with each part rendered by
    /// its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("item=");
      buffer.append((object) getItem());
      buffer.append(", ");
      buffer.append("items=");
      buffer.append((object) getItems());
      buffer.append(", ");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append(", ");
      buffer.append("prevElem=");
      buffer.append((object) getPrevElem());
      buffer.append(", ");
      buffer.append("group=");
      buffer.append((object) tryGetGroup());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each part's hash plus its own offset is XORed into the seed. A null group contributes only
    /// its offset, so this term is defined whether or not a group is present. A zero result is
    /// stored as TYPE_HASH to keep the zero-means-uncomputed check working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= item.GetHashCode() + -605955997;
        h ^= items.GetHashCode() + -1604766608;
        h ^= ident.GetHashCode() + -1605243232;
        h ^= prevElem.GetHashCode() + 1520731570;
        h ^= group != null ? group.GetHashCode() + -1606663377 : -1606663377;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
