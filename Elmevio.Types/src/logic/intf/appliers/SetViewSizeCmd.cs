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
  /// Command carrying a view size as w and h. Any int is accepted, because the ensure(true) checks
  /// never throw.
  /// </summary>
  private const int TYPE_HASH = -1318048398;
  /// <summary>
  /// Lazily cached hash, where 0 means not computed. It stays valid because w and h are readonly.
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
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeCmd ret = new SetViewSizeCmd(w, h);
    return ret;
  }

  public virtual int getW() {
    int /* primitive */ __r2 = w;
    return __r2;
  }

  public virtual int getH() {
    int /* primitive */ __r3 = h;
    return __r3;
  }

  /// <summary>
  /// Keeps the current h; only w is replaced.
  /// </summary>
  public virtual SetViewSizeCmd setW(int w) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeCmd __r4 = new SetViewSizeCmd(w, h);
    return __r4;
  }

  public virtual SetViewSizeCmd setH(int h) {
    schema.runtime.err.SchemaException.ensure(true);
    SetViewSizeCmd __r5 = new SetViewSizeCmd(w, h);
    return __r5;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    bool /* primitive */ __r6 = obj is SetViewSizeCmd && eq((SetViewSizeCmd)obj);
    return __r6;
  }

  /// For equals and cloneable
  public virtual bool eq(SetViewSizeCmd obj) {
    bool /* primitive */ __r7;
    if (obj == null) {
      __r7 = false;
    } else if (this == (Object)obj) {
      __r7 = true;
    } else
      __r7 = eqW(this, obj) && eqH(this, obj);

    return __r7;
  }

  private static bool eqW(SetViewSizeCmd o1, SetViewSizeCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    // A plain int comparison. The writes to left and right do not change the result.
    bool /* primitive */ __r8 = (left= o1.getW()) == (right= o2.getW());
    return __r8;
  }

  private static bool eqH(SetViewSizeCmd o1, SetViewSizeCmd o2) {
    int /* primitive */ left;
    int /* primitive */ right;
    bool /* primitive */ __r9 = (left= o1.getH()) == (right= o2.getH());
    return __r9;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("w=");
    // Prints as "{w=800, h=600}" for w 800 and h 600.
    buf . append(getW());
    buf . append(", ");
    buf . append("h=");
    buf . append(getH());
    buf . append("}");
    String __r11 = buf . ToString();
    return __r11;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ __r12;
    if (hash == 0) {
      // The local is named hc because h is a field. A local named h would hide it, and the
      // next-but-one line would then read the local instead of the height.
      int /* primitive */ hc = TYPE_HASH;
      hc ^= w + -874699481;
      hc ^= h + -874699496;
      // A result of 0 is stored as TYPE_HASH, so the cache keeps a non-zero value and the
      // computation is not repeated.
      hash = hc != 0? hc: TYPE_HASH;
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
