/*
 * Wraps an ObjectArray of ContentModifierDataArray elements behind a typed interface with a
 * read-only field. Each editing method (add, put, insert, remove, move) calls the matching
 * ObjectArray operation and wraps the array it returns in a new instance, so the receiver keeps
 * its own array reference. Element checks happen here, before the call: add, put and insert reject
 * null elements through SchemaException.ensure. concat is built on add, and ToString on size and
 * get.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ContentModifierDataArrays : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance built on ObjectArray.ZERO. The public constructor gives an equal
    /// value, since eq compares the underlying arrays.
    /// </summary>
    public static readonly elmevio.reportschema.document.ContentModifierDataArrays EMPTY = new ContentModifierDataArrays();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ContentModifierDataArrays(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ContentModifierDataArrays() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality and hashing both defer to the wrapped ObjectArray, so two wrappers are equal
    /// exactly when their arrays are.
    /// </summary>
    public virtual bool eq(ContentModifierDataArrays obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ContentModifierDataArrays && eq((ContentModifierDataArrays) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArrays add(elmevio.reportschema.document.ContentModifierDataArray elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ContentModifierDataArrays(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArrays put(int i, elmevio.reportschema.document.ContentModifierDataArray elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ContentModifierDataArrays(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArrays insert(int pos, elmevio.reportschema.document.ContentModifierDataArray elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ContentModifierDataArrays(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArrays remove(int index) {
      return new ContentModifierDataArrays(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArrays move(int oldpos, int newpos) {
      return new ContentModifierDataArrays(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, which keeps their order and applies the
    /// null check to each; an empty obj returns this unchanged. For [a] concat [b, c], result goes
    /// [a] -&gt; [a, b] -&gt; [a, b, c].
    /// </summary>
    public virtual elmevio.reportschema.document.ContentModifierDataArrays concat(elmevio.reportschema.document.ContentModifierDataArrays obj) {
      elmevio.reportschema.document.ContentModifierDataArrays result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.ContentModifierDataArray get(int ix) {
      return (elmevio.reportschema.document.ContentModifierDataArray) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.ContentModifierDataArray elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Renders each element with its own ToString, comma-separated inside brackets: two elements
    /// give "[x, y]" and none give "[]".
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
