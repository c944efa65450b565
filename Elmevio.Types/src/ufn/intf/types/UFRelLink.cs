/*
 * Immutable triple of a RelLink and two EntityRef ends named start and target, all three required.
 * create and the set methods check for null and build new instances. eq compares the three fields
 * in order. GetHashCode caches a value mixed from the three field hashes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelLink : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and its replacement when the mix comes out zero.
    /// </summary>
    private const int TYPE_HASH = 1182376034;

    /// <summary>
    /// Zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly RelLink relLink;

    private readonly EntityRef start;

    private readonly EntityRef target;

    private UFRelLink(RelLink relLink, EntityRef start, EntityRef target) {
      hash = 0;
      this.relLink = relLink;
      this.start = start;
      this.target = target;
    }

    /// <summary>
    /// Each field is checked non-null here, so GetHashCode calls GetHashCode on all three directly.
    /// </summary>
    public static elmevio.ufn.intf.types.UFRelLink create(RelLink relLink, EntityRef start, EntityRef target) {
      schema.runtime.err.SchemaException.ensure(relLink != null);
      schema.runtime.err.SchemaException.ensure(start != null);
      schema.runtime.err.SchemaException.ensure(target != null);
      return new UFRelLink(relLink, start, target);
    }

    public virtual RelLink getRelLink() {
      return relLink;
    }

    public virtual EntityRef getStart() {
      return start;
    }

    public virtual EntityRef getTarget() {
      return target;
    }

    public virtual elmevio.ufn.intf.types.UFRelLink setRelLink(RelLink relLink) {
      schema.runtime.err.SchemaException.ensure(relLink != null);
      return new UFRelLink(relLink, start, target);
    }

    /// <summary>
    /// Returns a new link with only start changed; relLink and target are shared with the receiver.
    /// setRelLink and setTarget work the same way.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelLink setStart(EntityRef start) {
      schema.runtime.err.SchemaException.ensure(start != null);
      return new UFRelLink(relLink, start, target);
    }

    public virtual elmevio.ufn.intf.types.UFRelLink setTarget(EntityRef target) {
      schema.runtime.err.SchemaException.ensure(target != null);
      return new UFRelLink(relLink, start, target);
    }

    public override bool Equals(object obj) {
      return obj is UFRelLink && eq((UFRelLink) obj);
    }

    public virtual bool eq(UFRelLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Past the null and identity checks, relLink, start and target must match in that order. So
      // a link with start and target swapped is unequal unless both ends are equal.
      return eqRelLink(this, obj) && eqStart(this, obj) && eqTarget(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal and one null as unequal; otherwise RelLink.eq decides.
    /// eqStart and eqTarget follow the same rule with EntityRef.eq.
    /// </summary>
    private static bool eqRelLink(elmevio.ufn.intf.types.UFRelLink o1, elmevio.ufn.intf.types.UFRelLink o2) {
      RelLink relLink1 = o1.getRelLink();
      RelLink relLink2 = o2.getRelLink();
      if (relLink1 == null) {
        return relLink2 == null;
      }
      return relLink2 != null && relLink1.eq(relLink2);
    }

    private static bool eqStart(elmevio.ufn.intf.types.UFRelLink o1, elmevio.ufn.intf.types.UFRelLink o2) {
      EntityRef start1 = o1.getStart();
      EntityRef start2 = o2.getStart();
      if (start1 == null) {
        return start2 == null;
      }
      return start2 != null && start1.eq(start2);
    }

    private static bool eqTarget(elmevio.ufn.intf.types.UFRelLink o1, elmevio.ufn.intf.types.UFRelLink o2) {
      EntityRef target1 = o1.getTarget();
      EntityRef target2 = o2.getTarget();
      if (target1 == null) {
        return target2 == null;
      }
      return target2 != null && target1.eq(target2);
    }

    /// <summary>
    /// Output shape: {relLink=..., start=..., target=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("relLink=");
      buffer.append((object) getRelLink());
      buffer.append(", ");
      buffer.append("start=");
      buffer.append((object) getStart());
      buffer.append(", ");
      buffer.append("target=");
      buffer.append((object) getTarget());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash plus its own constant is XORed into TYPE_HASH, wrapping on overflow. start
    /// and target use different constants, so swapping them usually changes the hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= relLink.GetHashCode() + -1313814301;
        h ^= start.GetHashCode() + -1595535086;
        h ^= target.GetHashCode() + 2089597665;
        // Zero is replaced by TYPE_HASH to keep zero as the uncomputed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
