/*
 * Bundles a ReportRepository with a UFSchemaCompact into one immutable value. Both parts must be
 * non-null when created or replaced through the setters, which check with SchemaException.ensure
 * and return new instances. Equality compares the repository first and the UFSchemaCompact second,
 * each through its own eq. The hash mixes both parts' hash codes and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.repository {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportRepositoryFile : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 835107418;

    private int hash;

    private readonly elmevio.reportschema.repository.ReportRepository rep;

    private readonly elmevio.ufn.intf.types.UFSchemaCompact ufn;

    /// <summary>
    /// Stores the references as given, so the repository and ufn objects are shared with the caller
    /// and with any instance a setter makes from this one.
    /// </summary>
    private ReportRepositoryFile(elmevio.reportschema.repository.ReportRepository rep, elmevio.ufn.intf.types.UFSchemaCompact ufn) {
      hash = 0;
      this.rep = rep;
      this.ufn = ufn;
    }

    public static elmevio.reportschema.repository.ReportRepositoryFile create(elmevio.reportschema.repository.ReportRepository rep, elmevio.ufn.intf.types.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(rep != null);
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ReportRepositoryFile(rep, ufn);
    }

    public virtual elmevio.reportschema.repository.ReportRepository getRep() {
      return rep;
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact getUfn() {
      return ufn;
    }

    public virtual elmevio.reportschema.repository.ReportRepositoryFile setRep(elmevio.reportschema.repository.ReportRepository rep) {
      schema.runtime.err.SchemaException.ensure(rep != null);
      return new ReportRepositoryFile(rep, ufn);
    }

    public virtual elmevio.reportschema.repository.ReportRepositoryFile setUfn(elmevio.ufn.intf.types.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ReportRepositoryFile(rep, ufn);
    }

    public override bool Equals(object obj) {
      return obj is ReportRepositoryFile && eq((ReportRepositoryFile) obj);
    }

    public virtual bool eq(ReportRepositoryFile obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits: the ufn comparison runs only after the repositories compare equal.
      return eqRep(this, obj) && eqUfn(this, obj);
    }

    private static bool eqRep(elmevio.reportschema.repository.ReportRepositoryFile o1, elmevio.reportschema.repository.ReportRepositoryFile o2) {
      elmevio.reportschema.repository.ReportRepository rep1 = o1.getRep();
      elmevio.reportschema.repository.ReportRepository rep2 = o2.getRep();
      // Covers both repositories being null, a case that create and setRep check against before
      // construction.
      if (rep1 == null) {
        return rep2 == null;
      }
      return rep2 != null && rep1.eq(rep2);
    }

    private static bool eqUfn(elmevio.reportschema.repository.ReportRepositoryFile o1, elmevio.reportschema.repository.ReportRepositoryFile o2) {
      elmevio.ufn.intf.types.UFSchemaCompact ufn1 = o1.getUfn();
      elmevio.ufn.intf.types.UFSchemaCompact ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rep=");
      buffer.append((object) getRep());
      buffer.append(", ");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rep.GetHashCode() + 1227387213;
        // Both parts are read without a null check here; create and the setters checked them for
        // null when the instance was built.
        h ^= ufn.GetHashCode() + 1227390125;
        // Zero is reserved as the not-yet-computed marker, so a zero result is stored as
        // TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
