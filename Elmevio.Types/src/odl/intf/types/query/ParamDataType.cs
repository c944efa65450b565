/*
 * Immutable value pairing a data type with a flag for whether the parameter is a list. Instances
 * come only from create, and the two setters return a fresh instance with one field replaced
 * instead of changing the receiver. Equality compares both fields structurally. The hash is
 * computed on first request and cached in a mutable field, so equal instances hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParamDataType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -527573615;

    /// <summary>
    /// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.datatypes.DataType simpleType;

    private readonly bool list;

    private ParamDataType(elmevio.odl.intf.types.datatypes.DataType simpleType, bool list) {
      hash = 0;
      this.simpleType = simpleType;
      this.list = list;
    }

    public static elmevio.odl.intf.types.query.ParamDataType create(elmevio.odl.intf.types.datatypes.DataType simpleType, bool list) {
      // Rejects a null type here and in setSimpleType, so GetHashCode can call
      // simpleType.GetHashCode without a null check.
      schema.runtime.err.SchemaException.ensure(simpleType != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ParamDataType(simpleType, list);
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getSimpleType() {
      return simpleType;
    }

    public virtual bool getList() {
      return list;
    }

    public virtual elmevio.odl.intf.types.query.ParamDataType setSimpleType(elmevio.odl.intf.types.datatypes.DataType simpleType) {
      schema.runtime.err.SchemaException.ensure(simpleType != null);
      return new ParamDataType(simpleType, list);
    }

    public virtual elmevio.odl.intf.types.query.ParamDataType setList(bool list) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ParamDataType(simpleType, list);
    }

    public override bool Equals(object obj) {
      return obj is ParamDataType && eq((ParamDataType) obj);
    }

    public virtual bool eq(ParamDataType obj) {
      if (obj == null) {
        return false;
      }
      // Reference-identity shortcut taken before the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSimpleType(this, obj) && eqList(this, obj);
    }

    private static bool eqSimpleType(elmevio.odl.intf.types.query.ParamDataType o1, elmevio.odl.intf.types.query.ParamDataType o2) {
      elmevio.odl.intf.types.datatypes.DataType simpleType1 = o1.getSimpleType();
      elmevio.odl.intf.types.datatypes.DataType simpleType2 = o2.getSimpleType();
      // Two null types count as equal, while a null on one side only does not.
      if (simpleType1 == null) {
        return simpleType2 == null;
      }
      return simpleType2 != null && simpleType1.eq(simpleType2);
    }

    private static bool eqList(elmevio.odl.intf.types.query.ParamDataType o1, elmevio.odl.intf.types.query.ParamDataType o2) {
      return o1.getList() == o2.getList();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("simpleType=");
      buffer.append((object) getSimpleType());
      buffer.append(", ");
      buffer.append("list=");
      buffer.append(getList());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= simpleType.GetHashCode() + 768945500;
        // Folds the flag in with one of two constants. The true constant is the bitwise complement
        // of the false one, so the two flag values give results that differ in every bit.
        h ^= !list ? 605876753 : -605876754;
        // A computed 0 would look uncomputed on the next call, so it is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
