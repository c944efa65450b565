/*
 * Pairs an ERSchema with an EntsWithoutPK value in one immutable object. create and the two set
 * methods check their argument for null with SchemaException.ensure and build a new instance,
 * leaving the receiver unchanged. Equality first compares the schemas through ERSchema.eq and then
 * the EntsWithoutPK values. The hash is computed on first use from both parts and then kept.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ERSchemaWithPKInfo : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the combined hash, so this type hashes apart from others built from similar parts.
    /// </summary>
    private const int TYPE_HASH = 844464349;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.ERSchema er;

    private readonly elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK;

    private ERSchemaWithPKInfo(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK) {
      hash = 0;
      this.er = er;
      this.entsWithoutPK = entsWithoutPK;
    }

    /// <summary>
    /// Both parts must be non-null; the private constructor does no checks of its own.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo create(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK) {
      schema.runtime.err.SchemaException.ensure(er != null);
      schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
      return new ERSchemaWithPKInfo(er, entsWithoutPK);
    }

    public virtual elmevio.odl.intf.types.erschema.ERSchema getEr() {
      return er;
    }

    public virtual elmevio.odl.intf.types.erschema.EntsWithoutPK getEntsWithoutPK() {
      return entsWithoutPK;
    }

    /// <summary>
    /// Returns a new pair with the schema replaced and the same EntsWithoutPK reference; the new
    /// object computes its own hash.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo setEr(elmevio.odl.intf.types.erschema.ERSchema er) {
      schema.runtime.err.SchemaException.ensure(er != null);
      return new ERSchemaWithPKInfo(er, entsWithoutPK);
    }

    public virtual elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo setEntsWithoutPK(elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK) {
      schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
      return new ERSchemaWithPKInfo(er, entsWithoutPK);
    }

    public override bool Equals(object obj) {
      return obj is ERSchemaWithPKInfo && eq((ERSchemaWithPKInfo) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the schema is compared first,
    /// and the second part is compared only when the schemas match.
    /// </summary>
    public virtual bool eq(ERSchemaWithPKInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEr(this, obj) && eqEntsWithoutPK(this, obj);
    }

    /// <summary>
    /// Null equals only null; otherwise the comparison goes to ERSchema.eq, which compares
    /// entities, relationships and functions. eqEntsWithoutPK has the same shape.
    /// </summary>
    private static bool eqEr(elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo o1, elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo o2) {
      elmevio.odl.intf.types.erschema.ERSchema er1 = o1.getEr();
      elmevio.odl.intf.types.erschema.ERSchema er2 = o2.getEr();
      if (er1 == null) {
        return er2 == null;
      }
      return er2 != null && er1.eq(er2);
    }

    private static bool eqEntsWithoutPK(elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo o1, elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo o2) {
      elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK1 = o1.getEntsWithoutPK();
      elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK2 = o2.getEntsWithoutPK();
      if (entsWithoutPK1 == null) {
        return entsWithoutPK2 == null;
      }
      return entsWithoutPK2 != null && entsWithoutPK1.eq(entsWithoutPK2);
    }

    /// <summary>
    /// Produces "{er=..., entsWithoutPK=...}", with both parts written through their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("er=");
      buffer.append((object) getEr());
      buffer.append(", ");
      buffer.append("entsWithoutPK=");
      buffer.append((object) getEntsWithoutPK());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// TYPE_HASH is XORed with each part's hash plus a fixed offset, so equal pairs hash alike
    /// whenever ERSchema and EntsWithoutPK hash consistently with their eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= er.GetHashCode() + -1345880579;
        h ^= entsWithoutPK.GetHashCode() + -1698945685;
        // Stores TYPE_HASH in place of 0, so the cached value always reads as already computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
