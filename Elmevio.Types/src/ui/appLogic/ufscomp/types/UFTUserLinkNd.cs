/*
 * Holds an immutable combination of a UFUserDefRel and two flags, forward and iterate. create and
 * setRel require a non-null rel. Each setter returns a new instance built from the changed field
 * and the other two, without changing the receiver. eq compares rel through UFUserDefRel.eq and
 * the flags by value, and GetHashCode mixes the same three fields once and caches the result in
 * hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTUserLinkNd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed of the hash, and the value stored when mixing ends at 0, since 0 marks hash as not
    /// computed.
    /// </summary>
    private const int TYPE_HASH = -263709890;

    /// <summary>
    /// Cache for GetHashCode; 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFUserDefRel rel;

    private readonly bool forward;

    private readonly bool iterate;

    private UFTUserLinkNd(elmevio.ufn.intf.types.UFUserDefRel rel, bool forward, bool iterate) {
      hash = 0;
      this.rel = rel;
      this.forward = forward;
      this.iterate = iterate;
    }

    public static elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd create(elmevio.ufn.intf.types.UFUserDefRel rel, bool forward, bool iterate) {
      // A null rel is rejected here, so GetHashCode can call rel.GetHashCode() without a null
      // check.
      schema.runtime.err.SchemaException.ensure(rel != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new UFTUserLinkNd(rel, forward, iterate);
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRel getRel() {
      return rel;
    }

    public virtual bool getForward() {
      return forward;
    }

    public virtual bool getIterate() {
      return iterate;
    }

    /// <summary>
    /// Like every setter here, returns a fresh instance with hash reset to 0; the receiver keeps
    /// its own values.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd setRel(elmevio.ufn.intf.types.UFUserDefRel rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFTUserLinkNd(rel, forward, iterate);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd setForward(bool forward) {
      schema.runtime.err.SchemaException.ensure(true);
      return new UFTUserLinkNd(rel, forward, iterate);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd setIterate(bool iterate) {
      schema.runtime.err.SchemaException.ensure(true);
      return new UFTUserLinkNd(rel, forward, iterate);
    }

    public override bool Equals(object obj) {
      return obj is UFTUserLinkNd && eq((UFTUserLinkNd) obj);
    }

    public virtual bool eq(UFTUserLinkNd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields compare in the order rel, forward, iterate, stopping at the first difference.
      return eqRel(this, obj) && eqForward(this, obj) && eqIterate(this, obj);
    }

    /// <summary>
    /// Treats two null rels as equal, even though create and setRel keep rel non-null.
    /// </summary>
    private static bool eqRel(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd o1, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd o2) {
      elmevio.ufn.intf.types.UFUserDefRel rel1 = o1.getRel();
      elmevio.ufn.intf.types.UFUserDefRel rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    private static bool eqForward(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd o1, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd o2) {
      return o1.getForward() == o2.getForward();
    }

    private static bool eqIterate(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd o1, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd o2) {
      return o1.getIterate() == o2.getIterate();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append(", ");
      buffer.append("forward=");
      buffer.append(getForward());
      buffer.append(", ");
      buffer.append("iterate=");
      buffer.append(getIterate());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        // The two constants in each flag step are bitwise complements. Toggling forward (or
        // iterate on the next line) therefore inverts every bit of the running value, and with the
        // other fields equal the two choices never hash alike.
        h ^= !forward ? -1214149494 : 1214149493;
        h ^= !iterate ? 287315669 : -287315670;
        // If the mix happens to be 0, the seed is stored instead, so the cache is never left
        // looking empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
