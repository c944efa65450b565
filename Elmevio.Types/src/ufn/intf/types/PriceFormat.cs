/*
 * Holds an immutable pair of a curency string and a BaseNumberFormat kept in numer. create and
 * both setters reject null, and the setters return a new instance with one field replaced.
 * Equality compares curency by string content and numer through BaseNumberFormat.eq. The hash is
 * combined from both fields and cached lazily in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PriceFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1460903296;

    /// <summary>
    /// Lazily filled hash cache, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string curency;

    private readonly elmevio.ufn.intf.types.BaseNumberFormat numer;

    /// <summary>
    /// No validation happens here; the public factory and setters check for null before reaching
    /// this constructor.
    /// </summary>
    private PriceFormat(string curency, elmevio.ufn.intf.types.BaseNumberFormat numer) {
      hash = 0;
      this.curency = curency;
      this.numer = numer;
    }

    public static elmevio.ufn.intf.types.PriceFormat create(string curency, elmevio.ufn.intf.types.BaseNumberFormat numer) {
      schema.runtime.err.SchemaException.ensure(curency != null);
      schema.runtime.err.SchemaException.ensure(numer != null);
      return new PriceFormat(curency, numer);
    }

    public virtual string getCurency() {
      return curency;
    }

    public virtual elmevio.ufn.intf.types.BaseNumberFormat getNumer() {
      return numer;
    }

    /// <summary>
    /// Returns a copy with the new curency and the current numer.
    /// </summary>
    public virtual elmevio.ufn.intf.types.PriceFormat setCurency(string curency) {
      schema.runtime.err.SchemaException.ensure(curency != null);
      return new PriceFormat(curency, numer);
    }

    public virtual elmevio.ufn.intf.types.PriceFormat setNumer(elmevio.ufn.intf.types.BaseNumberFormat numer) {
      schema.runtime.err.SchemaException.ensure(numer != null);
      return new PriceFormat(curency, numer);
    }

    public override bool Equals(object obj) {
      return obj is PriceFormat && eq((PriceFormat) obj);
    }

    public virtual bool eq(PriceFormat obj) {
      if (obj == null) {
        return false;
      }
      // Reference identity short-circuits the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCurency(this, obj) && eqNumer(this, obj);
    }

    private static bool eqCurency(elmevio.ufn.intf.types.PriceFormat o1, elmevio.ufn.intf.types.PriceFormat o2) {
      string curency1 = o1.getCurency();
      string curency2 = o2.getCurency();
      if (curency1 == null) {
        return curency2 == null;
      }
      // curency is compared by string content.
      return curency2 != null && com.ms.vjsharp.lang.StringImpl.equals(curency1, (object) curency2);
    }

    private static bool eqNumer(elmevio.ufn.intf.types.PriceFormat o1, elmevio.ufn.intf.types.PriceFormat o2) {
      elmevio.ufn.intf.types.BaseNumberFormat numer1 = o1.getNumer();
      elmevio.ufn.intf.types.BaseNumberFormat numer2 = o2.getNumer();
      if (numer1 == null) {
        return numer2 == null;
      }
      // numer is compared structurally with BaseNumberFormat.eq.
      return numer2 != null && numer1.eq(numer2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("curency=");
      // curency is appended as plain text; numer is appended through its own ToString.
      buffer.append(getCurency());
      buffer.append(", ");
      buffer.append("numer=");
      buffer.append((object) getNumer());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Neither field is null-checked here, because construction guarantees both are non-null.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(curency) + -1277110833;
        h ^= numer.GetHashCode() + -1600111773;
        // An XOR result of 0 is replaced by TYPE_HASH, so a real hash is never confused with the
        // empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
