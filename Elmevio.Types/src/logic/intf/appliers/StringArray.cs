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
  /// Every operation builds a new StringArray around the ObjectArray that the call returns, and
  /// leaves this one unchanged.
  /// </summary>
  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
    this.arr = arr;
  }

  public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}

  /// For equals and cloneable
  public virtual bool eq(StringArray obj) {
    // obj must not be null, because its arr is read directly. Equality is delegated entirely to
    // ObjectArray.
    bool /* primitive */ __r2 = arr.Equals(obj.arr);
    return __r2;
  }

  public override bool Equals(Object obj) {
    bool /* primitive */ __r3 = obj is StringArray && eq((StringArray)obj);
    return __r3;
  }

    /// Class methods...

  public virtual int size() {
    int /* primitive */ __r4 = arr.size();
    return __r4;
  }

  /// <summary>
  /// Null elements are rejected by add, put and insert. Elements stored through these methods are
  /// therefore strings, which the cast in get relies on.
  /// </summary>
  public virtual StringArray @add(String elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    StringArray __r5 = new StringArray(arr.@add((Object)elem));
    return __r5;
  }

  public virtual StringArray put(int i, String elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    StringArray __r6 = new StringArray(arr.put(i, (Object)elem));
    return __r6;
  }

  public virtual StringArray insert(int pos, String elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    StringArray __r7 = new StringArray(arr.insert(pos, (Object)elem));
    return __r7;
  }

  public virtual StringArray @remove(int index) {
    StringArray __r8 = new StringArray(arr.@remove(index));
    return __r8;
  }

  public virtual StringArray move(int oldpos, int newpos) {
    StringArray __r9 = new StringArray(arr.move(oldpos, newpos));
    return __r9;
  }

  /// <summary>
  /// Appends obj's elements one at a time, for example ["a"] concat ["b", "c"] gives ["a", "b",
  /// "c"]. If obj is empty, this same instance is returned.
  /// </summary>
  public virtual StringArray concat(StringArray obj) {
    StringArray curr10 = this;
    int /* primitive */ i11;
    for (i11= 0; i11 < obj.size(); i11++)
      curr10 = curr10.@add(obj.@get(i11));

    StringArray __r12 = curr10;
    return __r12;
  }

  /// Returns element of type string...
  public virtual String @get(int ix) {
    String tmp13 = (String)arr.@get(ix);
    String __r14 = tmp13;
    return __r14;
  }

  public virtual int find(String elem) {
    int /* primitive */ __r15 = arr.find((Object)elem);
    return __r15;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("[");
    int /* primitive */ i17;
    // Separators go only between elements: ["a", "b"] prints as "[a, b]" and an empty array prints
    // as "[]".
    for (i17= 0; i17 < size(); i17++) {
      buf . append(@get(i17));
      if (i17 < size()-1)
        buf . append(", ");

    }
    buf . append("]");
    String __r18 = buf . ToString();
    return __r18;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    // Delegates to ObjectArray so that the hash agrees with Equals, which delegates the same way.
    int /* primitive */ __r19 = arr.GetHashCode();
    return __r19;
  }
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object __r20 = base.MemberwiseClone();
    return __r20;
  }
}

} // End namespace
