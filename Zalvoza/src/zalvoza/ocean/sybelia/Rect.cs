/*
 * Describes an immutable axis-aligned rectangle as origin x, y and size w, h in doubles. The far
 * corner comes from adding the size to the origin through Pnt and Dim. Scaling multiplies or
 * divides both position and size by a point's factors, and containment treats the rectangle as
 * half-open.
 */
using zalvoza.ocean.common;
using System;
using com.ms.vjsharp.util;
using java.awt;
using System.Drawing;
using java.util;

namespace zalvoza.ocean.sybelia
{
public class Rect : ScmObj
{
  public readonly double x;
  public readonly double y;
  public readonly double w;
  public readonly double h;

  public Rect(double x, double y, double w, double h)
  {
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
  }

  /// <summary>
  /// Values are read through the getters, so overrides in a subclass feed the copy.
  /// </summary>
  public Rect(Rect r)
    : this(r.getX(), r.getY(), r.getWidth(), r.getHeight())
  {
  }

  public Rect(Pnt p, Dim d) : this(p.x, p.y, d.width, d.height) {}

  public virtual bool eq(Rect v)
  {
    return x == v.x && y == v.y && w == v.w && h == v.h;
  }

  public override bool Equals(Object obj)
  {
    return (obj is Rect) ? eq((Rect)obj) : false;
  }

  public virtual double getX()
  {
    return x;
  }

  public virtual double getY()
  {
    return y;
  }

  public virtual double getWidth()
  {
    return w;
  }

  public virtual double getHeight()
  {
    return h;
  }

  public virtual Pnt getLoc()
  {
    return new Pnt(getX(), getY());
  }

  public virtual Dim getSize()
  {
    return new Dim(getWidth(), getHeight());
  }

  /// <summary>
  /// The far corner is origin plus size: x 1 with w 3 gives 4 on that axis.
  /// </summary>
  public virtual Pnt getSecPoint()
  {
    return getLoc().add(getSize());
  }

  public virtual double getSecX()
  {
    return getSecPoint().getX();
  }

  public virtual double getSecY()
  {
    return getSecPoint().getY();
  }

  public override void writeDbg(java.io.Writer @out)
  {
    @out.write(new java.lang.StringBuffer().append("Rect[").append(x).append(",").append(y).append(",").append(w).append(",").append(h).append("]").ToString());
  }

  public virtual java.awt.Rectangle asIntRectangle()
  {
    // Each of the four values is converted to int on its own.
    return new java.awt.Rectangle(Utilities.doubleToInt(x), Utilities.doubleToInt(y), Utilities.doubleToInt(w), Utilities.doubleToInt(h));
  }

  public virtual Rect mul(Pnt s)
  {
    // Position and size both scale, so the origin moves: scaling by (2,3) maps Rect(1,1,4,5) to
    // Rect(2,3,8,15).
    return new Rect(x * s.x, y * s.y, w * s.x, h * s.y);
  }

  public virtual Rect div(Pnt s)
  {
    return new Rect(x / s.x, y / s.y, w / s.x, h / s.y);
  }

  public virtual bool contains(Pnt p)
  {
    // Left and top edges are inside and right and bottom edges outside, so Rect(0,0,10,10) holds
    // (0,0) but not (10,5). A zero or negative size contains no point.
    return p.x >= x && p.x < x + w && p.y >= y && p.y < y + h;
  }
}


} // NS
