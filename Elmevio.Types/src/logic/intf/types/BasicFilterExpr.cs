/*
 * Pairs a BasicFilterField with a FilterExprOp as an immutable value. create and both setters
 * reject null arguments and return new instances, so every object they build holds both parts. eq
 * compares each part with that part's own eq method. GetHashCode XORs the two parts' hashes into
 * TYPE_HASH, adding a fixed offset to each, and caches the result in hash.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
public class BasicFilterExpr : ImmObject {

private const int TYPE_HASH = -1157757893;
private int hash;
private readonly BasicFilterField expr;
/// <summary>
/// The @ prefix lets the C# keyword operator be used as the field name.
/// </summary>
private readonly FilterExprOp @operator;

private BasicFilterExpr(BasicFilterField expr, FilterExprOp @operator)
{    hash = 0;
   this.expr = expr;
   this.@operator = @operator;
}

/// <summary>
/// Both arguments must be non-null; SchemaException.ensure stops creation otherwise.
/// </summary>
public static BasicFilterExpr create(BasicFilterField expr,
            FilterExprOp @operator)
{    SchemaException.ensure(expr != null);
   SchemaException.ensure(@operator != null);
   BasicFilterExpr result = new BasicFilterExpr(expr, @operator);
   return result;

}

public virtual BasicFilterField getExpr()
{    BasicFilterField result = expr;
   return result;

}

public virtual FilterExprOp getOperator()
{    FilterExprOp result = @operator;
   return result;

}

/// <summary>
/// Returns a copy with expr replaced; the operator object is shared with the original, and the new
/// object computes its own hash when first asked.
/// </summary>
public virtual BasicFilterExpr setExpr(BasicFilterField expr)
{    SchemaException.ensure(expr != null);
   BasicFilterExpr result = new BasicFilterExpr(expr, @operator);
   return result;

}

public virtual BasicFilterExpr setOperator(FilterExprOp @operator)
{    SchemaException.ensure(@operator != null);
   BasicFilterExpr result = new BasicFilterExpr(expr, @operator);
   return result;

}

public override bool Equals(Object obj)
{    bool result = obj is BasicFilterExpr
            && eq((BasicFilterExpr) obj);
   return result;

}

public virtual bool eq(BasicFilterExpr obj)
{    bool result;
   if (obj == null)
     result = false;
   else if (this == obj)
     result = true;
   else
     result = eqExpr(this, obj) && eqOperator(this, obj);
   return result;

}

/// <summary>
/// Because create and the setters ensure both fields are non-null, the comparison normally reaches
/// BasicFilterField.eq.
/// </summary>
private static bool eqExpr(BasicFilterExpr o1, BasicFilterExpr o2)
{    BasicFilterField obj = o1.getExpr();
   BasicFilterField obj2 = o2.getExpr();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((BasicFilterField) obj).eq(obj2);
   return result;

}

private static bool eqOperator(BasicFilterExpr o1, BasicFilterExpr o2)
{    FilterExprOp obj = o1.getOperator();
   FilterExprOp obj2 = o2.getOperator();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((FilterExprOp) obj).eq(obj2);
   return result;

}

/// <summary>
/// Output has the form {expr=..., operator=...}, using each part's own ToString.
/// </summary>
public override String ToString()
{    StringBuffer stringBuffer = new StringBuffer();
   stringBuffer.append("{");
   stringBuffer.append("expr=");
   stringBuffer.append((Object) getExpr());
   stringBuffer.append(", ");
   stringBuffer.append("operator=");
   stringBuffer.append((Object) getOperator());
   stringBuffer.append("}");
   String result = stringBuffer.ToString();
   return result;

}

public override int GetHashCode()
{    int h;
   // hash stays 0 until the first call; a computed 0 is stored as TYPE_HASH so the cached value is
   // never mistaken for "not computed".
   if (hash == 0)
   {    h = TYPE_HASH;
   
   h ^= expr.GetHashCode() + -606070971;
   
   h ^= @operator.GetHashCode() + -1999938060;
   
   hash = h != 0 ? h : TYPE_HASH;
   }
   int result = hash;
   return result;

}

} // BasicFilterExpr
}
