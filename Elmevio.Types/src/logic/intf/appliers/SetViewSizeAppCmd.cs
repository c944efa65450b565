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
  /// Command carrying a view width and height. Any int is accepted, including 0 and negative
  /// values, because the ensure(true) checks never throw.
  /// </summary>
  private const int TYPE_HASH = -1442867167;
  /// <summary>
  /// Lazily cached hash, where 0 means not computed. It is valid because width and height are
  /// readonly.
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
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeAppCmd ret = new SetViewSizeAppCmd(width, height);
    return ret;
  }

  public virtual int getWidth() {
    int /* primitive */ __r2 = width;
    return __r2;
  }

  public virtual int getHeight() {
    int /* primitive */ __r3 = height;
    return __r3;
  }

  /// <summary>
  /// Keeps the current height; only the width is replaced.
  /// </summary>
  public virtual SetViewSizeAppCmd setWidth(int width) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeAppCmd __r4 = new SetViewSizeAppCmd(width, height);
    return __r4;
  }

  public virtual SetViewSizeAppCmd setHeight(int height) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeAppCmd __r5 = new SetViewSizeAppCmd(width, height);
    return __r5;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ __r6 = obj is SetViewSizeAppCmd && eq((SetViewSizeAppCmd)obj);
    return __r6;
  }

  /// For equals and cloneable
  public virtual bool eq(SetViewSizeAppCmd obj) {
    bool /* primitive */ __r7;
    if (obj == null) {
      __r7 = false;
    } else if (this == (Object)obj) {
      __r7 = true;
    } else
      __r7 = eqWidth(this, obj) && eqHeight(this, obj);

    return __r7;
  }

  private static bool eqWidth(SetViewSizeAppCmd o1, SetViewSizeAppCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    // A plain int comparison. Storing into left and right has no effect on the result.
    bool /* primitive */ __r8 = (left= o1.getWidth()) == (right= o2.getWidth());
    return __r8;
  }

  private static bool eqHeight(SetViewSizeAppCmd o1, SetViewSizeAppCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    bool /* primitive */ __r9 = (left= o1.getHeight()) == (right= o2.getHeight());
    return __r9;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("width=");
    // The ints print as decimals, for example "{width=800, height=600}".
    buf . append(getWidth());
    buf . append(", ");
    buf . append("height=");
    buf . append(getHeight());
    buf . append("}");
    String __r11 = buf . ToString();
    return __r11;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ __r12;
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      // The additions wrap around on overflow in an unchecked context. For example, width =
      // int.MaxValue still gives a defined hash.
      h ^= width + -1592165770;
      h ^= height + 1749473911;
      // If the XOR comes out as 0, TYPE_HASH is stored instead. The cache therefore never holds
      // its marker, and equal sizes still hash alike.
      hash = h != 0? h: TYPE_HASH;
    }
    __r12 = hash;
    return __r12;
  }
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object __r13 = base.MemberwiseClone();
    return __r13;
  }
}

} // End namespace
