using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
/// <summary>
/// Pairs a BasicFilterField, held in expr, with a FilterExprOp. Both are required non-null by
/// create and by the setters, which are the only callers of the private constructor.
/// </summary>
public class BasicFilterExpr : ImmObject {

private const int TYPE_HASH = -1157757893;
private int hash;
private readonly BasicFilterField expr;
private readonly FilterExprOp @operator;

private BasicFilterExpr(BasicFilterField expr, FilterExprOp @operator)
{    hash = 0;
   this.expr = expr;
   this.@operator = @operator;
}

public static BasicFilterExpr create(BasicFilterField expr,
            FilterExprOp @operator)
{    SchemaException.ensure(expr != null);
   SchemaException.ensure(@operator != null);
   BasicFilterExpr constAut0 = new BasicFilterExpr(expr, @operator);
   return constAut0;

}

public virtual BasicFilterField getExpr()
{    BasicFilterField constAut1 = expr;
   return constAut1;

}

public virtual FilterExprOp getOperator()
{    FilterExprOp constAut3 = @operator;
   return constAut3;

}

/// <summary>
/// Copy-on-change: returns a new instance with the other field kept. setOperator does the same.
/// </summary>
public virtual BasicFilterExpr setExpr(BasicFilterField expr)
{    SchemaException.ensure(expr != null);
   BasicFilterExpr constAut5 = new BasicFilterExpr(expr, @operator);
   return constAut5;

}

public virtual BasicFilterExpr setOperator(FilterExprOp @operator)
{    SchemaException.ensure(@operator != null);
   BasicFilterExpr constAut7 = new BasicFilterExpr(expr, @operator);
   return constAut7;

}

public override bool Equals(Object obj)
{    bool constAut9 = obj is BasicFilterExpr
            && eq((BasicFilterExpr) obj);
   return constAut9;

}

/// <summary>
/// Equal when expr matches by BasicFilterField.eq and operator matches by FilterExprOp.eq. The
/// operator is not compared if expr differs.
/// </summary>
public virtual bool eq(BasicFilterExpr obj)
{    bool constAut10;
   if (obj == null)
     constAut10 = false;
   else if (this == obj)
     constAut10 = true;
   else
     constAut10 = eqExpr(this, obj) && eqOperator(this, obj);
   return constAut10;

}

private static bool eqExpr(BasicFilterExpr o1, BasicFilterExpr o2)
{    BasicFilterField obj = o1.getExpr();
   BasicFilterField obj2 = o2.getExpr();
   bool constAut12;
   if (obj == null)
     constAut12 = obj2 == null;
   else if (obj2 == null)
     constAut12 = false;
   else
     constAut12 = ((BasicFilterField) obj).eq(obj2);
   return constAut12;

}

private static bool eqOperator(BasicFilterExpr o1, BasicFilterExpr o2)
{    FilterExprOp obj = o1.getOperator();
   FilterExprOp obj2 = o2.getOperator();
   bool constAut13;
   if (obj == null)
     constAut13 = obj2 == null;
   else if (obj2 == null)
     constAut13 = false;
   else
     constAut13 = ((FilterExprOp) obj).eq(obj2);
   return constAut13;

}

/// <summary>
/// Produces the form "{expr=..., operator=...}" using each part's own text form.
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
   String constAut15 = stringBuffer.ToString();
   return constAut15;

}

public override int GetHashCode()
{    int constAut17;
   if (hash == 0)
   {    constAut17 = TYPE_HASH;
   
   // Neither field is null-tested here; both are guaranteed non-null at construction. The
   // per-field offsets keep equal hashes in the two fields from cancelling under XOR.
   constAut17 ^= expr.GetHashCode() + -606070971;
   
   constAut17 ^= @operator.GetHashCode() + -1999938060;
   
   // Substitutes TYPE_HASH for 0, because 0 marks the cache as empty.
   hash = constAut17 != 0 ? constAut17 : TYPE_HASH;
   }
   int constAut16 = hash;
   return constAut16;

}

} // BasicFilterExpr
}
