/*
 * Wraps one non-null selected tree data element in an immutable value; create and setSelElem both
 * check it with ensure, and setSelElem returns a new node rather than changing this one.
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
/// class UFSTreeNode
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFSTreeNode:ImmObject {
    private const int TYPE_HASH = -1532280638;
    int hash;
    private readonly UFTreeData selElem;

private UFSTreeNode(UFTreeData selElem) {
 this.selElem = selElem;
 }

public static UFSTreeNode create(UFTreeData selElem) {
 ensure(selElem!=null);
 return new UFSTreeNode(selElem);
}


public virtual UFTreeData getSelElem() {
 return selElem;
}

public virtual UFSTreeNode setSelElem(UFTreeData selElem) {
 ensure(selElem!=null);
 return new UFSTreeNode(selElem);
}


public override bool Equals(object obj) {
 return (obj is UFSTreeNode && eq((UFSTreeNode)obj));
}

/// <summary>
/// Compares the single field with UFTreeData.eq after the null and same-reference shortcuts.
/// </summary>
public virtual bool eq(UFSTreeNode obj) {
 if (obj==null) 
 {

 return false;
 }
 if (this==obj) 
 {

 return true;
 }
 return eqSelElem(this, obj);
}

private static bool eqSelElem(UFSTreeNode o1, UFSTreeNode o2) 
{

 UFTreeData selElem1 = o1.getSelElem();
 UFTreeData selElem2 = o2.getSelElem();
 return selElem1==null?selElem2==null:selElem2!=null && selElem1.eq(selElem2);
}


/// <summary>
/// Yields {selElem=...} using the element's own ToString.
/// </summary>
public override string ToString() {
 StringBuffer sb = new StringBuffer();
 sb.append("{");
 sb.append("selElem=");
 sb.append((object)getSelElem());
 sb.append("}");
 return sb.ToString();
}

/// <summary>
/// Cached after the first call as TYPE_HASH XOR (selElem hash plus a constant), with a zero result
/// replaced by TYPE_HASH so the zero check stays meaningful.
/// </summary>
public override int GetHashCode() {
 if (hash==0) 
 {
 int result = TYPE_HASH;
 result^=selElem.GetHashCode()+-426516551;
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
