/*
 * Immutable integer 2D point with component-wise arithmetic, where each operation returns a new
 * PntInt and leaves both operands unchanged. It converts from DimInt, Pnt and AWT Point and back
 * to AWT Point, Pnt and DimInt, and equality compares both coordinates.
 */
using System;

namespace zalvoza.ocean.sybelia
{
/**
 * 2D point.
 * Immutable.
 */
public class PntInt : zalvoza.ocean.common.ScmObj
{/*:class*/
/// <summary>
/// Shared origin point; RectInt(DimInt) passes it on.
/// </summary>
public static PntInt ZERO = new PntInt(0, 0);

public readonly int x;
public readonly int y;

public PntInt(int x, int y)
    {
    /*:ctor*/
    this.x = x;
    this.y = y;
}

public PntInt(sybelia.DimInt d)
    : this(d.width, d.height){
}

public PntInt(sybelia.Pnt p)
    : this(com.ms.vjsharp.util.Utilities.doubleToInt(p.x), com.ms.vjsharp.util.Utilities.doubleToInt(p.y)){
}

public PntInt(java.awt.Point p)
    : this(p.x ,p.y){
}

/// <summary>
/// v must not be null; a null v throws a NullReferenceException here.
/// </summary>
public virtual bool eq(sybelia.PntInt v)
    {
    bool b;
    if ((x == v.x) && (y == v.y))
        b = true;
    else
        b = false;
    
    var /*bool*/ a = b;
    return a;
}

//@Override
public override bool Equals(System.Object obj) 
    {
    Object /*const bool*/ a;
    // Anything that is not a PntInt, including null, compares unequal.
    if (obj is PntInt)
        a = eq(((PntInt) obj));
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

public virtual java.awt.Point asAwtPoint()
    {
    java.awt.Point a = new java.awt.Point(x, y);
    return a;
}

public virtual sybelia.Pnt asPnt()
    {
    Object /*const Pnt*/ a = new Pnt(this);
    return ((sybelia.Pnt) a);
}

/// <summary>
/// Shifts by width and height, e.g. (2,3) plus size (4,5) gives (6,8); RectInt.getSecPoint relies
/// on this to get the far corner.
/// </summary>
public virtual sybelia.PntInt add(sybelia.DimInt dim)
    {
    Object /*const PntInt*/ a = new PntInt(x + dim.getWidth(), y + dim.getHeight());
    return ((sybelia.PntInt) a);
}

//@Override
public /* throws IOException*/ override void writeDbg(java.io.Writer @out)
    {
    @out.write("IntPoint[" + x + "," + y + "]");
    return;
}

/// <summary>
/// Component-wise product, e.g. (2,3) times (4,5) gives (8,15); int overflow wraps silently in the
/// default unchecked context.
/// </summary>
public virtual sybelia.PntInt mul(sybelia.PntInt p)
    {
    Object /*const PntInt*/ a = new PntInt(x * p.x, y * p.y);
    return ((sybelia.PntInt) a);
}

public virtual sybelia.PntInt div(sybelia.PntInt p)
    {
    // Integer division truncates toward zero per axis, e.g. (7,-7) by (2,2) gives (3,-3); a zero
    // component in p throws DivideByZeroException.
    Object /*const PntInt*/ a = new PntInt(x/p.x, y/p.y);
    return ((sybelia.PntInt) a);
}

public virtual sybelia.PntInt add(sybelia.PntInt p)
    {
    Object /*const PntInt*/ a = new PntInt(x + p.x, y + p.y);
    return ((sybelia.PntInt) a);
}

public virtual sybelia.PntInt sub(sybelia.PntInt p)
    {
    Object /*const PntInt*/ a = new PntInt(x - p.x, y - p.y);
    return ((sybelia.PntInt) a);
}

/// <summary>
/// min and max work per axis, so the result need not be either input, e.g. min of (1,5) and (3,2)
/// is (1,2).
/// </summary>
public virtual sybelia.PntInt min(sybelia.PntInt p)
    {
    Object /*const PntInt*/ a = new PntInt(Math.Min(x, p.x), Math.Min(y, p.y));
    return ((sybelia.PntInt) a);
}

public virtual sybelia.PntInt max(sybelia.PntInt p)
    {
    Object /*const PntInt*/ a = new PntInt(Math.Max(x, p.x), Math.Max(y, p.y));
    return ((sybelia.PntInt) a);
}

public virtual sybelia.PntInt neg()
    {
    Object /*const PntInt*/ a = new PntInt(-x, -y);
    return ((sybelia.PntInt) a);
}

/// <summary>
/// x and y become width and height as they are, with no sign check.
/// </summary>
public virtual sybelia.DimInt asDimInt()
    {
    Object /*const DimInt*/ a = new DimInt(x, y);
    return ((sybelia.DimInt) a);
}
}
}
