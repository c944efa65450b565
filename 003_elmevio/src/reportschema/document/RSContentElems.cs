using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentElems : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.document.RSContentElems EMPTY = new RSContentElems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSContentElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSContentElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RSContentElems obj) {
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSContentElems && eq((RSContentElems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.RSContentElems add(elmevio.reportschema.document.RSContentElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentElems(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentElems put(int i, elmevio.reportschema.document.RSContentElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentElems(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentElems insert(int pos, elmevio.reportschema.document.RSContentElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentElems(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentElems remove(int index) {
      return new RSContentElems(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSContentElems move(int oldpos, int newpos) {
      return new RSContentElems(arr.move(oldpos, newpos));
    }

    public virtual elmevio.reportschema.document.RSContentElems concat(elmevio.reportschema.document.RSContentElems obj) {
      elmevio.reportschema.document.RSContentElems result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSContentElem get(int ix) {
      return (elmevio.reportschema.document.RSContentElem) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSContentElem elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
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
