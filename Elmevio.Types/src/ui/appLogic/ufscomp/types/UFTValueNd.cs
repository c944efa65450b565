/*
 * Pairs a required SelValue with an optional UFTEntityNd in an immutable value. create and
 * setSelValue reject a null SelValue, while the entity may be null both at creation and through
 * setEntity. Every setter returns a new instance. eq compares both fields and tolerates nulls, and
 * GetHashCode mixes the two fields once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTValueNd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 771898788;

    private int hash;

    private readonly SelValue selValue;

    /// <summary>
    /// May be null; read it through tryGetEntity.
    /// </summary>
    private readonly UFTEntityNd entity;

    private UFTValueNd(SelValue selValue, UFTEntityNd entity) {
      hash = 0;
      this.selValue = selValue;
      this.entity = entity;
    }

    public static elmevio.ui.appLogic.ufscomp.types.UFTValueNd create(SelValue selValue, UFTEntityNd entityOrNull) {
      schema.runtime.err.SchemaException.ensure(selValue != null);
      return new UFTValueNd(selValue, entityOrNull);
    }

    public virtual SelValue getSelValue() {
      return selValue;
    }

    public virtual UFTEntityNd tryGetEntity() {
      return entity;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTValueNd setSelValue(SelValue selValue) {
      schema.runtime.err.SchemaException.ensure(selValue != null);
      return new UFTValueNd(selValue, entity);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTValueNd setEntity(UFTEntityNd entityOrNull) {
      // There is no check here, so passing null clears the entity.
      return new UFTValueNd(selValue, entityOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFTValueNd && eq((UFTValueNd) obj);
    }

    public virtual bool eq(UFTValueNd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSelValue(this, obj) && eqEntity(this, obj);
    }

    private static bool eqSelValue(elmevio.ui.appLogic.ufscomp.types.UFTValueNd o1, elmevio.ui.appLogic.ufscomp.types.UFTValueNd o2) {
      SelValue selValue1 = o1.getSelValue();
      SelValue selValue2 = o2.getSelValue();
      if (selValue1 == null) {
        return selValue2 == null;
      }
      return selValue2 != null && selValue1.eq(selValue2);
    }

    /// <summary>
    /// Two missing entities count as equal; one missing and one present do not.
    /// </summary>
    private static bool eqEntity(elmevio.ui.appLogic.ufscomp.types.UFTValueNd o1, elmevio.ui.appLogic.ufscomp.types.UFTValueNd o2) {
      UFTEntityNd entity1 = o1.tryGetEntity();
      UFTEntityNd entity2 = o2.tryGetEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selValue=");
      buffer.append((object) getSelValue());
      buffer.append(", ");
      buffer.append("entity=");
      // Prints entity=null when no entity is set.
      buffer.append((object) tryGetEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= selValue.GetHashCode() + -321731961;
        // A null entity contributes the bare constant, so an entity whose GetHashCode returns 0
        // hashes the same as no entity; eq still tells them apart. Example: with entity null, h =
        // TYPE_HASH ^ (selValue hash + -321731961) ^ 1672228147.
        h ^= entity != null ? entity.GetHashCode() + 1672228147 : 1672228147;
        // A zero mix is replaced by TYPE_HASH, so the cache field does not stay at its
        // not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
