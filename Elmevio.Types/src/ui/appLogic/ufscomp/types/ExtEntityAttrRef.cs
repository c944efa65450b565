/*
 * Describes an attribute reference on a selected entity as an immutable value, together with an
 * optional name string and a validity flag. create and the entity and attribute setters reject
 * null for those two parts. The name may be null, and tryGetUfnName passes it back unchanged. eq
 * and GetHashCode cover all four parts and treat a null name as a value of its own.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtEntityAttrRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 142580478;

    private int hash;

    private readonly SelEntity entity;

    private readonly AttrRef attr;

    private readonly string ufnName;

    /// <summary>
    /// Any boolean is accepted; the flag is only stored, compared and hashed here.
    /// </summary>
    private readonly bool isValid;

    private ExtEntityAttrRef(SelEntity entity, AttrRef attr, string ufnName, bool isValid) {
      hash = 0;
      this.entity = entity;
      this.attr = attr;
      this.ufnName = ufnName;
      this.isValid = isValid;
    }

    /// <summary>
    /// entity and attr must be non-null, while ufnNameOrNull may be null to mean no name.
    /// </summary>
    public static elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef create(SelEntity entity, AttrRef attr, string ufnNameOrNull, bool isValid) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ExtEntityAttrRef(entity, attr, ufnNameOrNull, isValid);
    }

    public virtual SelEntity getEntity() {
      return entity;
    }

    public virtual AttrRef getAttr() {
      return attr;
    }

    /// <summary>
    /// Returns null when no name was given.
    /// </summary>
    public virtual string tryGetUfnName() {
      return ufnName;
    }

    public virtual bool getIsValid() {
      return isValid;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef setEntity(SelEntity entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new ExtEntityAttrRef(entity, attr, ufnName, isValid);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef setAttr(AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new ExtEntityAttrRef(entity, attr, ufnName, isValid);
    }

    /// <summary>
    /// Accepts null, which drops the name in the copy.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef setUfnName(string ufnNameOrNull) {
      return new ExtEntityAttrRef(entity, attr, ufnNameOrNull, isValid);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef setIsValid(bool isValid) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ExtEntityAttrRef(entity, attr, ufnName, isValid);
    }

    public override bool Equals(object obj) {
      return obj is ExtEntityAttrRef && eq((ExtEntityAttrRef) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the parts are compared in the
    /// order entity, attr, name and flag, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(ExtEntityAttrRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqAttr(this, obj) && eqUfnName(this, obj) && eqIsValid(this, obj);
    }

    private static bool eqEntity(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o1, elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o2) {
      SelEntity entity1 = o1.getEntity();
      SelEntity entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqAttr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o1, elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o2) {
      AttrRef attr1 = o1.getAttr();
      AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    /// <summary>
    /// Two null names count as equal. A null name never equals a non-null one.
    /// </summary>
    private static bool eqUfnName(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o1, elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o2) {
      string ufnName1 = o1.tryGetUfnName();
      string ufnName2 = o2.tryGetUfnName();
      if (ufnName1 == null) {
        return ufnName2 == null;
      }
      return ufnName2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnName1, (object) ufnName2);
    }

    private static bool eqIsValid(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o1, elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef o2) {
      return o1.getIsValid() == o2.getIsValid();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("ufnName=");
      buffer.append(tryGetUfnName());
      buffer.append(", ");
      buffer.append("isValid=");
      buffer.append(getIsValid());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// entity and attr are read directly, since create and the setters never let them be null. A
    /// null name contributes only its bare offset constant. The flag picks one of two fixed
    /// constants.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= attr.GetHashCode() + -606193855;
        h ^= ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
        h ^= !isValid ? 330293853 : -330293854;
        // A zero mix is replaced by TYPE_HASH, because 0 marks the cache as not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
