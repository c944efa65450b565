/*
 * Immutable record of a parameter's name, its DataType and a flag saying whether it is a list.
 * Name and type must be non-null, while the flag takes either value. Setters return a new record
 * with one field changed, equality compares all three fields, and the hash is cached after it is
 * first computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AddVParamAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1088922094;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly bool isList;

    private AddVParamAction(string name, elmevio.odl.intf.types.datatypes.DataType type, bool isList) {
      hash = 0;
      this.name = name;
      this.type = type;
      this.isList = isList;
    }

    /// <summary>
    /// The ensure(true) for isList always passes, so only name and type can fail the checks.
    /// </summary>
    public static elmevio.reportschema.AddVParamAction create(string name, elmevio.odl.intf.types.datatypes.DataType type, bool isList) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new AddVParamAction(name, type, isList);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual bool getIsList() {
      return isList;
    }

    public virtual elmevio.reportschema.AddVParamAction setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new AddVParamAction(name, type, isList);
    }

    public virtual elmevio.reportschema.AddVParamAction setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AddVParamAction(name, type, isList);
    }

    /// <summary>
    /// Returns a copy with the new flag and the same name and type.
    /// </summary>
    public virtual elmevio.reportschema.AddVParamAction setIsList(bool isList) {
      schema.runtime.err.SchemaException.ensure(true);
      return new AddVParamAction(name, type, isList);
    }

    public override bool Equals(object obj) {
      return obj is AddVParamAction && eq((AddVParamAction) obj);
    }

    /// <summary>
    /// Null is never equal and the same reference always is; otherwise name, type and isList must
    /// all match, compared in that order.
    /// </summary>
    public virtual bool eq(AddVParamAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqType(this, obj) && eqIsList(this, obj);
    }

    private static bool eqName(elmevio.reportschema.AddVParamAction o1, elmevio.reportschema.AddVParamAction o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Both null counts as equal, one null as unequal, and two non-null types are compared with
    /// DataType.eq.
    /// </summary>
    private static bool eqType(elmevio.reportschema.AddVParamAction o1, elmevio.reportschema.AddVParamAction o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// A plain bool comparison, since the flag cannot be null.
    /// </summary>
    private static bool eqIsList(elmevio.reportschema.AddVParamAction o1, elmevio.reportschema.AddVParamAction o2) {
      return o1.getIsList() == o2.getIsList();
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
      buffer.append("isList=");
      buffer.append(getIsList());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes TYPE_HASH with the name and type hashes, each offset by its own constant, then with
    /// the flag: true XORs in 1790170680 and false its bitwise complement -1790170681. A zero
    /// result is stored as TYPE_HASH so that 0 keeps meaning not computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        h ^= !isList ? -1790170681 : 1790170680;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
