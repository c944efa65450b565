/*
 * An immutable triple holds a StringOrNull value, its DataType and an ascending flag. create and
 * the setters refuse a null val or type, and each setter returns a new instance with one component
 * replaced. eq compares all three parts, val and type through their own eq methods and the flag
 * directly. GetHashCode mixes the same three parts, keeping it consistent with eq. The hash is
 * cached in hash, with 0 meaning not yet computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlTypedValue : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1367467646;

    /// <summary>
    /// Hash cache; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_xml.types.StringOrNull val;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly bool ascending;

    private XmlTypedValue(elmevio.odl_xml.types.StringOrNull val, elmevio.odl.intf.types.datatypes.DataType type, bool ascending) {
      hash = 0;
      this.val = val;
      this.type = type;
      this.ascending = ascending;
    }

    /// <summary>
    /// val and type must be non-null because GetHashCode calls GetHashCode on both without checks;
    /// the third ensure is for the bool, which has no null state.
    /// </summary>
    public static elmevio.odl_xml.types.XmlTypedValue create(elmevio.odl_xml.types.StringOrNull val, elmevio.odl.intf.types.datatypes.DataType type, bool ascending) {
      schema.runtime.err.SchemaException.ensure(val != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new XmlTypedValue(val, type, ascending);
    }

    public virtual elmevio.odl_xml.types.StringOrNull getVal() {
      return val;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual bool getAscending() {
      return ascending;
    }

    /// <summary>
    /// Returns a copy with val replaced, keeping type and ascending; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlTypedValue setVal(elmevio.odl_xml.types.StringOrNull val) {
      schema.runtime.err.SchemaException.ensure(val != null);
      return new XmlTypedValue(val, type, ascending);
    }

    public virtual elmevio.odl_xml.types.XmlTypedValue setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XmlTypedValue(val, type, ascending);
    }

    /// <summary>
    /// Returns a copy with only the flag changed, so sort direction can be flipped without
    /// rebuilding val and type.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlTypedValue setAscending(bool ascending) {
      schema.runtime.err.SchemaException.ensure(true);
      return new XmlTypedValue(val, type, ascending);
    }

    public override bool Equals(object obj) {
      return obj is XmlTypedValue && eq((XmlTypedValue) obj);
    }

    public virtual bool eq(XmlTypedValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // All three parts must match; the checks stop at the first mismatch.
      return eqVal(this, obj) && eqType(this, obj) && eqAscending(this, obj);
    }

    private static bool eqVal(elmevio.odl_xml.types.XmlTypedValue o1, elmevio.odl_xml.types.XmlTypedValue o2) {
      elmevio.odl_xml.types.StringOrNull val1 = o1.getVal();
      elmevio.odl_xml.types.StringOrNull val2 = o2.getVal();
      // Null-tolerant comparison; create and the setters always keep val and type non-null.
      if (val1 == null) {
        return val2 == null;
      }
      return val2 != null && val1.eq(val2);
    }

    private static bool eqType(elmevio.odl_xml.types.XmlTypedValue o1, elmevio.odl_xml.types.XmlTypedValue o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqAscending(elmevio.odl_xml.types.XmlTypedValue o1, elmevio.odl_xml.types.XmlTypedValue o2) {
      return o1.getAscending() == o2.getAscending();
    }

    /// <summary>
    /// Produces text such as {val=..., type=..., ascending=true}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("val=");
      buffer.append((object) getVal());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("ascending=");
      buffer.append(getAscending());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// TYPE_HASH is XORed with (val hash + offset) and (type hash + offset), then with a constant
    /// chosen by the flag.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= val.GetHashCode() + 1227390929;
        h ^= type.GetHashCode() + -605623158;
        // false and true contribute different constants, so two values that differ only in
        // direction also differ in hash.
        h ^= !ascending ? -758789001 : 758789000;
        // A 0 result would look uncomputed, so TYPE_HASH is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
