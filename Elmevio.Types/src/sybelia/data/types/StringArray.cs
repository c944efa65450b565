/*
 * Holds an immutable list of non-null strings on top of an ObjectArray. Each change method (add,
 * put, insert, remove, move) wraps the array returned by the matching ObjectArray call in a new
 * StringArray and leaves the receiver unchanged, and concat chains add calls. Equality and hashing
 * are handed to the backing array, so instances with equal arrays compare and hash alike.
 */
using System;
using schema.runtime.err;
namespace elmevio.sybelia.data.types
{
public class StringArray : schema.runtime.datatypes.ImmObject
{
/// <summary>
/// Shared empty instance; it wraps ObjectArray.ZERO, just as the public constructor does.
/// </summary>
public static readonly StringArray EMPTY = new StringArray();

private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
{
this.arr = arr;
}

public StringArray() :
this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
        }

public virtual bool eq(StringArray obj)
{
return this.arr.Equals(obj.arr);
        }

public override   bool Equals(System.Object obj)
{
return ((obj is StringArray  ) ? 
        eq((StringArray)obj) ?
        true : false : false) ? true : false;
}

public virtual int size()
{
return this.arr.size();
        }

public virtual StringArray add(string elem)
{
// A null element fails here, before the backing array is touched; put and insert check the same
// way.
schema.runtime.err.SchemaException.ensure(elem != null);
return new StringArray(this.arr.add(elem));
        }

public virtual StringArray put(int i, string elem)
{
schema.runtime.err.SchemaException.ensure(elem != null);
return new StringArray(this.arr.put(i, elem));
        }

public virtual StringArray insert(int pos, string elem)
{
schema.runtime.err.SchemaException.ensure(elem != null);
return new StringArray(this.arr.insert(pos, elem));
        }

public virtual StringArray remove(int index)
{
return new StringArray(this.arr.remove(index));
        }

public virtual StringArray move(int oldpos, int newpos)
{
return new StringArray(this.arr.move(oldpos, newpos));
        }

public virtual StringArray concat(StringArray obj)
{
StringArray act = this;
// Appends obj one element at a time: [a] concat [b, c] goes [a] -> [a, b] -> [a, b, c], with a new
// instance at each step. An empty obj returns this.
for (int act_i = 0; act_i < obj.size(); act_i++)
{
act = act.add(obj.get(act_i));
}
return act;
        }

public virtual string get(int ix)
{
return (string)this.arr.get(ix);
        }

public virtual int find(string elem)
{
return this.arr.find(elem);
        }

public override   string ToString()
{
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("[");
for (int i = 0; i < this.size(); i++)
{
sb.append(this.get(i));
// The separator goes only between elements, so [a, b] prints as "[a, b]" and an empty list prints
// as "[]".
if (i < this.size() - 1)
{
sb.append(", ");
}
}
sb.append("]");
return sb.ToString();
}

public override   int GetHashCode()
{
return this.arr.GetHashCode();
        }

public virtual System.Object MemberwiseClone()
{
com.ms.vjsharp.lang.ObjectImpl.clone(this);
System.Object c = base.MemberwiseClone();

return c;
}
}
}
