/*
 * Couples an ExtEntityAttrRef with an optional ExprFormat as an immutable value. The attribute
 * reference is required by create and by setAttrRef. The format may be null, both at creation and
 * through setFormat, which matches its getter's try prefix. Equality and the cached hash treat a
 * missing format as a case of its own, so two instances that both lack a format and share an
 * attribute reference are equal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFExprData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 943417584;

    private int hash;

    private readonly elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef;

    /// <summary>
    /// May be null; GetHashCode and eqFormat both allow for that.
    /// </summary>
    private readonly elmevio.ufn.intf.types.ExprFormat format;

    private UFExprData(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef, elmevio.ufn.intf.types.ExprFormat format) {
      hash = 0;
      this.attrRef = attrRef;
      this.format = format;
    }

    /// <summary>
    /// Only attrRef is checked; formatOrNull is stored as given.
    /// </summary>
    public static elmevio.ui.appLogic.ufscomp.types.UFExprData create(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef, elmevio.ufn.intf.types.ExprFormat formatOrNull) {
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      return new UFExprData(attrRef, formatOrNull);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef getAttrRef() {
      return attrRef;
    }

    public virtual elmevio.ufn.intf.types.ExprFormat tryGetFormat() {
      return format;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFExprData setAttrRef(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef) {
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      return new UFExprData(attrRef, format);
    }

    /// <summary>
    /// No check here, so this is the way to clear a format: passing null yields an instance with no
    /// format and the same attribute reference.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFExprData setFormat(elmevio.ufn.intf.types.ExprFormat formatOrNull) {
      return new UFExprData(attrRef, formatOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFExprData && eq((UFExprData) obj);
    }

    public virtual bool eq(UFExprData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttrRef(this, obj) && eqFormat(this, obj);
    }

    private static bool eqAttrRef(elmevio.ui.appLogic.ufscomp.types.UFExprData o1, elmevio.ui.appLogic.ufscomp.types.UFExprData o2) {
      elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef1 = o1.getAttrRef();
      elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef2 = o2.getAttrRef();
      if (attrRef1 == null) {
        return attrRef2 == null;
      }
      return attrRef2 != null && attrRef1.eq(attrRef2);
    }

    /// <summary>
    /// Two absent formats match, an absent one never matches a present one, and otherwise
    /// ExprFormat.eq decides.
    /// </summary>
    private static bool eqFormat(elmevio.ui.appLogic.ufscomp.types.UFExprData o1, elmevio.ui.appLogic.ufscomp.types.UFExprData o2) {
      elmevio.ufn.intf.types.ExprFormat format1 = o1.tryGetFormat();
      elmevio.ufn.intf.types.ExprFormat format2 = o2.tryGetFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    /// <summary>
    /// Writes {attrRef=..., format=...}; the format part goes through tryGetFormat and may
    /// therefore be null.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attrRef=");
      buffer.append((object) getAttrRef());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) tryGetFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Caches on first call. A null format contributes its offset alone, so an instance without a
    /// format hashes the same as one whose format hashes to 0; eq still tells them apart.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attrRef.GetHashCode() + 1216427410;
        h ^= format != null ? format.GetHashCode() + 1701724487 : 1701724487;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
