/*
 * Describes one field as an immutable value made of an AttrRef, an optional name, a FieldAttrType
 * and a boolean flag. create, setAttr and setType reject a null attribute or type. The name may be
 * null, and the flag is a plain bool. Each setter returns a new instance built from the current
 * fields with one field replaced, leaving the original untouched. eq compares the four fields in
 * declaration order and short-circuits, and GetHashCode folds all four into a value cached on
 * first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTFieldNd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -320958739;

    private int hash;

    private readonly AttrRef attr;

    /// <summary>
    /// Optional; a null here is told apart from any present name in both eq and GetHashCode.
    /// </summary>
    private readonly string ufnName;

    private readonly FieldAttrType type;

    /// <summary>
    /// Plain value flag with no null state, so it needs no null handling anywhere.
    /// </summary>
    private readonly bool isUFNOnly;

    private UFTFieldNd(AttrRef attr, string ufnName, FieldAttrType type, bool isUFNOnly) {
      hash = 0;
      this.attr = attr;
      this.ufnName = ufnName;
      this.type = type;
      this.isUFNOnly = isUFNOnly;
    }

    /// <summary>
    /// attr and type are checked for null; the name and the flag are stored as given.
    /// </summary>
    public static elmevio.ui.appLogic.ufscomp.types.UFTFieldNd create(AttrRef attr, string ufnNameOrNull, FieldAttrType type, bool isUFNOnly) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new UFTFieldNd(attr, ufnNameOrNull, type, isUFNOnly);
    }

    public virtual AttrRef getAttr() {
      return attr;
    }

    public virtual string tryGetUfnName() {
      return ufnName;
    }

    public virtual FieldAttrType getType() {
      return type;
    }

    public virtual bool getIsUFNOnly() {
      return isUFNOnly;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNd setAttr(AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFTFieldNd(attr, ufnName, type, isUFNOnly);
    }

    /// <summary>
    /// Null is accepted and gives an instance without a name.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNd setUfnName(string ufnNameOrNull) {
      return new UFTFieldNd(attr, ufnNameOrNull, type, isUFNOnly);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNd setType(FieldAttrType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new UFTFieldNd(attr, ufnName, type, isUFNOnly);
    }

    /// <summary>
    /// Copies attr, name and type and rebuilds the instance with the new flag value.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNd setIsUFNOnly(bool isUFNOnly) {
      schema.runtime.err.SchemaException.ensure(true);
      return new UFTFieldNd(attr, ufnName, type, isUFNOnly);
    }

    public override bool Equals(object obj) {
      return obj is UFTFieldNd && eq((UFTFieldNd) obj);
    }

    /// <summary>
    /// Short-circuits on null and on the same reference; otherwise attribute, name, type and flag
    /// must all match.
    /// </summary>
    public virtual bool eq(UFTFieldNd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttr(this, obj) && eqUfnName(this, obj) && eqType(this, obj) && eqIsUFNOnly(this, obj);
    }

    private static bool eqAttr(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o2) {
      AttrRef attr1 = o1.getAttr();
      AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqUfnName(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o2) {
      string ufnName1 = o1.tryGetUfnName();
      string ufnName2 = o2.tryGetUfnName();
      if (ufnName1 == null) {
        return ufnName2 == null;
      }
      return ufnName2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnName1, (object) ufnName2);
    }

    private static bool eqType(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o2) {
      FieldAttrType type1 = o1.getType();
      FieldAttrType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Booleans have no null case, so comparing the two flags directly is enough.
    /// </summary>
    private static bool eqIsUFNOnly(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFieldNd o2) {
      return o1.getIsUFNOnly() == o2.getIsUFNOnly();
    }

    /// <summary>
    /// Produces {attr=..., ufnName=..., type=..., isUFNOnly=...}; the flag is appended through the
    /// boolean overload.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("ufnName=");
      buffer.append(tryGetUfnName());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("isUFNOnly=");
      buffer.append(getIsUFNOnly());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes four terms into TYPE_HASH by XOR: each required field's hash plus an offset, the
    /// name's hash plus an offset (or the offset alone when the name is null), and a flag constant.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attr.GetHashCode() + -606193855;
        h ^= ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
        h ^= type.GetHashCode() + -605623158;
        // The flag picks one of two different constants, so it changes the mix.
        h ^= !isUFNOnly ? 1273771664 : -1273771665;
        // 0 is reserved to mean "not computed", so a 0 mix is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
