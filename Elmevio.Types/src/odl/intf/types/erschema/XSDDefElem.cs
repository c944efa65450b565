/*
 * Holds an immutable record of a name, a namespace, an XSDType and a multiused flag, built through
 * create, which checks the three references for null before calling the private constructor. Each
 * set method returns a new instance with one field replaced and leaves the receiver as it was, so
 * instances can be shared freely. Equality runs field by field through eq, with the nested type
 * compared by XSDType.eq. GetHashCode mixes the same four fields into a value cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDDefElem : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting seed for GetHashCode, and also the value stored when the mixed hash comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 1652448331;

    /// <summary>
    /// Lazily computed hash. Zero means not yet computed, which is why GetHashCode never stores
    /// zero.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly string nameSpace;

    private readonly elmevio.odl.intf.types.erschema.XSDType type;

    private readonly bool multiused;

    /// <summary>
    /// Reached only through create and the set methods, so the null checks there have already run.
    /// Hash starts at zero, so each new instance computes its own.
    /// </summary>
    private XSDDefElem(string name, string nameSpace, elmevio.odl.intf.types.erschema.XSDType type, bool multiused) {
      hash = 0;
      this.name = name;
      this.nameSpace = nameSpace;
      this.type = type;
      this.multiused = multiused;
    }

    /// <summary>
    /// A null name, namespace or type fails here through SchemaException.ensure, rather than later
    /// in GetHashCode, which calls type.GetHashCode and hashes name and nameSpace directly.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XSDDefElem create(string name, string nameSpace, elmevio.odl.intf.types.erschema.XSDType type, bool multiused) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(nameSpace != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getNameSpace() {
      return nameSpace;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDType getType() {
      return type;
    }

    public virtual bool getMultiused() {
      return multiused;
    }

    /// <summary>
    /// Like the other setters, builds a new instance with only this field replaced. The receiver
    /// and its cached hash are left unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDDefElem setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDDefElem setNameSpace(string nameSpace) {
      schema.runtime.err.SchemaException.ensure(nameSpace != null);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDDefElem setType(elmevio.odl.intf.types.erschema.XSDType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual elmevio.odl.intf.types.erschema.XSDDefElem setMultiused(bool multiused) {
      schema.runtime.err.SchemaException.ensure(true);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    /// <summary>
    /// Returns false for null or for any object that is not an XSDDefElem, and otherwise defers to
    /// eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is XSDDefElem && eq((XSDDefElem) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference. Otherwise it compares name, namespace, type and
    /// flag in that order and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(XSDDefElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqNameSpace(this, obj) && eqType(this, obj) && eqMultiused(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and a single null as unequal. Two non-null names are compared
    /// with StringImpl.equals.
    /// </summary>
    private static bool eqName(elmevio.odl.intf.types.erschema.XSDDefElem o1, elmevio.odl.intf.types.erschema.XSDDefElem o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqNameSpace(elmevio.odl.intf.types.erschema.XSDDefElem o1, elmevio.odl.intf.types.erschema.XSDDefElem o2) {
      string nameSpace1 = o1.getNameSpace();
      string nameSpace2 = o2.getNameSpace();
      if (nameSpace1 == null) {
        return nameSpace2 == null;
      }
      return nameSpace2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameSpace1, (object) nameSpace2);
    }

    /// <summary>
    /// Uses XSDType.eq rather than Equals, so the nested type is compared through its own variant,
    /// attributes and keys.
    /// </summary>
    private static bool eqType(elmevio.odl.intf.types.erschema.XSDDefElem o1, elmevio.odl.intf.types.erschema.XSDDefElem o2) {
      elmevio.odl.intf.types.erschema.XSDType type1 = o1.getType();
      elmevio.odl.intf.types.erschema.XSDType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqMultiused(elmevio.odl.intf.types.erschema.XSDDefElem o1, elmevio.odl.intf.types.erschema.XSDDefElem o2) {
      return o1.getMultiused() == o2.getMultiused();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("nameSpace=");
      buffer.append(getNameSpace());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("multiused=");
      buffer.append(getMultiused());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is offset by its own constant before being XOR-ed into the seed, and the
    /// flag adds one of two fixed values. If the XOR cancels to 0, TYPE_HASH is stored instead.
    /// Without that, the hash == 0 test would treat the value as uncomputed and redo the work on
    /// every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(nameSpace) + 1986386411;
        h ^= type.GetHashCode() + -605623158;
        h ^= !multiused ? 442240729 : -442240730;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
