/*
 * Describes an attribute as a required name string and a required XMLType, held immutably. create
 * and the two set methods check both values for null and return new instances, so every
 * XSDAttribute has both fields set. The name doubles as the key under which XSDAttributes stores
 * the attribute. Equality compares the names with StringImpl.equals and the types with XMLType.eq,
 * and the hash combines both and is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDAttribute : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1190306803;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.erschema.XMLType xmlType;

    private XSDAttribute(string name, elmevio.odl.intf.types.erschema.XMLType xmlType) {
      hash = 0;
      this.name = name;
      this.xmlType = xmlType;
    }

    public static elmevio.odl.intf.types.erschema.XSDAttribute create(string name, elmevio.odl.intf.types.erschema.XMLType xmlType) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(xmlType != null);
      return new XSDAttribute(name, xmlType);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.erschema.XMLType getXmlType() {
      return xmlType;
    }

    /// <summary>
    /// Returns a copy with the new name; the copy is in no XSDAttributes until it is put, and it
    /// would then be keyed by the new name.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDAttribute setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XSDAttribute(name, xmlType);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDAttribute setXmlType(elmevio.odl.intf.types.erschema.XMLType xmlType) {
      schema.runtime.err.SchemaException.ensure(xmlType != null);
      return new XSDAttribute(name, xmlType);
    }

    public override bool Equals(object obj) {
      return obj is XSDAttribute && eq((XSDAttribute) obj);
    }

    public virtual bool eq(XSDAttribute obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares names first, so the type comparison is skipped when the names differ.
      return eqName(this, obj) && eqXmlType(this, obj);
    }

    /// <summary>
    /// Compares names with StringImpl.equals, treating two nulls as equal and one null as unequal.
    /// </summary>
    private static bool eqName(elmevio.odl.intf.types.erschema.XSDAttribute o1, elmevio.odl.intf.types.erschema.XSDAttribute o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Compares types with XMLType.eq, using the same null handling as eqName.
    /// </summary>
    private static bool eqXmlType(elmevio.odl.intf.types.erschema.XSDAttribute o1, elmevio.odl.intf.types.erschema.XSDAttribute o2) {
      elmevio.odl.intf.types.erschema.XMLType xmlType1 = o1.getXmlType();
      elmevio.odl.intf.types.erschema.XMLType xmlType2 = o2.getXmlType();
      if (xmlType1 == null) {
        return xmlType2 == null;
      }
      return xmlType2 != null && xmlType1.eq(xmlType2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("xmlType=");
      buffer.append((object) getXmlType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Both fields are non-null on every instance, so their hashes are taken without checks,
        // each shifted by its own fixed offset before the XOR.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= xmlType.GetHashCode() + -54472543;
        // Zero maps to TYPE_HASH, so the cache check treats the value as computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
