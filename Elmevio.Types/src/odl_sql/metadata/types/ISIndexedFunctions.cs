/*
 * Immutable pair of an ISFunctions list and a QNameIndex, both required non-null by create and by
 * each setter. setFunctions and setIndex each replace one part and keep the other; nothing here
 * builds, checks or updates the index from the list. Two instances are equal when both their lists
 * and their indexes match by eq. The hash combines the hashes of the two parts once and then
 * caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.metadata.types
{
public class ISIndexedFunctions : schema.runtime.datatypes.ImmObject
{
virtual public ISFunctions getFunctions()
{
return this.functions;
}


virtual public QNameIndex getIndex()
{
return this.index;
}


virtual public ISIndexedFunctions setFunctions(ISFunctions functions)
{
{SchemaException.ensure(functions != null);}
return new ISIndexedFunctions(functions , this.index);
}


virtual public ISIndexedFunctions setIndex(QNameIndex index)
{
{SchemaException.ensure(index != null);}
return new ISIndexedFunctions(this.functions , index);
}


public override bool Equals(System.Object obj)
{
return obj is ISIndexedFunctions && eq((ISIndexedFunctions)obj);
}


virtual public bool eq(ISIndexedFunctions obj)
{
bool result;
if (obj == null) { result = false; }
else if (obj == this) { result = true; }
else { result = eqFunctions(this, obj) && eqIndex(this, obj); }
return result;
}


private static bool eqFunctions(ISIndexedFunctions o1, ISIndexedFunctions o2)
{
var f1 = o1.getFunctions();
var f2 = o2.getFunctions();
bool result;
if (f1 == null) { result = (f2 == null); }
else { result = (f2 != null && f1.eq(f2)); }
return result;
}


private static bool eqIndex(ISIndexedFunctions o1, ISIndexedFunctions o2)
{
var i1 = o1.getIndex();
var i2 = o2.getIndex();
bool result;
if (i1 == null) { result = (i2 == null); }
else { result = (i2 != null && i1.eq(i2)); }
return result;
}


public override System.String ToString()
{
var sb = new StringBuffer(); sb.append("{"); sb.append("functions=").append(getFunctions()); sb.append(", "); sb.append("index=").append(getIndex()); sb.append("}"); return sb.ToString();
}


public override int GetHashCode()
{
System.Int32 h;
if (hash == 0) {
    h = TYPE_HASH;
    // Both parts are non-null on every instance, so their hashes are taken without checks. The
    // index constant is the same one ISIndexedKeys and ISIndexedTables use, and TYPE_HASH tells
    // the types apart.
    h ^= functions.GetHashCode() + 623148107;
    h ^= index.GetHashCode() + -1604946558;
    // A zero result becomes TYPE_HASH so zero stays the not-yet-computed marker.
    this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}


[com.ms.vjsharp.cor.JavaFlags(4227076)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
virtual public System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
// The shallow copy shares the same list and index objects and keeps any cached hash.
return base.MemberwiseClone();
}


private const int TYPE_HASH = -1390274828;
private int hash;
private readonly ISFunctions functions;
private readonly QNameIndex index;
private ISIndexedFunctions(ISFunctions functions, QNameIndex index)
{
this.hash = 0;
this.functions = functions;
this.index = index;
}


public static ISIndexedFunctions create(ISFunctions functions, QNameIndex index)
{
{SchemaException.ensure(functions != null);}
{SchemaException.ensure(index != null);}
return new ISIndexedFunctions(functions , index);
}
}
}
