/*
 * Holds an immutable description made of an XSDTypeVariant, XSDAttributes and an XSDKeys list of
 * primary keys. Create and every setter reject a null part through SchemaException.ensure. Each
 * setter returns a new instance with one part replaced, so an XSDDefElem that refers to this type
 * keeps seeing its original parts. Equality compares the three parts through their eq methods in
 * order, and GetHashCode caches a hash mixed from the same three parts.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDType : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode and the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1062413437;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.XSDTypeVariant type;

    private readonly elmevio.odl.intf.types.erschema.XSDAttributes attributes;

    private readonly elmevio.odl.intf.types.erschema.XSDKeys primaryKeys;

    /// <summary>
    /// Called only after the null checks in create or a setter, so GetHashCode can use all three
    /// fields without guarding.
    /// </summary>
    private XSDType(elmevio.odl.intf.types.erschema.XSDTypeVariant type, elmevio.odl.intf.types.erschema.XSDAttributes attributes, elmevio.odl.intf.types.erschema.XSDKeys primaryKeys) {
      hash = 0;
      this.type = type;
      this.attributes = attributes;
      this.primaryKeys = primaryKeys;
    }

    /// <summary>
    /// Fails through SchemaException.ensure on the first null among the variant, the attributes and
    /// the keys, before building anything.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XSDType create(elmevio.odl.intf.types.erschema.XSDTypeVariant type, elmevio.odl.intf.types.erschema.XSDAttributes attributes, elmevio.odl.intf.types.erschema.XSDKeys primaryKeys) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(attributes != null);
      schema.runtime.err.SchemaException.ensure(primaryKeys != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDTypeVariant getType() {
      return type;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDAttributes getAttributes() {
      return attributes;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDKeys getPrimaryKeys() {
      return primaryKeys;
    }

    /// <summary>
    /// Returns a new type with only the variant replaced. The receiver and its cached hash are
    /// unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDType setType(elmevio.odl.intf.types.erschema.XSDTypeVariant type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDType setAttributes(elmevio.odl.intf.types.erschema.XSDAttributes attributes) {
      schema.runtime.err.SchemaException.ensure(attributes != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    /// <summary>
    /// Requires a key list, though it may be empty, such as XSDKeys.EMPTY. A null list fails here.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDType setPrimaryKeys(elmevio.odl.intf.types.erschema.XSDKeys primaryKeys) {
      schema.runtime.err.SchemaException.ensure(primaryKeys != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public override bool Equals(object obj) {
      return obj is XSDType && eq((XSDType) obj);
    }

    /// <summary>
    /// Returns true for the same reference and false for null. Otherwise it checks the variant,
    /// then the attributes, then the primary keys, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(XSDType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqType(this, obj) && eqAttributes(this, obj) && eqPrimaryKeys(this, obj);
    }

    /// <summary>
    /// Two null variants count as equal and one null as unequal. Two non-null variants are compared
    /// by XSDTypeVariant.eq, which checks the tag and the payload.
    /// </summary>
    private static bool eqType(elmevio.odl.intf.types.erschema.XSDType o1, elmevio.odl.intf.types.erschema.XSDType o2) {
      elmevio.odl.intf.types.erschema.XSDTypeVariant type1 = o1.getType();
      elmevio.odl.intf.types.erschema.XSDTypeVariant type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Follows the same null rule, with XSDAttributes.eq deciding between two non-null values.
    /// </summary>
    private static bool eqAttributes(elmevio.odl.intf.types.erschema.XSDType o1, elmevio.odl.intf.types.erschema.XSDType o2) {
      elmevio.odl.intf.types.erschema.XSDAttributes attributes1 = o1.getAttributes();
      elmevio.odl.intf.types.erschema.XSDAttributes attributes2 = o2.getAttributes();
      if (attributes1 == null) {
        return attributes2 == null;
      }
      return attributes2 != null && attributes1.eq(attributes2);
    }

    /// <summary>
    /// Compares two non-null key lists through XSDKeys.eq, which hands the comparison to the
    /// ObjectArray, so key order counts as far as that array's Equals does.
    /// </summary>
    private static bool eqPrimaryKeys(elmevio.odl.intf.types.erschema.XSDType o1, elmevio.odl.intf.types.erschema.XSDType o2) {
      elmevio.odl.intf.types.erschema.XSDKeys primaryKeys1 = o1.getPrimaryKeys();
      elmevio.odl.intf.types.erschema.XSDKeys primaryKeys2 = o2.getPrimaryKeys();
      if (primaryKeys1 == null) {
        return primaryKeys2 == null;
      }
      return primaryKeys2 != null && primaryKeys1.eq(primaryKeys2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("attributes=");
      buffer.append((object) getAttributes());
      buffer.append(", ");
      buffer.append("primaryKeys=");
      buffer.append((object) getPrimaryKeys());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Offsets each part's hash by a fixed constant before XOR-ing it into TYPE_HASH. If the result
    /// is zero, TYPE_HASH is stored so the cache is never left at its not-computed value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= type.GetHashCode() + -605623158;
        h ^= attributes.GetHashCode() + -1688810841;
        h ^= primaryKeys.GetHashCode() + -1371478074;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
