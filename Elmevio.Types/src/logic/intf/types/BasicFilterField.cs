using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.logic.intf.types;

namespace elmevio.logic.intf.types
{
/// <summary>
/// Tagged union with four variants: 0 refExpr, 1 aggregation, 2 count and 3 exist. Every variant
/// carries a payload, and the constructor rejects null.
/// </summary>
public class BasicFilterField : ImmObject {

private const int TYPE_HASH = -1530290316;
private int hash;
private readonly int variant;
private readonly Object value;

private BasicFilterField(int variant, Object value)
{    hash = 0;
   SchemaException.ensure(value != null);
   this.variant = variant;
   this.value = value;
}

public static BasicFilterField createRefExpr(ValueRefExpr value)
{    BasicFilterField constAut0 = new BasicFilterField(0, value);
   return constAut0;

}

public static BasicFilterField createAggregation(AggregationFilterExp value)
{    BasicFilterField constAut1 = new BasicFilterField(1, value);
   return constAut1;

}

/// <summary>
/// count and exist both hold a ForExprFilterExpr, so only the variant number tells them apart.
/// </summary>
public static BasicFilterField createCount(ForExprFilterExpr value)
{    BasicFilterField constAut2 = new BasicFilterField(2, value);
   return constAut2;

}

public static BasicFilterField createExist(ForExprFilterExpr value)
{    BasicFilterField constAut3 = new BasicFilterField(3, value);
   return constAut3;

}

/// <summary>
/// Builds the AggregationFilterExp from its argument and function, then wraps it as variant 1.
/// </summary>
public static BasicFilterField mkAggregation(AggregationFilterArg attr,
            AggrFunction fun)
{    BasicFilterField constAut4 = createAggregation(
            AggregationFilterExp.create(attr, fun));
   return constAut4;

}

/// <summary>
/// True exactly when variant is 0.
/// </summary>
public virtual bool isRefExpr()
{    bool constAut5 = variant != 0;
   return !constAut5;

}

public virtual ValueRefExpr asRefExpr()
{    SchemaException.ensure(isRefExpr());
   ValueRefExpr constAut6 = (ValueRefExpr) value;
   return constAut6;

}

public virtual bool isAggregation()
{    bool constAut7 = variant == 1;
   return constAut7;

}

public virtual AggregationFilterExp asAggregation()
{    SchemaException.ensure(isAggregation());
   AggregationFilterExp constAut8 = (AggregationFilterExp) value;
   return constAut8;

}

public virtual bool isCount()
{    bool constAut9 = variant == 2;
   return constAut9;

}

public virtual ForExprFilterExpr asCount()
{    SchemaException.ensure(isCount());
   ForExprFilterExpr constAut10 = (ForExprFilterExpr) value;
   return constAut10;

}

public virtual bool isExist()
{    bool constAut11 = variant == 3;
   return constAut11;

}

public virtual ForExprFilterExpr asExist()
{    SchemaException.ensure(isExist());
   ForExprFilterExpr constAut12 = (ForExprFilterExpr) value;
   return constAut12;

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
/// Each branch calls its as-accessor, which checks the variant again. Any variant outside 0..3
/// raises an error.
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
{    String constAut13;
   if (isRefExpr())
   {    constAut13 = "refExpr(" + asRefExpr() + ")";
   
   }
   else if (isAggregation())
   {    constAut13 = "aggregation(" + asAggregation() + ")";
   
   }
   else if (isCount())
   {    constAut13 = "count(" + asCount() + ")";
   
   }
   else if (isExist())
   {    constAut13 = "exist(" + asExist() + ")";
   
   }
   else
   {    throw SchemaException.err();
   
   }
   return constAut13;

}

/// <summary>
/// The variant is compared before the payload, so count(x) and exist(x) are unequal even though
/// their payloads are equal.
/// </summary>
public virtual bool eq(BasicFilterField obj)
{    bool constAut15;
   if (obj == null)
     constAut15 = false;
   else if (this == obj)
     constAut15 = true;
   else
     constAut15 = variant == obj.variant && ((value == null)?(obj.value == null):(obj.value != null && value.Equals(obj.value)));
   return constAut15;

}

public override bool Equals(Object obj)
{    bool constAut16 = obj is BasicFilterField
            && eq((BasicFilterField) obj);
   return constAut16;

}

public override int GetHashCode()
{    int constAut18;
   if (hash == 0)
   {    constAut18 = variant * (variant - 79) + 1601;
   
   if (value != null)
   {    Object obj = value;
   
   // Strings would use the J# runtime's Java-style string hash.
   constAut18 ^= (obj is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) obj)
     : obj.GetHashCode();
   
   }
   else
   {    constAut18 ^= TYPE_HASH;
   
   }
   
   // 0 marks the cache as empty, so a computed 0 is stored as TYPE_HASH.
   hash = constAut18 != 0 ? constAut18 : TYPE_HASH;
   }
   int constAut17 = hash;
   return constAut17;

}

} // BasicFilterField
}
