/*
 * Holds an immutable pair of a SelEntity and its LinkedAttrRefs and gives it value semantics.
 * Instances come only from create, which rejects null for either part, and from the two set
 * methods. Each set method leaves the receiver untouched and returns a new instance with one part
 * replaced. Equality compares both parts with their own eq methods. The hash code is computed once
 * from both parts and cached in a field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtSelEntity : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seeds the hash mix and is also stored in place of a computed hash of 0, so that 0 can keep
    /// meaning "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 1787240412;

    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet for this instance.
    /// </summary>
    private int hash;

    private readonly SelEntity entity;

    private readonly LinkedAttrRefs selectedAttrs;

    /// <summary>
    /// Private so that every instance passes the null checks in create or a setter; GetHashCode
    /// relies on both fields being non-null.
    /// </summary>
    private ExtSelEntity(SelEntity entity, LinkedAttrRefs selectedAttrs) {
      hash = 0;
      this.entity = entity;
      this.selectedAttrs = selectedAttrs;
    }

    public static elmevio.ui.appLogic.ufscomp.types.ExtSelEntity create(SelEntity entity, LinkedAttrRefs selectedAttrs) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(selectedAttrs != null);
      return new ExtSelEntity(entity, selectedAttrs);
    }

    public virtual SelEntity getEntity() {
      return entity;
    }

    public virtual LinkedAttrRefs getSelectedAttrs() {
      return selectedAttrs;
    }

    /// <summary>
    /// Returns a copy with the entity swapped and the selected attributes kept; the copy starts
    /// with an empty hash cache.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.ExtSelEntity setEntity(SelEntity entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new ExtSelEntity(entity, selectedAttrs);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.ExtSelEntity setSelectedAttrs(LinkedAttrRefs selectedAttrs) {
      schema.runtime.err.SchemaException.ensure(selectedAttrs != null);
      return new ExtSelEntity(entity, selectedAttrs);
    }

    public override bool Equals(object obj) {
      return obj is ExtSelEntity && eq((ExtSelEntity) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true without comparing fields; otherwise the
    /// entity is compared first, and the attributes only if the entities match.
    /// </summary>
    public virtual bool eq(ExtSelEntity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqSelectedAttrs(this, obj);
    }

    /// <summary>
    /// Two null entities count as equal, and a null against a non-null one does not.
    /// </summary>
    private static bool eqEntity(elmevio.ui.appLogic.ufscomp.types.ExtSelEntity o1, elmevio.ui.appLogic.ufscomp.types.ExtSelEntity o2) {
      SelEntity entity1 = o1.getEntity();
      SelEntity entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqSelectedAttrs(elmevio.ui.appLogic.ufscomp.types.ExtSelEntity o1, elmevio.ui.appLogic.ufscomp.types.ExtSelEntity o2) {
      LinkedAttrRefs selectedAttrs1 = o1.getSelectedAttrs();
      LinkedAttrRefs selectedAttrs2 = o2.getSelectedAttrs();
      if (selectedAttrs1 == null) {
        return selectedAttrs2 == null;
      }
      return selectedAttrs2 != null && selectedAttrs1.eq(selectedAttrs2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("selectedAttrs=");
      buffer.append((object) getSelectedAttrs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each part's hash plus its own offset is XORed into the seed, so equal hashes of the parts
      // give the same result. The mix runs at most once per instance unless it happens to come out
      // as 0.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= selectedAttrs.GetHashCode() + -1534687369;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
