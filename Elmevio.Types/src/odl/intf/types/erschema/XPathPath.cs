/*
 * Pairs a flag, isAllPrefixed, with an XPathSteps sequence as one immutable path value. create and
 * the set methods each return a new XPathPath and reject a null steps, so steps is non-null on
 * every instance. Equality requires both the flag and the steps to match, comparing steps through
 * XPathSteps.eq, which compares the underlying arrays. The hash mixes both parts and is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathPath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1156722274;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly bool isAllPrefixed;

    private readonly elmevio.odl.intf.types.erschema.XPathSteps steps;

    private XPathPath(bool isAllPrefixed, elmevio.odl.intf.types.erschema.XPathSteps steps) {
      hash = 0;
      this.isAllPrefixed = isAllPrefixed;
      this.steps = steps;
    }

    public static elmevio.odl.intf.types.erschema.XPathPath create(bool isAllPrefixed, elmevio.odl.intf.types.erschema.XPathSteps steps) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(steps != null);
      return new XPathPath(isAllPrefixed, steps);
    }

    public virtual bool getIsAllPrefixed() {
      return isAllPrefixed;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathSteps getSteps() {
      return steps;
    }

    /// <summary>
    /// Returns a copy with the flag changed, sharing the same steps object.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XPathPath setIsAllPrefixed(bool isAllPrefixed) {
      schema.runtime.err.SchemaException.ensure(true);
      return new XPathPath(isAllPrefixed, steps);
    }

    public virtual elmevio.odl.intf.types.erschema.XPathPath setSteps(elmevio.odl.intf.types.erschema.XPathSteps steps) {
      schema.runtime.err.SchemaException.ensure(steps != null);
      return new XPathPath(isAllPrefixed, steps);
    }

    public override bool Equals(object obj) {
      return obj is XPathPath && eq((XPathPath) obj);
    }

    public virtual bool eq(XPathPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Checks the flag first, so the steps comparison is skipped when the flags differ.
      return eqIsAllPrefixed(this, obj) && eqSteps(this, obj);
    }

    private static bool eqIsAllPrefixed(elmevio.odl.intf.types.erschema.XPathPath o1, elmevio.odl.intf.types.erschema.XPathPath o2) {
      return o1.getIsAllPrefixed() == o2.getIsAllPrefixed();
    }

    /// <summary>
    /// Two null steps count as equal, and one null against one set does not; the steps themselves
    /// are compared with XPathSteps.eq.
    /// </summary>
    private static bool eqSteps(elmevio.odl.intf.types.erschema.XPathPath o1, elmevio.odl.intf.types.erschema.XPathPath o2) {
      elmevio.odl.intf.types.erschema.XPathSteps steps1 = o1.getSteps();
      elmevio.odl.intf.types.erschema.XPathSteps steps2 = o2.getSteps();
      if (steps1 == null) {
        return steps2 == null;
      }
      return steps2 != null && steps1.eq(steps2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("isAllPrefixed=");
      buffer.append(getIsAllPrefixed());
      buffer.append(", ");
      buffer.append("steps=");
      buffer.append((object) getSteps());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two constants are bitwise complements of each other (~1193326439 == -1193326440), so
        // flipping the flag flips every bit of this term.
        h ^= !isAllPrefixed ? 1193326439 : -1193326440;
        // Offsets the steps hash by a fixed constant before XOR-ing it in.
        h ^= steps.GetHashCode() + -1595531305;
        // Zero maps to TYPE_HASH, so the cached value never looks uncomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
