/*
 * Immutable record describing one value parameter: its name, a DataType, a list flag and an
 * oldName. create checks that name, type and oldName are non-null, and each setter checks its own
 * argument before returning a copy with that one field replaced. Equality compares all four
 * fields, strings by content and the type through DataType.eq, and the hash mixes all four and is
 * cached. ValueParamChangesDict stores these records keyed by getName.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueParamChanges : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1625759079;

    private int hash;

    private readonly string name;

    private readonly DataType type;

    private readonly bool list;

    private readonly string oldName;

    private ValueParamChanges(string name, DataType type, bool list, string oldName) {
      hash = 0;
      this.name = name;
      this.type = type;
      this.list = list;
      this.oldName = oldName;
    }

    /// <summary>
    /// name, type and oldName must each be non-null, so every instance has all three set; the bool
    /// list carries no restriction.
    /// </summary>
    public static elmevio.logic.intf.types.ValueParamChanges create(string name, DataType type, bool list, string oldName) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(oldName != null);
      return new ValueParamChanges(name, type, list, oldName);
    }

    public virtual string getName() {
      return name;
    }

    public virtual DataType getType() {
      return type;
    }

    public virtual bool getList() {
      return list;
    }

    public virtual string getOldName() {
      return oldName;
    }

    /// <summary>
    /// ValueParamChangesDict keys records by getName, so the returned copy is filed under the new
    /// name when put, and an entry already stored under the previous name is left as it is.
    /// </summary>
    public virtual elmevio.logic.intf.types.ValueParamChanges setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ValueParamChanges(name, type, list, oldName);
    }

    public virtual elmevio.logic.intf.types.ValueParamChanges setType(DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new ValueParamChanges(name, type, list, oldName);
    }

    public virtual elmevio.logic.intf.types.ValueParamChanges setList(bool list) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ValueParamChanges(name, type, list, oldName);
    }

    public virtual elmevio.logic.intf.types.ValueParamChanges setOldName(string oldName) {
      schema.runtime.err.SchemaException.ensure(oldName != null);
      return new ValueParamChanges(name, type, list, oldName);
    }

    public override bool Equals(object obj) {
      return obj is ValueParamChanges && eq((ValueParamChanges) obj);
    }

    public virtual bool eq(ValueParamChanges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in the order name, type, list, oldName, and the && chain stops at the
      // first difference.
      return eqName(this, obj) && eqType(this, obj) && eqList(this, obj) && eqOldName(this, obj);
    }

    private static bool eqName(elmevio.logic.intf.types.ValueParamChanges o1, elmevio.logic.intf.types.ValueParamChanges o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// DataType equality goes through its eq method rather than a reference comparison.
    /// </summary>
    private static bool eqType(elmevio.logic.intf.types.ValueParamChanges o1, elmevio.logic.intf.types.ValueParamChanges o2) {
      DataType type1 = o1.getType();
      DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqList(elmevio.logic.intf.types.ValueParamChanges o1, elmevio.logic.intf.types.ValueParamChanges o2) {
      return o1.getList() == o2.getList();
    }

    private static bool eqOldName(elmevio.logic.intf.types.ValueParamChanges o1, elmevio.logic.intf.types.ValueParamChanges o2) {
      string oldName1 = o1.getOldName();
      string oldName2 = o2.getOldName();
      if (oldName1 == null) {
        return oldName2 == null;
      }
      return oldName2 != null && com.ms.vjsharp.lang.StringImpl.equals(oldName1, (object) oldName2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("list=");
      buffer.append(getList());
      buffer.append(", ");
      buffer.append("oldName=");
      buffer.append(getOldName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The string fields go through StringImpl.hashCode to match the content comparison in eq. The
    /// type uses its own hash, and list adds one of two bitwise-complement constants. Each term
    /// gets a distinct offset before the XOR. A 0 result is swapped for TYPE_HASH so the cache test
    /// still works.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        h ^= !list ? 605876753 : -605876754;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(oldName) + 511709698;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
