/*
 * Describes one user-defined entity as a name, an SPResultDef and an EntKind, all required. create
 * checks each against null before calling the unchecked private constructor. Each set method
 * applies the same check and returns a new instance with one field replaced. Equality compares the
 * three fields in order, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefEnt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -3503166;

    private int hash;

    private readonly string name;

    private readonly SPResultDef ent;

    private readonly elmevio.ufn.intf.types.EntKind entKind;

    /// <summary>
    /// Performs no checks; create and the setters apply the non-null rules first.
    /// </summary>
    private UFUserDefEnt(string name, SPResultDef ent, elmevio.ufn.intf.types.EntKind entKind) {
      hash = 0;
      this.name = name;
      this.ent = ent;
      this.entKind = entKind;
    }

    public static elmevio.ufn.intf.types.UFUserDefEnt create(string name, SPResultDef ent, elmevio.ufn.intf.types.EntKind entKind) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(entKind != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public virtual string getName() {
      return name;
    }

    public virtual SPResultDef getEnt() {
      return ent;
    }

    public virtual elmevio.ufn.intf.types.EntKind getEntKind() {
      return entKind;
    }

    /// <summary>
    /// Returns a copy with the new name and a fresh zero hash cache; the receiver is unchanged, and
    /// setEnt and setEntKind work the same way.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFUserDefEnt setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public virtual elmevio.ufn.intf.types.UFUserDefEnt setEnt(SPResultDef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public virtual elmevio.ufn.intf.types.UFUserDefEnt setEntKind(elmevio.ufn.intf.types.EntKind entKind) {
      schema.runtime.err.SchemaException.ensure(entKind != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefEnt && eq((UFUserDefEnt) obj);
    }

    /// <summary>
    /// Identity short-circuits, then name, ent and entKind are compared in that order, stopping at
    /// the first mismatch.
    /// </summary>
    public virtual bool eq(UFUserDefEnt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqEnt(this, obj) && eqEntKind(this, obj);
    }

    private static bool eqName(elmevio.ufn.intf.types.UFUserDefEnt o1, elmevio.ufn.intf.types.UFUserDefEnt o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // The name comparison uses StringImpl.equals, Java string equality on character content.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqEnt(elmevio.ufn.intf.types.UFUserDefEnt o1, elmevio.ufn.intf.types.UFUserDefEnt o2) {
      SPResultDef ent1 = o1.getEnt();
      SPResultDef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqEntKind(elmevio.ufn.intf.types.UFUserDefEnt o1, elmevio.ufn.intf.types.UFUserDefEnt o2) {
      elmevio.ufn.intf.types.EntKind entKind1 = o1.getEntKind();
      elmevio.ufn.intf.types.EntKind entKind2 = o2.getEntKind();
      if (entKind1 == null) {
        return entKind2 == null;
      }
      return entKind2 != null && entKind1.eq(entKind2);
    }

    /// <summary>
    /// The output looks like {name=..., ent=..., entKind=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("entKind=");
      buffer.append((object) getEntKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The name is hashed with the Java string hash rather than the .NET one. Each field's hash
        // plus its own constant is XORed into TYPE_HASH.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= ent.GetHashCode() + 1227375003;
        h ^= entKind.GetHashCode() + 298560463;
        // Zero marks an empty cache, so a zero mix is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
