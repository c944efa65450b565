using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReposedReportPath : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.document.ReposedReportPath EMPTY = new ReposedReportPath();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ReposedReportPath(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ReposedReportPath() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ReposedReportPath obj) {
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ReposedReportPath && eq((ReposedReportPath) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.ReposedReportPath add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ReposedReportPath(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath put(int i, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ReposedReportPath(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath insert(int pos, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ReposedReportPath(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath remove(int index) {
      return new ReposedReportPath(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath move(int oldpos, int newpos) {
      return new ReposedReportPath(arr.move(oldpos, newpos));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath concat(elmevio.reportschema.document.ReposedReportPath obj) {
      elmevio.reportschema.document.ReposedReportPath result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public virtual int find(string elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
