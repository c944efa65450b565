/*
 * Immutable command value carrying a width and a height as plain ints. create and the setters
 * perform no range test and always build a new instance, copying the other dimension from the
 * receiver. Equality is a direct int comparison of both values. The hash code XORs each value plus
 * an offset into a seed and caches the result.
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
public class SetViewSizeAppCmd : ImmObject
{
  /// <summary>
  /// Per-class seed that both dimensions are mixed into.
  /// </summary>
  private const int TYPE_HASH = -1442867167;
  /// <summary>
  /// Lazy hash cache, where 0 means "not computed".
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly int width;
  private readonly int height;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetViewSizeAppCmd(int width, int height) {
    hash = 0;
    this.width = width;
    this.height = height;
  }

  public static SetViewSizeAppCmd create(int width, int height) {
    // No range check applies to width or height. Zero and negative values are stored exactly as
    // given.
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeAppCmd ret = new SetViewSizeAppCmd(width, height);
    return ret;
  }

  public virtual int getWidth() {
    int /* primitive */ result = width;
    return result;
  }

  public virtual int getHeight() {
    int /* primitive */ result = height;
    return result;
  }

  /// <summary>
  /// Returns a new command with the given width and the current height. The receiver is unchanged.
  /// </summary>
  public virtual SetViewSizeAppCmd setWidth(int width) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeAppCmd result = new SetViewSizeAppCmd(width, height);
    return result;
  }

  /// <summary>
  /// Returns a new command with the current width and the given height.
  /// </summary>
  public virtual SetViewSizeAppCmd setHeight(int height) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeAppCmd result = new SetViewSizeAppCmd(width, height);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ result = obj is SetViewSizeAppCmd && eq((SetViewSizeAppCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetViewSizeAppCmd obj) {
    // Null gives false and the same reference gives true. Otherwise width is compared, and height
    // only if the widths match.
    bool /* primitive */ result;
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqWidth(this, obj) && eqHeight(this, obj);

    return result;
  }

  private static bool eqWidth(SetViewSizeAppCmd o1, SetViewSizeAppCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    // Plain int comparison, so 0 matches only 0.
    bool /* primitive */ result = (left= o1.getWidth()) == (right= o2.getWidth());
    return result;
  }

  private static bool eqHeight(SetViewSizeAppCmd o1, SetViewSizeAppCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    bool /* primitive */ result = (left= o1.getHeight()) == (right= o2.getHeight());
    return result;
  }

  /// For printing
  public override String ToString() {
    // Example: width 800 and height 600 print as {width=800, height=600}.
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("width=");
    buf . append(getWidth());
    buf . append(", ");
    buf . append("height=");
    buf . append(getHeight());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    // Example: width 800 and height 600 give TYPE_HASH ^ (800 + -1592165770) ^ (600 + 1749473911).
    // The additions wrap on overflow in the default unchecked context.
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= width + -1592165770;
      h ^= height + 1749473911;
      // A 0 result is stored as TYPE_HASH so it is not read back as "not computed".
      hash = h != 0? h: TYPE_HASH;
    }
    result = hash;
    return result;
  }
  public virtual Object MemberwiseClone() {
    // The base copy keeps the cached hash, which still matches because width and height are
    // unchanged.
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
