/*
 * Keeps an ordered list of Rule values in an ObjectArray. add grows it by returning a new
 * StyleSheet, so no method here reassigns an existing instance's array field. Equality and hashing
 * are handed to the array, and ToString lists the rules in index order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleSheet : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty sheet, built on ObjectArray.ZERO, the same starting array the public
    /// constructor uses.
    /// </summary>
    public static readonly elmevio.htmlparser.parser.css.intf.types.StyleSheet EMPTY = new StyleSheet();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StyleSheet(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StyleSheet() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(StyleSheet obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StyleSheet && eq((StyleSheet) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.StyleSheet add(elmevio.htmlparser.parser.css.intf.types.Rule elem) {
      // A null rule is rejected here, so every element that get returns was checked as non-null
      // when it was added.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StyleSheet(arr.add((object) elem));
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Rule get(int ix) {
      return (elmevio.htmlparser.parser.css.intf.types.Rule) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is written only when another element follows. Two rules print as "[r0, r1]"
      // and an empty sheet prints "[]".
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
