/*
 * Immutable three-field value built through create: a name string, a ReposedReportPath destination
 * and a ReportParamsSpec. Each setter returns a new copy that differs in one field. Every path to
 * the private constructor first passes the incoming arguments through SchemaException.ensure
 * non-null checks. Equality walks the fields in order and uses each field type's own eq. The hash
 * code is derived from the same three fields on first request and then cached in the one mutable
 * field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RepositoryLinkSpec : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -305160097;

    /// <summary>
    /// Cached hash code, where 0 means not computed yet. This is why GetHashCode never stores 0 as
    /// a result.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.reportschema.document.ReposedReportPath dest;

    private readonly elmevio.reportschema.ReportParamsSpec @params;

    /// <summary>
    /// Called only from create and the setters, after their non-null checks. hash starts at 0, so
    /// the first GetHashCode call computes it.
    /// </summary>
    private RepositoryLinkSpec(string name, elmevio.reportschema.document.ReposedReportPath dest, elmevio.reportschema.ReportParamsSpec @params) {
      hash = 0;
      this.name = name;
      this.dest = dest;
      this.@params = @params;
    }

    public static elmevio.reportschema.document.RepositoryLinkSpec create(string name, elmevio.reportschema.document.ReposedReportPath dest, elmevio.reportschema.ReportParamsSpec @params) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(dest != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RepositoryLinkSpec(name, dest, @params);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.reportschema.document.ReposedReportPath getDest() {
      return dest;
    }

    public virtual elmevio.reportschema.ReportParamsSpec getParams() {
      return @params;
    }

    /// <summary>
    /// Builds a new instance with the given name and this instance's dest and params. This instance
    /// is left as it was, because all three value fields are readonly.
    /// </summary>
    public virtual elmevio.reportschema.document.RepositoryLinkSpec setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new RepositoryLinkSpec(name, dest, @params);
    }

    public virtual elmevio.reportschema.document.RepositoryLinkSpec setDest(elmevio.reportschema.document.ReposedReportPath dest) {
      schema.runtime.err.SchemaException.ensure(dest != null);
      return new RepositoryLinkSpec(name, dest, @params);
    }

    public virtual elmevio.reportschema.document.RepositoryLinkSpec setParams(elmevio.reportschema.ReportParamsSpec @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RepositoryLinkSpec(name, dest, @params);
    }

    public override bool Equals(object obj) {
      return obj is RepositoryLinkSpec && eq((RepositoryLinkSpec) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true without reading any field.
    /// Otherwise name, dest and params must all match; they are checked in that order and the check
    /// stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RepositoryLinkSpec obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqDest(this, obj) && eqParams(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and a single null as unequal. Otherwise the two strings are
    /// compared with StringImpl.equals.
    /// </summary>
    private static bool eqName(elmevio.reportschema.document.RepositoryLinkSpec o1, elmevio.reportschema.document.RepositoryLinkSpec o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqDest(elmevio.reportschema.document.RepositoryLinkSpec o1, elmevio.reportschema.document.RepositoryLinkSpec o2) {
      elmevio.reportschema.document.ReposedReportPath dest1 = o1.getDest();
      elmevio.reportschema.document.ReposedReportPath dest2 = o2.getDest();
      if (dest1 == null) {
        return dest2 == null;
      }
      return dest2 != null && dest1.eq(dest2);
    }

    private static bool eqParams(elmevio.reportschema.document.RepositoryLinkSpec o1, elmevio.reportschema.document.RepositoryLinkSpec o2) {
      elmevio.reportschema.ReportParamsSpec params1 = o1.getParams();
      elmevio.reportschema.ReportParamsSpec params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    /// <summary>
    /// Produces text of the form {name=..., dest=..., params=...}. dest and params are appended as
    /// objects, so their own ToString supplies that part.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("dest=");
      buffer.append((object) getDest());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset, in the
    /// order name, dest, params. If the mix comes out as exactly 0, TYPE_HASH is stored instead. A
    /// stored 0 would read as not computed and would force recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= dest.GetHashCode() + -606118926;
        h ^= @params.GetHashCode() + 1975075542;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
