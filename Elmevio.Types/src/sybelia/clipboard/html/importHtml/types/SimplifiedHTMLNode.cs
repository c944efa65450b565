/*
 * Holds an immutable ordered sequence of SimplifiedHTMLElem values on top of a schema runtime
 * ObjectArray. Every editing call wraps the array returned by the matching ObjectArray call in a
 * new node and never reassigns the receiver's field. add, put and insert reject null elements
 * through SchemaException.ensure. Equality and hashing both delegate to the wrapped array, so the
 * two stay consistent.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLNode : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty node backed by ObjectArray.ZERO; the public constructor builds a distinct
    /// instance over the same array, which eq reports as equal.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode EMPTY = new SimplifiedHTMLNode();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimplifiedHTMLNode(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimplifiedHTMLNode() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares only the wrapped arrays. obj.arr is read without a check, so pass a non-null node;
    /// Equals returns false for null because its is test fails first.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLNode obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLNode && eq((SimplifiedHTMLNode) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLNode(arr.add((object) elem));
    }

    /// <summary>
    /// No index check happens here: the limits for put, insert, remove and move are whatever
    /// ObjectArray applies.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode put(int i, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLNode(arr.put(i, (object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode insert(int pos, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLNode(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode remove(int index) {
      return new SimplifiedHTMLNode(arr.remove(index));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode move(int oldpos, int newpos) {
      return new SimplifiedHTMLNode(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one through add, so each one passes the non-null check again.
    /// For example [a, b] concat [c] gives [a, b, c], and an empty obj returns this same instance.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode concat(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode obj) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLNode result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    /// <summary>
    /// The cast holds for elements stored by add, put or insert, which accept only
    /// SimplifiedHTMLElem.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem) arr.get(ix);
    }

    public virtual int find(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLElem elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// The separator goes only between items, so two elements print as [x, y] and an empty node
    /// prints as [].
    /// </summary>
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

    /// <summary>
    /// Matches eq, which also looks only at arr, so nodes that are eq hash alike.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
