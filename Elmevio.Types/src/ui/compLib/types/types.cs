/*
 * Defines immutable value types for UI components: a rectangle, three color records, an optional
 * color, a list of colors and a ruler layout record. Each record is built through a static create
 * factory over a private constructor, and every setter or list update returns a fresh instance
 * rather than changing the receiver. For the record types, Equals narrows to a typed eq that
 * checks null, then reference identity, then each field in declaration order. Record hash codes
 * are computed on first request and cached per instance, and ToString renders names and values in
 * braces or brackets. RGBColorOption wraps an RGBColor or nothing, RGBColors keeps RGBColor
 * elements in an ObjectArray, and Ruler holds an HTabPosArrayOption for its tab stops.
 */
using System;

namespace elmevio.ui.compLib.types
{

/// <summary>
/// A data structure capturing an axis-aligned rectangle.
/// </summary>
public class Rect : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seed for the hash mix, and also the value cached when the mix itself comes out as zero.
  /// </summary>
  private static readonly int TYPE_HASH = 2543108;
  /// <summary>
  /// Cached hash code, where zero means not yet computed; GetHashCode never stores zero here, so
  /// the cache is filled at most once.
  /// </summary>
  private int hash;
  
  private readonly int x;
  
  private readonly int y;
  
  private readonly int w;
  
  private readonly int h;
  
  /// <summary>
  /// Only create and the setters call this, and the hash cache starts at zero in each new instance,
  /// so every instance built here computes its own hash on first use.
  /// </summary>
  private Rect(int x, int y, int w, int h)
  {
    hash = 0;
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
  }

  /// <summary>
  /// Factory for a new rectangle; the four values go straight into the private constructor in x, y,
  /// w, h order.
  /// </summary>
  public static Rect create(int x, int y, int w, int h)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    Rect result;
    result = new Rect(x, y, w, h);
    return result;
  }

  public virtual int getX()
  {
    int result;
    result = x;
    return result;
  }

  public virtual int getY()
  {
    int result;
    result = y;
    return result;
  }

  public virtual int getW()
  {
    int result;
    result = w;
    return result;
  }

  public virtual int getH()
  {
    int result;
    result = h;
    return result;
  }

  /// <summary>
  /// Returns a new Rect with only x replaced. The parameter shadows the field, so x in the
  /// constructor call is the new value while y, w and h are read from this instance, which stays
  /// unchanged.
  /// </summary>
  public virtual Rect setX(int x)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect result;
    result = new Rect(x, y, w, h);
    return result;
  }

  /// <summary>
  /// Copy with y replaced; x, w and h come from this instance.
  /// </summary>
  public virtual Rect setY(int y)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect result;
    result = new Rect(x, y, w, h);
    return result;
  }

  /// <summary>
  /// Copy with w replaced; x, y and h are carried over.
  /// </summary>
  public virtual Rect setW(int w)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect result;
    result = new Rect(x, y, w, h);
    return result;
  }

  /// <summary>
  /// Copy with h replaced; x, y and w are carried over.
  /// </summary>
  public virtual Rect setH(int h)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Rect result;
    result = new Rect(x, y, w, h);
    return result;
  }

  /// <summary>
  /// Any object that is not a Rect, including null, gives false before eq is reached; otherwise the
  /// outcome is whatever eq returns.
  /// </summary>
  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is Rect) || !eq((Rect) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// Structural comparison: null gives false, the same reference gives true, and otherwise all four
  /// fields must match. The || chain stops at the first differing field, so {1,2,3,4} against
  /// {9,2,3,4} returns false after eqX alone.
  /// </summary>
  public virtual bool eq(Rect obj)
  {
    bool result;
    if (obj == null)
    {
      {
        result = false;
      }
    }
    else
    {
      if (this == obj)
      {
        result = true;
      }
      else
      {
        int equal;
        if (!eqX(this, obj) || !eqY(this, obj) || !eqW(this, obj) || !eqH(this, obj))
        {
          {
            equal = 0;
          }
        }
        else
        {
          {
            equal = 1;
          }
        }

        result = equal != 0;
      }
    }

    return result;
  }

  /// <summary>
  /// Compares through the virtual getters rather than the fields, so a subclass overriding getX
  /// changes what equality sees.
  /// </summary>
  private static bool eqX(Rect o1, Rect o2)
  {
    int a = o1.getX();
    int b = o2.getX();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqY(Rect o1, Rect o2)
  {
    int a = o1.getY();
    int b = o2.getY();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqW(Rect o1, Rect o2)
  {
    int a = o1.getW();
    int b = o2.getW();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqH(Rect o1, Rect o2)
  {
    int a = o1.getH();
    int b = o2.getH();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  /// <summary>
  /// Renders as {x=1, y=2, w=3, h=4} for create(1, 2, 3, 4).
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
    string result;
    result = buf.ToString();
    return result;
  }

  /// <summary>
  /// XORs each field, offset by its own constant, into the seed and caches the result. Equal fields
  /// always give an equal mix, which keeps the hash consistent with Equals.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    if (hash == 0)
    {
      {
        int i;
        i = TYPE_HASH;
        i = i ^ (x + (-874699480));
        i = i ^ (y + (-874699479));
        i = i ^ (w + (-874699481));
        i = i ^ (h + (-874699496));
        // A zero mix is replaced by TYPE_HASH, so the cache never holds zero and the zero test
        // above stays a valid not-yet-computed marker.
        hash = i != 0 ? i : TYPE_HASH;
      }
    }

    result = hash;
    return result;
  }

  /// <summary>
  /// The copy comes from base.MemberwiseClone, which copies fields shallowly, so the cached hash
  /// travels with it and stays correct because the fields are identical.
  /// </summary>
  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
  }
}



/// <summary>
/// r: 0-255, g: 0-255, b: 0-255
/// </summary>
public class RGB : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seed and zero fallback for the hash, used the same way as in Rect.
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

  /// <summary>
  /// Factory; each of the three channel values goes straight into the private constructor.
  /// </summary>
  public static RGB create(int r, int g, int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    RGB result;
    result = new RGB(r, g, b);
    return result;
  }

  public virtual int getR()
  {
    int result;
    result = r;
    return result;
  }

  public virtual int getG()
  {
    int result;
    result = g;
    return result;
  }

  public virtual int getB()
  {
    int result;
    result = b;
    return result;
  }

  /// <summary>
  /// Copy with r replaced; only the parameter named r shadows its field, so g and b come from this
  /// instance.
  /// </summary>
  public virtual RGB setR(int r)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGB result;
    result = new RGB(r, g, b);
    return result;
  }

  public virtual RGB setG(int g)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGB result;
    result = new RGB(r, g, b);
    return result;
  }

  public virtual RGB setB(int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGB result;
    result = new RGB(r, g, b);
    return result;
  }

  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is RGB) || !eq((RGB) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// Same order as Rect.eq: null, then identity, then r, g and b in turn.
  /// </summary>
  public virtual bool eq(RGB obj)
  {
    bool result;
    if (obj == null)
    {
      {
        result = false;
      }
    }
    else
    {
      if (this == obj)
      {
        result = true;
      }
      else
      {
        int equal;
        if (!eqR(this, obj) || !eqG(this, obj) || !eqB(this, obj))
        {
          {
            equal = 0;
          }
        }
        else
        {
          {
            equal = 1;
          }
        }

        result = equal != 0;
      }
    }

    return result;
  }

  private static bool eqR(RGB o1, RGB o2)
  {
    int a = o1.getR();
    int b = o2.getR();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqG(RGB o1, RGB o2)
  {
    int a = o1.getG();
    int b = o2.getG();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqB(RGB o1, RGB o2)
  {
    int a = o1.getB();
    int b = o2.getB();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  /// <summary>
  /// Produces {r=255, g=0, b=0} for create(255, 0, 0).
  /// </summary>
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
    string result;
    result = buf.ToString();
    return result;
  }

  /// <summary>
  /// Same cached XOR scheme as Rect, with this type's seed and one added constant per channel.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    if (hash == 0)
    {
      {
        int h;
        h = TYPE_HASH;
        h = h ^ (r + (-874699486));
        h = h ^ (g + (-874699497));
        h = h ^ (b + (-874699502));
        // Zero mix falls back to the seed so that the cache stays nonzero.
        hash = h != 0 ? h : TYPE_HASH;
      }
    }

    result = hash;
    return result;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
  }
}



/// <summary>
/// r: 0-255, g: 0-255, b: 0-255, a: 0-255
/// </summary>
public class RGBAColor : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seed that differs from RGBColor's, so equal r, g and b channels still hash differently across
  /// the two types.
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

  /// <summary>
  /// Factory taking the three color channels plus alpha, all passed straight to the constructor.
  /// </summary>
  public static RGBAColor create(int r, int g, int b, int a)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor result;
    result = new RGBAColor(r, g, b, a);
    return result;
  }

  public virtual int getR()
  {
    int result;
    result = r;
    return result;
  }

  public virtual int getG()
  {
    int result;
    result = g;
    return result;
  }

  public virtual int getB()
  {
    int result;
    result = b;
    return result;
  }

  public virtual int getA()
  {
    int result;
    result = a;
    return result;
  }

  public virtual RGBAColor setR(int r)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor result;
    result = new RGBAColor(r, g, b, a);
    return result;
  }

  public virtual RGBAColor setG(int g)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor result;
    result = new RGBAColor(r, g, b, a);
    return result;
  }

  public virtual RGBAColor setB(int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor result;
    result = new RGBAColor(r, g, b, a);
    return result;
  }

  /// <summary>
  /// Copy with alpha replaced; r, g and b are carried over from this instance.
  /// </summary>
  public virtual RGBAColor setA(int a)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBAColor result;
    result = new RGBAColor(r, g, b, a);
    return result;
  }

  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is RGBAColor) || !eq((RGBAColor) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// Alpha takes part in equality, so two colors that differ only in a are unequal.
  /// </summary>
  public virtual bool eq(RGBAColor obj)
  {
    bool result;
    if (obj == null)
    {
      {
        result = false;
      }
    }
    else
    {
      if (this == obj)
      {
        result = true;
      }
      else
      {
        int equal;
        if (!eqR(this, obj) || !eqG(this, obj) || !eqB(this, obj) || !eqA(this, obj))
        {
          {
            equal = 0;
          }
        }
        else
        {
          {
            equal = 1;
          }
        }

        result = equal != 0;
      }
    }

    return result;
  }

  private static bool eqR(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getR();
    int b = o2.getR();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqG(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getG();
    int b = o2.getG();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqB(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getB();
    int b = o2.getB();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqA(RGBAColor o1, RGBAColor o2)
  {
    int a = o1.getA();
    int b = o2.getA();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  /// <summary>
  /// Example: create(0, 0, 255, 128) renders {r=0, g=0, b=255, a=128}.
  /// </summary>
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
    string result;
    result = buf.ToString();
    return result;
  }

  /// <summary>
  /// Uses the same channel constants as RGBColor for r, g and b, plus a fourth term for a and a
  /// different seed.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    if (hash == 0)
    {
      {
        int h;
        h = TYPE_HASH;
        h = h ^ (r + (-874699486));
        h = h ^ (g + (-874699497));
        h = h ^ (b + (-874699502));
        h = h ^ (a + (-874699503));
        hash = h != 0 ? h : TYPE_HASH;
      }
    }

    result = hash;
    return result;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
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

  /// <summary>
  /// Factory for a three-channel color; the values pass to the constructor as given.
  /// </summary>
  public static RGBColor create(int r, int g, int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor result;
    result = new RGBColor(r, g, b);
    return result;
  }

  public virtual int getR()
  {
    int result;
    result = r;
    return result;
  }

  public virtual int getG()
  {
    int result;
    result = g;
    return result;
  }

  public virtual int getB()
  {
    int result;
    result = b;
    return result;
  }

  /// <summary>
  /// Copy with r replaced; g and b are read from this instance's fields.
  /// </summary>
  public virtual RGBColor setR(int r)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor result;
    result = new RGBColor(r, g, b);
    return result;
  }

  public virtual RGBColor setG(int g)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor result;
    result = new RGBColor(r, g, b);
    return result;
  }

  public virtual RGBColor setB(int b)
  {
    schema.runtime.err.SchemaException.ensure(true);
    RGBColor result;
    result = new RGBColor(r, g, b);
    return result;
  }

  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is RGBColor) || !eq((RGBColor) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// Null, identity, then r, g and b; the chain stops at the first channel that differs.
  /// </summary>
  public virtual bool eq(RGBColor obj)
  {
    bool result;
    if (obj == null)
    {
      {
        result = false;
      }
    }
    else
    {
      if (this == obj)
      {
        result = true;
      }
      else
      {
        int equal;
        if (!eqR(this, obj) || !eqG(this, obj) || !eqB(this, obj))
        {
          {
            equal = 0;
          }
        }
        else
        {
          {
            equal = 1;
          }
        }

        result = equal != 0;
      }
    }

    return result;
  }

  private static bool eqR(RGBColor o1, RGBColor o2)
  {
    int a = o1.getR();
    int b = o2.getR();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqG(RGBColor o1, RGBColor o2)
  {
    int a = o1.getG();
    int b = o2.getG();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqB(RGBColor o1, RGBColor o2)
  {
    int a = o1.getB();
    int b = o2.getB();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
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
    string result;
    result = buf.ToString();
    return result;
  }

  /// <summary>
  /// The channel constants match RGB's, so an RGB and an RGBColor with equal channels differ in
  /// hash only through the seed; they are never Equal, because Equals tests the exact type.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    if (hash == 0)
    {
      {
        int h;
        h = TYPE_HASH;
        h = h ^ (r + (-874699486));
        h = h ^ (g + (-874699497));
        h = h ^ (b + (-874699502));
        hash = h != 0 ? h : TYPE_HASH;
      }
    }

    result = hash;
    return result;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
  }
}



/// <summary>
/// Tagged option over RGBColor: variant 0 is the empty case with a null value, and variant 1 holds
/// an RGBColor.
/// </summary>
public class RGBColorOption : schema.runtime.datatypes.ImmObject
{
  private static readonly int TYPE_HASH = 303561419;
  private int hash;
  
  /// <summary>
  /// Shared empty instance; createNone hands out this one object, so two empty options obtained
  /// from it are the same reference and eq returns at the identity test.
  /// </summary>
  private static readonly RGBColorOption CONST_NONE = new RGBColorOption(0);
  
  /// <summary>
  /// Tag read by isNone and isRgb; the factories in this class only produce 0 and 1.
  /// </summary>
  private readonly int variant;
  
  /// <summary>
  /// Payload stored as object and cast back to RGBColor in asRgb; it is null in the empty case.
  /// </summary>
  private readonly object value;
  
  private RGBColorOption(int variant)
  {
    hash = 0;
    this.variant = variant;
    value = null;
  }

  /// <summary>
  /// Used for the rgb variant; it passes whether value is set to SchemaException.ensure, so a null
  /// payload fails that check instead of yielding an rgb option with no color.
  /// </summary>
  private RGBColorOption(int variant, object value)
  {
    hash = 0;
    int valueSet;
    if (value == null)
    {
      {
        valueSet = 0;
      }
    }
    else
    {
      {
        valueSet = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(valueSet != 0);
    this.variant = variant;
    this.value = value;
  }

  public static RGBColorOption createNone()
  {
    RGBColorOption result;
    result = CONST_NONE;
    return result;
  }

  /// <summary>
  /// Wraps an existing color; a null argument reaches the constructor's null check.
  /// </summary>
  public static RGBColorOption createRgb(RGBColor value)
  {
    RGBColorOption result;
    result = new RGBColorOption(1, value);
    return result;
  }

  /// <summary>
  /// Builds the color with RGBColor.create and wraps it, so mkRgb(1, 2, 3).asRgb() has r=1, g=2,
  /// b=3.
  /// </summary>
  public static RGBColorOption mkRgb(int r, int g, int b)
  {
    RGBColorOption result;
    result = createRgb(RGBColor.create(r, g, b));
    return result;
  }

  /// <summary>
  /// True only for variant 0.
  /// </summary>
  public virtual bool isNone()
  {
    int none;
    if (variant != 0)
    {
      {
        none = 0;
      }
    }
    else
    {
      {
        none = 1;
      }
    }

    bool result;
    result = none != 0;
    return result;
  }

  public virtual bool isRgb()
  {
    bool result;
    result = (variant == 1 ? 1 : 0) != 0;
    return result;
  }

  /// <summary>
  /// Checks the variant before the cast, so calling this on the empty option fails the ensure check
  /// rather than returning null.
  /// </summary>
  public virtual RGBColor asRgb()
  {
    schema.runtime.err.SchemaException.ensure(isRgb());
    RGBColor result;
    result = (RGBColor) value;
    return result;
  }

  /// <summary>
  /// Dispatches on the variant with empty branches for none and rgb; any other variant reaches the
  /// throw built by ocean.common.Err.errM from this option.
  /// </summary>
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
        throw ocean.common.Err.errM(this);
      }
    }
  }

  /// <summary>
  /// Like match, but the rgb branch also calls asRgb, which repeats the variant check and performs
  /// the cast.
  /// </summary>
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
        throw ocean.common.Err.errM(this);
      }
    }
  }

  /// <summary>
  /// Gives none for the empty option and rgb({r=1, g=2, b=3}) for mkRgb(1, 2, 3), with the inner
  /// text coming from RGBColor.ToString.
  /// </summary>
  public override string ToString()
  {
    string result;
    if (isNone())
    {
      {
        result = "none";
      }
    }
    else
    {
      {
        if (isRgb())
        {
          result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("rgb(").append((object) asRgb()).ToString()).append(")").ToString();
        }
        else
        {
          throw schema.runtime.err.SchemaException.err();
        }
      }
    }

    return result;
  }

  /// <summary>
  /// Equal when the variants match and the payloads are either both null or equal through
  /// value.Equals, which for RGBColor compares field by field; different variants give false
  /// without the payloads being compared.
  /// </summary>
  public virtual bool eq(RGBColorOption obj)
  {
    bool result;
    if (obj == null)
    {
      {
        result = false;
      }
    }
    else
    {
      if (this == obj)
      {
        result = true;
      }
      else
      {
        int equal = 0;
        if (variant == obj.variant)
        {
          int valuesEqual;
          if (value == null)
          {
            {
              int otherNull;
              if (obj.value != null)
              {
                {
                  otherNull = 0;
                }
              }
              else
              {
                {
                  otherNull = 1;
                }
              }

              valuesEqual = otherNull;
            }
          }
          else
          {
            // Tests the other payload for null before calling Equals, which covers a payload
            // present on only one side.
            if (obj.value == null || !value.Equals(obj.value))
            {
              {
                valuesEqual = 0;
              }
            }
            else
            {
              {
                valuesEqual = 1;
              }
            }
          }

          if (valuesEqual != 0)
          {
            equal = 1;
          }
        }

        result = equal != 0;
      }
    }

    return result;
  }

  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is RGBColorOption) || !eq((RGBColorOption) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// Starts from a term that depends only on the variant: 0*(0-79)+1601 = 1601 for none, and
  /// 1*(1-79)+1601 = 1523 for rgb.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    if (hash == 0)
    {
      {
        int h;
        h = variant * (variant - 79) + 1601;
        // A payload contributes its own hash, with strings hashed through StringImpl.hashCode;
        // without a payload, TYPE_HASH is mixed in instead.
        if (value != null)
        {
          object o = value;
          h = h ^ (!(o is string) ? o.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) o));
        }
        else
        {
          h = h ^ TYPE_HASH;
        }

        // Zero fallback, so the cache test above stays meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
    }

    result = hash;
    return result;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
  }
}



/// <summary>
/// Immutable list of RGBColor values backed by an ObjectArray; each updating method wraps the array
/// returned by the matching ObjectArray call in a new RGBColors.
/// </summary>
public class RGBColors : schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Shared empty list over ObjectArray.ZERO; the public constructor builds an equivalent but
  /// separate one.
  /// </summary>
  public static readonly RGBColors EMPTY = new RGBColors();
  
  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
  
  private RGBColors(schema.runtime.@internal.datatypes.ObjectArray arr)
  {
    this.arr = arr;
  }

  public RGBColors() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
  {
  }

  /// <summary>
  /// Delegates to the backing array's Equals. obj is dereferenced here, so callers must pass a
  /// non-null list, while Equals filters out null through its type test.
  /// </summary>
  public virtual bool eq(RGBColors obj)
  {
    bool result;
    result = arr.Equals(obj.arr);
    return result;
  }

  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is RGBColors) || !eq((RGBColors) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  public virtual int size()
  {
    int result;
    result = arr.size();
    return result;
  }

  /// <summary>
  /// A null element fails the ensure check; otherwise the element is appended through arr.add and
  /// the resulting array is wrapped in a new list.
  /// </summary>
  public virtual RGBColors add(RGBColor elem)
  {
    int elemSet;
    if (elem == null)
    {
      {
        elemSet = 0;
      }
    }
    else
    {
      {
        elemSet = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(elemSet != 0);
    RGBColors result;
    result = new RGBColors(arr.add(elem));
    return result;
  }

  /// <summary>
  /// Same null rule as add; the index is passed to arr.put unchanged.
  /// </summary>
  public virtual RGBColors put(int i, RGBColor elem)
  {
    int elemSet;
    if (elem == null)
    {
      {
        elemSet = 0;
      }
    }
    else
    {
      {
        elemSet = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(elemSet != 0);
    RGBColors result;
    result = new RGBColors(arr.put(i, elem));
    return result;
  }

  /// <summary>
  /// Same null rule as add; pos goes to arr.insert as given.
  /// </summary>
  public virtual RGBColors insert(int pos, RGBColor elem)
  {
    int elemSet;
    if (elem == null)
    {
      {
        elemSet = 0;
      }
    }
    else
    {
      {
        elemSet = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(elemSet != 0);
    RGBColors result;
    result = new RGBColors(arr.insert(pos, elem));
    return result;
  }

  /// <summary>
  /// No element is involved, so there is no null check; the index goes straight to arr.remove.
  /// </summary>
  public virtual RGBColors remove(int index)
  {
    RGBColors result;
    result = new RGBColors(arr.remove(index));
    return result;
  }

  /// <summary>
  /// Both positions are handed to arr.move; the result is a new list around the reordered array.
  /// </summary>
  public virtual RGBColors move(int oldpos, int newpos)
  {
    RGBColors result;
    result = new RGBColors(arr.move(oldpos, newpos));
    return result;
  }

  /// <summary>
  /// Appends obj's elements in order by repeated add, so each one passes add's null check and each
  /// step makes a new list. Example: [a, b].concat([c]) gives [a, b, c]; with an empty obj the
  /// result is this same instance.
  /// </summary>
  public virtual RGBColors concat(RGBColors obj)
  {
    RGBColors acc = this;
    int i;
    for (i = 0; i < obj.size(); i++)
    {
      acc = acc.add(obj.get(i));
    }

    RGBColors result;
    result = acc;
    return result;
  }

  /// <summary>
  /// Casts the stored object back to RGBColor; add, put and insert store elements and accept only
  /// RGBColor.
  /// </summary>
  public virtual RGBColor get(int ix)
  {
    RGBColor result;
    result = (RGBColor) arr.get(ix);
    return result;
  }

  public virtual int find(RGBColor elem)
  {
    int result;
    result = arr.find(elem);
    return result;
  }

  /// <summary>
  /// Prints [] when empty and [{r=1, g=2, b=3}, {r=4, g=5, b=6}] for two colors; the separator is
  /// written only when another element follows.
  /// </summary>
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    int i;
    for (i = 0; i < size(); i++)
    {
      buf.append((object) get(i));
      if (i < size() - 1)
      {
        {
          buf.append(", ");
        }
      }
    }

    buf.append("]");
    string result;
    result = buf.ToString();
    return result;
  }

  /// <summary>
  /// Not cached, unlike the record types; each call returns whatever the backing array reports.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    result = arr.GetHashCode();
    return result;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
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
  /// <summary>
  /// Seed and zero fallback for the ruler hash.
  /// </summary>
  private static readonly int TYPE_HASH = 79321302;
  private int hash;
  
  /// <summary>
  /// The only floating-point field; it is compared with == in eqUnit and folded into an int in
  /// GetHashCode.
  /// </summary>
  private readonly double unit;
  
  private readonly int total;
  
  private readonly int offset;
  
  private readonly int startMargin;
  
  private readonly int endMargin;
  
  /// <summary>
  /// create and setHTabPos require this to be non-null, and GetHashCode relies on that when it
  /// calls hTabPos.GetHashCode.
  /// </summary>
  private readonly HTabPosArrayOption hTabPos;
  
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

  /// <summary>
  /// Only hTabPos is checked here: a null argument fails the ensure check, while the numeric fields
  /// are stored as passed.
  /// </summary>
  public static Ruler create(double unit, int total, int offset, int startMargin, int endMargin, HTabPosArrayOption hTabPos)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    int hTabPosSet;
    if (hTabPos == null)
    {
      {
        hTabPosSet = 0;
      }
    }
    else
    {
      {
        hTabPosSet = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(hTabPosSet != 0);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  public virtual double getUnit()
  {
    double result;
    result = unit;
    return result;
  }

  public virtual int getTotal()
  {
    int result;
    result = total;
    return result;
  }

  public virtual int getOffset()
  {
    int result;
    result = offset;
    return result;
  }

  public virtual int getStartMargin()
  {
    int result;
    result = startMargin;
    return result;
  }

  public virtual int getEndMargin()
  {
    int result;
    result = endMargin;
    return result;
  }

  public virtual HTabPosArrayOption getHTabPos()
  {
    HTabPosArrayOption result;
    result = hTabPos;
    return result;
  }

  /// <summary>
  /// Each numeric setter copies all the other fields, including the same hTabPos reference, into a
  /// new Ruler.
  /// </summary>
  public virtual Ruler setUnit(double unit)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  public virtual Ruler setTotal(int total)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  public virtual Ruler setOffset(int offset)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  public virtual Ruler setStartMargin(int startMargin)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  public virtual Ruler setEndMargin(int endMargin)
  {
    schema.runtime.err.SchemaException.ensure(true);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  /// <summary>
  /// The only setter with a real precondition: the replacement tab-stop option must be non-null, as
  /// in create.
  /// </summary>
  public virtual Ruler setHTabPos(HTabPosArrayOption hTabPos)
  {
    int hTabPosSet;
    if (hTabPos == null)
    {
      {
        hTabPosSet = 0;
      }
    }
    else
    {
      {
        hTabPosSet = 1;
      }
    }

    schema.runtime.err.SchemaException.ensure(hTabPosSet != 0);
    Ruler result;
    result = new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
    return result;
  }

  public override bool Equals(object obj)
  {
    int equal;
    if (!(obj is Ruler) || !eq((Ruler) obj))
    {
      {
        equal = 0;
      }
    }
    else
    {
      {
        equal = 1;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// Fields are compared in the order unit, total, offset, startMargin, endMargin, hTabPos, and the
  /// first mismatch ends the chain.
  /// </summary>
  public virtual bool eq(Ruler obj)
  {
    bool result;
    if (obj == null)
    {
      {
        result = false;
      }
    }
    else
    {
      if (this == obj)
      {
        result = true;
      }
      else
      {
        int equal;
        if (!eqUnit(this, obj) || !eqTotal(this, obj) || !eqOffset(this, obj) || !eqStartMargin(this, obj) || !eqEndMargin(this, obj) || !eqHTabPos(this, obj))
        {
          {
            equal = 0;
          }
        }
        else
        {
          {
            equal = 1;
          }
        }

        result = equal != 0;
      }
    }

    return result;
  }

  /// <summary>
  /// Compares doubles with ==, so a NaN unit makes two distinct Rulers unequal even when every
  /// field matches, while the identity test in eq still treats an instance as equal to itself.
  /// </summary>
  private static bool eqUnit(Ruler o1, Ruler o2)
  {
    double a = o1.getUnit();
    double b = o2.getUnit();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqTotal(Ruler o1, Ruler o2)
  {
    int a = o1.getTotal();
    int b = o2.getTotal();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqOffset(Ruler o1, Ruler o2)
  {
    int a = o1.getOffset();
    int b = o2.getOffset();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqStartMargin(Ruler o1, Ruler o2)
  {
    int a = o1.getStartMargin();
    int b = o2.getStartMargin();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  private static bool eqEndMargin(Ruler o1, Ruler o2)
  {
    int a = o1.getEndMargin();
    int b = o2.getEndMargin();
    bool result;
    result = (a == b ? 1 : 0) != 0;
    return result;
  }

  /// <summary>
  /// Both null counts as equal and one null as unequal; otherwise HTabPosArrayOption.eq decides.
  /// </summary>
  private static bool eqHTabPos(Ruler o1, Ruler o2)
  {
    HTabPosArrayOption a = o1.getHTabPos();
    HTabPosArrayOption b = o2.getHTabPos();
    int equal;
    if (!((equal = a == null ? b == null ? 1 : 0 : b == null || !a.eq(b) ? 0 : 1) != 0))
    {
      {
        equal = 0;
      }
    }

    bool result;
    result = equal != 0;
    return result;
  }

  /// <summary>
  /// The double unit goes through StringBuffer's double overload and hTabPos through its own
  /// ToString, giving {unit=..., total=..., offset=..., startMargin=..., endMargin=...,
  /// hTabPos=...}.
  /// </summary>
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
    string result;
    result = buf.ToString();
    return result;
  }

  /// <summary>
  /// Same cached XOR scheme as the other records, except that unit is first folded into an int
  /// through two Utilities.doubleToInt conversions and hTabPos contributes its own hash.
  /// </summary>
  public override int GetHashCode()
  {
    int result;
    if (hash == 0)
    {
      {
        int h;
        h = TYPE_HASH;
        h = h ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(unit) ^ com.ms.vjsharp.util.Utilities.doubleToInt(unit * -2.147483648E9)) + (-605604140));
        h = h ^ (total + (-1594742796));
        h = h ^ (offset + 1950723555);
        h = h ^ (startMargin + 1735847264);
        h = h ^ (endMargin + (-2111365351));
        h = h ^ (hTabPos.GetHashCode() + (-2095139401));
        // A zero mix is replaced by TYPE_HASH to keep the cache marker valid.
        hash = h != 0 ? h : TYPE_HASH;
      }
    }

    result = hash;
    return result;
  }

  public virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result;
    result = base.MemberwiseClone();
    return result;
  }
}



}
