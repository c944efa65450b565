/*
 * Wraps an ObjectArray as an immutable list of ContentModifierData. Each change method returns a
 * new wrapper around what the ObjectArray operation returns and leaves this wrapper as it was.
 * add, put and insert check the element for non-null first. Equality and hashing both delegate to
 * the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ContentModifierDataArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, built by the public constructor, which wraps ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.reportschema.document.ContentModifierDataArray EMPTY = new ContentModifierDataArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private, so callers start from EMPTY or the no-argument constructor and grow the list only
    /// through the typed methods.
    /// </summary>
    private ContentModifierDataArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ContentModifierDataArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// obj must not be null, because its arr is read directly. Equals avoids that case through its
    /// type test.
    /// </summary>
    public virtual bool eq(ContentModifierDataArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ContentModifierDataArray && eq((ContentModifierDataArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Elements enter only through add, put and insert, and each takes a ContentModifierData, so
    /// the cast in get matches what was stored.
    /// </summary>
    public virtual elmevio.reportschema.document.ContentModifierDataArray add(elmevio.reportschema.document.ContentModifierData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ContentModifierDataArray(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArray put(int i, elmevio.reportschema.document.ContentModifierData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ContentModifierDataArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArray insert(int pos, elmevio.reportschema.document.ContentModifierData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ContentModifierDataArray(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArray remove(int index) {
      return new ContentModifierDataArray(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArray move(int oldpos, int newpos) {
      return new ContentModifierDataArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements in order, one add at a time, each creating a new wrapper. For
    /// example, [a] concat [b, c] gives [a, b, c], and concat with an empty list returns this same
    /// instance. obj must not be null.
    /// </summary>
    public virtual elmevio.reportschema.document.ContentModifierDataArray concat(elmevio.reportschema.document.ContentModifierDataArray obj) {
      elmevio.reportschema.document.ContentModifierDataArray result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.ContentModifierData get(int ix) {
      return (elmevio.reportschema.document.ContentModifierData) arr.get(ix);
    }

    /// <summary>
    /// Delegates the search to arr, so the index it returns follows ObjectArray's own rules.
    /// </summary>
    public virtual int find(elmevio.reportschema.document.ContentModifierData elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // The separator is skipped after the last element, so three elements print as [x, y, z]
        // and an empty list as [].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses the wrapped array's hash, matching eq, which also compares only arr.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
