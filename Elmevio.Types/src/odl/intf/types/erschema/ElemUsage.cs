/*
 * An immutable value that pairs a string with a multiused flag. create and setLast check the
 * string for null with SchemaException.ensure and build a new instance, so the string is never
 * null. Equality compares the string content and then the flag, and the hash is computed on first
 * use from both and then kept.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElemUsage : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed that the string and flag hashes are XORed into.
    /// </summary>
    private const int TYPE_HASH = 1730806578;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string last;

    private readonly bool multiused;

    private ElemUsage(string last, bool multiused) {
      hash = 0;
      this.last = last;
      this.multiused = multiused;
    }

    /// <summary>
    /// Only the string is checked for null; a bool has no null value.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.ElemUsage create(string last, bool multiused) {
      schema.runtime.err.SchemaException.ensure(last != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ElemUsage(last, multiused);
    }

    public virtual string getLast() {
      return last;
    }

    public virtual bool getMultiused() {
      return multiused;
    }

    public virtual elmevio.odl.intf.types.erschema.ElemUsage setLast(string last) {
      schema.runtime.err.SchemaException.ensure(last != null);
      return new ElemUsage(last, multiused);
    }

    /// <summary>
    /// Returns a new instance with the flag replaced and the same string.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.ElemUsage setMultiused(bool multiused) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ElemUsage(last, multiused);
    }

    public override bool Equals(object obj) {
      return obj is ElemUsage && eq((ElemUsage) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the string is compared first
    /// and the flag only if the strings match.
    /// </summary>
    public virtual bool eq(ElemUsage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLast(this, obj) && eqMultiused(this, obj);
    }

    /// <summary>
    /// Compares string content through StringImpl.equals rather than by reference, so two
    /// separately built equal strings match.
    /// </summary>
    private static bool eqLast(elmevio.odl.intf.types.erschema.ElemUsage o1, elmevio.odl.intf.types.erschema.ElemUsage o2) {
      string last1 = o1.getLast();
      string last2 = o2.getLast();
      if (last1 == null) {
        return last2 == null;
      }
      return last2 != null && com.ms.vjsharp.lang.StringImpl.equals(last1, (object) last2);
    }

    private static bool eqMultiused(elmevio.odl.intf.types.erschema.ElemUsage o1, elmevio.odl.intf.types.erschema.ElemUsage o2) {
      return o1.getMultiused() == o2.getMultiused();
    }

    /// <summary>
    /// Produces text such as "{last=x, multiused=true}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("last=");
      buffer.append(getLast());
      buffer.append(", ");
      buffer.append("multiused=");
      buffer.append(getMultiused());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The flag adds 442240729 when false and -442240730 when true; the second is the bitwise
    /// complement of the first, so the two settings flip every bit of that term.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(last) + -605884442;
        h ^= !multiused ? 442240729 : -442240730;
        // 0 is replaced by TYPE_HASH so the cache always reads as already computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
