/*
 * Immutable description of a function: a qualified name, its parameter list and a datatype string.
 * create and the set methods each require a non-null input and build a new instance through the
 * private constructor, so all three fields are set on every instance. Equality delegates to the
 * name's and the parameters' own eq and compares the datatype as a string. The hash is computed
 * from the same fields once and then cached.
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
public class ISFunction : schema.runtime.datatypes.ImmObject
{
virtual public ISQName getName()
{
return this.name;
}


virtual public ISParameters getParameters()
{
return this.parameters;
}


virtual public string getDatatype()
{
return this.datatype;
}


virtual public ISFunction setName(ISQName name)
{
{SchemaException.ensure(name != null);}
return new ISFunction(name , this.parameters , this.datatype);
}


virtual public ISFunction setParameters(ISParameters parameters)
{
{SchemaException.ensure(parameters != null);}
return new ISFunction(this.name , parameters , this.datatype);
}


virtual public ISFunction setDatatype(string datatype)
{
{SchemaException.ensure(datatype != null);}
return new ISFunction(this.name , this.parameters , datatype);
}


public override bool Equals(System.Object obj)
{
return obj is ISFunction && eq((ISFunction)obj);
}


virtual public bool eq(ISFunction obj)
{
bool result;
if (obj == null) { result = false; }
else if (obj == this) { result = true; }
else { result = eqName(this, obj) && eqParameters(this, obj) && eqDatatype(this, obj); }
return result;
}


private static bool eqName(ISFunction o1, ISFunction o2)
{
var n1 = o1.getName();
var n2 = o2.getName();
bool result;
if (n1 == null) { result = (n2 == null); }
else { result = (n2 != null && n1.eq(n2)); }
return result;
}


private static bool eqParameters(ISFunction o1, ISFunction o2)
{
var p1 = o1.getParameters();
var p2 = o2.getParameters();
bool result;
if (p1 == null) { result = (p2 == null); }
else { result = (p2 != null && p1.eq(p2)); }
return result;
}


private static bool eqDatatype(ISFunction o1, ISFunction o2)
{
var d1 = o1.getDatatype();
var d2 = o2.getDatatype();
bool result;
if (d1 == null) { result = (d2 == null); }
else { result = (d2 != null && StringImpl.equals(d1 , d2)); }
return result;
}


public override System.String ToString()
{
var sb = new StringBuffer(); sb.append("{"); sb.append("name=").append(getName()); sb.append(", "); sb.append("parameters=").append(getParameters()); sb.append(", "); sb.append("datatype=").append(getDatatype()); sb.append("}"); return sb.ToString();
}


public override int GetHashCode()
{
System.Int32 h;
if (hash == 0) {
    h = TYPE_HASH;
    // Name and parameters are dereferenced directly, which works because every construction path
    // rejects null for them. The name and datatype constants match the ones ISColumn uses, and the
    // differing TYPE_HASH seeds keep the two types apart.
    h ^= name.GetHashCode() + -605825061;
    h ^= parameters.GetHashCode() + -1635720390;
    h ^= StringImpl.hashCode(datatype) + 290639668;
    // Zero is swapped for TYPE_HASH so the cache marker stays distinct from any computed value.
    this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}


[com.ms.vjsharp.cor.JavaFlags(4227076)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
virtual public System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
// The copy shares the same name and parameters objects and carries over the cached hash.
return base.MemberwiseClone();
}


private const int TYPE_HASH = 290133794;
private int hash;
private readonly ISQName name;
private readonly ISParameters parameters;
private readonly string datatype;
private ISFunction(ISQName name, ISParameters parameters, string datatype)
{
this.hash = 0;
this.name = name;
this.parameters = parameters;
this.datatype = datatype;
}


public static ISFunction create(ISQName name, ISParameters parameters, string datatype)
{
{SchemaException.ensure(name != null);}
{SchemaException.ensure(parameters != null);}
{SchemaException.ensure(datatype != null);}
return new ISFunction(name , parameters , datatype);
}
}
}
