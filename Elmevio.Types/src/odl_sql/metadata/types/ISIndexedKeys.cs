/*
 * Immutable pair of an ISKeys value and a QNameIndex. create and both setters refuse null. Each
 * setter returns a new pair with only its own part replaced, so keys and index are never changed
 * in place and are never rebuilt from each other here. Equality requires both parts to match
 * through their own eq, and the hash is built from both once and then cached.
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
public class ISIndexedKeys : schema.runtime.datatypes.ImmObject
{
virtual public ISKeys getKeys()
{
return this.keys;
}


virtual public QNameIndex getIndex()
{
return this.index;
}


virtual public ISIndexedKeys setKeys(ISKeys keys)
{
{SchemaException.ensure(keys != null);}
return new ISIndexedKeys(keys , this.index);
}


virtual public ISIndexedKeys setIndex(QNameIndex index)
{
{SchemaException.ensure(index != null);}
return new ISIndexedKeys(this.keys , index);
}


public override bool Equals(System.Object obj)
{
return obj is ISIndexedKeys && eq((ISIndexedKeys)obj);
}


virtual public bool eq(ISIndexedKeys obj)
{
bool result;
if (obj == null) { result = false; }
else if (obj == this) { result = true; }
else { result = eqKeys(this, obj) && eqIndex(this, obj); }
return result;
}


private static bool eqKeys(ISIndexedKeys o1, ISIndexedKeys o2)
{
var k1 = o1.getKeys();
var k2 = o2.getKeys();
bool result;
if (k1 == null) { result = (k2 == null); }
else { result = (k2 != null && k1.eq(k2)); }
return result;
}


private static bool eqIndex(ISIndexedKeys o1, ISIndexedKeys o2)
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
var sb = new StringBuffer(); sb.append("{"); sb.append("keys=").append(getKeys()); sb.append(", "); sb.append("index=").append(getIndex()); sb.append("}"); return sb.ToString();
}


public override int GetHashCode()
{
System.Int32 h;
if (hash == 0) {
    h = TYPE_HASH;
    // Keys and index are dereferenced without checks, relying on the non-null rule that every
    // construction path enforces.
    h ^= keys.GetHashCode() + -605910204;
    h ^= index.GetHashCode() + -1604946558;
    // A zero result is replaced by TYPE_HASH so a stored zero always means "not computed yet".
    this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}


[com.ms.vjsharp.cor.JavaFlags(4227076)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
virtual public System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
// The copy refers to the same keys and index objects and carries the cached hash along.
return base.MemberwiseClone();
}


private const int TYPE_HASH = 1396124411;
private int hash;
private readonly ISKeys keys;
private readonly QNameIndex index;
private ISIndexedKeys(ISKeys keys, QNameIndex index)
{
this.hash = 0;
this.keys = keys;
this.index = index;
}


public static ISIndexedKeys create(ISKeys keys, QNameIndex index)
{
{SchemaException.ensure(keys != null);}
{SchemaException.ensure(index != null);}
return new ISIndexedKeys(keys , index);
}
}
}
