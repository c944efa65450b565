/*
 * Immutable pair of an ISTables value and a QNameIndex, both required non-null by create and by
 * each setter. Each setter returns a new pair with one part swapped and the other kept as it is;
 * the code here never checks the index against the tables or rebuilds it. Two pairs are equal when
 * their tables and their indexes match through their own eq. The hash is derived from both parts
 * on first use and cached.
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
public class ISIndexedTables : schema.runtime.datatypes.ImmObject
{
virtual public ISTables getTables()
{
return this.tables;
}


virtual public QNameIndex getIndex()
{
return this.index;
}


virtual public ISIndexedTables setTables(ISTables tables)
{
{SchemaException.ensure(tables != null);}
return new ISIndexedTables(tables , this.index);
}


virtual public ISIndexedTables setIndex(QNameIndex index)
{
{SchemaException.ensure(index != null);}
return new ISIndexedTables(this.tables , index);
}


public override bool Equals(System.Object obj)
{
return obj is ISIndexedTables && eq((ISIndexedTables)obj);
}


virtual public bool eq(ISIndexedTables obj)
{
bool result;
if (obj == null) { result = false; }
else if (obj == this) { result = true; }
else { result = eqTables(this, obj) && eqIndex(this, obj); }
return result;
}


private static bool eqTables(ISIndexedTables o1, ISIndexedTables o2)
{
var t1 = o1.getTables();
var t2 = o2.getTables();
bool result;
if (t1 == null) { result = (t2 == null); }
else { result = (t2 != null && t1.eq(t2)); }
return result;
}


private static bool eqIndex(ISIndexedTables o1, ISIndexedTables o2)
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
var sb = new StringBuffer(); sb.append("{"); sb.append("tables=").append(getTables()); sb.append(", "); sb.append("index=").append(getIndex()); sb.append("}"); return sb.ToString();
}


public override int GetHashCode()
{
System.Int32 h;
if (hash == 0) {
    h = TYPE_HASH;
    // Tables and index are used without null checks because every instance receives non-null
    // values; the index offset is the same as in the other indexed pairs.
    h ^= tables.GetHashCode() + 2089125813;
    h ^= index.GetHashCode() + -1604946558;
    // Zero is mapped to TYPE_HASH so the cache is filled once and not recomputed on every call.
    this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}


[com.ms.vjsharp.cor.JavaFlags(4227076)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
virtual public System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
// The shallow copy shares the tables and index objects and keeps any cached hash.
return base.MemberwiseClone();
}


private const int TYPE_HASH = 1899042220;
private int hash;
private readonly ISTables tables;
private readonly QNameIndex index;
private ISIndexedTables(ISTables tables, QNameIndex index)
{
this.hash = 0;
this.tables = tables;
this.index = index;
}


public static ISIndexedTables create(ISTables tables, QNameIndex index)
{
{SchemaException.ensure(tables != null);}
{SchemaException.ensure(index != null);}
return new ISIndexedTables(tables , index);
}
}
}
