/*
 * Represents an immutable choice between two states: none, which carries no payload, and drag
 * scroll, which carries a Loc. Factories set an integer tag (0 or 1) and store the payload as an
 * untyped object. The is/as pairs read the tag and cast the payload back, and an as-accessor fails
 * through SchemaException.ensure when called for the wrong tag. Equality and hashing combine tag
 * and payload, and the hash is computed once and cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.logic.intf.types
{
public class AutoScroll : ImmObject {

private const int TYPE_HASH = 1595100540;
private int hash;
/// <summary>
/// Shared none instance; createNone returns this same object every time, so comparing two none
/// values ends at the reference check in eq.
/// </summary>
private static readonly AutoScroll CONST_NONE = new AutoScroll(0);
private readonly int variant;
private readonly Object value;

/// <summary>
/// Used only for tag 0, so value stays null; the two-argument constructor is the one that rejects a
/// null payload.
/// </summary>
private AutoScroll(int variant)
{    hash = 0;
   this.variant = variant;
   value = null;

}

private AutoScroll(int variant, Object value)
{    hash = 0;
   SchemaException.ensure(value != null);
   this.variant = variant;
   this.value = value;
}

public static AutoScroll createNone()
{    AutoScroll result = CONST_NONE;
   return result;

}

public static AutoScroll createDragScroll(Loc value)
{    AutoScroll result = new AutoScroll(1, value);
   return result;

}

/// <summary>
/// Builds the Loc from the coordinates and page index, then wraps it, e.g. mkDragScroll(10, 20, 0)
/// wraps Loc.create(10, 20, 0).
/// </summary>
public static AutoScroll mkDragScroll(long x, long y, int pageIx)
{    AutoScroll result = createDragScroll(Loc.create(x, y, pageIx));
   return result;

}

public virtual bool isNone()
{    bool notNone = variant != 0;
   return !notNone;

}

public virtual bool isDragScroll()
{    bool result = variant == 1;
   return result;

}

public virtual Loc asDragScroll()
{    SchemaException.ensure(isDragScroll());
   Loc result = (Loc) value;
   return result;

}

public virtual void match()
{    if (isNone())
   {    
   }
   else if (isDragScroll())
   {
   
   }
   else
   {    throw ocean.common.Err.errM(this);
   
   }

}

public virtual void matchUnpack()
{    if (isNone())
   {    
   }
   else if (isDragScroll())
   {    asDragScroll();
   
   }
   else
   {    throw ocean.common.Err.errM(this);
   
   }

}

public override String ToString()
{    String result;
   if (isNone())
   {    result = "none";
   
   }
   else if (isDragScroll())
   {    result = "dragScroll(" + asDragScroll() + ")";
   
   }
   else
   {    throw SchemaException.err();
   
   }
   return result;

}

public virtual bool eq(AutoScroll obj)
{    bool result;
   if (obj == null)
     result = false;
   else if (this == obj)
     result = true;
   else
     result = variant == obj.variant && ((value == null)?(obj.value == null):(obj.value != null && value.Equals(obj.value)));
   return result;

}

public override bool Equals(Object obj)
{    bool result = obj is AutoScroll
            && eq((AutoScroll) obj);
   return result;

}

public override int GetHashCode()
{    int h;
   // Zero means "not yet computed". The tag seed is variant*(variant-79)+1601, so 1601 for none
   // and 1523 for drag scroll; none then XORs in TYPE_HASH because it has no payload.
   if (hash == 0)
   {    h = variant * (variant - 79) + 1601;
   
   if (value != null)
   {    Object obj = value;
   
   h ^= (obj is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) obj)
     : obj.GetHashCode();
   
   }
   else
   {    h ^= TYPE_HASH;
   
   }
   
   hash = h != 0 ? h : TYPE_HASH;
   }
   int result = hash;
   return result;

}

} // AutoScroll
}
