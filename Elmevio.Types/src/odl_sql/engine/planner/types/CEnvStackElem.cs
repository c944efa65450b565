/*
 * Pairs a required CEnvItems with an optional CEnvGroupInfo to form one entry for a CEnvStack.
 * Instances come only from create, setItems and setGroup, and each builds a new object that copies
 * the field it does not replace. The non-null check on items in create and setItems is what lets
 * GetHashCode call items.GetHashCode without a guard. Equality compares both fields through their
 * own eq methods and treats two null groups as equal. The hash is computed on first use and cached
 * in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CEnvStackElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash mix, and also the value stored when the mixed result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -239822931;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode fills it on its first call.
    /// </summary>
    private int hash;

    private readonly CEnvItems items;

    /// <summary>
    /// May be null; tryGetGroup returns it as is.
    /// </summary>
    private readonly CEnvGroupInfo group;

    private CEnvStackElem(CEnvItems items, CEnvGroupInfo group) {
      hash = 0;
      this.items = items;
      this.group = group;
    }

    /// <summary>
    /// groupOrNull may be null, but items may not.
    /// </summary>
    public static elmevio.odl_sql.engine.planner.types.CEnvStackElem create(CEnvItems items, CEnvGroupInfo groupOrNull) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new CEnvStackElem(items, groupOrNull);
    }

    public virtual CEnvItems getItems() {
      return items;
    }

    public virtual CEnvGroupInfo tryGetGroup() {
      return group;
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvStackElem setItems(CEnvItems items) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new CEnvStackElem(items, group);
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvStackElem setGroup(CEnvGroupInfo groupOrNull) {
      // There is no check here, so passing null clears the group.
      return new CEnvStackElem(items, groupOrNull);
    }

    public override bool Equals(object obj) {
      return obj is CEnvStackElem && eq((CEnvStackElem) obj);
    }

    public virtual bool eq(CEnvStackElem obj) {
      if (obj == null) {
        return false;
      }
      // The same reference skips the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqItems(this, obj) && eqGroup(this, obj);
    }

    private static bool eqItems(elmevio.odl_sql.engine.planner.types.CEnvStackElem o1, elmevio.odl_sql.engine.planner.types.CEnvStackElem o2) {
      CEnvItems items1 = o1.getItems();
      CEnvItems items2 = o2.getItems();
      if (items1 == null) {
        return items2 == null;
      }
      return items2 != null && items1.eq(items2);
    }

    private static bool eqGroup(elmevio.odl_sql.engine.planner.types.CEnvStackElem o1, elmevio.odl_sql.engine.planner.types.CEnvStackElem o2) {
      CEnvGroupInfo group1 = o1.tryGetGroup();
      CEnvGroupInfo group2 = o2.tryGetGroup();
      // A null group equals only another null group; otherwise both groups must be non-null and
      // eq.
      if (group1 == null) {
        return group2 == null;
      }
      return group2 != null && group1.eq(group2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("items=");
      buffer.append((object) getItems());
      buffer.append(", ");
      buffer.append("group=");
      buffer.append((object) tryGetGroup());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // After the first call hash is never 0, because a mixed result of 0 is replaced by TYPE_HASH
      // below; this stops the value being recomputed on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= items.GetHashCode() + -1604766608;
        // A null group still adds its constant, so an element with a group and one without differ
        // in this term.
        h ^= group != null ? group.GetHashCode() + -1606663377 : -1606663377;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
