/*
 * Bundles six collections into one immutable value. The entity, attribute, relation and function
 * collections must be non-null. The user-defined relations and the expressions are optional and
 * may be null. create checks the required parts. Each setX returns a new instance with one field
 * replaced and checks required fields for null again, so the receiver stays unchanged. eq compares
 * the fields one by one through helpers that treat two nulls as equal. GetHashCode combines all
 * six fields and caches the result after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFNames : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 207474487;

    /// <summary>
    /// Lazily filled hash cache, 0 until computed; all other fields are readonly, so a cached value
    /// stays valid.
    /// </summary>
    private int hash;

    /// <summary>
    /// Required: create and setEnt ensure it is non-null, and GetHashCode calls ent.GetHashCode
    /// with no null check.
    /// </summary>
    private readonly elmevio.ufn.intf.types.UFEntityCol ent;

    private readonly elmevio.ufn.intf.types.UFAttrCol attr;

    private readonly elmevio.ufn.intf.types.UFRelCol rel;

    /// <summary>
    /// Optional; null when no user-defined relations were given.
    /// </summary>
    private readonly elmevio.ufn.intf.types.UFUserDefRelArray userDefRels;

    /// <summary>
    /// Optional; may be null.
    /// </summary>
    private readonly elmevio.ufn.intf.types.UFExprs ufExprs;

    private readonly elmevio.ufn.intf.types.UFFunCol fun;

    /// <summary>
    /// Does no checking, so each instance is built through create or a setter, which enforce the
    /// non-null rules first.
    /// </summary>
    private UFNames(elmevio.ufn.intf.types.UFEntityCol ent, elmevio.ufn.intf.types.UFAttrCol attr, elmevio.ufn.intf.types.UFRelCol rel, elmevio.ufn.intf.types.UFUserDefRelArray userDefRels, elmevio.ufn.intf.types.UFExprs ufExprs, elmevio.ufn.intf.types.UFFunCol fun) {
      hash = 0;
      this.ent = ent;
      this.attr = attr;
      this.rel = rel;
      this.userDefRels = userDefRels;
      this.ufExprs = ufExprs;
      this.fun = fun;
    }

    /// <summary>
    /// The required arguments are checked in the order ent, attr, rel, fun, and the first null one
    /// fails ensure; the two OrNull arguments are stored unchecked.
    /// </summary>
    public static elmevio.ufn.intf.types.UFNames create(elmevio.ufn.intf.types.UFEntityCol ent, elmevio.ufn.intf.types.UFAttrCol attr, elmevio.ufn.intf.types.UFRelCol rel, elmevio.ufn.intf.types.UFUserDefRelArray userDefRelsOrNull, elmevio.ufn.intf.types.UFExprs ufExprsOrNull, elmevio.ufn.intf.types.UFFunCol fun) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(rel != null);
      schema.runtime.err.SchemaException.ensure(fun != null);
      return new UFNames(ent, attr, rel, userDefRelsOrNull, ufExprsOrNull, fun);
    }

    public virtual elmevio.ufn.intf.types.UFEntityCol getEnt() {
      return ent;
    }

    public virtual elmevio.ufn.intf.types.UFAttrCol getAttr() {
      return attr;
    }

    public virtual elmevio.ufn.intf.types.UFRelCol getRel() {
      return rel;
    }

    /// <summary>
    /// Can return null when the field was never set, so callers must test the result.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFUserDefRelArray tryGetUserDefRels() {
      return userDefRels;
    }

    public virtual elmevio.ufn.intf.types.UFExprs tryGetUfExprs() {
      return ufExprs;
    }

    public virtual elmevio.ufn.intf.types.UFFunCol getFun() {
      return fun;
    }

    /// <summary>
    /// Copies every other field into the new instance as is, including optional fields that are
    /// null.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFNames setEnt(elmevio.ufn.intf.types.UFEntityCol ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFNames(ent, attr, rel, userDefRels, ufExprs, fun);
    }

    public virtual elmevio.ufn.intf.types.UFNames setAttr(elmevio.ufn.intf.types.UFAttrCol attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFNames(ent, attr, rel, userDefRels, ufExprs, fun);
    }

    public virtual elmevio.ufn.intf.types.UFNames setRel(elmevio.ufn.intf.types.UFRelCol rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFNames(ent, attr, rel, userDefRels, ufExprs, fun);
    }

    /// <summary>
    /// Passing null clears the optional field in the returned copy.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFNames setUserDefRels(elmevio.ufn.intf.types.UFUserDefRelArray userDefRelsOrNull) {
      return new UFNames(ent, attr, rel, userDefRelsOrNull, ufExprs, fun);
    }

    public virtual elmevio.ufn.intf.types.UFNames setUfExprs(elmevio.ufn.intf.types.UFExprs ufExprsOrNull) {
      return new UFNames(ent, attr, rel, userDefRels, ufExprsOrNull, fun);
    }

    public virtual elmevio.ufn.intf.types.UFNames setFun(elmevio.ufn.intf.types.UFFunCol fun) {
      schema.runtime.err.SchemaException.ensure(fun != null);
      return new UFNames(ent, attr, rel, userDefRels, ufExprs, fun);
    }

    public override bool Equals(object obj) {
      return obj is UFNames && eq((UFNames) obj);
    }

    /// <summary>
    /// The same reference returns true at once; otherwise the six field checks run in order and
    /// stop at the first mismatch.
    /// </summary>
    public virtual bool eq(UFNames obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnt(this, obj) && eqAttr(this, obj) && eqRel(this, obj) && eqUserDefRels(this, obj) && eqUfExprs(this, obj) && eqFun(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal; otherwise it defers to
    /// the collection's own eq.
    /// </summary>
    private static bool eqEnt(elmevio.ufn.intf.types.UFNames o1, elmevio.ufn.intf.types.UFNames o2) {
      elmevio.ufn.intf.types.UFEntityCol ent1 = o1.getEnt();
      elmevio.ufn.intf.types.UFEntityCol ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqAttr(elmevio.ufn.intf.types.UFNames o1, elmevio.ufn.intf.types.UFNames o2) {
      elmevio.ufn.intf.types.UFAttrCol attr1 = o1.getAttr();
      elmevio.ufn.intf.types.UFAttrCol attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqRel(elmevio.ufn.intf.types.UFNames o1, elmevio.ufn.intf.types.UFNames o2) {
      elmevio.ufn.intf.types.UFRelCol rel1 = o1.getRel();
      elmevio.ufn.intf.types.UFRelCol rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    /// <summary>
    /// The null branch matters for this optional field: two instances that both lack user-defined
    /// relations are equal on it.
    /// </summary>
    private static bool eqUserDefRels(elmevio.ufn.intf.types.UFNames o1, elmevio.ufn.intf.types.UFNames o2) {
      elmevio.ufn.intf.types.UFUserDefRelArray userDefRels1 = o1.tryGetUserDefRels();
      elmevio.ufn.intf.types.UFUserDefRelArray userDefRels2 = o2.tryGetUserDefRels();
      if (userDefRels1 == null) {
        return userDefRels2 == null;
      }
      return userDefRels2 != null && userDefRels1.eq(userDefRels2);
    }

    private static bool eqUfExprs(elmevio.ufn.intf.types.UFNames o1, elmevio.ufn.intf.types.UFNames o2) {
      elmevio.ufn.intf.types.UFExprs ufExprs1 = o1.tryGetUfExprs();
      elmevio.ufn.intf.types.UFExprs ufExprs2 = o2.tryGetUfExprs();
      if (ufExprs1 == null) {
        return ufExprs2 == null;
      }
      return ufExprs2 != null && ufExprs1.eq(ufExprs2);
    }

    private static bool eqFun(elmevio.ufn.intf.types.UFNames o1, elmevio.ufn.intf.types.UFNames o2) {
      elmevio.ufn.intf.types.UFFunCol fun1 = o1.getFun();
      elmevio.ufn.intf.types.UFFunCol fun2 = o2.getFun();
      if (fun1 == null) {
        return fun2 == null;
      }
      return fun2 != null && fun1.eq(fun2);
    }

    /// <summary>
    /// Renders {ent=..., attr=..., rel=..., userDefRels=..., ufExprs=..., fun=...}, and the
    /// Java-style StringBuffer writes an absent optional field as null.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append(", ");
      buffer.append("userDefRels=");
      buffer.append((object) tryGetUserDefRels());
      buffer.append(", ");
      buffer.append("ufExprs=");
      buffer.append((object) tryGetUfExprs());
      buffer.append(", ");
      buffer.append("fun=");
      buffer.append((object) getFun());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Built on the first call and then served from the cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash gets its own constant added before the XOR, so fields with equal
        // hashes do not simply cancel each other out.
        h ^= ent.GetHashCode() + 1227375003;
        h ^= attr.GetHashCode() + -606193855;
        h ^= rel.GetHashCode() + 1227387209;
        // An absent optional field still XORs in its bare constant, so null and a value whose hash
        // is 0 contribute the same 738833156.
        h ^= userDefRels != null ? userDefRels.GetHashCode() + 738833156 : 738833156;
        h ^= ufExprs != null ? ufExprs.GetHashCode() + 1342626237 : 1342626237;
        h ^= fun.GetHashCode() + 1227376175;
        // A fold of 0 is swapped for TYPE_HASH so that the cache is seen as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
