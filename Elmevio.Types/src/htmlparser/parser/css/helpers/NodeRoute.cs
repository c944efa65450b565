/*
 * Holds an ordered route of integers as an immutable value. Each add, remove or concat returns a
 * new NodeRoute wrapping the ObjectArray that the array operation returns, and the receiver keeps
 * its own array. Equality, hashing and the bracketed text form all come from that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.helpers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NodeRoute : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared route with no elements, built over ObjectArray.ZERO, and a starting point for add
    /// calls.
    /// </summary>
    public static readonly elmevio.htmlparser.parser.css.helpers.NodeRoute EMPTY = new NodeRoute();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NodeRoute(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NodeRoute() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(NodeRoute obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NodeRoute && eq((NodeRoute) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.htmlparser.parser.css.helpers.NodeRoute add(int elem) {
      schema.runtime.err.SchemaException.ensure(true);
      // Elements are stored boxed as java.lang.Integer, which get relies on when it casts them
      // back.
      return new NodeRoute(arr.add(new java.lang.Integer(elem)));
    }

    public virtual elmevio.htmlparser.parser.css.helpers.NodeRoute remove(int index) {
      return new NodeRoute(arr.remove(index));
    }

    /// <summary>
    /// Appends obj's elements one at a time in order, so [1, 2] concat [3] gives [1, 2, 3]. When
    /// obj is empty the loop never runs and this same instance is returned.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.helpers.NodeRoute concat(elmevio.htmlparser.parser.css.helpers.NodeRoute obj) {
      elmevio.htmlparser.parser.css.helpers.NodeRoute result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual int get(int ix) {
      return ((java.lang.Integer) arr.get(ix)).intValue();
    }

    /// <summary>
    /// Writes the elements comma separated inside brackets, e.g. "[1, 2, 3]"; an empty route gives
    /// "[]".
    /// </summary>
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
