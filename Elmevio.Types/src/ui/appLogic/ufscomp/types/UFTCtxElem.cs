/*
 * Pairs an item index with a kind in an immutable value. The index may be any int, while the kind
 * must be non-null, checked by create and setKind; both set methods return a new element. Equality
 * compares the index directly and the kind with its eq.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
using schema.runtime.datatypes;
using schema.runtime.err;
using static schema.runtime.err.SchemaException;
using java.lang;
using java.util;


using System.Windows.Forms;
using schema.runtime.@internal.datatypes;
using elmevio.ui.appLogic.ufscomp.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


/// <summary>
/// class UFTCtxElem
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTCtxElem:ImmObject {
    private const int TYPE_HASH = 1642811635;
    int hash;
    /// <summary>
    /// No range is enforced; negative values are accepted.
    /// </summary>
    private readonly int itemIx;
    private readonly UFTCtxElemKind kind;

private UFTCtxElem(int itemIx, UFTCtxElemKind kind) {
 this.itemIx = itemIx;
 this.kind = kind;
 }

public static UFTCtxElem create(int itemIx, UFTCtxElemKind kind) {
 ensure(true);
 ensure(kind!=null);
 return new UFTCtxElem(itemIx, kind);
}


public virtual int getItemIx() {
 return itemIx;
}

public virtual UFTCtxElemKind getKind() {
 return kind;
}

public virtual UFTCtxElem setItemIx(int itemIx) {
 ensure(true);
 return new UFTCtxElem(itemIx, kind);
}

public virtual UFTCtxElem setKind(UFTCtxElemKind kind) {
 ensure(kind!=null);
 return new UFTCtxElem(itemIx, kind);
}


public override bool Equals(object obj) {
 return (obj is UFTCtxElem && eq((UFTCtxElem)obj));
}

/// <summary>
/// Returns false for null and true for the same reference before comparing fields.
/// </summary>
public virtual bool eq(UFTCtxElem obj) {
 if (obj==null) 
 {

 return false;
 }
 if (this==obj) 
 {

 return true;
 }
 return eqItemIx(this, obj) && eqKind(this, obj);
}

private static bool eqItemIx(UFTCtxElem o1, UFTCtxElem o2) 
{

 int itemIx1 = o1.getItemIx();
 int itemIx2 = o2.getItemIx();
 return itemIx1==itemIx2;
}

private static bool eqKind(UFTCtxElem o1, UFTCtxElem o2) 
{

 UFTCtxElemKind kind1 = o1.getKind();
 UFTCtxElemKind kind2 = o2.getKind();
 return kind1==null?kind2==null:kind2!=null && kind1.eq(kind2);
}


/// <summary>
/// Prints as {itemIx=3, kind=...} for index 3.
/// </summary>
public override string ToString() {
 StringBuffer sb = new StringBuffer();
 sb.append("{");
 sb.append("itemIx=");
 sb.append(getItemIx());
 sb.append(", ");
 sb.append("kind=");
 sb.append((object)getKind());
 sb.append("}");
 return sb.ToString();
}

/// <summary>
/// Cached after first use as TYPE_HASH XOR (itemIx plus a constant) XOR (kind hash plus a
/// constant). A zero result becomes TYPE_HASH, so the cache is never left at its not-computed
/// value.
/// </summary>
public override int GetHashCode() {
 if (hash==0) 
 {
 int result = TYPE_HASH;
 result^=itemIx+1791841522;
 result^=kind.GetHashCode()+-605906716;
 hash = result==0?TYPE_HASH:result;
 }
 return hash;
}

[JavaFlags(4227076)]

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone() {
 ObjectImpl.clone(this);
 return base.MemberwiseClone();
}

}
}
