/*
 * Immutable border style made of six optional lines (left, right, bottom, top, inner horizontal
 * and inner vertical) plus one required line, bdLine. The optional lines are read through tryGet
 * accessors that may return null, while create and setBdLine ensure bdLine is non-null. Each
 * setter returns a new instance with one field replaced and all others shared with the original.
 * eq compares field by field with BorderLine.eq and treats two nulls as equal, and GetHashCode
 * folds every field into a cached value.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
public class BdStyle : ImmObject {

private const int TYPE_HASH = 1388843631;
private int hash;
private readonly BorderLine left;
private readonly BorderLine right;
private readonly BorderLine bottom;
private readonly BorderLine top;
private readonly BorderLine horizInner;
private readonly BorderLine vertInner;
/// <summary>
/// The only field that must be set; create and setBdLine reject null for it.
/// </summary>
private readonly BorderLine bdLine;

/// <summary>
/// Stores the arguments as given; null checks happen only in create and setBdLine.
/// </summary>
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
/// The parameters ending in OrNull may be null and are stored as null; only bdLine is checked.
/// </summary>
public static BdStyle create(BorderLine leftOrNull, BorderLine rightOrNull,
            BorderLine bottomOrNull, BorderLine topOrNull,
            BorderLine horizInnerOrNull, BorderLine vertInnerOrNull,
            BorderLine bdLine)
{    SchemaException.ensure(bdLine != null);
   BdStyle result = new BdStyle(leftOrNull, rightOrNull, bottomOrNull,
            topOrNull, horizInnerOrNull, vertInnerOrNull, bdLine);
   return result;

}

public virtual BorderLine tryGetLeft()
{    BorderLine result = left;
   return result;

}

public virtual BorderLine tryGetRight()
{    BorderLine result = right;
   return result;

}

public virtual BorderLine tryGetBottom()
{    BorderLine result = bottom;
   return result;

}

public virtual BorderLine tryGetTop()
{    BorderLine result = top;
   return result;

}

public virtual BorderLine tryGetHorizInner()
{    BorderLine result = horizInner;
   return result;

}

public virtual BorderLine tryGetVertInner()
{    BorderLine result = vertInner;
   return result;

}

/// <summary>
/// Unlike the tryGet accessors, this does not return null for an instance built through create or
/// the setters.
/// </summary>
public virtual BorderLine getBdLine()
{    BorderLine result = bdLine;
   return result;

}

/// <summary>
/// Passing null clears the left line, since no check is made; the other optional setters behave the
/// same way for their own field.
/// </summary>
public virtual BdStyle setLeft(BorderLine leftOrNull)
{    BdStyle result = new BdStyle(leftOrNull, right, bottom, top,
            horizInner, vertInner, bdLine);
   return result;

}

public virtual BdStyle setRight(BorderLine rightOrNull)
{    BdStyle result = new BdStyle(left, rightOrNull, bottom, top,
            horizInner, vertInner, bdLine);
   return result;

}

public virtual BdStyle setBottom(BorderLine bottomOrNull)
{    BdStyle result = new BdStyle(left, right, bottomOrNull, top,
            horizInner, vertInner, bdLine);
   return result;

}

public virtual BdStyle setTop(BorderLine topOrNull)
{    BdStyle result = new BdStyle(left, right, bottom, topOrNull,
            horizInner, vertInner, bdLine);
   return result;

}

public virtual BdStyle setHorizInner(BorderLine horizInnerOrNull)
{    BdStyle result = new BdStyle(left, right, bottom, top,
            horizInnerOrNull, vertInner, bdLine);
   return result;

}

public virtual BdStyle setVertInner(BorderLine vertInnerOrNull)
{    BdStyle result = new BdStyle(left, right, bottom, top,
            horizInner, vertInnerOrNull, bdLine);
   return result;

}

/// <summary>
/// Keeps the non-null rule for bdLine that create sets up, so a copy made here still satisfies it.
/// </summary>
public virtual BdStyle setBdLine(BorderLine bdLine)
{    SchemaException.ensure(bdLine != null);
   BdStyle result = new BdStyle(left, right, bottom, top, horizInner,
            vertInner, bdLine);
   return result;

}

public override bool Equals(Object obj)
{    bool result = obj is BdStyle && eq((BdStyle) obj);
   return result;

}

/// <summary>
/// Fields are compared in declaration order, and &amp;&amp; stops at the first mismatch.
/// </summary>
public virtual bool eq(BdStyle obj)
{    bool result;
   if (obj == null)
     result = false;
   else if (this == obj)
     result = true;
   else
     result = eqLeft(this, obj) && eqRight(this, obj)
               && eqBottom(this, obj) && eqTop(this, obj)
               && eqHorizInner(this, obj) && eqVertInner(this, obj)
               && eqBdLine(this, obj);
   return result;

}

/// <summary>
/// A null on both sides counts as equal and a null on one side as unequal, so two styles that both
/// lack a left line match on this field.
/// </summary>
private static bool eqLeft(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetLeft();
   BorderLine obj2 = o2.tryGetLeft();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

private static bool eqRight(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetRight();
   BorderLine obj2 = o2.tryGetRight();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

private static bool eqBottom(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetBottom();
   BorderLine obj2 = o2.tryGetBottom();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

private static bool eqTop(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetTop();
   BorderLine obj2 = o2.tryGetTop();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

private static bool eqHorizInner(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetHorizInner();
   BorderLine obj2 = o2.tryGetHorizInner();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

private static bool eqVertInner(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.tryGetVertInner();
   BorderLine obj2 = o2.tryGetVertInner();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

private static bool eqBdLine(BdStyle o1, BdStyle o2)
{    BorderLine obj = o1.getBdLine();
   BorderLine obj2 = o2.getBdLine();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BorderLine) obj).eq(obj2);
   return result;

}

/// <summary>
/// Fields appear in declaration order as name=value pairs inside braces, each value formatted by
/// StringBuffer.append of the object.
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
   String result = stringBuffer.ToString();
   return result;

}

public override int GetHashCode()
{    int h;
   // The hash starts at TYPE_HASH and XORs in one term per field. In each optional term the
   // addition binds inside the else branch of the ternary, so a null field contributes only its
   // offset (a null left XORs in -605881001) while a present one contributes its hash plus that
   // offset (left.GetHashCode() + -605881001).
   if (hash == 0)
   {    h = TYPE_HASH;
   
   h ^= (left == null) ? -605881001 : left.GetHashCode()
     + -605881001;
   
   h ^= (right == null) ? -1596780852 : right.GetHashCode()
     + -1596780852;
   
   h ^= (bottom == null) ? 1587274619 : bottom.GetHashCode()
     + 1587274619;
   
   h ^= (top == null) ? 1227389445 : top.GetHashCode()
     + 1227389445;
   
   h ^= (horizInner == null) ? -741926326 : horizInner.GetHashCode()
     + -741926326;
   
   h ^= (vertInner == null) ? -644334507 : vertInner.GetHashCode()
     + -644334507;
   
   // bdLine is non-null for instances built through create or the setters, so this term has no
   // null branch.
   h ^= bdLine.GetHashCode() + 1575913638;
   
   // Zero means "not yet computed", so a zero result is replaced by TYPE_HASH to keep the cached
   // value from being recomputed.
   hash = h != 0 ? h : TYPE_HASH;
   }
   int result = hash;
   return result;

}

} // BdStyle
}
