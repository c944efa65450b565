/*
 * Wraps a schema runtime ObjectArray as a typed list of ValueParamMapping elements. Every change
 * returns a new ValueParamMappings built around the array that the matching ObjectArray method
 * returns. The arr field is readonly, so an instance keeps pointing at the same array for its
 * whole life. add, put and insert turn away null elements through SchemaException.ensure before
 * touching the array. Equality, hashing and size all come straight from arr.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueParamMappings : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting point over ObjectArray.ZERO, the same content the public no-argument
    /// constructor gives; lists are usually grown from here with add.
    /// </summary>
    public static readonly elmevio.reportschema.ValueParamMappings EMPTY = new ValueParamMappings();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ValueParamMappings(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ValueParamMappings() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Expects a non-null argument, since obj.arr is read at once; Equals does the null and type
    /// filtering before calling here.
    /// </summary>
    public virtual bool eq(ValueParamMappings obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ValueParamMappings && eq((ValueParamMappings) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.ValueParamMappings add(elmevio.reportschema.ValueParamMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ValueParamMappings(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.ValueParamMappings put(int i, elmevio.reportschema.ValueParamMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ValueParamMappings(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.ValueParamMappings insert(int pos, elmevio.reportschema.ValueParamMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ValueParamMappings(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.ValueParamMappings remove(int index) {
      return new ValueParamMappings(arr.remove(index));
    }

    public virtual elmevio.reportschema.ValueParamMappings move(int oldpos, int newpos) {
      return new ValueParamMappings(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one through add, so each passes the null check again and order
    /// is kept, e.g. [a, b].concat([c]) gives [a, b, c]; when obj is empty the loop never runs and
    /// this very instance comes back.
    /// </summary>
    public virtual elmevio.reportschema.ValueParamMappings concat(elmevio.reportschema.ValueParamMappings obj) {
      elmevio.reportschema.ValueParamMappings result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.ValueParamMapping get(int ix) {
      return (elmevio.reportschema.ValueParamMapping) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.ValueParamMapping elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Joins the elements' own text with ", " inside brackets, e.g. "[x, y]"; an empty list prints
    /// "[]".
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
