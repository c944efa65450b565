/*
 * Holds an immutable, ordered list whose entries are themselves RSContentLinks lists, so one value
 * nests content links two levels deep. Each change returns a new RSContentLinksPath built around
 * the ObjectArray result. Unlike RSContentLinks, it is not a SchemaTraverser, has no SCHEMA field,
 * and offers no builder or traverser.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentLinksPath : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty value, backed by ObjectArray.ZERO just like the public constructor.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSContentLinksPath EMPTY = new RSContentLinksPath();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSContentLinksPath(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSContentLinksPath() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to the backing array's Equals, and GetHashCode likewise comes from the array; obj
    /// must not be null.
    /// </summary>
    public virtual bool eq(RSContentLinksPath obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSContentLinksPath && eq((RSContentLinksPath) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null sublists are refused by SchemaException.ensure here and in put and insert.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContentLinksPath add(elmevio.reportschema.document.RSContentLinks elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentLinksPath(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentLinksPath put(int i, elmevio.reportschema.document.RSContentLinks elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentLinksPath(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentLinksPath insert(int pos, elmevio.reportschema.document.RSContentLinks elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentLinksPath(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentLinksPath remove(int index) {
      return new RSContentLinksPath(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSContentLinksPath move(int oldpos, int newpos) {
      return new RSContentLinksPath(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's sublists in order through add, so each passes the null check; an empty obj
    /// yields the receiver itself.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContentLinksPath concat(elmevio.reportschema.document.RSContentLinksPath obj) {
      elmevio.reportschema.document.RSContentLinksPath result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSContentLinks get(int ix) {
      return (elmevio.reportschema.document.RSContentLinks) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSContentLinks elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Each sublist prints through its own ToString, so a path holding [a] and [b, c] gives nested
    /// brackets like "[[a], [b, c]]".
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
