/*
 * Immutable CSS property made of a name string and a Values set, where Values is resolved through
 * the elmevio.reportschema.@base import. create and the setters reject null parts and return new
 * instances. eq compares the name through StringImpl and then the values through Values.eq.
 * GetHashCode mixes both into a hash that is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CSSParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -389326742;

    /// <summary>
    /// Cached hash code. 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly Values values;

    /// <summary>
    /// Private, so every instance has passed the non-null checks in create or a setter.
    /// </summary>
    private CSSParam(string name, Values values) {
      hash = 0;
      this.name = name;
      this.values = values;
    }

    public static elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam create(string name, Values values) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(values != null);
      return new CSSParam(name, values);
    }

    public virtual string getName() {
      return name;
    }

    public virtual Values getValues() {
      return values;
    }

    /// <summary>
    /// Returns a copy with the new name that shares the existing Values reference. The copy has its
    /// own fresh hash cache.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new CSSParam(name, values);
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam setValues(Values values) {
      schema.runtime.err.SchemaException.ensure(values != null);
      return new CSSParam(name, values);
    }

    public override bool Equals(object obj) {
      return obj is CSSParam && eq((CSSParam) obj);
    }

    /// <summary>
    /// Null is unequal and the same reference is equal. Otherwise the names must match first, and
    /// only then are the Values compared.
    /// </summary>
    public virtual bool eq(CSSParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqValues(this, obj);
    }

    /// <summary>
    /// Treats two null names as equal. Otherwise it uses StringImpl.equals, which matches the
    /// StringImpl.hashCode used in GetHashCode.
    /// </summary>
    private static bool eqName(elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam o1, elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Compares the Values null-aware, through Values.eq.
    /// </summary>
    private static bool eqValues(elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam o1, elmevio.sybelia.clipboard.html.exportHtml.types.CSSParam o2) {
      Values values1 = o1.getValues();
      Values values2 = o2.getValues();
      if (values1 == null) {
        return values2 == null;
      }
      return values2 != null && values1.eq(values2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("values=");
      buffer.append((object) getValues());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts at TYPE_HASH, then XORs in the name hash and the values hash, each plus its own
    /// offset. Neither field is null-checked because construction forbids null. A zero result
    /// becomes TYPE_HASH so the 0 marker stays unambiguous.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= values.GetHashCode() + 2146690674;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
