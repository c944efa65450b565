/*
 * Immutable pairing of a ReposedReportPath with an RSQueryArgs, both of which must be non-null.
 * Instances are built through create and changed through setPath and setArgs. Each of these checks
 * its argument and builds a new instance rather than altering the existing one. Equality goes
 * field by field through the fields' eq methods, and the hash is computed on first use and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LinkedReposedReport : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1631772869;

    /// <summary>
    /// 0 means the hash has not been computed; after its first call GetHashCode stores a nonzero
    /// value here.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.ReposedReportPath path;

    private readonly elmevio.odl.intf.types.query.RSQueryArgs args;

    /// <summary>
    /// No checks here; create, setPath and setArgs run them before construction.
    /// </summary>
    private LinkedReposedReport(elmevio.reportschema.document.ReposedReportPath path, elmevio.odl.intf.types.query.RSQueryArgs args) {
      hash = 0;
      this.path = path;
      this.args = args;
    }

    public static elmevio.reportschema.LinkedReposedReport create(elmevio.reportschema.document.ReposedReportPath path, elmevio.odl.intf.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(path != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new LinkedReposedReport(path, args);
    }

    public virtual elmevio.reportschema.document.ReposedReportPath getPath() {
      return path;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgs getArgs() {
      return args;
    }

    /// <summary>
    /// Returns a copy with the new path and the current args; its hash cache starts empty because
    /// the path has changed.
    /// </summary>
    public virtual elmevio.reportschema.LinkedReposedReport setPath(elmevio.reportschema.document.ReposedReportPath path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new LinkedReposedReport(path, args);
    }

    public virtual elmevio.reportschema.LinkedReposedReport setArgs(elmevio.odl.intf.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new LinkedReposedReport(path, args);
    }

    public override bool Equals(object obj) {
      return obj is LinkedReposedReport && eq((LinkedReposedReport) obj);
    }

    public virtual bool eq(LinkedReposedReport obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The path is compared before the args, and the second test runs only when the paths are
      // equal.
      return eqPath(this, obj) && eqArgs(this, obj);
    }

    /// <summary>
    /// Treats two null paths as equal and a single null as unequal before handing the comparison to
    /// ReposedReportPath.eq.
    /// </summary>
    private static bool eqPath(elmevio.reportschema.LinkedReposedReport o1, elmevio.reportschema.LinkedReposedReport o2) {
      elmevio.reportschema.document.ReposedReportPath path1 = o1.getPath();
      elmevio.reportschema.document.ReposedReportPath path2 = o2.getPath();
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && path1.eq(path2);
    }

    private static bool eqArgs(elmevio.reportschema.LinkedReposedReport o1, elmevio.reportschema.LinkedReposedReport o2) {
      elmevio.odl.intf.types.query.RSQueryArgs args1 = o1.getArgs();
      elmevio.odl.intf.types.query.RSQueryArgs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    /// <summary>
    /// Formats the record as {path=P, args=A}, using each field's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("path=");
      buffer.append((object) getPath());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is shifted by its own constant before the XOR, so path and args
        // contribute differently even when their hashes are the same.
        h ^= path.GetHashCode() + -605765259;
        h ^= args.GetHashCode() + -606196179;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
