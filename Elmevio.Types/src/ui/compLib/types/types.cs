using System;

namespace elmevio.ui.compLib.types
{

/// <summary>
/// A data structure capturing an axis-aligned rectangle.
/// </summary>
public class Rect : schema.runtime.datatypes.ImmObject
{
  private static readonly int TYPE_HASH = 2543108;
  private int hash;
  
  private readonly int x;
  
  private readonly int y;
  
  private readonly int w;
  
  private readonly int h;
  
  /// <summary>
  /// hash starts at 0, which GetHashCode reads as not yet computed.
  /// </summary>
  private Rect(int x, int y, int w, int h)
  {
    hash = 0;
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
  }

  public static Rect create(int x, int y, int w, int h)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    Rect ret_0;
    ret_0 = new Rect(x, y, w, h);
    return ret_0;
  }

  public virtual int getX()
  {
    int ret_0;
    ret_0 = x;
    return ret_0;
  }

  public virtual int getY()
  {
    int ret_0;
    ret_0 = y;
    return ret_0;
  }

  public virtual int getW()
  {
    int ret_0;
    ret_0 = w;
    return ret_0;
  }

  public virtual int getH()
  {
    int ret_0;
    ret_0 = h;
    return ret_0;
  }

  /// <summary>
  /// Returns a new Rect with x replaced and leaves the receiver unchanged. The other setters follow
  /// the same rule.
  /// </summary>
  public virtual Rect setX(int x)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect ret_0;
    ret_0 = new Rect(x, y, w, h);
    return ret_0;
  }

  public virtual Rect setY(int y)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect ret_0;
    ret_0 = new Rect(x, y, w, h);
    return ret_0;
  }

  public virtual Rect setW(int w)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect ret_0;
    ret_0 = new Rect(x, y, w, h);
    return ret_0;
  }

  public virtual Rect setH(int h)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect ret_0;
    ret_0 = new Rect(x, y, w, h);
    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    // The type test makes Equals return false for null or any non-Rect before eq is reached.
    if (!(obj is Rect) || !eq((Rect) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual bool eq(Rect obj)
  {
    bool ret_0;
    if (obj == null)
    {
      {
        ret_0 = false;
      }
    }
    else
    {
      // The same instance is equal without comparing any fields.
      if (this == obj)
      {
        ret_0 = true;
      }
      else
      {
        int tmp_0;
        // The first differing field ends the comparison.
        if (!eqX(this, obj) || !eqY(this, obj) || !eqW(this, obj) || !eqH(this, obj))
        {
          {
            tmp_0 = 0;
          }
        }
        else
        {
          {
            tmp_0 = 1;
          }
        }

        ret_0 = tmp_0 != 0;
      }
    }

    return ret_0;
  }

  private static bool eqX(Rect o1, Rect o2)
  {
    int a = o1.getX();
    int b = o2.getX();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqY(Rect o1, Rect o2)
  {
    int a = o1.getY();
    int b = o2.getY();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqW(Rect o1, Rect o2)
  {
    int a = o1.getW();
    int b = o2.getW();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqH(Rect o1, Rect o2)
  {
    int a = o1.getH();
    int b = o2.getH();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  /// <summary>
  /// Produces, for example, "{x=1, y=2, w=3, h=4}".
  /// </summary>
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("x=");
    buf.append(getX());
    buf.append(", ");
    buf.append("y=");
    buf.append(getY());
    buf.append(", ");
    buf.append("w=");
    buf.append(getW());
    buf.append(", ");
    buf.append("h=");
    buf.append(getH());
    buf.append("}");
    string ret_0;
    ret_0 = buf.ToString();
    return ret_0;
  }

  public override int GetHashCode()
  {
    int ret_0;
    // 0 means the hash is not yet computed. Two threads may both compute it, but they store the
    // same value, since it depends only on readonly fields.
    if (hash == 0)
    {
      {
        int tmp_0;
        tmp_0 = TYPE_HASH;
        tmp_0 = tmp_0 ^ (x + (-874699480));
        tmp_0 = tmp_0 ^ (y + (-874699479));
        tmp_0 = tmp_0 ^ (w + (-874699481));
        tmp_0 = tmp_0 ^ (h + (-874699496));
        // A computed 0 is replaced by TYPE_HASH, because storing 0 would leave the hash marked as
        // not computed and every call would work it out again. The other types keep the same rule.
        hash = tmp_0 != 0 ? tmp_0 : TYPE_HASH;
      }
    }

    ret_0 = hash;
    return ret_0;
  }

  /// <summary>
  /// Makes a shallow copy. The cached hash is copied with the fields it was computed from, so it
  /// stays valid.
  /// </summary>
  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



/// <summary>
/// r: 0-255, g: 0-255, b: 0-255
/// </summary>
public class RGB : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// RGB and RGBColor use the same per-field hash constants but different TYPE_HASH values, so
  /// equal components hash differently across the two types. Equals also tells them apart by type.
  /// </summary>
  private static readonly int TYPE_HASH = 81069;
  private int hash;
  
  private readonly int r;
  
  private readonly int g;
  
  private readonly int b;
  
  private RGB(int r, int g, int b)
  {
    hash = 0;
    this.r = r;
    this.g = g;
    this.b = b;
  }

  public static RGB create(int r, int g, int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    RGB ret_0;
    ret_0 = new RGB(r, g, b);
    return ret_0;
  }

  public virtual int getR()
  {
    int ret_0;
    ret_0 = r;
    return ret_0;
  }

  public virtual int getG()
  {
    int ret_0;
    ret_0 = g;
    return ret_0;
  }

  public virtual int getB()
  {
    int ret_0;
    ret_0 = b;
    return ret_0;
  }

  public virtual RGB setR(int r)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGB ret_0;
    ret_0 = new RGB(r, g, b);
    return ret_0;
  }

  public virtual RGB setG(int g)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGB ret_0;
    ret_0 = new RGB(r, g, b);
    return ret_0;
  }

  public virtual RGB setB(int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGB ret_0;
    ret_0 = new RGB(r, g, b);
    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    if (!(obj is RGB) || !eq((RGB) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual bool eq(RGB obj)
  {
    bool ret_0;
    if (obj == null)
    {
      {
        ret_0 = false;
      }
    }
    else
    {
      if (this == obj)
      {
        ret_0 = true;
      }
      else
      {
        int tmp_0;
        if (!eqR(this, obj) || !eqG(this, obj) || !eqB(this, obj))
        {
          {
            tmp_0 = 0;
          }
        }
        else
        {
          {
            tmp_0 = 1;
          }
        }

        ret_0 = tmp_0 != 0;
      }
    }

    return ret_0;
  }

  private static bool eqR(RGB o1, RGB o2)
  {
    int a = o1.getR();
    int b = o2.getR();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqG(RGB o1, RGB o2)
  {
    int a = o1.getG();
    int b = o2.getG();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqB(RGB o1, RGB o2)
  {
    int a = o1.getB();
    int b = o2.getB();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("r=");
    buf.append(getR());
    buf.append(", ");
    buf.append("g=");
    buf.append(getG());
    buf.append(", ");
    buf.append("b=");
    buf.append(getB());
    buf.append("}");
    string ret_0;
    ret_0 = buf.ToString();
    return ret_0;
  }

  public override int GetHashCode()
  {
    int ret_0;
    if (hash == 0)
    {
      {
        int tmp_0;
        tmp_0 = TYPE_HASH;
        tmp_0 = tmp_0 ^ (r + (-874699486));
        tmp_0 = tmp_0 ^ (g + (-874699497));
        tmp_0 = tmp_0 ^ (b + (-874699502));
        hash = tmp_0 != 0 ? tmp_0 : TYPE_HASH;
      }
    }

    ret_0 = hash;
    return ret_0;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



/// <summary>
/// r: 0-255, g: 0-255, b: 0-255, a: 0-255
/// </summary>
public class RGBAColor : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// r, g and b hash with the same constants as RGBColor, and a is folded in as a fourth term.
  /// </summary>
  private static readonly int TYPE_HASH = 1669957263;
  private int hash;
  
  private readonly int r;
  
  private readonly int g;
  
  private readonly int b;
  
  private readonly int a;
  
  private RGBAColor(int r, int g, int b, int a)
  {
    hash = 0;
    this.r = r;
    this.g = g;
    this.b = b;
    this.a = a;
  }

  public static RGBAColor create(int r, int g, int b, int a)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor ret_0;
    ret_0 = new RGBAColor(r, g, b, a);
    return ret_0;
  }

  public virtual int getR()
  {
    int ret_0;
    ret_0 = r;
    return ret_0;
  }

  public virtual int getG()
  {
    int ret_0;
    ret_0 = g;
    return ret_0;
  }

  public virtual int getB()
  {
    int ret_0;
    ret_0 = b;
    return ret_0;
  }

  public virtual int getA()
  {
    int ret_0;
    ret_0 = a;
    return ret_0;
  }

  public virtual RGBAColor setR(int r)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor ret_0;
    ret_0 = new RGBAColor(r, g, b, a);
    return ret_0;
  }

  public virtual RGBAColor setG(int g)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor ret_0;
    ret_0 = new RGBAColor(r, g, b, a);
    return ret_0;
  }

  public virtual RGBAColor setB(int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor ret_0;
    ret_0 = new RGBAColor(r, g, b, a);
    return ret_0;
  }

  public virtual RGBAColor setA(int a)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor ret_0;
    ret_0 = new RGBAColor(r, g, b, a);
    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    if (!(obj is RGBAColor) || !eq((RGBAColor) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual bool eq(RGBAColor obj)
  {
    bool ret_0;
    if (obj == null)
    {
      {
        ret_0 = false;
      }
    }
    else
    {
      if (this == obj)
      {
        ret_0 = true;
      }
      else
      {
        int tmp_0;
        if (!eqR(this, obj) || !eqG(this, obj) || !eqB(this, obj) || !eqA(this, obj))
        {
          {
            tmp_0 = 0;
          }
        }
        else
        {
          {
            tmp_0 = 1;
          }
        }

        ret_0 = tmp_0 != 0;
      }
    }

    return ret_0;
  }

  private static bool eqR(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getR();
    int b = o2.getR();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqG(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getG();
    int b = o2.getG();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqB(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getB();
    int b = o2.getB();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqA(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getA();
    int b = o2.getA();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("r=");
    buf.append(getR());
    buf.append(", ");
    buf.append("g=");
    buf.append(getG());
    buf.append(", ");
    buf.append("b=");
    buf.append(getB());
    buf.append(", ");
    buf.append("a=");
    buf.append(getA());
    buf.append("}");
    string ret_0;
    ret_0 = buf.ToString();
    return ret_0;
  }

  public override int GetHashCode()
  {
    int ret_0;
    if (hash == 0)
    {
      {
        int tmp_0;
        tmp_0 = TYPE_HASH;
        tmp_0 = tmp_0 ^ (r + (-874699486));
        tmp_0 = tmp_0 ^ (g + (-874699497));
        tmp_0 = tmp_0 ^ (b + (-874699502));
        tmp_0 = tmp_0 ^ (a + (-874699503));
        hash = tmp_0 != 0 ? tmp_0 : TYPE_HASH;
      }
    }

    ret_0 = hash;
    return ret_0;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



/// <summary>
/// r: 0-255, g: 0-255, b: 0-255
/// </summary>
public class RGBColor : schema.runtime.datatypes.ImmObject
{
  private static readonly int TYPE_HASH = 1719592630;
  private int hash;
  
  private readonly int r;
  
  private readonly int g;
  
  private readonly int b;
  
  private RGBColor(int r, int g, int b)
  {
    hash = 0;
    this.r = r;
    this.g = g;
    this.b = b;
  }

  public static RGBColor create(int r, int g, int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor ret_0;
    ret_0 = new RGBColor(r, g, b);
    return ret_0;
  }

  public virtual int getR()
  {
    int ret_0;
    ret_0 = r;
    return ret_0;
  }

  public virtual int getG()
  {
    int ret_0;
    ret_0 = g;
    return ret_0;
  }

  public virtual int getB()
  {
    int ret_0;
    ret_0 = b;
    return ret_0;
  }

  public virtual RGBColor setR(int r)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor ret_0;
    ret_0 = new RGBColor(r, g, b);
    return ret_0;
  }

  public virtual RGBColor setG(int g)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor ret_0;
    ret_0 = new RGBColor(r, g, b);
    return ret_0;
  }

  public virtual RGBColor setB(int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor ret_0;
    ret_0 = new RGBColor(r, g, b);
    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    if (!(obj is RGBColor) || !eq((RGBColor) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual bool eq(RGBColor obj)
  {
    bool ret_0;
    if (obj == null)
    {
      {
        ret_0 = false;
      }
    }
    else
    {
      if (this == obj)
      {
        ret_0 = true;
      }
      else
      {
        int tmp_0;
        if (!eqR(this, obj) || !eqG(this, obj) || !eqB(this, obj))
        {
          {
            tmp_0 = 0;
          }
        }
        else
        {
          {
            tmp_0 = 1;
          }
        }

        ret_0 = tmp_0 != 0;
      }
    }

    return ret_0;
  }

  private static bool eqR(RGBColor o1, RGBColor o2)
  {
    int a = o1.getR();
    int b = o2.getR();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqG(RGBColor o1, RGBColor o2)
  {
    int a = o1.getG();
    int b = o2.getG();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqB(RGBColor o1, RGBColor o2)
  {
    int a = o1.getB();
    int b = o2.getB();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("r=");
    buf.append(getR());
    buf.append(", ");
    buf.append("g=");
    buf.append(getG());
    buf.append(", ");
    buf.append("b=");
    buf.append(getB());
    buf.append("}");
    string ret_0;
    ret_0 = buf.ToString();
    return ret_0;
  }

  public override int GetHashCode()
  {
    int ret_0;
    if (hash == 0)
    {
      {
        int tmp_0;
        tmp_0 = TYPE_HASH;
        tmp_0 = tmp_0 ^ (r + (-874699486));
        tmp_0 = tmp_0 ^ (g + (-874699497));
        tmp_0 = tmp_0 ^ (b + (-874699502));
        hash = tmp_0 != 0 ? tmp_0 : TYPE_HASH;
      }
    }

    ret_0 = hash;
    return ret_0;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



/// <summary>
/// Either none (variant 0, no value) or an RGBColor (variant 1). Equality and the hash depend on
/// both variant and value.
/// </summary>
public class RGBColorOption : schema.runtime.datatypes.ImmObject
{
  private static readonly int TYPE_HASH = 303561419;
  private int hash;
  
  private static readonly RGBColorOption CONST_NONE = new RGBColorOption(0);
  
  private readonly int variant;
  
  private readonly object value;
  
  private RGBColorOption(int variant)
  {
    hash = 0;
    this.variant = variant;
    value = null;
  }

  private RGBColorOption(int variant, object value)
  {
    hash = 0;
    int tmp_0;
    if (value == null)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    // Every variant built through this constructor must carry a value, so createRgb(null) fails
    // here.
    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    this.variant = variant;
    this.value = value;
  }

  public static RGBColorOption createNone()
  {
    RGBColorOption ret_0;
    ret_0 = CONST_NONE;
    return ret_0;
  }

  /// <summary>
  /// Variant 1 marks rgb, and isNone treats variant 0 as none.
  /// </summary>
  public static RGBColorOption createRgb(RGBColor value)
  {
    RGBColorOption ret_0;
    ret_0 = new RGBColorOption(1, value);
    return ret_0;
  }

  public static RGBColorOption mkRgb(int r, int g, int b)
  {
    RGBColorOption ret_0;
    ret_0 = createRgb(RGBColor.create(r, g, b));
    return ret_0;
  }

  public virtual bool isNone()
  {
    int tmp_0;
    if (variant != 0)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual bool isRgb()
  {
    bool ret_0;
    ret_0 = (variant == 1 ? 1 : 0) != 0;
    return ret_0;
  }

  public virtual RGBColor asRgb()
  {
    // This fails on a none, so test isRgb first.
    schema.runtime.err.SchemaException.ensure(isRgb());
    RGBColor ret_0;
    ret_0 = (RGBColor) value;
    return ret_0;
  }

  public virtual void match()
  {
    if (isNone())
    {
    }
    else
    {
      if (isRgb())
      {
      }
      else
      {
        // Reached only when variant is neither 0 nor 1.
        throw ocean.common.Err.errM(this);
      }
    }
  }

  public virtual void matchUnpack()
  {
    if (isNone())
    {
    }
    else
    {
      if (isRgb())
      {
        asRgb();
      }
      else
      {
        // Reached only when variant is neither 0 nor 1. For rgb the value is read through asRgb,
        // so its check runs.
        throw ocean.common.Err.errM(this);
      }
    }
  }

  public override string ToString()
  {
    string ret_0;
    if (isNone())
    {
      {
        ret_0 = "none";
      }
    }
    else
    {
      {
        if (isRgb())
        {
          // Produces, for example, "rgb({r=1, g=2, b=3})".
          ret_0 = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("rgb(").append((object) asRgb()).ToString()).append(")").ToString();
        }
        else
        {
          // Reached only when variant is neither 0 nor 1.
          throw schema.runtime.err.SchemaException.err();
        }
      }
    }

    return ret_0;
  }

  public virtual bool eq(RGBColorOption obj)
  {
    bool ret_0;
    if (obj == null)
    {
      {
        ret_0 = false;
      }
    }
    else
    {
      if (this == obj)
      {
        ret_0 = true;
      }
      else
      {
        int ret_1 = 0;
        // Variants must match first. The values then compare with their Equals, and two null
        // values count as equal.
        if (variant == obj.variant)
        {
          int tmp_0;
          if (value == null)
          {
            {
              int tmp_1;
              if (obj.value != null)
              {
                {
                  tmp_1 = 0;
                }
              }
              else
              {
                {
                  tmp_1 = 1;
                }
              }

              tmp_0 = tmp_1;
            }
          }
          else
          {
            if (obj.value == null || !value.Equals(obj.value))
            {
              {
                tmp_0 = 0;
              }
            }
            else
            {
              {
                tmp_0 = 1;
              }
            }
          }

          if (tmp_0 != 0)
          {
            ret_1 = 1;
          }
        }

        ret_0 = ret_1 != 0;
      }
    }

    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    if (!(obj is RGBColorOption) || !eq((RGBColorOption) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public override int GetHashCode()
  {
    int ret_0;
    if (hash == 0)
    {
      {
        int tmp_0;
        // The seed depends on the variant: none (0) gives 0*(0-79)+1601 = 1601, and rgb (1) gives
        // 1*(1-79)+1601 = 1523.
        tmp_0 = variant * (variant - 79) + 1601;
        if (value != null)
        {
          int tmp_1 = tmp_0;
          object tmp_2 = value;
          // Strings take the J# runtime string hash. Any other value, here an RGBColor, uses its
          // own GetHashCode, which agrees with RGBColor equality.
          tmp_0 = tmp_1 ^ (!(tmp_2 is string) ? tmp_2.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) tmp_2));
        }
        else
        {
          // A none has no value, so TYPE_HASH stands in for it, and equal nones always hash alike.
          tmp_0 = tmp_0 ^ TYPE_HASH;
        }

        // The same zero rule as the other types: a 0 result is stored as TYPE_HASH.
        hash = tmp_0 != 0 ? tmp_0 : TYPE_HASH;
      }
    }

    ret_0 = hash;
    return ret_0;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



/// <summary>
/// An immutable list of RGBColor values. Every change returns a new list.
/// </summary>
public class RGBColors : schema.runtime.datatypes.ImmObject
{
  public static readonly RGBColors EMPTY = new RGBColors();
  
  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
  
  private RGBColors(schema.runtime.@internal.datatypes.ObjectArray arr)
  {
    this.arr = arr;
  }

  /// <summary>
  /// A list made through the public constructor starts from ObjectArray.ZERO.
  /// </summary>
  public RGBColors() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
  {
  }

  public virtual bool eq(RGBColors obj)
  {
    bool ret_0;
    // This dereferences obj, so eq needs a non-null argument. Equals screens out null first
    // through its type test.
    ret_0 = arr.Equals(obj.arr);
    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    if (!(obj is RGBColors) || !eq((RGBColors) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual int size()
  {
    int ret_0;
    ret_0 = arr.size();
    return ret_0;
  }

  /// <summary>
  /// Returns a new list and leaves this one unchanged. put, insert, remove and move follow the same
  /// rule.
  /// </summary>
  public virtual RGBColors add(RGBColor elem)
  {
    int tmp_0;
    if (elem == null)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    // Together with put and insert, this check keeps null colours out of the list, so the cast in
    // get only ever sees stored RGBColor values.
    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    RGBColors ret_0;
    ret_0 = new RGBColors(arr.add(elem));
    return ret_0;
  }

  public virtual RGBColors put(int i, RGBColor elem)
  {
    int tmp_0;
    if (elem == null)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    RGBColors ret_0;
    ret_0 = new RGBColors(arr.put(i, elem));
    return ret_0;
  }

  public virtual RGBColors insert(int pos, RGBColor elem)
  {
    int tmp_0;
    if (elem == null)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    RGBColors ret_0;
    ret_0 = new RGBColors(arr.insert(pos, elem));
    return ret_0;
  }

  /// <summary>
  /// remove and move take no element, so they need no null check. Index handling is left to the
  /// array.
  /// </summary>
  public virtual RGBColors remove(int index)
  {
    RGBColors ret_0;
    ret_0 = new RGBColors(arr.remove(index));
    return ret_0;
  }

  public virtual RGBColors move(int oldpos, int newpos)
  {
    RGBColors ret_0;
    ret_0 = new RGBColors(arr.move(oldpos, newpos));
    return ret_0;
  }

  /// <summary>
  /// Elements are appended one at a time through add, so each one passes the non-null check.
  /// Concatenating an empty list returns this same instance.
  /// </summary>
  public virtual RGBColors concat(RGBColors obj)
  {
    RGBColors acc_1 = this;
    int iter_0;
    for (iter_0 = 0; iter_0 < obj.size(); iter_0++)
    {
      acc_1 = acc_1.add(obj.get(iter_0));
    }

    RGBColors ret_0;
    ret_0 = acc_1;
    return ret_0;
  }

  public virtual RGBColor get(int ix)
  {
    RGBColor tmp_0 = (RGBColor) arr.get(ix);
    RGBColor ret_0;
    ret_0 = tmp_0;
    return ret_0;
  }

  public virtual int find(RGBColor elem)
  {
    int ret_0;
    ret_0 = arr.find(elem);
    return ret_0;
  }

  /// <summary>
  /// Elements are separated by ", " with none after the last. Two colours give "[{r=1, g=2, b=3},
  /// {r=4, g=5, b=6}]" and an empty list gives "[]".
  /// </summary>
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    int iter_0;
    for (iter_0 = 0; iter_0 < size(); iter_0++)
    {
      buf.append((object) get(iter_0));
      if (iter_0 < size() - 1)
      {
        {
          buf.append(", ");
        }
      }
    }

    buf.append("]");
    string ret_0;
    ret_0 = buf.ToString();
    return ret_0;
  }

  /// <summary>
  /// Unlike the other types, this is not cached. It follows arr, the same field that eq compares.
  /// </summary>
  public override int GetHashCode()
  {
    int ret_0;
    ret_0 = arr.GetHashCode();
    return ret_0;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



/// <summary>
/// A ruler control describing document layout.  The basic unit of
/// measurement is the centimeter: this allows ruler coordinates to be
/// stored persistently, as pixel resolution may change depending on
/// user zoom level.
/// 
/// unit: # pixels/cm in horizontal direction
/// total: total width of ruler in cm
/// offset: pixel offset of ruler 0, relative to window origin
/// startMargin: ruler left page margin in cm
/// endMargin: ruler right page margin in cm
/// hTabPos: horizontal tab stops in cm
/// </summary>
public class Ruler : schema.runtime.datatypes.ImmObject
{
  private static readonly int TYPE_HASH = 79321302;
  private int hash;
  
  private readonly double unit;
  
  private readonly int total;
  
  private readonly int offset;
  
  private readonly int startMargin;
  
  private readonly int endMargin;
  
  private readonly HTabPosArrayOption hTabPos;
  
  /// <summary>
  /// Margins, total and offset are ints, so margins and width hold whole centimetres only, while
  /// unit is a double. By the summary's definitions, 2 cm with unit 37.8 and offset 10 lies at 10 +
  /// 2 x 37.8 = 85.6 px.
  /// </summary>
  private Ruler(double unit, int total, int offset, int startMargin, int endMargin, HTabPosArrayOption hTabPos)
  {
    hash = 0;
    this.unit = unit;
    this.total = total;
    this.offset = offset;
    this.startMargin = startMargin;
    this.endMargin = endMargin;
    this.hTabPos = hTabPos;
  }

  public static Ruler create(double unit, int total, int offset, int startMargin, int endMargin, HTabPosArrayOption hTabPos)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    int tmp_0;
    if (hTabPos == null)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    // hTabPos must be non-null, because GetHashCode calls it without a null test.
    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public virtual double getUnit()
  {
    double ret_0;
    ret_0 = unit;
    return ret_0;
  }

  public virtual int getTotal()
  {
    int ret_0;
    ret_0 = total;
    return ret_0;
  }

  public virtual int getOffset()
  {
    int ret_0;
    ret_0 = offset;
    return ret_0;
  }

  public virtual int getStartMargin()
  {
    int ret_0;
    ret_0 = startMargin;
    return ret_0;
  }

  public virtual int getEndMargin()
  {
    int ret_0;
    ret_0 = endMargin;
    return ret_0;
  }

  public virtual HTabPosArrayOption getHTabPos()
  {
    HTabPosArrayOption ret_0;
    ret_0 = hTabPos;
    return ret_0;
  }

  public virtual Ruler setUnit(double unit)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public virtual Ruler setTotal(int total)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public virtual Ruler setOffset(int offset)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public virtual Ruler setStartMargin(int startMargin)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public virtual Ruler setEndMargin(int endMargin)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public virtual Ruler setHTabPos(HTabPosArrayOption hTabPos)
  {
    int tmp_0;
    if (hTabPos == null)
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    // This keeps the non-null rule from create, so a changed ruler still hashes without failing.
    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    Ruler ret_0;
    ret_0 = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return ret_0;
  }

  public override bool Equals(object obj)
  {
    int tmp_0;
    if (!(obj is Ruler) || !eq((Ruler) obj))
    {
      {
        tmp_0 = 0;
      }
    }
    else
    {
      {
        tmp_0 = 1;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public virtual bool eq(Ruler obj)
  {
    bool ret_0;
    if (obj == null)
    {
      {
        ret_0 = false;
      }
    }
    else
    {
      if (this == obj)
      {
        ret_0 = true;
      }
      else
      {
        int tmp_0;
        if (!eqUnit(this, obj) || !eqTotal(this, obj) || !eqOffset(this, obj) || !eqStartMargin(this, obj) || !eqEndMargin(this, obj) || !eqHTabPos(this, obj))
        {
          {
            tmp_0 = 0;
          }
        }
        else
        {
          {
            tmp_0 = 1;
          }
        }

        ret_0 = tmp_0 != 0;
      }
    }

    return ret_0;
  }

  private static bool eqUnit(Ruler o1, Ruler o2)
  {
    double a = o1.getUnit();
    double b = o2.getUnit();
    bool ret_0;
    // Because this uses ==, a NaN unit never equals another NaN, so two separate rulers with NaN
    // units are unequal. eq still returns true for the very same instance through its reference
    // check.
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqTotal(Ruler o1, Ruler o2)
  {
    int a = o1.getTotal();
    int b = o2.getTotal();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqOffset(Ruler o1, Ruler o2)
  {
    int a = o1.getOffset();
    int b = o2.getOffset();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqStartMargin(Ruler o1, Ruler o2)
  {
    int a = o1.getStartMargin();
    int b = o2.getStartMargin();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqEndMargin(Ruler o1, Ruler o2)
  {
    int a = o1.getEndMargin();
    int b = o2.getEndMargin();
    bool ret_0;
    ret_0 = (a == b ? 1 : 0) != 0;
    return ret_0;
  }

  private static bool eqHTabPos(Ruler o1, Ruler o2)
  {
    HTabPosArrayOption a = o1.getHTabPos();
    HTabPosArrayOption b = o2.getHTabPos();
    int tmp_0;
    // Null on both sides counts as equal and null on one side as unequal. Otherwise the options'
    // own eq decides.
    if (!((tmp_0 = a == null ? b == null ? 1 : 0 : b == null || !a.eq(b) ? 0 : 1) != 0))
    {
      {
        tmp_0 = 0;
      }
    }

    bool ret_0;
    ret_0 = tmp_0 != 0;
    return ret_0;
  }

  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("unit=");
    buf.append(getUnit());
    buf.append(", ");
    buf.append("total=");
    buf.append(getTotal());
    buf.append(", ");
    buf.append("offset=");
    buf.append(getOffset());
    buf.append(", ");
    buf.append("startMargin=");
    buf.append(getStartMargin());
    buf.append(", ");
    buf.append("endMargin=");
    buf.append(getEndMargin());
    buf.append(", ");
    buf.append("hTabPos=");
    buf.append((object) getHTabPos());
    buf.append("}");
    string ret_0;
    ret_0 = buf.ToString();
    return ret_0;
  }

  public override int GetHashCode()
  {
    int ret_0;
    if (hash == 0)
    {
      {
        int tmp_0;
        tmp_0 = TYPE_HASH;
        // unit is folded in twice, once directly and once scaled by -2^31 (-2.147483648E9), before
        // the field offset is added.
        tmp_0 = tmp_0 ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(unit) ^ com.ms.vjsharp.util.Utilities.doubleToInt(unit * -2.147483648E9)) + (-605604140));
        tmp_0 = tmp_0 ^ (total + (-1594742796));
        tmp_0 = tmp_0 ^ (offset + 1950723555);
        tmp_0 = tmp_0 ^ (startMargin + 1735847264);
        tmp_0 = tmp_0 ^ (endMargin + (-2111365351));
        // create and setHTabPos both reject null, so hTabPos is non-null here, and this call
        // depends on that.
        tmp_0 = tmp_0 ^ (hTabPos.GetHashCode() + (-2095139401));
        hash = tmp_0 != 0 ? tmp_0 : TYPE_HASH;
      }
    }

    ret_0 = hash;
    return ret_0;
  }

  /// <summary>
  /// Makes a shallow copy. hTabPos is shared with the copy, not duplicated.
  /// </summary>
  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object ret_0;
    ret_0 = base.MemberwiseClone();
    return ret_0;
  }
}



}
