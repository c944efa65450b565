/*
 * Immutable-style list of Serie elements, backed by a schema runtime ObjectArray. Every editing
 * method returns a new Series wrapping whatever the corresponding ObjectArray call returns.
 * Elements added through add, put or insert are checked as non-null first. Equality and hashing
 * are handed to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Series : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, built on ObjectArray.ZERO just as the public no-argument constructor is.
    /// </summary>
    public static readonly elmevio.reportschema.document.Series EMPTY = new Series();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Series(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Series() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Reads obj.arr directly, so obj must not be null. Equals guards against that with its type
    /// test before calling here.
    /// </summary>
    public virtual bool eq(Series obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Series && eq((Series) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null element, then wraps the array that arr.add returns in a fresh Series. Callers
    /// must keep the returned value, because the receiver is not reassigned.
    /// </summary>
    public virtual elmevio.reportschema.document.Series add(elmevio.reportschema.document.Serie elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Series(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.Series put(int i, elmevio.reportschema.document.Serie elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Series(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.Series insert(int pos, elmevio.reportschema.document.Serie elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Series(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.Series remove(int index) {
      return new Series(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.Series move(int oldpos, int newpos) {
      return new Series(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one through add, so each goes through the same null check and
    /// keeps its order. For example, [a, b].concat([c]) gives [a, b, c]. An empty obj returns this
    /// same instance. Passing this as obj doubles the list, because obj itself is never replaced
    /// during the loop.
    /// </summary>
    public virtual elmevio.reportschema.document.Series concat(elmevio.reportschema.document.Series obj) {
      elmevio.reportschema.document.Series result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.Serie get(int ix) {
      return (elmevio.reportschema.document.Serie) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.Serie elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Joins the elements' text with ", " inside brackets. An empty list prints as [].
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

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
