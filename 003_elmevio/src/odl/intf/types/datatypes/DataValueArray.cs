using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataValueArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.datatypes.DataValueArray EMPTY = new DataValueArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DataValueArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DataValueArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(DataValueArray obj) {
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DataValueArray && eq((DataValueArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.datatypes.DataValueArray add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DataValueArray(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.datatypes.DataValueArray put(int i, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DataValueArray(arr.put(i, (object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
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
