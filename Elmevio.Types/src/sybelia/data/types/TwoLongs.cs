/*
 * Holds an immutable pair of long values, a1 and a2. Instances come from create. setA1 or setA2
 * returns a new pair with one value replaced and leaves the original as it was. Equality compares
 * both values.
 */
using System;
using schema.runtime.err;
namespace elmevio.sybelia.data.types
{
public class TwoLongs : schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = 1857374891;

private int hash;

    private readonly long a1;

    private readonly long a2;

private TwoLongs(long a1, long a2)
{
this.hash = 0;
this.a1 = a1;
this.a2 = a2;
}
public static TwoLongs create(long a1, long a2)
{
// These ensure(true) checks always pass, since long arguments cannot be null.
schema.runtime.err.SchemaException.ensure(true);
schema.runtime.err.SchemaException.ensure(true);
return new TwoLongs(a1, a2);
}

public virtual long getA1()
{
return a1;
}

public virtual long getA2()
{
return a2;
}

public virtual TwoLongs setA1(long a1)
{
schema.runtime.err.SchemaException.ensure(true);
return new TwoLongs(a1, a2);
}

public virtual TwoLongs setA2(long a2)
{
schema.runtime.err.SchemaException.ensure(true);
return new TwoLongs(a1, a2);
}

public override   bool Equals(System.Object obj)
{
// The type test turns null and other types into false before eq runs.
return ((obj is TwoLongs  ) ? 
        eq((TwoLongs)obj) ?
        true : false : false) ? true : false;
}

public virtual bool eq(TwoLongs obj)
{
// A reference match returns true at once; otherwise a1 is compared first, and a2 only if a1
// matches.
return ((object)obj != null) && (((object)this == (object)obj) || (eqA1(this, obj) && 
        eqA2(this, obj)));
}

private static  bool eqA1(TwoLongs o1, TwoLongs o2)
{
return (o1.getA1() == o2.getA1()) ? true : false;
}

private static  bool eqA2(TwoLongs o1, TwoLongs o2)
{
return (o1.getA2() == o2.getA2()) ? true : false;
}

public override   string ToString()
{
java.lang.StringBuffer sb = new java.lang.StringBuffer();
// Prints as {a1=3, a2=7} for the pair (3, 7).
sb.append("{");
sb.append("a1=");
sb.append(this.getA1());
sb.append(", ");
sb.append("a2=");
sb.append(this.getA2());
sb.append("}");
return sb.ToString();
}

public virtual System.Object MemberwiseClone()
{
com.ms.vjsharp.lang.ObjectImpl.clone(this);
System.Object c = base.MemberwiseClone();

return c;
}
}
}
