/*
 * Immutable description of one column: a name, a datatype and an optional precision, all strings,
 * plus a nullable flag. New instances come from create or from a set method, and each builds a
 * fresh object through the private constructor. Name and datatype are checked non-null on the way
 * in, while precision may be null. Equality compares all four fields with null-aware string
 * checks, and the hash is computed once from the same fields and then cached.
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
public class ISColumn : schema.runtime.datatypes.ImmObject
{
virtual public string getName()
{
return this.name;
}


virtual public string getDatatype()
{
return this.datatype;
}


virtual public bool getNullable()
{
return this.nullable;
}


virtual public string tryGetPrecision()
{
return this.precision;
}


virtual public ISColumn setName(string name)
{
{SchemaException.ensure(name != null);}
// Returns a new column with only the name replaced; this instance is left unchanged, so callers
// must keep the returned value.
return new ISColumn(name , this.datatype , this.nullable , this.precision);
}


virtual public ISColumn setDatatype(string datatype)
{
{SchemaException.ensure(datatype != null);}
return new ISColumn(this.name , datatype , this.nullable , this.precision);
}


virtual public ISColumn setNullable(bool nullable)
{
{SchemaException.ensure(true);}
return new ISColumn(this.name , this.datatype , nullable , this.precision);
}


/// <summary>
/// Unlike the other setters, this one accepts null, which clears the precision.
/// </summary>
virtual public ISColumn setPrecision(string precisionOrNull)
{
return new ISColumn(this.name , this.datatype , this.nullable , precisionOrNull);
}


public override bool Equals(System.Object obj)
{
return obj is ISColumn && eq((ISColumn)obj);
}


virtual public bool eq(ISColumn obj)
{
bool result;
if (obj == null) { result = false; }
else if (obj == this) { result = true; }
else { result = eqName(this, obj) && eqDatatype(this, obj) && eqNullable(this, obj) && eqPrecision(this, obj); }
return result;
}


private static bool eqName(ISColumn o1, ISColumn o2)
{
var s1 = o1.getName();
var s2 = o2.getName();
bool result;
if (s1 == null) { result = (s2 == null); }
else { result = (s2 != null && StringImpl.equals(s1 , s2)); }
return result;
}


private static bool eqDatatype(ISColumn o1, ISColumn o2)
{
var s1 = o1.getDatatype();
var s2 = o2.getDatatype();
bool result;
if (s1 == null) { result = (s2 == null); }
else { result = (s2 != null && StringImpl.equals(s1 , s2)); }
return result;
}


private static bool eqNullable(ISColumn o1, ISColumn o2)
{
var b1 = o1.getNullable();
var b2 = o2.getNullable();
return b1 == b2;
}


private static bool eqPrecision(ISColumn o1, ISColumn o2)
{
var s1 = o1.tryGetPrecision();
var s2 = o2.tryGetPrecision();
bool result;
if (s1 == null) { result = (s2 == null); }
else { result = (s2 != null && StringImpl.equals(s1 , s2)); }
return result;
}


public override System.String ToString()
{
var sb = new StringBuffer(); sb.append("{"); sb.append("name=").append(getName()); sb.append(", "); sb.append("datatype=").append(getDatatype()); sb.append(", "); sb.append("nullable=").append(getNullable()); sb.append(", "); sb.append("precision=").append(tryGetPrecision()); sb.append("}"); return sb.ToString();
}


public override int GetHashCode()
{
System.Int32 h;
// A stored zero means the hash has not been computed yet; the fields are readonly, so a cached
// value never goes stale.
if (hash == 0) {
    h = TYPE_HASH;
    h ^= StringImpl.hashCode(name) + -605825061;
    h ^= StringImpl.hashCode(datatype) + 290639668;
    h ^= nullable ? 889615537 : -889615538;
    // A null precision contributes only the constant, so it hashes the same as a precision whose
    // string hash is zero.
    h ^= precision != null ? StringImpl.hashCode(precision) + -612456146 : -612456146;
    // A combined result of zero is replaced by TYPE_HASH, so zero keeps meaning "not computed" and
    // the work is not repeated on every call.
    this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}


[com.ms.vjsharp.cor.JavaFlags(4227076)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
virtual public System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
// The shallow copy keeps every field, including any cached hash, which stays valid because the
// copied values are identical.
return base.MemberwiseClone();
}


private const int TYPE_HASH = 1048494368;
private int hash;
private readonly string name;
private readonly string datatype;
private readonly bool nullable;
private readonly string precision;
/// <summary>
/// Performs no checks of its own; outside callers reach it only through create and the set methods,
/// which validate first.
/// </summary>
private ISColumn(string name, string datatype, bool nullable, string precision)
{
this.hash = 0;
this.name = name;
this.datatype = datatype;
this.nullable = nullable;
this.precision = precision;
}


public static ISColumn create(string name, string datatype, bool nullable, string precisionOrNull)
{
{SchemaException.ensure(name != null);}
{SchemaException.ensure(datatype != null);}
{SchemaException.ensure(true);}
return new ISColumn(name , datatype , nullable , precisionOrNull);
}
}
}
