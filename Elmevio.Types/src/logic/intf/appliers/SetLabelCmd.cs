/*
 * Immutable command pairing a ReposedReportPath with a label string, both required to be non-null.
 * create and the two setters enforce that rule through SchemaException.ensure and return a new
 * instance, leaving the receiver as it was. eq compares the path with its own eq and the label
 * with StringImpl.equals. GetHashCode combines the matching hashes of both fields once and caches
 * the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SetLabelCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1697905672;

    /// <summary>
    /// Cache for GetHashCode, with 0 meaning not yet computed; it stays valid for the object's
    /// lifetime because path and label are readonly.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.ReposedReportPath path;

    private readonly string label;

    private SetLabelCmd(elmevio.reportschema.document.ReposedReportPath path, string label) {
      hash = 0;
      this.path = path;
      this.label = label;
    }

    public static elmevio.logic.intf.appliers.SetLabelCmd create(elmevio.reportschema.document.ReposedReportPath path, string label) {
      // Both arguments are checked before construction, so a null path or label fails here rather
      // than later in eq or GetHashCode.
      schema.runtime.err.SchemaException.ensure(path != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new SetLabelCmd(path, label);
    }

    public virtual elmevio.reportschema.document.ReposedReportPath getPath() {
      return path;
    }

    public virtual string getLabel() {
      return label;
    }

    /// <summary>
    /// Returns a new command with the replacement path and the current label, applying the same
    /// null check as create.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.SetLabelCmd setPath(elmevio.reportschema.document.ReposedReportPath path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new SetLabelCmd(path, label);
    }

    public virtual elmevio.logic.intf.appliers.SetLabelCmd setLabel(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new SetLabelCmd(path, label);
    }

    public override bool Equals(object obj) {
      return obj is SetLabelCmd && eq((SetLabelCmd) obj);
    }

    public virtual bool eq(SetLabelCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPath(this, obj) && eqLabel(this, obj);
    }

    /// <summary>
    /// Treats two null paths as equal and a single null as unequal, then defers to
    /// ReposedReportPath.eq.
    /// </summary>
    private static bool eqPath(elmevio.logic.intf.appliers.SetLabelCmd o1, elmevio.logic.intf.appliers.SetLabelCmd o2) {
      elmevio.reportschema.document.ReposedReportPath path1 = o1.getPath();
      elmevio.reportschema.document.ReposedReportPath path2 = o2.getPath();
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && path1.eq(path2);
    }

    private static bool eqLabel(elmevio.logic.intf.appliers.SetLabelCmd o1, elmevio.logic.intf.appliers.SetLabelCmd o2) {
      string label1 = o1.getLabel();
      string label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      // Label comparison goes through StringImpl.equals, the same helper class whose hashCode
      // GetHashCode uses, so equal labels give equal hash contributions.
      return label2 != null && com.ms.vjsharp.lang.StringImpl.equals(label1, (object) label2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("path=");
      // The path is appended as an object and shows in its own string form; for label "Total" the
      // text ends with "label=Total}".
      buffer.append((object) getPath());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append(getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Equal commands hash alike only if ReposedReportPath.GetHashCode agrees with its eq. A zero
      // result is replaced by 1697905672 so the cache is not mistaken for empty.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= path.GetHashCode() + -605765259;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
