/*
 * Tagged union over four filter field kinds: a value reference (tag 0), an aggregation (1), a
 * count (2) and an existence test (3). Every instance goes through the single constructor, which
 * requires a non-null payload. Each kind has an is-test on the tag and an as-accessor that ensures
 * the tag before casting the payload. Count and exist carry the same payload type,
 * ForExprFilterExpr, and are told apart only by the tag, so eq and GetHashCode both take the tag
 * into account.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.logic.intf.types;

namespace elmevio.logic.intf.types
{
public class BasicFilterField : ImmObject {

private const int TYPE_HASH = -1530290316;
private int hash;
private readonly int variant;
private readonly Object value;

/// <summary>
/// The only constructor, so no instance of this class can hold a null payload.
/// </summary>
private BasicFilterField(int variant, Object value)
{    hash = 0;
   SchemaException.ensure(value != null);
   this.variant = variant;
   this.value = value;
}

public static BasicFilterField createRefExpr(ValueRefExpr value)
{    BasicFilterField result = new BasicFilterField(0, value);
   return result;

}

public static BasicFilterField createAggregation(AggregationFilterExp value)
{    BasicFilterField result = new BasicFilterField(1, value);
   return result;

}

public static BasicFilterField createCount(ForExprFilterExpr value)
{    BasicFilterField result = new BasicFilterField(2, value);
   return result;

}

public static BasicFilterField createExist(ForExprFilterExpr value)
{    BasicFilterField result = new BasicFilterField(3, value);
   return result;

}

/// <summary>
/// Builds the AggregationFilterExp from its argument and function, then wraps it under tag 1.
/// </summary>
public static BasicFilterField mkAggregation(AggregationFilterArg attr,
            AggrFunction fun)
{    BasicFilterField result = createAggregation(
            AggregationFilterExp.create(attr, fun));
   return result;

}

/// <summary>
/// True only for tag 0; the negated inequality has the same effect as variant == 0.
/// </summary>
public virtual bool isRefExpr()
{    bool notRefExpr = variant != 0;
   return !notRefExpr;

}

public virtual ValueRefExpr asRefExpr()
{    SchemaException.ensure(isRefExpr());
   ValueRefExpr result = (ValueRefExpr) value;
   return result;

}

public virtual bool isAggregation()
{    bool result = variant == 1;
   return result;

}

public virtual AggregationFilterExp asAggregation()
{    SchemaException.ensure(isAggregation());
   AggregationFilterExp result = (AggregationFilterExp) value;
   return result;

}

public virtual bool isCount()
{    bool result = variant == 2;
   return result;

}

public virtual ForExprFilterExpr asCount()
{    SchemaException.ensure(isCount());
   ForExprFilterExpr result = (ForExprFilterExpr) value;
   return result;

}

public virtual bool isExist()
{    bool result = variant == 3;
   return result;

}

public virtual ForExprFilterExpr asExist()
{    SchemaException.ensure(isExist());
   ForExprFilterExpr result = (ForExprFilterExpr) value;
   return result;

}

public virtual void match()
{    if (isRefExpr())
   {    
   }
   else if (isAggregation())
   {
   
   }
   else if (isCount())
   {
   
   }
   else if (isExist())
   {
   
   }
   else
   {    throw ocean.common.Err.errM(this);
   
   }

}

/// <summary>
/// Unlike match, each branch calls its as-accessor, so the tag check and cast run for the current
/// variant.
/// </summary>
public virtual void matchUnpack()
{    if (isRefExpr())
   {    asRefExpr();
   
   }
   else if (isAggregation())
   {    asAggregation();
   
   }
   else if (isCount())
   {    asCount();
   
   }
   else if (isExist())
   {    asExist();
   
   }
   else
   {    throw ocean.common.Err.errM(this);
   
   }

}

public override String ToString()
{    String result;
   if (isRefExpr())
   {    result = "refExpr(" + asRefExpr() + ")";
   
   }
   else if (isAggregation())
   {    result = "aggregation(" + asAggregation() + ")";
   
   }
   else if (isCount())
   {    result = "count(" + asCount() + ")";
   
   }
   else if (isExist())
   {    result = "exist(" + asExist() + ")";
   
   }
   else
   {    throw SchemaException.err();
   
   }
   return result;

}

/// <summary>
/// The tag is compared before the payload, so count(x) and exist(x) with the same payload are not
/// equal; payloads are then compared with Equals.
/// </summary>
public virtual bool eq(BasicFilterField obj)
{    bool result;
   if (obj == null)
     result = false;
   else if (this == obj)
     result = true;
   else
     result = variant == obj.variant && ((value == null)?(obj.value == null):(obj.value != null && value.Equals(obj.value)));
   return result;

}

public override bool Equals(Object obj)
{    bool result = obj is BasicFilterField
            && eq((BasicFilterField) obj);
   return result;

}

public override int GetHashCode()
{    int h;
   // The tag seed variant*(variant-79)+1601 gives 1601 for refExpr, 1523 for aggregation, 1447 for
   // count and 1373 for exist. XORing the same payload hash into two different seeds gives two
   // different results, so count and exist over equal payloads still hash apart.
   if (hash == 0)
   {    h = variant * (variant - 79) + 1601;
   
   if (value != null)
   {    Object obj = value;
   
   h ^= (obj is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) obj)
     : obj.GetHashCode();
   
   }
   else
   {    h ^= TYPE_HASH;
   
   }
   
   // Zero is reserved for "not computed", so a zero result is stored as TYPE_HASH instead.
   hash = h != 0 ? h : TYPE_HASH;
   }
   int result = hash;
   return result;

}

} // BasicFilterField
}
