/*
 * Describes one column of a stored-procedure result as an immutable value with a name, a
 * FieldAttrType and a key-column flag. create and the setters reject null names and types and
 * return a new SPResultCol. This means a reachable instance never holds a null name or type, which
 * GetHashCode relies on. eq checks name, then type, then flag, and stops at the first difference.
 * The hash is computed once and cached in a field whose 0 value means "not computed".
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SPResultCol : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1474896314;

    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.erschema.FieldAttrType type;

    /// <summary>
    /// Flag telling whether this column is a key column. It takes part in equality and hashing like
    /// the other two fields.
    /// </summary>
    private readonly bool isKeyCol;

    private SPResultCol(string name, elmevio.odl.intf.types.erschema.FieldAttrType type, bool isKeyCol) {
      hash = 0;
      this.name = name;
      this.type = type;
      this.isKeyCol = isKeyCol;
    }

    /// <summary>
    /// Throws a SchemaException when name or type is null.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.SPResultCol create(string name, elmevio.odl.intf.types.erschema.FieldAttrType type, bool isKeyCol) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new SPResultCol(name, type, isKeyCol);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.erschema.FieldAttrType getType() {
      return type;
    }

    public virtual bool getIsKeyCol() {
      return isKeyCol;
    }

    /// <summary>
    /// Returns a copy with the new name; type and flag carry over unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.SPResultCol setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SPResultCol(name, type, isKeyCol);
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultCol setType(elmevio.odl.intf.types.erschema.FieldAttrType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new SPResultCol(name, type, isKeyCol);
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultCol setIsKeyCol(bool isKeyCol) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SPResultCol(name, type, isKeyCol);
    }

    public override bool Equals(object obj) {
      return obj is SPResultCol && eq((SPResultCol) obj);
    }

    public virtual bool eq(SPResultCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain short-circuits, so the type comparison runs only when the names match.
      return eqName(this, obj) && eqType(this, obj) && eqIsKeyCol(this, obj);
    }

    private static bool eqName(elmevio.odl.intf.types.erschema.SPResultCol o1, elmevio.odl.intf.types.erschema.SPResultCol o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Names compare with StringImpl.equals, which makes the comparison by string content.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqType(elmevio.odl.intf.types.erschema.SPResultCol o1, elmevio.odl.intf.types.erschema.SPResultCol o2) {
      elmevio.odl.intf.types.erschema.FieldAttrType type1 = o1.getType();
      elmevio.odl.intf.types.erschema.FieldAttrType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      // Types compare through FieldAttrType.eq rather than reference identity.
      return type2 != null && type1.eq(type2);
    }

    private static bool eqIsKeyCol(elmevio.odl.intf.types.erschema.SPResultCol o1, elmevio.odl.intf.types.erschema.SPResultCol o2) {
      return o1.getIsKeyCol() == o2.getIsKeyCol();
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
      buffer.append("isKeyCol=");
      buffer.append(getIsKeyCol());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash gets its own offset before the XOR. That way two fields with equal raw
        // hashes do not simply cancel each other out.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        // The two flag constants are bitwise complements, so flipping isKeyCol flips every bit of
        // this term.
        h ^= !isKeyCol ? 1960050244 : -1960050245;
        // A zero result is swapped for TYPE_HASH so the lazy cache stays filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
