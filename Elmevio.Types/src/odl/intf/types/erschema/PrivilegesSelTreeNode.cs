/*
 * Immutable three-case value that holds one reference: an EntityRef (ent), a FunctionRef (func) or
 * an EntityAttrRef (attr). Each createX factory fixes the variant number 0, 1 or 2. The matching
 * isX/asX pair tests and reads that case, and asX fails on any other case. match and matchUnpack
 * reject a variant outside 0 to 2. ToString prints ent(...), func(...) or attr(...). Equality and
 * the cached hash come from the variant number plus the held reference.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegesSelTreeNode : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1208650792;

    private int hash;

    /// <summary>
    /// 0 = ent, 1 = func, 2 = attr. The three factories are the only callers that choose it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private PrivilegesSelTreeNode(int variant, object value) {
      hash = 0;
      // Every case carries a payload, so a null reference is rejected for all three.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.PrivilegesSelTreeNode createEnt(elmevio.odl.intf.types.erschema.EntityRef value) {
      return new PrivilegesSelTreeNode(0, value);
    }

    public static elmevio.odl.intf.types.erschema.PrivilegesSelTreeNode createFunc(elmevio.odl.intf.types.erschema.FunctionRef value) {
      return new PrivilegesSelTreeNode(1, value);
    }

    public static elmevio.odl.intf.types.erschema.PrivilegesSelTreeNode createAttr(elmevio.odl.intf.types.erschema.EntityAttrRef value) {
      return new PrivilegesSelTreeNode(2, value);
    }

    public virtual bool isEnt() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef asEnt() {
      // Fails when the node holds a function or attribute reference, so check isEnt first.
      schema.runtime.err.SchemaException.ensure(isEnt());
      return (elmevio.odl.intf.types.erschema.EntityRef) value;
    }

    public virtual bool isFunc() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef asFunc() {
      schema.runtime.err.SchemaException.ensure(isFunc());
      return (elmevio.odl.intf.types.erschema.FunctionRef) value;
    }

    public virtual bool isAttr() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityAttrRef asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.odl.intf.types.erschema.EntityAttrRef) value;
    }

    public virtual void match() {
      if (!isEnt() && !isFunc() && !isAttr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Does the case check of match and also reads the payload through the asX accessor for the
    /// detected case, so that accessor's ensure runs.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEnt()) {
        asEnt();
      } else if (isFunc()) {
        asFunc();
      } else if (isAttr()) {
        asAttr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEnt()) {
        name = new java.lang.StringBuffer().append("ent(").append((object) asEnt()).append(")").ToString();
      } else if (isFunc()) {
        name = new java.lang.StringBuffer().append("func(").append((object) asFunc()).append(")").ToString();
      } else if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PrivilegesSelTreeNode obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Needs the same variant and an equal payload via Equals. Nodes of different cases never
      // match, even if their payloads compare equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is PrivilegesSelTreeNode && eq((PrivilegesSelTreeNode) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant seeds: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2 gives 2*(-77)+1601 =
        // 1447. The payload hash is then XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is swapped for TYPE_HASH so that 0 keeps meaning uncached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
