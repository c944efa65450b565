/*
 * Holds an immutable ordered list of UFTCtxElems over an ObjectArray. Each change method returns a
 * new UFTCtx around the array that the matching ObjectArray call returns, and equality and hashing
 * defer to that array.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
using System;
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
/// class UFTCtx
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTCtx:ImmObject {
/// <summary>
/// Shared instance built on ObjectArray.ZERO, as the public constructor also does.
/// </summary>
public static readonly UFTCtx EMPTY = new UFTCtx();
ObjectArray arr;

private UFTCtx(ObjectArray arr) {
 this.arr = arr;
 }

public UFTCtx() : 
  this(ObjectArray.ZERO)
 {
 }


public virtual bool eq(UFTCtx obj) {
 return arr.Equals(obj.arr);
}

public override bool Equals(object obj) {
 return (obj is UFTCtx && eq((UFTCtx)obj));
}

public virtual int size() {
 return arr.size();
}

public virtual UFTCtx add(UFTCtxElems elem) {
 ensure(elem!=null);
 return new UFTCtx(arr.add(elem));
}

public virtual UFTCtx put(int i, UFTCtxElems elem) {
 ensure(elem!=null);
 return new UFTCtx(arr.put(i, elem));
}

public virtual UFTCtx insert(int pos, UFTCtxElems elem) {
 ensure(elem!=null);
 return new UFTCtx(arr.insert(pos, elem));
}

public virtual UFTCtx remove(int index) {
 return new UFTCtx(arr.remove(index));
}

public virtual UFTCtx move(int oldpos, int newpos) {
 return new UFTCtx(arr.move(oldpos, newpos));
}

/// <summary>
/// Appends the elements of obj one by one through add, so [a, b] concat [c] gives [a, b, c].
/// </summary>
public virtual UFTCtx concat(UFTCtx obj) {
 UFTCtx tmp = this;
 for (int ix = 0; ix < obj.size(); ix++)
 {

 tmp = tmp.add(obj.get(ix));
 }
 return tmp;
}

public virtual UFTCtxElems get(int ix) {
 // Casts the stored object back to UFTCtxElems; add, put and insert accept only that type.
 UFTCtxElems res = (UFTCtxElems)arr.get(ix);
 return res;
}

public virtual int find(UFTCtxElems elem) {
 return arr.find(elem);
}


/// <summary>
/// Joins elements with a comma and space inside brackets, so an empty context prints [] and the
/// separator never follows the last element.
/// </summary>
public override string ToString() {
 StringBuffer sb = new StringBuffer();
 sb.append("[");
 for (int ix = 0; ix < size(); ix++)
 {

 sb.append((object)get(ix));
 if (ix < size() - 1) 
 {

 sb.append(", ");
 }
 }
 sb.append("]");
 return sb.ToString();
}

public override int GetHashCode() {
 return arr.GetHashCode();
}

[JavaFlags(4227076)]

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone() {
 ObjectImpl.clone(this);
 return base.MemberwiseClone();
}


}
}
