/*
 * An immutable object array built on a persistent array. Each change returns a new ObjectArray
 * wrapping the version that PersistentArray returns, and the arr field of an existing instance is
 * never reassigned. move and find are composed from get, remove and insert. Equality compares size
 * and then each element in order.
 */
using System;

using zalvoza.ocean.adt;
using zalvoza.ocean.common;


namespace zalvoza.ocean.datatypes {

  public sealed class ObjectArray {

    /// <summary>
    /// Empty array used as the starting point for fromJavaArray.
    /// </summary>
    public static readonly ObjectArray ZERO = new ObjectArray();

    PersistentArray arr;

    private ObjectArray() {
      arr = new PersistentArray();
    }

    private ObjectArray(PersistentArray arr) {
      this.arr = arr;
    }

    public ObjectArray asArray() {
      return this;
    }

    public static ObjectArray fromJavaArray(object arr) {
      ObjectArray u = ZERO;
      // Reflection reads any array type and appends elements in source order.
      for (int i = 0, e = global::java.lang.reflect.Array.getLength(arr); i < e; i++) {
        u = u.add(global::java.lang.reflect.Array.get(arr, i));
      }

      return u;
    }

    public int size() {
      return arr.size();
    }

    public object get(int i) {
      // The range is checked before delegating, so an out-of-range index fails here.
      OceanException.ensure(i >= 0 && i < size());
      return arr.get(i);
    }

    public ObjectArray put(int i, object v) {
      return new ObjectArray(arr.set(i, v));
    }

    public ObjectArray add(object o) {
      // Appending is an insert at the current size.
      return new ObjectArray(arr.insert(size(), o));
    }

    public ObjectArray insert(int pos, object o) {
      return new ObjectArray(arr.insert(pos, o));
    }

    public ObjectArray remove(int index) {
      return new ObjectArray(arr.remove(index));
    }

    public ObjectArray move(int oldpos, int newpos) {
      // Removing oldpos first shifts later elements down by one, so a forward target is reduced to
      // compensate; the element ends up just before the one originally at newpos. For [a, b, c,
      // d], move(0, 3) uses 2 and gives [b, c, a, d], and move(0, 4) gives [b, c, d, a].
      if (newpos > oldpos) {
        newpos -= 1;
      }

      object o = get(oldpos);
      return remove(oldpos).insert(newpos, o);
    }

    public int find(object o) {
      // Returns the first index whose element equals o, or -1; o must not be null, since its
      // Equals is called.
      for (int i = 0; i < size(); i++) {
        if (o.Equals(get(i))) {
          return i;
        }
      }

      return -1;
    }

    /**
    Returns true if this object ObjectArray has the same amount of
    elements as obj which is set as parameter and all the elements are equal.
    */
    public override bool Equals(object obj) {
      return obj == (object) this || (obj is ObjectArray
        && ((ObjectArray) obj).size() == size() && equalsAllElem((ObjectArray) obj));
    }

    /**
    Returns true if this object array and the parameter arr have all the same
    elements.
    */
    bool equalsAllElem(ObjectArray arr) {
      // Equals has already matched the sizes, so both arrays are read over the same range.
      for (int i = 0, len = size(); i < len; i++) {
        if (!arr.get(i).Equals(get(i))) {
          return false;
        }
      }

      return true;
    }
  }
}
