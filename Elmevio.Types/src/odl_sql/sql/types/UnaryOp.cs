/*
 * Models SQL unary operators and the expressions that apply one to an operand. SqlUnaryOp is a
 * two-case enumeration, negation or complement. Its factories hand out one shared instance per
 * case, and its equality and hash depend only on the case tag. SqlUnaryOpExpr holds a non-null
 * operand expression and a non-null operator, and builds a new object for each change. It compares
 * both parts through their eq methods and caches its hash code.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.odl_sql.sql.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class SqlUnaryOp : ImmObject {
	private const int TYPE_HASH = -893983262;
	/// <summary>
	/// These shared instances are created once during static initialization. Because the
	/// constructor is private, this class makes no others.
	/// </summary>
	private static readonly elmevio.odl_sql.sql.types.SqlUnaryOp CONST_NEGATION = new SqlUnaryOp(0);
	private static readonly elmevio.odl_sql.sql.types.SqlUnaryOp
		CONST_COMPLEMENT = new SqlUnaryOp(1);
	/// <summary>
	/// Tag: 0 means negation, 1 means complement.
	/// </summary>
	private readonly int variant;
	private SqlUnaryOp(int variant)
	{this.variant = variant;}
	/// <summary>
	/// Returns the same shared object on every call, so repeated calls give reference-equal
	/// results.
	/// </summary>
	public static SqlUnaryOp createNegation(){SqlUnaryOp matchExpr0;
		matchExpr0 = CONST_NEGATION;return matchExpr0;}
	public static SqlUnaryOp createComplement(){SqlUnaryOp matchExpr0;
		matchExpr0 = CONST_COMPLEMENT;return matchExpr0;}
	/// <summary>
	/// Returns normally for either case and throws for any other tag.
	/// </summary>
	public virtual void match()
	{{
			if(isNegation()) { }
			else if(isComplement()) { }
			else throw Err.errM(this);
		}
	}
	public virtual bool isNegation(){bool matchExpr0;
		matchExpr0 = variant == 0;return matchExpr0;}
	public virtual bool isComplement(){bool matchExpr0;
		matchExpr0 = variant == 1;return matchExpr0;}
	public override String ToString()
	{String matchExpr0=null;
		{
			if(isNegation())
				matchExpr0 = "negation";
			else if(isComplement())
				matchExpr0 = "complement";
			else throw SchemaException.err();
		}
		return matchExpr0;
	}
	public virtual bool eq(elmevio.odl_sql.sql.types.SqlUnaryOp obj)
	{{
			// Compares tags only, so two operators with the same case are equal even without
			// sharing an instance.
			return obj != null&&variant == obj.variant;
		}
	}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.SqlUnaryOp&&eq((elmevio
				.odl_sql.sql.types.SqlUnaryOp)obj);
		}
	}
	public override int GetHashCode()
	{{
			// The hash is not cached because it costs one multiplication. Negation gives 1601 ^
			// TYPE_HASH, and complement gives (1*(1-79)+1601) = 1523 ^ TYPE_HASH.
			return (variant*(variant - 79)+1601)^TYPE_HASH;
		}
	}
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags
		(0x408004)]public virtual Object MemberwiseClone(){ObjectImpl.clone(this
		);return base.MemberwiseClone();
	}
}
/// <summary>
/// Applies an SqlUnaryOp to an SqlExpr operand.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class SqlUnaryOpExpr
	 : ImmObject {
	private const int TYPE_HASH = 659444471;
	/// <summary>
	/// Cached hash, where zero means not yet computed.
	/// </summary>
	private int hash;
	private readonly elmevio.odl_sql.sql.types.SqlExpr expr;
	private readonly elmevio.odl_sql.sql.types.SqlUnaryOp op;
	private SqlUnaryOpExpr(elmevio.odl_sql.sql.types.SqlExpr expr, elmevio.odl_sql.sql.types
		.SqlUnaryOp op)
	{hash = 0;this.expr = expr;this.op = op;}
	/// <summary>
	/// Both operand and operator are required, and setExpr and setOp keep the same rule.
	/// </summary>
	public static SqlUnaryOpExpr create(elmevio.odl_sql.sql.types.SqlExpr expr, elmevio
		.odl_sql.sql.types.SqlUnaryOp op)
	{{SchemaException.ensure(expr != null);SchemaException.ensure(op != null);SqlUnaryOpExpr
			 matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.SqlUnaryOpExpr(expr, op);return matchExpr0
				;}
	}
	public virtual elmevio.odl_sql.sql.types.SqlExpr getExpr()
	{elmevio.odl_sql.sql.types.SqlExpr matchExpr0;matchExpr0 = expr;return matchExpr0
			;}
	public virtual elmevio.odl_sql.sql.types.SqlUnaryOp getOp()
	{elmevio.odl_sql.sql.types.SqlUnaryOp matchExpr0;matchExpr0 = op;
		return matchExpr0;}
	public virtual elmevio.odl_sql.sql.types.SqlUnaryOpExpr setExpr(elmevio.odl_sql.sql.types
		.SqlExpr expr)
	{{SchemaException.ensure(expr != null);elmevio.odl_sql.sql.types.SqlUnaryOpExpr matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.SqlUnaryOpExpr(expr, op);return matchExpr0
				;}
	}
	public virtual elmevio.odl_sql.sql.types.SqlUnaryOpExpr setOp(elmevio.odl_sql.sql.types
		.SqlUnaryOp op)
	{{SchemaException.ensure(op != null);elmevio.odl_sql.sql.types.SqlUnaryOpExpr matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.SqlUnaryOpExpr(expr, op);return matchExpr0
				;}
	}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.SqlUnaryOpExpr&&eq((elmevio
				.odl_sql.sql.types.SqlUnaryOpExpr)obj);
		}
	}
	public virtual bool eq(elmevio.odl_sql.sql.types.SqlUnaryOpExpr obj)
	{{
			if(obj == null)
			{
				return false;
			}
			if((object)this == (object)obj)
			{
				return true;
			}
			// The operand is compared before the operator, so eqOp runs only when the operands are
			// equal.
			return eqExpr(this, obj) && eqOp(this, obj);
		}
	}
	private static bool eqExpr(elmevio.odl_sql.sql.types.SqlUnaryOpExpr o1, elmevio.odl_sql.sql.types
		.SqlUnaryOpExpr o2)
	{{
			elmevio.odl_sql.sql.types.SqlExpr t1 = o1.getExpr();
			elmevio.odl_sql.sql.types.SqlExpr t2 = o2.getExpr();
			return t1 == null?t2 == null:t2 != null && t1.eq(t2);
		}
	}
	private static bool eqOp(elmevio.odl_sql.sql.types.SqlUnaryOpExpr o1, elmevio.odl_sql.sql.types
		.SqlUnaryOpExpr o2)
	{{
			elmevio.odl_sql.sql.types.SqlUnaryOp t1 = o1.getOp();
			elmevio.odl_sql.sql.types.SqlUnaryOp t2 = o2.getOp();
			// Two null operators count as equal; otherwise the tag comparison in SqlUnaryOp.eq
			// decides.
			return t1 == null?t2 == null:t2 != null && t1.eq(t2);
		}
	}
	public override String ToString()
	{{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("expr=");
			sb.append(getExpr());
			sb.append(", ");
			sb.append("op=");
			sb.append(getOp());
			sb.append("}");
			return sb.ToString();
		}
	}
	public override int GetHashCode()
	{{
			if(hash == 0)
			{
				int hash = TYPE_HASH;
				hash = hash ^ (expr.GetHashCode() + (-606070971) );
				// op.GetHashCode is the uncached, tag-based value from SqlUnaryOp, offset by a
				// constant before the XOR.
				hash = hash ^ (op.GetHashCode() + (-1345880271) );
				// Zero is replaced by TYPE_HASH, so the cache test above stays reliable.
				this.hash = (hash!=0)?hash:TYPE_HASH;
			}
			return hash;
		}
	}
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags
		(0x408004)]public virtual Object MemberwiseClone(){ObjectImpl.clone(this
		);return base.MemberwiseClone();
	}
}
}
