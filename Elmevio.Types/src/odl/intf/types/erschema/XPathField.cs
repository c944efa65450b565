/*
 * Describes a field path as an immutable record of three parts: a boolean isAllPrefixed flag, an
 * XPathSteps sequence, and a final XPathFieldAccessor that is either an element step or an
 * attribute name test. create and the set* methods reject null steps or last, and each setter
 * returns a new record with one part replaced. eq compares flag, steps and last in that order and
 * stops at the first difference. The hash mixes the three parts and is cached after the first
 * call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathField : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1489641053;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills this in once, and the readonly fields it
    /// depends on do not change afterwards.
    /// </summary>
    private int hash;

    private readonly bool isAllPrefixed;

    private readonly elmevio.odl.intf.types.erschema.XPathSteps steps;

    private readonly elmevio.odl.intf.types.erschema.XPathFieldAccessor last;

    /// <summary>
    /// Stores the arguments as given; create and the setters run the null checks before calling.
    /// </summary>
    private XPathField(bool isAllPrefixed, elmevio.odl.intf.types.erschema.XPathSteps steps, elmevio.odl.intf.types.erschema.XPathFieldAccessor last) {
      hash = 0;
      this.isAllPrefixed = isAllPrefixed;
      this.steps = steps;
      this.last = last;
    }

    public static elmevio.odl.intf.types.erschema.XPathField create(bool isAllPrefixed, elmevio.odl.intf.types.erschema.XPathSteps steps, elmevio.odl.intf.types.erschema.XPathFieldAccessor last) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(steps != null);
      schema.runtime.err.SchemaException.ensure(last != null);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public virtual bool getIsAllPrefixed() {
      return isAllPrefixed;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathSteps getSteps() {
      return steps;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathFieldAccessor getLast() {
      return last;
    }

    /// <summary>
    /// Returns a copy with the new flag, keeping steps and last.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XPathField setIsAllPrefixed(bool isAllPrefixed) {
      schema.runtime.err.SchemaException.ensure(true);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public virtual elmevio.odl.intf.types.erschema.XPathField setSteps(elmevio.odl.intf.types.erschema.XPathSteps steps) {
      schema.runtime.err.SchemaException.ensure(steps != null);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public virtual elmevio.odl.intf.types.erschema.XPathField setLast(elmevio.odl.intf.types.erschema.XPathFieldAccessor last) {
      schema.runtime.err.SchemaException.ensure(last != null);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public override bool Equals(object obj) {
      return obj is XPathField && eq((XPathField) obj);
    }

    public virtual bool eq(XPathField obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIsAllPrefixed(this, obj) && eqSteps(this, obj) && eqLast(this, obj);
    }

    private static bool eqIsAllPrefixed(elmevio.odl.intf.types.erschema.XPathField o1, elmevio.odl.intf.types.erschema.XPathField o2) {
      // A plain bool comparison, since the flag has no null case.
      return o1.getIsAllPrefixed() == o2.getIsAllPrefixed();
    }

    private static bool eqSteps(elmevio.odl.intf.types.erschema.XPathField o1, elmevio.odl.intf.types.erschema.XPathField o2) {
      elmevio.odl.intf.types.erschema.XPathSteps steps1 = o1.getSteps();
      elmevio.odl.intf.types.erschema.XPathSteps steps2 = o2.getSteps();
      // The null branches treat two nulls as equal, although construction keeps steps non-null;
      // otherwise the comparison goes through XPathSteps.eq.
      if (steps1 == null) {
        return steps2 == null;
      }
      return steps2 != null && steps1.eq(steps2);
    }

    private static bool eqLast(elmevio.odl.intf.types.erschema.XPathField o1, elmevio.odl.intf.types.erschema.XPathField o2) {
      elmevio.odl.intf.types.erschema.XPathFieldAccessor last1 = o1.getLast();
      elmevio.odl.intf.types.erschema.XPathFieldAccessor last2 = o2.getLast();
      if (last1 == null) {
        return last2 == null;
      }
      return last2 != null && last1.eq(last2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("isAllPrefixed=");
      buffer.append(getIsAllPrefixed());
      buffer.append(", ");
      buffer.append("steps=");
      buffer.append((object) getSteps());
      buffer.append(", ");
      buffer.append("last=");
      // The nested parts print through their own ToString, so last appears as element(...) or
      // attr(...) per XPathFieldAccessor.
      buffer.append((object) getLast());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two flag constants are bitwise complements (~1193326439 = -1193326440), so true and
        // false contribute different bits.
        h ^= !isAllPrefixed ? 1193326439 : -1193326440;
        // steps and last are dereferenced without a check, relying on create and the setters to
        // keep them non-null. Each part adds its own offset before the XOR.
        h ^= steps.GetHashCode() + -1595531305;
        h ^= last.GetHashCode() + -605884442;
        // A zero result is replaced by TYPE_HASH so that the cache does not read as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
