using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
/// <summary>
/// Border style with six optional lines (left, right, bottom, top, horizontal inner, vertical
/// inner) and one required bdLine. A null side is a legal value and takes part in equality and
/// hashing.
/// </summary>
public class BdStyle : ImmObject {

private const int TYPE_HASH = 1388843631;
private int hash;
private readonly BorderLine left;
private readonly BorderLine right;
private readonly BorderLine bottom;
private readonly BorderLine top;
private readonly BorderLine horizInner;
private readonly BorderLine vertInner;
private readonly BorderLine bdLine;

private BdStyle(BorderLine left, BorderLine right, BorderLine bottom,
            BorderLine top, BorderLine horizInner, BorderLine vertInner,
            BorderLine bdLine)
{    hash = 0;
   this.left = left;
   this.right = right;
   this.bottom = bottom;
   this.top = top;
   this.horizInner = horizInner;
   this.vertInner = vertInner;
   this.bdLine = bdLine;
}

/// <summary>
/// Only bdLine is checked; any of the six sides may be null.
/// </summary>
public static BdStyle create(BorderLine leftOrNull, BorderLine rightOrNull,
            BorderLine bottomOrNull, BorderLine topOrNull,
            BorderLine horizInnerOrNull, BorderLine vertInnerOrNull,
            BorderLine bdLine)
{    SchemaException.ensure(bdLine != null);
   BdStyle constAut0 = new BdStyle(leftOrNull, rightOrNull, bottomOrNull,
            topOrNull, horizInnerOrNull, vertInnerOrNull, bdLine);
   return constAut0;

}

public virtual BorderLine tryGetLeft()
{    BorderLine constAut1 = left;
   return constAut1;

}

public virtual BorderLine tryGetRight()
{    BorderLine constAut3 = right;
   return constAut3;

}

public virtual BorderLine tryGetBottom()
{    BorderLine constAut5 = bottom;
   return constAut5;

}

public virtual BorderLine tryGetTop()
{    BorderLine constAut7 = top;
   return constAut7;

}

public virtual BorderLine tryGetHorizInner()
{    BorderLine constAut9 = horizInner;
   return constAut9;

}

public virtual BorderLine tryGetVertInner()
{    BorderLine constAut11 = vertInner;
   return constAut11;

}

public virtual BorderLine getBdLine()
{    BorderLine constAut13 = bdLine;
   return constAut13;

}

/// <summary>
/// The side setters accept null, which clears that side in the returned copy. This instance is
/// unchanged.
/// </summary>
public virtual BdStyle setLeft(BorderLine leftOrNull)
{    BdStyle constAut15 = new BdStyle(leftOrNull, right, bottom, top,
            horizInner, vertInner, bdLine);
   return constAut15;

}

public virtual BdStyle setRight(BorderLine rightOrNull)
{    BdStyle constAut16 = new BdStyle(left, rightOrNull, bottom, top,
            horizInner, vertInner, bdLine);
   return constAut16;

}

public virtual BdStyle setBottom(BorderLine bottomOrNull)
{    BdStyle constAut17 = new BdStyle(left, right, bottomOrNull, top,
            horizInner, vertInner, bdLine);
   return constAut17;

}

public virtual BdStyle setTop(BorderLine topOrNull)
{    BdStyle constAut18 = new BdStyle(left, right, bottom, topOrNull,
            horizInner, vertInner, bdLine);
   return constAut18;

}

public virtual BdStyle setHorizInner(BorderLine horizInnerOrNull)
{    BdStyle constAut19 = new BdStyle(left, right, bottom, top,
            horizInnerOrNull, vertInner, bdLine);
   return constAut19;

}

public virtual BdStyle setVertInner(BorderLine vertInnerOrNull)
{    BdStyle constAut20 = new BdStyle(left, right, bottom, top,
            horizInner, vertInnerOrNull, bdLine);
   return constAut20;

}

/// <summary>
/// Keeps bdLine non-null, which GetHashCode relies on because it dereferences bdLine without a
/// test.
/// </summary>
public virtual BdStyle setBdLine(BorderLine bdLine)
{    SchemaException.ensure(bdLine != null);
   BdStyle constAut21 = new BdStyle(left, right, bottom, top, horizInner,
            vertInner, bdLine);
   return constAut21;

}

public override bool Equals(Object obj)
{    bool constAut23 = obj is BdStyle && eq((BdStyle) obj);
   return constAut23;

}

/// <summary>
/// Compares all seven lines with null-aware BorderLine.eq, from left through bdLine, stopping at
/// the first difference. Two null sides are equal, and null against a line is unequal.
/// </summary>
public virtual bool eq(BdStyle obj)
{    bool constAut24;
   if (obj == null)
     constAut24 = false;
   else if (this == obj)
     constAut24 = true;
   else
     constAut24 = eqLeft(this, obj) && eqRight(this, obj)
               && eqBottom(this, obj) && eqTop(this, obj)
               && eqHorizInner(this, obj) && eqVertInner(this, obj)
               && eqBdLine(this, obj);
   return constAut24;

}

private static bool eqLeft(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetLeft();
   BorderLine obj2 = o2.tryGetLeft();
   bool constAut26;
   if (obj == null)
     constAut26 = obj2 == null;
   else if (obj2 == null)
     constAut26 = false;
   else
     constAut26 = ((BorderLine) obj).eq(obj2);
   return constAut26;

}

private static bool eqRight(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetRight();
   BorderLine obj2 = o2.tryGetRight();
   bool constAut27;
   if (obj == null)
     constAut27 = obj2 == null;
   else if (obj2 == null)
     constAut27 = false;
   else
     constAut27 = ((BorderLine) obj).eq(obj2);
   return constAut27;

}

private static bool eqBottom(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetBottom();
   BorderLine obj2 = o2.tryGetBottom();
   bool constAut28;
   if (obj == null)
     constAut28 = obj2 == null;
   else if (obj2 == null)
     constAut28 = false;
   else
     constAut28 = ((BorderLine) obj).eq(obj2);
   return constAut28;

}

private static bool eqTop(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetTop();
   BorderLine obj2 = o2.tryGetTop();
   bool constAut29;
   if (obj == null)
     constAut29 = obj2 == null;
   else if (obj2 == null)
     constAut29 = false;
   else
     constAut29 = ((BorderLine) obj).eq(obj2);
   return constAut29;

}

private static bool eqHorizInner(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetHorizInner();
   BorderLine obj2 = o2.tryGetHorizInner();
   bool constAut30;
   if (obj == null)
     constAut30 = obj2 == null;
   else if (obj2 == null)
     constAut30 = false;
   else
     constAut30 = ((BorderLine) obj).eq(obj2);
   return constAut30;

}

private static bool eqVertInner(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetVertInner();
   BorderLine obj2 = o2.tryGetVertInner();
   bool constAut31;
   if (obj == null)
     constAut31 = obj2 == null;
   else if (obj2 == null)
     constAut31 = false;
   else
     constAut31 = ((BorderLine) obj).eq(obj2);
   return constAut31;

}

private static bool eqBdLine(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.getBdLine();
   BorderLine obj2 = o2.getBdLine();
   bool constAut32;
   if (obj == null)
     constAut32 = obj2 == null;
   else if (obj2 == null)
     constAut32 = false;
   else
     constAut32 = ((BorderLine) obj).eq(obj2);
   return constAut32;

}

/// <summary>
/// Null sides print as "null" by StringBuffer.append rules, for example "{left=null, right=...,
/// ..., bdLine=...}".
/// </summary>
public override String ToString()
{    StringBuffer stringBuffer = new StringBuffer();
   stringBuffer.append("{");
   stringBuffer.append("left=");
   stringBuffer.append((Object) tryGetLeft());
   stringBuffer.append(", ");
   stringBuffer.append("right=");
   stringBuffer.append((Object) tryGetRight());
   stringBuffer.append(", ");
   stringBuffer.append("bottom=");
   stringBuffer.append((Object) tryGetBottom());
   stringBuffer.append(", ");
   stringBuffer.append("top=");
   stringBuffer.append((Object) tryGetTop());
   stringBuffer.append(", ");
   stringBuffer.append("horizInner=");
   stringBuffer.append((Object) tryGetHorizInner());
   stringBuffer.append(", ");
   stringBuffer.append("vertInner=");
   stringBuffer.append((Object) tryGetVertInner());
   stringBuffer.append(", ");
   stringBuffer.append("bdLine=");
   stringBuffer.append((Object) getBdLine());
   stringBuffer.append("}");
   String constAut34 = stringBuffer.ToString();
   return constAut34;

}

public override int GetHashCode()
{    int constAut36;
   // A hash of 0 means not computed yet.
   if (hash == 0)
   {    constAut36 = TYPE_HASH;
   
   // The conditional binds looser than +. A null side contributes only its constant, and a present
   // side contributes its hash plus the same constant. Distinct constants per side make the same
   // BorderLine on left and on right change the hash differently. A side whose hash is 0 collides
   // with a null side, but eq still tells them apart.
   constAut36 ^= (left == null) ? -605881001 : left.GetHashCode()
     + -605881001;
   
   constAut36 ^= (right == null) ? -1596780852 : right.GetHashCode()
     + -1596780852;
   
   constAut36 ^= (bottom == null) ? 1587274619 : bottom.GetHashCode()
     + 1587274619;
   
   constAut36 ^= (top == null) ? 1227389445 : top.GetHashCode()
     + 1227389445;
   
   constAut36 ^= (horizInner == null) ? -741926326 : horizInner.GetHashCode()
     + -741926326;
   
   constAut36 ^= (vertInner == null) ? -644334507 : vertInner.GetHashCode()
     + -644334507;
   
   // No null test here; this relies on bdLine being non-null from create and setBdLine.
   constAut36 ^= bdLine.GetHashCode() + 1575913638;
   
   // A computed 0 is stored as TYPE_HASH, so the cache never stays at its "unset" value.
   hash = constAut36 != 0 ? constAut36 : TYPE_HASH;
   }
   int constAut35 = hash;
   return constAut35;

}

} // BdStyle
}
