using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using elmevio.logic.intf.types;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
/// <summary>
/// Immutable list of BasicFilterExpr backed by ObjectArray. Each change wraps the array operation's
/// result in a new instance, and this instance keeps its own arr.
/// </summary>
public class BasicFilterExprs : ImmObject {

public static readonly BasicFilterExprs EMPTY = new BasicFilterExprs();
private readonly ObjectArray arr;

private BasicFilterExprs(ObjectArray arr)
{
   this.arr = arr;
}

/// <summary>
/// New instances start from ObjectArray.ZERO.
/// </summary>
public BasicFilterExprs()
   :this(ObjectArray.ZERO)
{
}

public virtual bool eq(BasicFilterExprs obj)
{    bool constAut0 = arr.Equals(obj.arr);
   return constAut0;

}

public override bool Equals(Object obj)
{    bool constAut2 = obj is BasicFilterExprs
            && eq((BasicFilterExprs) obj);
   return constAut2;

}

public virtual int size()
{    int constAut4 = arr.size();
   return constAut4;

}

/// <summary>
/// add, put and insert reject null elements. remove and move take only indexes, and their range
/// checks are left to ObjectArray.
/// </summary>
public virtual BasicFilterExprs add(BasicFilterExpr elem)
{    SchemaException.ensure(elem != null);
   BasicFilterExprs constAut6 = new BasicFilterExprs(arr.add(elem));
   return constAut6;

}

public virtual BasicFilterExprs put(int i, BasicFilterExpr elem)
{    SchemaException.ensure(elem != null);
   BasicFilterExprs constAut8 = new BasicFilterExprs(arr.put(i, elem));
   return constAut8;

}

public virtual BasicFilterExprs insert(int pos, BasicFilterExpr elem)
{    SchemaException.ensure(elem != null);
   BasicFilterExprs constAut10 = new BasicFilterExprs(arr.insert(pos, elem));
   return constAut10;

}

public virtual BasicFilterExprs remove(int index)
{    BasicFilterExprs constAut12 = new BasicFilterExprs(arr.remove(index));
   return constAut12;

}

public virtual BasicFilterExprs move(int oldpos, int newpos)
{    BasicFilterExprs constAut13 = new BasicFilterExprs(arr.move(oldpos,
            newpos));
   return constAut13;

}

/// <summary>
/// Appends obj's elements one by one through add, so each one is null-checked. If obj is empty,
/// this same instance is returned. For example, [a, b].concat([c]) gives [a, b, c].
/// </summary>
public virtual BasicFilterExprs concat(BasicFilterExprs obj)
{    BasicFilterExprs constAut14 = this;
   for (int i = 0; i < obj.size(); i++)
       constAut14 = constAut14.add(obj.get(i));
   return constAut14;

}

public virtual BasicFilterExpr get(int ix)
{    BasicFilterExpr constAut16 = (BasicFilterExpr) arr.get(ix);
   BasicFilterExpr constAut15 = constAut16;
   return constAut15;

}

public virtual int find(BasicFilterExpr elem)
{    int constAut18 = arr.find(elem);
   return constAut18;

}

public override String ToString()
{    StringBuffer stringBuffer = new StringBuffer();
   stringBuffer.append("[");
   // The separator goes only between elements: two elements print as "[a, b]", and an empty list
   // prints as "[]".
   for (int i = 0; i < size(); i++)
   {   stringBuffer.append((Object) get(i));
       if (i < size() - 1) stringBuffer.append(", ");
   }
   stringBuffer.append("]");
   String constAut20 = stringBuffer.ToString();
   return constAut20;

}

/// <summary>
/// Equality and hashing both delegate to arr, which keeps them consistent. Nothing is cached here.
/// </summary>
public override int GetHashCode()
{    int constAut22 = arr.GetHashCode();
   return constAut22;

}

} // BasicFilterExprs
}
