/*
 * Wraps an ObjectArray as a list of SingleTCellRgn whose array field is readonly. Each edit (add,
 * put, insert, remove, move) wraps the array returned by the matching ObjectArray call in a new
 * SingleTCellRgns and leaves this instance's array field untouched. EMPTY and the public
 * constructor both start from ObjectArray.ZERO. Equality and hashing are delegated entirely to the
 * wrapped array.
 */
using System;
using System.Text;

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

using schema.runtime.err;

namespace elmevio.sybelia.layout.types {

public class SingleTCellRgns: ImmObject {

    /// <summary>
    /// Shared starting point that can be reused freely, because no method reassigns its array.
    /// </summary>
    public static  readonly SingleTCellRgns EMPTY = new SingleTCellRgns();
    private readonly  ObjectArray      arr;

     private SingleTCellRgns(ObjectArray arr) {
      this.arr = arr;
    }
    public SingleTCellRgns(): this(ObjectArray.ZERO) {
    }
    /// <summary>
    /// obj must not be null, since obj.arr is read directly; Equals performs the type and null
    /// check before calling this.
    /// </summary>
    public virtual  bool      eq(SingleTCellRgns obj) {
      bool result = arr.Equals(obj.arr);
      return result;
    }
    public  override  bool       Equals(Object obj) { 
      bool result =  (obj is SingleTCellRgns)&&(this.eq((SingleTCellRgns)obj));
      return result;
    }
    public virtual  int       size() {
      int result = arr.size();
      return result;
    }
    /// <summary>
    /// Null elements are rejected, so get can always cast what add, put and insert stored.
    /// </summary>
    public virtual  SingleTCellRgns add(SingleTCellRgn elem) {
      SchemaException.ensure(elem         != null);
      SingleTCellRgns result = new SingleTCellRgns(arr.@add(elem));
      return result;
    }
    public virtual  SingleTCellRgns put(int i, SingleTCellRgn elem) {
      SchemaException.ensure(elem         != null);
      SingleTCellRgns result = new SingleTCellRgns(arr.put(i, elem));
      return result;
    }
    public virtual  SingleTCellRgns insert(int pos, SingleTCellRgn elem) {
      SchemaException.ensure(elem         != null);
      SingleTCellRgns result = new SingleTCellRgns(arr.insert(pos, elem));
      return result;
    }
    public virtual  SingleTCellRgns remove(int index) {
      SingleTCellRgns result = new SingleTCellRgns(arr.remove(index));
      return result;
    }
    public virtual  SingleTCellRgns move(int oldpos, int newpos) {
      SingleTCellRgns result = new SingleTCellRgns(arr.move(oldpos, newpos));
      return result;
    }
    /// <summary>
    /// Appends obj's elements one at a time in order. For example, a list of 2 concatenated with a
    /// list of 3 gives 5, with the new three at the end. An empty obj returns this same instance.
    /// </summary>
    public virtual  SingleTCellRgns concat(SingleTCellRgns obj) {
      SingleTCellRgns res = this;
      for (int i = 0; i < obj.size(); i++) {
        res = res.add(obj.get(i));
      }
      return res;
    }
    public virtual  SingleTCellRgn get(int ix) {
      // The cast holds because only SingleTCellRgn values enter the array through the typed
      // methods.
      SingleTCellRgn result = (SingleTCellRgn)arr.get(ix);
      return result;
    }
    public virtual  int       find(SingleTCellRgn elem) {
      int result = arr.find(elem);
      return result;
    }
    public override  String     ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("[");
      for (int i = 0; i < this.size(); i++) {
        buf.Append(this.get(i));
        // The separator goes only between elements, so an empty list prints [] and one element
        // prints with no comma.
        if (i < this.size() - 1) {
          buf.Append(", ");
        }
      }
      buf.Append("]");
      return buf.ToString();
    }
    public override  int        GetHashCode() {
      int result = arr.GetHashCode();
      return result;
    }
    public virtual  object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
}
}
