using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSParElems : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.document.RSParElems EMPTY = new RSParElems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSParElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSParElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RSParElems obj) {
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSParElems && eq((RSParElems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.RSParElems add(elmevio.reportschema.document.RSParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSParElems(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSParElems put(int i, elmevio.reportschema.document.RSParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSParElems(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSParElems insert(int pos, elmevio.reportschema.document.RSParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSParElems(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSParElems remove(int index) {
      return new RSParElems(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSParElems move(int oldpos, int newpos) {
      return new RSParElems(arr.move(oldpos, newpos));
    }

    public virtual elmevio.reportschema.document.RSParElems concat(elmevio.reportschema.document.RSParElems obj) {
      elmevio.reportschema.document.RSParElems result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSParElem get(int ix) {
      return (elmevio.reportschema.document.RSParElem) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSParElem elem) {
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
