/*
 * Immutable command value holding two ints, w and h. create and the setters accept any int values
 * and return a new instance, copying the other value from the receiver. Equality compares both
 * values directly. The hash code mixes both values into a per-class seed, is computed once, and is
 * cached in hash.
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
public class SetViewSizeCmd : ImmObject
{
  /// <summary>
  /// Per-class seed, different from the other commands' seeds, that w and h are XORed into.
  /// </summary>
  private const int TYPE_HASH = -1318048398;
  /// <summary>
  /// Cache for GetHashCode, where 0 means "not computed".
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly int w;
  private readonly int h;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetViewSizeCmd(int w, int h) {
    hash = 0;
    this.w = w;
    this.h = h;
  }

  public static SetViewSizeCmd create(int w, int h) {
    // Any int is accepted for w and h, including zero and negative values.
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeCmd ret = new SetViewSizeCmd(w, h);
    return ret;
  }

  public virtual int getW() {
    int /* primitive */ result = w;
    return result;
  }

  public virtual int getH() {
    int /* primitive */ result = h;
    return result;
  }

  /// <summary>
  /// Returns a new command with the given w and the current h. The receiver is unchanged.
  /// </summary>
  public virtual SetViewSizeCmd setW(int w) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeCmd result = new SetViewSizeCmd(w, h);
    return result;
  }

  /// <summary>
  /// Returns a new command with the current w and the given h.
  /// </summary>
  public virtual SetViewSizeCmd setH(int h) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeCmd result = new SetViewSizeCmd(w, h);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ result = obj is SetViewSizeCmd && eq((SetViewSizeCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetViewSizeCmd obj) {
    // After the null and identity checks, w is compared first and h only if the w values are
    // equal.
    bool /* primitive */ result;
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqW(this, obj) && eqH(this, obj);

    return result;
  }

  private static bool eqW(SetViewSizeCmd o1, SetViewSizeCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    bool /* primitive */ result = (left= o1.getW()) == (right= o2.getW());
    return result;
  }

  private static bool eqH(SetViewSizeCmd o1, SetViewSizeCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    bool /* primitive */ result = (left= o1.getH()) == (right= o2.getH());
    return result;
  }

  /// For printing
  public override String ToString() {
    // Example: w 640 and h 480 print as {w=640, h=480}.
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("w=");
    buf . append(getW());
    buf . append(", ");
    buf . append("h=");
    buf . append(getH());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    if (hash == 0) {
      // The local is named hc because h already names a field. Using h here would hide that field,
      // and the mix below would then refer to the local instead of the stored height.
      int /* primitive */ hc = TYPE_HASH;
      // Example: w 640 and h 480 give TYPE_HASH ^ (640 + -874699481) ^ (480 + -874699496). The two
      // offsets differ by 15.
      hc ^= w + -874699481;
      hc ^= h + -874699496;
      // An exact 0 is replaced by TYPE_HASH so the zero marker in hash keeps its meaning.
      hash = hc != 0? hc: TYPE_HASH;
    }
    result = hash;
    return result;
  }
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
