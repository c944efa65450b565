/*
 * Groups an EnvIdent, an EntityRefOption and a StackItemAccessibleExprs into an immutable record,
 * which GridAccessibleExprs holds as its optional details part. create and every setter run
 * SchemaException.ensure against null for the values they take in, and setters copy the other
 * fields from an instance built the same way, so all three fields are non-null in any instance.
 * Each setter returns a fresh copy with one field swapped. Equality delegates to each field's eq
 * in order. The hash XORs each field's hash, plus a per-field constant, into TYPE_HASH and caches
 * the result.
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
  public class GridDetailsAccessibleExprs : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -263254164;

    /// <summary>
    /// Lazy hash cache, 0 meaning not computed; GetHashCode writes it on first use.
    /// </summary>
    private int hash;

    private readonly EnvIdent ident;

    private readonly EntityRefOption entref;

    private readonly StackItemAccessibleExprs itemExprs;

    /// <summary>
    /// Only create and the setters call this, and they do the null checks, so the constructor just
    /// stores the fields and clears the hash cache.
    /// </summary>
    private GridDetailsAccessibleExprs(EnvIdent ident, EntityRefOption entref, StackItemAccessibleExprs itemExprs) {
      hash = 0;
      this.ident = ident;
      this.entref = entref;
      this.itemExprs = itemExprs;
    }

    public static elmevio.logic.intf.types.GridDetailsAccessibleExprs create(EnvIdent ident, EntityRefOption entref, StackItemAccessibleExprs itemExprs) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(entref != null);
      schema.runtime.err.SchemaException.ensure(itemExprs != null);
      return new GridDetailsAccessibleExprs(ident, entref, itemExprs);
    }

    public virtual EnvIdent getIdent() {
      return ident;
    }

    public virtual EntityRefOption getEntref() {
      return entref;
    }

    public virtual StackItemAccessibleExprs getItemExprs() {
      return itemExprs;
    }

    /// <summary>
    /// Returns a copy with the new ident and the current entref and itemExprs; the instance it is
    /// called on keeps its old ident.
    /// </summary>
    public virtual elmevio.logic.intf.types.GridDetailsAccessibleExprs setIdent(EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new GridDetailsAccessibleExprs(ident, entref, itemExprs);
    }

    public virtual elmevio.logic.intf.types.GridDetailsAccessibleExprs setEntref(EntityRefOption entref) {
      schema.runtime.err.SchemaException.ensure(entref != null);
      return new GridDetailsAccessibleExprs(ident, entref, itemExprs);
    }

    public virtual elmevio.logic.intf.types.GridDetailsAccessibleExprs setItemExprs(StackItemAccessibleExprs itemExprs) {
      schema.runtime.err.SchemaException.ensure(itemExprs != null);
      return new GridDetailsAccessibleExprs(ident, entref, itemExprs);
    }

    public override bool Equals(object obj) {
      return obj is GridDetailsAccessibleExprs && eq((GridDetailsAccessibleExprs) obj);
    }

    public virtual bool eq(GridDetailsAccessibleExprs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in the order ident, entref, itemExprs, and the comparison stops at the
      // first mismatch.
      return eqIdent(this, obj) && eqEntref(this, obj) && eqItemExprs(this, obj);
    }

    /// <summary>
    /// Two null idents compare equal and a single null compares unequal; otherwise EnvIdent's own
    /// eq decides.
    /// </summary>
    private static bool eqIdent(elmevio.logic.intf.types.GridDetailsAccessibleExprs o1, elmevio.logic.intf.types.GridDetailsAccessibleExprs o2) {
      EnvIdent ident1 = o1.getIdent();
      EnvIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqEntref(elmevio.logic.intf.types.GridDetailsAccessibleExprs o1, elmevio.logic.intf.types.GridDetailsAccessibleExprs o2) {
      EntityRefOption entref1 = o1.getEntref();
      EntityRefOption entref2 = o2.getEntref();
      if (entref1 == null) {
        return entref2 == null;
      }
      return entref2 != null && entref1.eq(entref2);
    }

    private static bool eqItemExprs(elmevio.logic.intf.types.GridDetailsAccessibleExprs o1, elmevio.logic.intf.types.GridDetailsAccessibleExprs o2) {
      StackItemAccessibleExprs itemExprs1 = o1.getItemExprs();
      StackItemAccessibleExprs itemExprs2 = o2.getItemExprs();
      if (itemExprs1 == null) {
        return itemExprs2 == null;
      }
      return itemExprs2 != null && itemExprs1.eq(itemExprs2);
    }

    /// <summary>
    /// Produces text of the form {ident=..., entref=..., itemExprs=...}, with each part written
    /// through the object overload of append.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append(", ");
      buffer.append("entref=");
      buffer.append((object) getEntref());
      buffer.append(", ");
      buffer.append("itemExprs=");
      buffer.append((object) getItemExprs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash gets its own constant added before the XOR, so two fields with equal
        // hashes do not simply cancel out as they would under plain XOR.
        h ^= ident.GetHashCode() + -1605243232;
        h ^= entref.GetHashCode() + 1672236312;
        h ^= itemExprs.GetHashCode() + -1401322885;
        // A computed 0 is replaced by TYPE_HASH so the cache test above does not keep recomputing
        // it.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
