/*
 * Immutable pair of RelRefs lists, toRels and fromRels, both required. create and the two setters
 * refuse null and return a new EntityIndex, carrying the other list over unchanged. eq compares
 * toRels first and then fromRels with RelRefs.eq. GetHashCode mixes both hashes with separate
 * offsets and caches the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityIndex : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed of the hash mix, and the fallback when the mix is 0, keeping the cached value non-zero.
    /// </summary>
    private const int TYPE_HASH = -1365904753;

    /// <summary>
    /// 0 means not computed; GetHashCode fills it on first call.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.RelRefs toRels;

    private readonly elmevio.odl.intf.types.erschema.RelRefs fromRels;

    private EntityIndex(elmevio.odl.intf.types.erschema.RelRefs toRels, elmevio.odl.intf.types.erschema.RelRefs fromRels) {
      hash = 0;
      this.toRels = toRels;
      this.fromRels = fromRels;
    }

    public static elmevio.odl.intf.types.erschema.EntityIndex create(elmevio.odl.intf.types.erschema.RelRefs toRels, elmevio.odl.intf.types.erschema.RelRefs fromRels) {
      schema.runtime.err.SchemaException.ensure(toRels != null);
      schema.runtime.err.SchemaException.ensure(fromRels != null);
      return new EntityIndex(toRels, fromRels);
    }

    public virtual elmevio.odl.intf.types.erschema.RelRefs getToRels() {
      return toRels;
    }

    public virtual elmevio.odl.intf.types.erschema.RelRefs getFromRels() {
      return fromRels;
    }

    /// <summary>
    /// Only toRels changes; fromRels is passed by reference into the new instance.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntityIndex setToRels(elmevio.odl.intf.types.erschema.RelRefs toRels) {
      schema.runtime.err.SchemaException.ensure(toRels != null);
      return new EntityIndex(toRels, fromRels);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityIndex setFromRels(elmevio.odl.intf.types.erschema.RelRefs fromRels) {
      schema.runtime.err.SchemaException.ensure(fromRels != null);
      return new EntityIndex(toRels, fromRels);
    }

    public override bool Equals(object obj) {
      return obj is EntityIndex && eq((EntityIndex) obj);
    }

    public virtual bool eq(EntityIndex obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && stops after toRels when they differ.
      return eqToRels(this, obj) && eqFromRels(this, obj);
    }

    private static bool eqToRels(elmevio.odl.intf.types.erschema.EntityIndex o1, elmevio.odl.intf.types.erschema.EntityIndex o2) {
      elmevio.odl.intf.types.erschema.RelRefs toRels1 = o1.getToRels();
      elmevio.odl.intf.types.erschema.RelRefs toRels2 = o2.getToRels();
      if (toRels1 == null) {
        return toRels2 == null;
      }
      return toRels2 != null && toRels1.eq(toRels2);
    }

    private static bool eqFromRels(elmevio.odl.intf.types.erschema.EntityIndex o1, elmevio.odl.intf.types.erschema.EntityIndex o2) {
      elmevio.odl.intf.types.erschema.RelRefs fromRels1 = o1.getFromRels();
      elmevio.odl.intf.types.erschema.RelRefs fromRels2 = o2.getFromRels();
      if (fromRels1 == null) {
        return fromRels2 == null;
      }
      return fromRels2 != null && fromRels1.eq(fromRels2);
    }

    /// <summary>
    /// Prints as {toRels=..., fromRels=...}, using each list's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("toRels=");
      buffer.append((object) getToRels());
      buffer.append(", ");
      buffer.append("fromRels=");
      buffer.append((object) getFromRels());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each list gets its own offset, so two lists with the same hash do not cancel out under
        // XOR; e.g. with both hashes 0, h is TYPE_HASH ^ 2101571941 ^ 1550858004 rather than
        // TYPE_HASH. Both fields are dereferenced without a check, relying on the factory and
        // setters having refused null.
        h ^= toRels.GetHashCode() + 2101571941;
        h ^= fromRels.GetHashCode() + 1550858004;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
