/*
 * Holds an immutable description of a data item: a DataType, a flag saying whether it is a list,
 * and an EntityRefOption. The object is built through create, which rejects a null type or
 * detailType. The setters return changed copies. Equality compares the type and detailType with
 * their eq methods and the flag directly. The hash mixes all three fields and is cached after the
 * first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataItem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1853382141;

    /// <summary>
    /// Lazy hash cache; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly bool isList;

    private readonly elmevio.odl.intf.types.query.EntityRefOption detailType;

    private DataItem(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.odl.intf.types.query.EntityRefOption detailType) {
      hash = 0;
      this.type = type;
      this.isList = isList;
      this.detailType = detailType;
    }

    /// <summary>
    /// type and detailType must be non-null; a bool cannot be null, so isList takes any value.
    /// </summary>
    public static elmevio.odl.intf.types.query.DataItem create(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.odl.intf.types.query.EntityRefOption detailType) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(detailType != null);
      return new DataItem(type, isList, detailType);
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    /// <summary>
    /// Reports the stored flag; its meaning beyond true or false is set by the code that creates
    /// the item.
    /// </summary>
    public virtual bool getIsList() {
      return isList;
    }

    public virtual elmevio.odl.intf.types.query.EntityRefOption getDetailType() {
      return detailType;
    }

    public virtual elmevio.odl.intf.types.query.DataItem setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new DataItem(type, isList, detailType);
    }

    /// <summary>
    /// Returns a copy with the flag replaced; type and detailType are carried over unchanged, and
    /// the copy's hash is recomputed when first asked for.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.DataItem setIsList(bool isList) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DataItem(type, isList, detailType);
    }

    public virtual elmevio.odl.intf.types.query.DataItem setDetailType(elmevio.odl.intf.types.query.EntityRefOption detailType) {
      schema.runtime.err.SchemaException.ensure(detailType != null);
      return new DataItem(type, isList, detailType);
    }

    public override bool Equals(object obj) {
      return obj is DataItem && eq((DataItem) obj);
    }

    /// <summary>
    /// Identical references short-circuit to true; otherwise type, isList and detailType must all
    /// match, and the comparison stops at the first difference.
    /// </summary>
    public virtual bool eq(DataItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqType(this, obj) && eqIsList(this, obj) && eqDetailType(this, obj);
    }

    private static bool eqType(elmevio.odl.intf.types.query.DataItem o1, elmevio.odl.intf.types.query.DataItem o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// A plain value comparison, because a bool has no null case to handle.
    /// </summary>
    private static bool eqIsList(elmevio.odl.intf.types.query.DataItem o1, elmevio.odl.intf.types.query.DataItem o2) {
      return o1.getIsList() == o2.getIsList();
    }

    private static bool eqDetailType(elmevio.odl.intf.types.query.DataItem o1, elmevio.odl.intf.types.query.DataItem o2) {
      elmevio.odl.intf.types.query.EntityRefOption detailType1 = o1.getDetailType();
      elmevio.odl.intf.types.query.EntityRefOption detailType2 = o2.getDetailType();
      if (detailType1 == null) {
        return detailType2 == null;
      }
      return detailType2 != null && detailType1.eq(detailType2);
    }

    /// <summary>
    /// Produces {type=…, isList=true|false, detailType=…}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("isList=");
      buffer.append(getIsList());
      buffer.append(", ");
      buffer.append("detailType=");
      buffer.append((object) getDetailType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH, then XORs in the type hash plus an offset, one of two fixed constants
    /// chosen by isList, and the detailType hash plus an offset.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= type.GetHashCode() + -605623158;
        h ^= !isList ? -1790170681 : 1790170680;
        h ^= detailType.GetHashCode() + 1164225659;
        // If the result is 0, TYPE_HASH is stored instead, so a computed hash is never confused
        // with the empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
