/*
 * Holds an immutable width and height pair of doubles, convertible from integer sizes and points
 * and back to them. Equality compares both values exactly.
 */
using zalvoza.ocean.common;
using zalvoza.ocean.io;
using System;
using com.ms.vjsharp.lang;

namespace zalvoza.ocean.sybelia
{
public class Dim : ScmObj
{
  public readonly double width;
  public readonly double height;

  public Dim(double w, double h)
  {
    width = w;
    height = h;
  }

  /// <summary>
  /// Integer sizes widen to double without loss.
  /// </summary>
  public Dim(DimInt size)
    : this((double)size.width, (double)size.height)
  {
  }

  /// <summary>
  /// A point's x becomes the width and its y the height.
  /// </summary>
  public Dim(Pnt p)
    : this(p.x, p.y)
  {
  }

  public virtual bool eq(Dim v)
  {
    // The comparison is exact: 0.1+0.2 and 0.3 differ, and a NaN component makes a Dim unequal
    // even to itself.
    return width == v.width && height == v.height;
  }

  public override bool Equals(Object obj)
  {
    return (obj is Dim) ? eq((Dim)obj) : false;
  }

  public virtual double getWidth()
  {
    return width;
  }

  public virtual double getHeight()
  {
    return height;
  }

  public override void writeDbg(java.io.Writer @out)
  {
    @out.write(new java.lang.StringBuffer().append("Dim[").append(width).append(",").append(height).append("]").ToString());
  }

  public virtual DimInt asDimInt()
  {
    return new DimInt(com.ms.vjsharp.util.Utilities.doubleToInt(width), com.ms.vjsharp.util.Utilities.doubleToInt(height));
  }

  public virtual Pnt asPnt()
  {
    return new Pnt(this.width, this.height);
  }

}


} // NS
