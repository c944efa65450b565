/*
 * Immutable integer rectangle kept as corner x,y plus width w and height h, with every operation
 * returning a new rectangle. The far corner is derived as location plus size through PntInt.add.
 * instersect does not clamp its result, so disjoint rectangles yield a non-positive width or
 * height, which isNorm then reports as false.
 */
using System;

namespace zalvoza.ocean.sybelia
{
/* Immmutable */
public class RectInt : zalvoza.ocean.common.ScmObj
{/*:class*/
/// <summary>
/// The empty rectangle at the origin.
/// </summary>
public static readonly RectInt ZERO = new RectInt(0, 0, 0, 0);
public readonly int x;
public readonly int y;
public readonly int w;
public readonly int h;

public RectInt(int x, int y, int w, int h)
    {
    /*:ctor*/
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
}

public RectInt(sybelia.PntInt p, sybelia.DimInt d)
    : this(p.x, p.y, d.width, d.height){
}

/// <summary>
/// Uses PntInt.ZERO as the location.
/// </summary>
public RectInt(sybelia.DimInt d)
    : this(sybelia.PntInt.ZERO, d){
}

/// <summary>
/// Each double is rounded with Java's Math.round, half up, so 2.5 gives 3 and -2.5 gives -2, then
/// cast to int.
/// </summary>
public RectInt(sybelia.Rect r)
    : this((int) java.lang.Math.round(r.getX()), (int) java.lang.Math.round(r.getY()), (int) java.lang.Math.round(r.getWidth()), (int) java.lang.Math.round(r.getHeight())){
}

public RectInt(java.awt.Rectangle r)
    : this(r.x, r.y, r.width, r.height){
}

public virtual bool eq(sybelia.RectInt v)
    {
    bool b;
    // All four fields must match, so two empty rectangles at different places are unequal.
    if ((x != v.x) || (y != v.y) || (w != v.w) || (h != v.h))
        b = false;
    else
        b = true;
    
    var /*bool*/ a = b;
    return a;
}

//@Override
public override bool Equals(System.Object obj) 
    {
    Object /*const bool*/ a;
    // Anything that is not a RectInt, including null, compares unequal.
    if (obj is RectInt)
        a = eq(((RectInt) obj));
    else
        a = false;
    
    return ((bool) a);
}

public virtual int getX()
    {
    int /*const int*/ a = x;
    return a;
}

public virtual int getY()
    {
    int /*const int*/ a = y;
    return a;
}

public virtual int getWidth()
    {
    int /*const int*/ a = w;
    return a;
}

public virtual int getHeight()
    {
    int /*const int*/ a = h;
    return a;
}

public virtual sybelia.PntInt getLoc()
    {
    Object /*const PntInt*/ a = new PntInt(getX(), getY());
    return ((sybelia.PntInt) a);
}

public virtual sybelia.DimInt getSize()
    {
    Object /*const DimInt*/ a = new DimInt(getWidth(), getHeight());
    return ((sybelia.DimInt) a);
}

public virtual sybelia.PntInt getSecPoint()
    {
    // Gives (x+w, y+h), e.g. (1,2,3,4) yields (4,6).
    Object /*const PntInt*/ a = getLoc().add(getSize());
    return ((sybelia.PntInt) a);
}

public virtual int getSecX()
    {
    int /*const int*/ a = getSecPoint().getX();
    return a;
}

public virtual int getSecY()
    {
    int /*const int*/ a = getSecPoint().getY();
    return a;
}

//@Override
public /* throws IOException*/ override void writeDbg(java.io.Writer @out)
    {
    @out.write("Rect[" + x + "," + y + "," + w + "," + h + "]");
    return;
}

public virtual java.awt.Rectangle asIntRectangle()
    {
    java.awt.Rectangle a = new java.awt.Rectangle(x, y, w, h);
    return a;
}

public virtual sybelia.RectInt mul(sybelia.PntInt s)
    {
    // Scales location and size alike, e.g. (1,2,3,4) times (2,3) gives (2,6,6,12).
    Object /*const RectInt*/ a = new RectInt(x * s.x, y * s.y, w * s.x, h * s.y);
    return ((sybelia.RectInt) a);
}

public virtual sybelia.RectInt div(sybelia.PntInt s)
    {
    // Each field is truncated on its own, so (3,3,3,3) divided by (2,2) gives (1,1,1,1); a zero
    // component throws DivideByZeroException.
    Object /*const RectInt*/ a = new RectInt(x/s.x, y/s.y, w/s.x, h/s.y);
    return ((sybelia.RectInt) a);
}

public virtual sybelia.RectInt move(sybelia.PntInt d)
    {
    // Only the location moves; the size is kept.
    Object /*const RectInt*/ a = new RectInt(x + d.x, y + d.y, w, h);
    return ((sybelia.RectInt) a);
}

public virtual sybelia.RectInt extend(sybelia.DimInt d)
    {
    // Only the size grows; a negative d shrinks it and can make it non-positive.
    Object /*const RectInt*/ a = new RectInt(x, y, w + d.width, h + d.height);
    return ((sybelia.RectInt) a);
}

public virtual sybelia.RectInt instersect(sybelia.RectInt r)
    {
    // Overlap is the larger left and top edges with the smaller right and bottom edges, e.g.
    // (0,0,4,4) with (2,3,5,5) gives (2,3,2,1), while (0,0,2,2) with (5,0,1,1) gives width -3.
    var /*int*/ x1 = Math.Max(x, r.x);
    var /*int*/ y1 = Math.Max(y, r.y);
    var /*int*/ x2 = Math.Min(x + w, r.x + r.w);
    var /*int*/ y2 = Math.Min(y + h, r.y + r.h);
    Object /*const RectInt*/ a = new RectInt(x1, y1, x2 - x1, y2 - y1);
    return ((sybelia.RectInt) a);
}

//Check if this rectangle is proper, with positive dimensions
public virtual bool isNorm()
    {
    bool b;
    // A zero width or height counts as not proper, just like a negative one.
    if ((w <= 0) || (h <= 0))
        b = false;
    else
        b = true;
    
    var /*bool*/ a = b;
    return a;
}

//@Override
public override string ToString()
    {
    // Uses the same text as writeDbg.
    String /*const String*/ a = "Rect[" + x + "," + y + "," + w + "," + h + "]";
    return a;
}
}
}
