/*
 * Immutable list of ISFunction values over an ObjectArray. Every changing operation returns a new
 * ISFunctions holding the array produced by the matching ObjectArray call, so the original stays
 * as it was. add, put and insert refuse null elements, while remove and move pass their indexes
 * straight to the array, which sets the range rules. Equality and hash come from the array, and
 * EMPTY is a shared empty start.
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
public class ISFunctions : schema.runtime.datatypes.ImmObject
{
public virtual bool eq(ISFunctions obj)
{
// Reads obj.arr directly, so callers pass a non-null list; Equals reaches this only after its type
// test, which rules out null.
return arr.Equals(obj.arr);
}


public override bool Equals(System.Object obj)
{
return obj is ISFunctions && eq((ISFunctions)obj);
}


virtual public int size()
{
return arr.size();
}


virtual public ISFunctions add(ISFunction elem)
{
{SchemaException.ensure(elem != null);}
return new ISFunctions(this.arr.add(elem));
}


virtual public ISFunctions put(int i, ISFunction elem)
{
{SchemaException.ensure(elem != null);}
return new ISFunctions(this.arr.put(i , elem));
}


virtual public ISFunctions insert(int pos, ISFunction elem)
{
{SchemaException.ensure(elem != null);}
return new ISFunctions(this.arr.insert(pos , elem));
}


virtual public ISFunctions remove(int index)
{
return new ISFunctions(this.arr.remove(index));
}


virtual public ISFunctions move(int oldpos, int newpos)
{
return new ISFunctions(this.arr.move(oldpos , newpos));
}


virtual public ISFunctions concat(ISFunctions obj)
{
// For a list of three functions this calls add three times in order; an empty obj returns this.
var result = this; for (var i = 0; i < obj.size(); i++){
result = result.add(obj.get(i));}
return result;
}


virtual public ISFunction get(int ix)
{
return (ISFunction)(this.arr.get(ix));
}


virtual public int find(ISFunction elem)
{
return this.arr.find(elem);
}


public override System.String ToString()
{
var sb = new StringBuffer(); sb.append("["); for (var i = 0; i < size(); i++){
// Elements are joined with ", " only between items, so an empty list prints "[]".
sb.append(get(i)); if (i < size() - 1) { sb.append(", "); }
}
sb.append("]"); return sb.ToString();
}


public override int GetHashCode()
{
return arr.GetHashCode();
}


[com.ms.vjsharp.cor.JavaFlags(4227076)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
virtual public System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}


public static readonly ISFunctions EMPTY = new ISFunctions();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
private ISFunctions(schema.runtime.@internal.datatypes.ObjectArray arr)
{
this.arr = arr;
}


public ISFunctions() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}
}
}
