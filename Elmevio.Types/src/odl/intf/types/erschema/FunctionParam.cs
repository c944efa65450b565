/*
 * Holds one function parameter as an immutable value made of a name, a data type and a mode.
 * Instances come only from create or from the set methods. Each of these checks its argument for
 * null and returns a new object instead of changing this one. Equality compares all three parts
 * one field at a time. The hash code is computed once from the same three parts and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1456764043;

    /// <summary>
    /// Cached hash code. A value of 0 means it has not been computed yet, which is why GetHashCode
    /// never stores 0.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly elmevio.odl.intf.types.erschema.Mode mode;

    /// <summary>
    /// The constructor is private, so every instance passes the null checks in create or in a set
    /// method. GetHashCode depends on this, because it calls into all three fields without testing
    /// them for null.
    /// </summary>
    private FunctionParam(string name, elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.erschema.Mode mode) {
      hash = 0;
      this.name = name;
      this.type = type;
      this.mode = mode;
    }

    public static elmevio.odl.intf.types.erschema.FunctionParam create(string name, elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.erschema.Mode mode) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new FunctionParam(name, type, mode);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual elmevio.odl.intf.types.erschema.Mode getMode() {
      return mode;
    }

    /// <summary>
    /// Returns a copy with the new name and the current type and mode. The copy starts with no
    /// cached hash.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.FunctionParam setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new FunctionParam(name, type, mode);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionParam setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new FunctionParam(name, type, mode);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionParam setMode(elmevio.odl.intf.types.erschema.Mode mode) {
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new FunctionParam(name, type, mode);
    }

    public override bool Equals(object obj) {
      return obj is FunctionParam && eq((FunctionParam) obj);
    }

    /// <summary>
    /// Identical references are equal at once. Otherwise name, type and mode must all match. They
    /// are checked in that order, and the check stops at the first mismatch. Type and mode are
    /// compared by their own eq methods.
    /// </summary>
    public virtual bool eq(FunctionParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqType(this, obj) && eqMode(this, obj);
    }

    /// <summary>
    /// Two null names count as equal, and a null against a non-null counts as unequal. Otherwise
    /// the names are compared by string content.
    /// </summary>
    private static bool eqName(elmevio.odl.intf.types.erschema.FunctionParam o1, elmevio.odl.intf.types.erschema.FunctionParam o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqType(elmevio.odl.intf.types.erschema.FunctionParam o1, elmevio.odl.intf.types.erschema.FunctionParam o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqMode(elmevio.odl.intf.types.erschema.FunctionParam o1, elmevio.odl.intf.types.erschema.FunctionParam o2) {
      elmevio.odl.intf.types.erschema.Mode mode1 = o1.getMode();
      elmevio.odl.intf.types.erschema.Mode mode2 = o2.getMode();
      if (mode1 == null) {
        return mode2 == null;
      }
      return mode2 != null && mode1.eq(mode2);
    }

    /// <summary>
    /// Builds text such as {name=x, type=..., mode=in}, using the type's and the mode's own
    /// ToString for their parts.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("mode=");
      buffer.append((object) getMode());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a separate offset for each field.
    /// If the result is 0, TYPE_HASH is stored instead, so the cache test above still sees a
    /// computed value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        h ^= mode.GetHashCode() + -605841677;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
