using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentModifierArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.document.RSContentModifierArray EMPTY = new RSContentModifierArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSContentModifierArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSContentModifierArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RSContentModifierArray obj) {
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSContentModifierArray && eq((RSContentModifierArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray add(elmevio.reportschema.document.RSContentModifier elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentModifierArray(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray put(int i, elmevio.reportschema.document.RSContentModifier elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentModifierArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray insert(int pos, elmevio.reportschema.document.RSContentModifier elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentModifierArray(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray remove(int index) {
      return new RSContentModifierArray(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray move(int oldpos, int newpos) {
      return new RSContentModifierArray(arr.move(oldpos, newpos));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray concat(elmevio.reportschema.document.RSContentModifierArray obj) {
      elmevio.reportschema.document.RSContentModifierArray result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSContentModifier get(int ix) {
      return (elmevio.reportschema.document.RSContentModifier) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSContentModifier elem) {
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
