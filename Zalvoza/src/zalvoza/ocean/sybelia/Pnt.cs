/*
 * Represents an immutable 2D point of doubles whose arithmetic always builds a new point:
 * component-wise add, sub, mul and div, rounding, absolute value, and distance. Sizes convert to
 * points by taking width as x and height as y, which lets Rect compute its far corner as a point
 * plus a size.
 */
using zalvoza.ocean.common;
using zalvoza.ocean.io;
using System;
using System.Drawing;
using com.ms.vjsharp.lang;
using java.util;

namespace zalvoza.ocean.sybelia
{
public class Pnt : ScmObj
{
  public readonly double x;
  public readonly double y;

  public Pnt(double x, double y)
  {
    this.x = x;
    this.y = y;
  }

  public Pnt(PntInt p)
    : this((double)p.x, (double)p.y) 
  {}

  public Pnt(Dim d) : this(d.width, d.height) {}
  public Pnt(DimInt d) : this((double)d.width, (double)d.height) {}


  /// <summary>
  /// Exact double comparison, so tiny rounding differences make points unequal.
  /// </summary>
  public virtual bool eq(Pnt v)
  {
    return x == v.x && y == v.y;
  }

  public override bool Equals(Object obj)
  {
    return (obj is Pnt) ? eq((Pnt)obj) : false;
  }

  public virtual double getX()
  {
    return x;
  }

  public virtual double getY()
  {
    return y;
  }

  public virtual PntInt asPntInt()
  {
    return new PntInt(this);
  }

  /// <summary>
  /// Offsets by a size, so (1,2) plus a 3 by 4 size gives (4,6).
  /// </summary>
  public virtual Pnt add(Dim dim)
  {
    return new Pnt(getX()+dim.getWidth(), getY()+dim.getHeight());
  }

  /// <summary>
  /// From (0,0) to (3,4) this gives 25, which preserves distance order without a square root.
  /// </summary>
  public virtual double distanceSq(Pnt p)
  {
    double dx = getX()-p.getX();
    double dy = getY()-p.getY();
    return dx*dx + dy*dy;
  }

  public virtual double distance(Pnt p)
  {
    // For the same pair this gives 5.
    return java.lang.Math.sqrt(distanceSq(p));
  }

  public override void writeDbg(java.io.Writer @out)
  {
    @out.write(new java.lang.StringBuffer().append("Point[").append(x).append(",").append(y).append("]").ToString());
  }

  public virtual Pnt mul(Pnt p)
  {
    return new Pnt(x * p.x, y * p.y);
  }

  public virtual Pnt div(Pnt p)
  {
    // A zero component in p yields infinity or NaN rather than an exception, as double division
    // does.
    return new Pnt(x / p.x, y / p.y);
  }

  public virtual Pnt add(Pnt p)
  {
    return new Pnt(x + p.x, y + p.y);
  }

  public virtual Pnt sub(Pnt p)
  {
    return new Pnt(x - p.x, y - p.y);
  }

  public virtual Pnt round()
  {
    // Math.round rounds halves upward, so 2.5 gives 3 and -2.5 gives -2; the long result is
    // converted back to double.
    return new Pnt((double)java.lang.Math.round(this.x), (double)java.lang.Math.round(this.y));
  }

  public virtual Pnt ceil()
  {
    return new Pnt(java.lang.Math.ceil(this.x), java.lang.Math.ceil(this.y));
  }

  public virtual Pnt floor()
  {
    return new Pnt(java.lang.Math.floor(this.x), java.lang.Math.floor(this.y));
  }

  public virtual Pnt abs()
  {
    return new Pnt(java.lang.Math.abs(x), java.lang.Math.abs(y));
  }

  /// <summary>
  /// Builds a point with both coordinates equal, for example a uniform scale factor for Rect.mul.
  /// </summary>
  public static Pnt same(double d)
  {
    return new Pnt(d, d);
  }

  public override String ToString()
  {
    return new java.lang.StringBuffer().append("Point x: ").append(this.x).append(" y: ").append(this.y).ToString();
  }
}

}
