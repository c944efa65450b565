/*
 * Pairs an SQL expression with the data type it yields, as an immutable value. create, setExpr and
 * setType all reject null parts and return a new object, so every instance holds both an
 * expression and a type. Equality asks each part's eq method. The hash code mixes the hashes of
 * both parts and is cached after the first call.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using type_DataType = elmevio.odl.intf.types.datatypes.DataType;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.sql.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class TypedSqlExpr
	 : ImmObject {
	private const int TYPE_HASH = -955941575;
	/// <summary>
	/// Cached hash, where zero marks "not yet computed".
	/// </summary>
	private int hash;
	private readonly elmevio.odl_sql.sql.types.SqlExpr expr;
	private readonly type_DataType type;
	/// <summary>
	/// The constructor does no checks; the public entry points ensure both arguments are non-null
	/// before calling it.
	/// </summary>
	private TypedSqlExpr(elmevio.odl_sql.sql.types.SqlExpr expr, type_DataType type)
	{hash = 0;this.expr = expr;this.type = type;}
	public static elmevio.odl_sql.sql.types.TypedSqlExpr create(elmevio.odl_sql.sql.types
		.SqlExpr expr, type_DataType type)
	{{SchemaException.ensure(expr != null);SchemaException.ensure(type != null);elmevio.odl_sql.sql.types.TypedSqlExpr
			 matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TypedSqlExpr(expr, type
			);return matchExpr0;}
	}
	public virtual elmevio.odl_sql.sql.types.SqlExpr getExpr()
	{elmevio.odl_sql.sql.types.SqlExpr matchExpr0;matchExpr0 = expr;return matchExpr0
			;}
	public virtual type_DataType getType()
	{type_DataType matchExpr0;matchExpr0 = type;return matchExpr0;}
	/// <summary>
	/// Returns a copy with a new expression and the same type; this object is left unchanged.
	/// </summary>
	public virtual elmevio.odl_sql.sql.types.TypedSqlExpr setExpr(elmevio.odl_sql.sql.types
		.SqlExpr expr)
	{{SchemaException.ensure(expr != null);elmevio.odl_sql.sql.types.TypedSqlExpr matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.TypedSqlExpr(expr, type);return matchExpr0
				;}
	}
	/// <summary>
	/// Returns a copy with a new type and the same expression.
	/// </summary>
	public virtual elmevio.odl_sql.sql.types.TypedSqlExpr setType(type_DataType type)
	{{SchemaException.ensure(type != null);elmevio.odl_sql.sql.types.TypedSqlExpr matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.TypedSqlExpr(expr, type);return matchExpr0
				;}
	}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.TypedSqlExpr&&eq((elmevio
				.odl_sql.sql.types.TypedSqlExpr)obj);
		}
	}
	public virtual bool eq(elmevio.odl_sql.sql.types.TypedSqlExpr obj)
	{{
			if(obj == null)
			{
				return false;
			}
			if((object)this == (object)obj)
			{
				return true;
			}
			// Both parts must match. The expression is compared first, so eqType runs only when
			// the expressions are equal.
			return eqExpr(this, obj) && eqType(this, obj);
		}
	}
	private static bool eqExpr(elmevio.odl_sql.sql.types.TypedSqlExpr o1, elmevio.odl_sql.sql.types
		.TypedSqlExpr o2)
	{{
			elmevio.odl_sql.sql.types.SqlExpr t1 = o1.getExpr();
			elmevio.odl_sql.sql.types.SqlExpr t2 = o2.getExpr();
			// Two null values count as equal and exactly one null as unequal; otherwise the
			// expression's eq decides.
			return t1 == null?t2 == null:t2 != null && t1.eq(t2);
		}
	}
	private static bool eqType(elmevio.odl_sql.sql.types.TypedSqlExpr o1, elmevio.odl_sql.sql.types
		.TypedSqlExpr o2)
	{{
			type_DataType t1 = o1.getType();
			type_DataType t2 = o2.getType();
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
			sb.append("type=");
			sb.append(getType());
			sb.append("}");
			return sb.ToString();
		}
	}
	public override int GetHashCode()
	{{
			if(hash == 0)
			{
				int hash = TYPE_HASH;
				// Each part's hash is offset by its own fixed constant before being XORed into the
				// running value.
				hash = hash ^ (expr.GetHashCode() + (-606070971) );
				hash = hash ^ (type.GetHashCode() + (-605623158) );
				// A computed zero becomes TYPE_HASH, so later calls still find the cached value.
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
