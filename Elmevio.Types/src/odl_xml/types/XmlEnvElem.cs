/*
 * Immutable pair of an EnvElemType value and the DataType attached to it. The create method and
 * both setters require non-null arguments. Each setter returns a new instance that keeps the other
 * field's reference. The eq method compares the value and then the type using their own eq
 * methods. GetHashCode builds a hash from both fields on first use and caches it.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEnvElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also used whenever the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -238815707;

    /// <summary>
    /// Zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_xml.types.EnvElemType value;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    /// <summary>
    /// Performs no validation; callers reach it only through create and the setters, which check
    /// for null first.
    /// </summary>
    private XmlEnvElem(elmevio.odl_xml.types.EnvElemType value, elmevio.odl.intf.types.datatypes.DataType type) {
      hash = 0;
      this.value = value;
      this.type = type;
    }

    public static elmevio.odl_xml.types.XmlEnvElem create(elmevio.odl_xml.types.EnvElemType value, elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(value != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XmlEnvElem(value, type);
    }

    public virtual elmevio.odl_xml.types.EnvElemType getValue() {
      return value;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual elmevio.odl_xml.types.XmlEnvElem setValue(elmevio.odl_xml.types.EnvElemType value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new XmlEnvElem(value, type);
    }

    public virtual elmevio.odl_xml.types.XmlEnvElem setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XmlEnvElem(value, type);
    }

    public override bool Equals(object obj) {
      return obj is XmlEnvElem && eq((XmlEnvElem) obj);
    }

    /// <summary>
    /// Identity returns true immediately. Otherwise both fields must be equal, and the type is
    /// checked only when the values match.
    /// </summary>
    public virtual bool eq(XmlEnvElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj) && eqType(this, obj);
    }

    private static bool eqValue(elmevio.odl_xml.types.XmlEnvElem o1, elmevio.odl_xml.types.XmlEnvElem o2) {
      elmevio.odl_xml.types.EnvElemType value1 = o1.getValue();
      elmevio.odl_xml.types.EnvElemType value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    private static bool eqType(elmevio.odl_xml.types.XmlEnvElem o1, elmevio.odl_xml.types.XmlEnvElem o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash, plus its own offset, is XORed into the seed. Using different offsets
    /// keeps swapped field hashes from cancelling to the same result.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= value.GetHashCode() + -1593319903;
        h ^= type.GetHashCode() + -605623158;
        // Stores TYPE_HASH when h is 0, so a computed hash is never confused with the empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
