/*
 * Holds an immutable pairing of an XPathSelector with XPathFields; create and both setters reject
 * null through SchemaException.ensure. Setters return a new instance with one part replaced.
 * Equality compares the selector and then the fields through their eq methods, and GetHashCode
 * caches a hash mixed from both parts. XSDKeys collects these keys in a list.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDKey : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode and the value used when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1696848650;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.XPathSelector selector;

    private readonly elmevio.odl.intf.types.erschema.XPathFields fields;

    /// <summary>
    /// Reached only after the null checks in create or a setter, so GetHashCode can call
    /// GetHashCode on both fields.
    /// </summary>
    private XSDKey(elmevio.odl.intf.types.erschema.XPathSelector selector, elmevio.odl.intf.types.erschema.XPathFields fields) {
      hash = 0;
      this.selector = selector;
      this.fields = fields;
    }

    /// <summary>
    /// Fails through SchemaException.ensure if either part is null, before any object exists.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XSDKey create(elmevio.odl.intf.types.erschema.XPathSelector selector, elmevio.odl.intf.types.erschema.XPathFields fields) {
      schema.runtime.err.SchemaException.ensure(selector != null);
      schema.runtime.err.SchemaException.ensure(fields != null);
      return new XSDKey(selector, fields);
    }

    public virtual elmevio.odl.intf.types.erschema.XPathSelector getSelector() {
      return selector;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathFields getFields() {
      return fields;
    }

    /// <summary>
    /// Returns a new key with only the selector replaced. The receiver and its cached hash stay as
    /// they were.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDKey setSelector(elmevio.odl.intf.types.erschema.XPathSelector selector) {
      schema.runtime.err.SchemaException.ensure(selector != null);
      return new XSDKey(selector, fields);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDKey setFields(elmevio.odl.intf.types.erschema.XPathFields fields) {
      schema.runtime.err.SchemaException.ensure(fields != null);
      return new XSDKey(selector, fields);
    }

    public override bool Equals(object obj) {
      return obj is XSDKey && eq((XSDKey) obj);
    }

    /// <summary>
    /// Returns true for the same reference and false for null. Otherwise both parts must be
    /// eq-equal, with the selector checked first.
    /// </summary>
    public virtual bool eq(XSDKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSelector(this, obj) && eqFields(this, obj);
    }

    /// <summary>
    /// Two null selectors count as equal and one null as unequal. Two non-null selectors are
    /// compared by XPathSelector.eq.
    /// </summary>
    private static bool eqSelector(elmevio.odl.intf.types.erschema.XSDKey o1, elmevio.odl.intf.types.erschema.XSDKey o2) {
      elmevio.odl.intf.types.erschema.XPathSelector selector1 = o1.getSelector();
      elmevio.odl.intf.types.erschema.XPathSelector selector2 = o2.getSelector();
      if (selector1 == null) {
        return selector2 == null;
      }
      return selector2 != null && selector1.eq(selector2);
    }

    /// <summary>
    /// Follows the same null rule as eqSelector, with XPathFields.eq deciding between two non-null
    /// values.
    /// </summary>
    private static bool eqFields(elmevio.odl.intf.types.erschema.XSDKey o1, elmevio.odl.intf.types.erschema.XSDKey o2) {
      elmevio.odl.intf.types.erschema.XPathFields fields1 = o1.getFields();
      elmevio.odl.intf.types.erschema.XPathFields fields2 = o2.getFields();
      if (fields1 == null) {
        return fields2 == null;
      }
      return fields2 != null && fields1.eq(fields2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selector=");
      buffer.append((object) getSelector());
      buffer.append(", ");
      buffer.append("fields=");
      buffer.append((object) getFields());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Offsets each part's hash by its own constant and XORs it into the seed. A zero result
    /// becomes TYPE_HASH, so the hash == 0 test is not met again on the next call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= selector.GetHashCode() + -307812049;
        h ^= fields.GetHashCode() + 1695795209;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
