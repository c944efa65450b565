/*
 * Immutable list of BasicFilterExpr stored in an ObjectArray. Each editing method (add, put,
 * insert, remove, move) wraps the array returned by the matching ObjectArray call in a new
 * BasicFilterExprs and leaves the original list as it was. add, put and insert reject null
 * elements, and get casts the stored object back to BasicFilterExpr.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using elmevio.logic.intf.types;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
public class BasicFilterExprs : ImmObject {

/// <summary>
/// Shared empty list; the public constructor also starts from ObjectArray.ZERO.
/// </summary>
public static readonly BasicFilterExprs EMPTY = new BasicFilterExprs();
private readonly ObjectArray arr;

private BasicFilterExprs(ObjectArray arr)
{
   this.arr = arr;
}

public BasicFilterExprs()
   :this(ObjectArray.ZERO)
{
}

/// <summary>
/// Equality and hashing are both delegated to ObjectArray, so they follow that class's rules for
/// comparing its contents.
/// </summary>
public virtual bool eq(BasicFilterExprs obj)
{    bool result = arr.Equals(obj.arr);
   return result;

}

public override bool Equals(Object obj)
{    bool result = obj is BasicFilterExprs
            && eq((BasicFilterExprs) obj);
   return result;

}

public virtual int size()
{    int result = arr.size();
   return result;

}

public virtual BasicFilterExprs add(BasicFilterExpr elem)
{    SchemaException.ensure(elem != null);
   BasicFilterExprs result = new BasicFilterExprs(arr.add(elem));
   return result;

}

public virtual BasicFilterExprs put(int i, BasicFilterExpr elem)
{    SchemaException.ensure(elem != null);
   BasicFilterExprs result = new BasicFilterExprs(arr.put(i, elem));
   return result;

}

public virtual BasicFilterExprs insert(int pos, BasicFilterExpr elem)
{    SchemaException.ensure(elem != null);
   BasicFilterExprs result = new BasicFilterExprs(arr.insert(pos, elem));
   return result;

}

public virtual BasicFilterExprs remove(int index)
{    BasicFilterExprs result = new BasicFilterExprs(arr.remove(index));
   return result;

}

public virtual BasicFilterExprs move(int oldpos, int newpos)
{    BasicFilterExprs result = new BasicFilterExprs(arr.move(oldpos,
            newpos));
   return result;

}

/// <summary>
/// Appends the other list's elements one at a time through add, creating one intermediate list per
/// element; an empty argument returns this unchanged. For example [a].concat([b, c]) gives [a, b,
/// c].
/// </summary>
public virtual BasicFilterExprs concat(BasicFilterExprs obj)
{    BasicFilterExprs result = this;
   for (int i = 0; i < obj.size(); i++)
       result = result.add(obj.get(i));
   return result;

}

public virtual BasicFilterExpr get(int ix)
{    BasicFilterExpr result = (BasicFilterExpr) arr.get(ix);
   return result;

}

public virtual int find(BasicFilterExpr elem)
{    int result = arr.find(elem);
   return result;

}

/// <summary>
/// Prints elements with ", " between them and none after the last, e.g. "[a, b]"; an empty list
/// prints "[]".
/// </summary>
public override String ToString()
{    StringBuffer stringBuffer = new StringBuffer();
   stringBuffer.append("[");
   for (int i = 0; i < size(); i++)
   {   stringBuffer.append((Object) get(i));
       if (i < size() - 1) stringBuffer.append(", ");
   }
   stringBuffer.append("]");
   String result = stringBuffer.ToString();
   return result;

}

public override int GetHashCode()
{    int result = arr.GetHashCode();
   return result;

}

} // BasicFilterExprs
}
