/*
 * Immutable list of non-null strings backed by an ObjectArray. add and concat yield new lists,
 * while equality and hashing come from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.appargs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArgsDirs : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.appLogic.appargs.types.ArgsDirs EMPTY = new ArgsDirs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ArgsDirs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ArgsDirs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ArgsDirs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ArgsDirs && eq((ArgsDirs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are refused, so get and ToString only ever see strings.
    /// </summary>
    public virtual elmevio.ui.appLogic.appargs.types.ArgsDirs add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ArgsDirs(arr.add((object) elem));
    }

    /// <summary>
    /// Appends the elements of obj to this list in order, one add at a time, so [a] concat [b, c]
    /// gives [a, b, c]. An empty obj returns this same instance. The loop reads from obj, not from
    /// result, so concatenating a list with itself doubles it once and then stops.
    /// </summary>
    public virtual elmevio.ui.appLogic.appargs.types.ArgsDirs concat(elmevio.ui.appLogic.appargs.types.ArgsDirs obj) {
      elmevio.ui.appLogic.appargs.types.ArgsDirs result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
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
