/*
 * Immutable list of strings built on an ObjectArray. Every change (add, put, insert, remove, move)
 * forwards to the matching ObjectArray operation and wraps the array it returns in a new
 * StringArray. Elements go in as Object and come back out through a cast to String. Equality and
 * hashing are delegated to the inner array, and unlike the command types no hash is cached. EMPTY
 * and the public constructor both start from ObjectArray.ZERO.
 */
namespace elmevio.logic.intf.appliers {
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System;
using System.Windows.Forms;

using schema.runtime.datatypes;

// An ImmObject type...
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StringArray : ImmObject
{
  ///----------------------------------
  /// Fields...
  ///----------------------------------
  public static readonly StringArray EMPTY = new StringArray();
  /// <summary>
  /// The only state. It is replaced, never changed, by building a new StringArray around each array
  /// that ObjectArray's operations return.
  /// </summary>
  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
    this.arr = arr;
  }

  /// <summary>
  /// Builds an empty list over ObjectArray.ZERO. This is the same content as EMPTY, but a separate
  /// instance.
  /// </summary>
  public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}

  /// For equals and cloneable
  public virtual bool eq(StringArray obj) {
    // Two lists are equal exactly when their inner arrays are equal by ObjectArray.Equals.
    bool /* primitive */ result = arr.Equals(obj.arr);
    return result;
  }

  public override bool Equals(Object obj) {
    bool /* primitive */ result = obj is StringArray && eq((StringArray)obj);
    return result;
  }

    /// Class methods...

  public virtual int size() {
    int /* primitive */ result = arr.size();
    return result;
  }

  /// <summary>
  /// Null elements are rejected, so entries added through add, put or insert are never null.
  /// </summary>
  public virtual StringArray @add(String elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    StringArray result = new StringArray(arr.@add((Object)elem));
    return result;
  }

  /// <summary>
  /// Index handling is left to ObjectArray.put. Only the element is checked here.
  /// </summary>
  public virtual StringArray put(int i, String elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    StringArray result = new StringArray(arr.put(i, (Object)elem));
    return result;
  }

  /// <summary>
  /// As with put, the position is passed through unchecked and only null elements are refused.
  /// </summary>
  public virtual StringArray insert(int pos, String elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    StringArray result = new StringArray(arr.insert(pos, (Object)elem));
    return result;
  }

  /// <summary>
  /// Returns a new list without the entry at index. Bounds handling is up to ObjectArray.remove.
  /// </summary>
  public virtual StringArray @remove(int index) {
    StringArray result = new StringArray(arr.@remove(index));
    return result;
  }

  /// <summary>
  /// Delegates the reordering to ObjectArray.move and wraps its result.
  /// </summary>
  public virtual StringArray move(int oldpos, int newpos) {
    StringArray result = new StringArray(arr.move(oldpos, newpos));
    return result;
  }

  public virtual StringArray concat(StringArray obj) {
    // Starts from this list and appends obj's elements one at a time, making a new StringArray for
    // each. Example: [a] concat [b, c] gives [a, b, c]. If obj is empty, this same instance is
    // returned.
    StringArray result = this;
    int /* primitive */ i;
    for (i= 0; i < obj.size(); i++)
      result = result.@add(obj.@get(i));

    return result;
  }

  /// Returns element of type string...
  public virtual String @get(int ix) {
    // The stored element is cast back to String, since elements are held as Object.
    String result = (String)arr.@get(ix);
    return result;
  }

  public virtual int find(String elem) {
    // The element is passed straight to ObjectArray.find with no null check, so the result is
    // whatever that method returns for the given value.
    int /* primitive */ result = arr.find((Object)elem);
    return result;
  }

  /// For printing
  public override String ToString() {
    // Elements are separated by ", " with no quotes: [a, b] prints as [a, b], and an empty list
    // prints as [].
    StringBuffer buf = new StringBuffer();
    buf . append("[");
    int /* primitive */ i;
    for (i= 0; i < size(); i++) {
      buf . append(@get(i));
      if (i < size()-1)
        buf . append(", ");

    }
    buf . append("]");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    // Taken directly from the inner array, so it agrees with eq, which also compares the inner
    // arrays.
    int /* primitive */ result = arr.GetHashCode();
    return result;
  }
  public virtual Object MemberwiseClone() {
    // The copy shares the same inner ObjectArray reference.
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
