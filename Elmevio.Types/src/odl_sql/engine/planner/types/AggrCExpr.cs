/*
 * Immutable value made of an aggregate function, a nested Core, the CExpr it applies to and its
 * result DataType. create rejects any null part through SchemaException.ensure. Each setter
 * returns a new instance with one part replaced and the other three carried over, under the same
 * null check. eq compares the four parts in a fixed order with their own eq methods and stops at
 * the first mismatch. The hash folds the four parts' hashes together and is computed once, then
 * cached.
 */
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using AggrFunctionXX = elmevio.odl.intf.types.query.AggrFunction;
using DataTypeXX = elmevio.odl.intf.types.datatypes.DataType;
using schema.runtime.err;
using Schema_runtime_err = schema.runtime.err;
using System;
using System.Text;
namespace elmevio.odl_sql.engine.planner.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggrCExpr:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2146754503;
		
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		
		private readonly AggrFunctionXX op;
		private readonly Core nest;
		private readonly CExpr expr;
		private readonly DataTypeXX type;
		
		private AggrCExpr(AggrFunctionXX op, Core nest, CExpr expr, DataTypeXX type)
		{
			this.hash = 0;
			this.op = op;
			this.nest = nest;
			this.expr = expr;
			this.type = type;
		}
		
		/// <summary>
		/// Each part is checked in turn, so the first null argument fails before any instance is
		/// built.
		/// </summary>
		public static AggrCExpr create(AggrFunctionXX op, Core nest, CExpr expr, DataTypeXX type)
		{
			SchemaException.ensure(op != null);
			SchemaException.ensure(nest != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(type != null);
			return new AggrCExpr(op, nest, expr, type);
		}
		
		public virtual AggrFunctionXX getOp()
		{
			return op;
		}
		
		public virtual Core getNest()
		{
			return nest;
		}
		
		public virtual CExpr getExpr()
		{
			return expr;
		}
		
		public virtual DataTypeXX getType()
		{
			return type;
		}
		
		/// <summary>
		/// Returns a copy with a new op; this instance is unchanged.
		/// </summary>
		public virtual AggrCExpr setOp(AggrFunctionXX op)
		{
			SchemaException.ensure(op != null);
			return new AggrCExpr(op, nest, expr, type);
		}
		
		public virtual AggrCExpr setNest(Core nest)
		{
			SchemaException.ensure(nest != null);
			return new AggrCExpr(op, nest, expr, type);
		}
		
		public virtual AggrCExpr setExpr(CExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new AggrCExpr(op, nest, expr, type);
		}
		
		public virtual AggrCExpr setType(DataTypeXX type)
		{
			SchemaException.ensure(type != null);
			return new AggrCExpr(op, nest, expr, type);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return (obj is AggrCExpr) && eq((AggrCExpr) obj);
		}
		
		/// <summary>
		/// Identity short-cuts to true; otherwise op, nest, expr and type must all match, with
		/// &amp;&amp; skipping the later comparisons after the first difference.
		/// </summary>
		public virtual bool eq(AggrCExpr obj)
		{
			bool __ret;
			if (obj == null)
			{
				__ret = false;
			}
			else if (((System.Object) (this)) == ((System.Object) (obj)))
			{
				__ret = true;
			}
			else
			{
				__ret = eqOp(this, obj) && eqNest(this, obj) && eqExpr(this, obj) && eqType(this, obj);
			}
			return __ret;
		}
		
		/// <summary>
		/// Null-aware even though create never allows null parts; op1.eq decides when both are
		/// present.
		/// </summary>
		private static bool eqOp(AggrCExpr o1, AggrCExpr o2)
		{
			AggrFunctionXX op1 = o1.getOp();
			AggrFunctionXX op2 = o2.getOp();
			return op1 == null?op2 == null:op2 != null && op1.eq(op2);
		}
		
		private static bool eqNest(AggrCExpr o1, AggrCExpr o2)
		{
			Core nest1 = o1.getNest();
			Core nest2 = o2.getNest();
			return nest1 == null?nest2 == null:nest2 != null && nest1.eq(nest2);
		}
		
		private static bool eqExpr(AggrCExpr o1, AggrCExpr o2)
		{
			CExpr expr1 = o1.getExpr();
			CExpr expr2 = o2.getExpr();
			return expr1 == null?expr2 == null:expr2 != null && expr1.eq(expr2);
		}
		
		private static bool eqType(AggrCExpr o1, AggrCExpr o2)
		{
			DataTypeXX type1 = o1.getType();
			DataTypeXX type2 = o2.getType();
			return type1 == null?type2 == null:type2 != null && type1.eq(type2);
		}
		
		/// <summary>
		/// Prints the four parts in the form {op=..., nest=..., expr=..., type=...}, each through
		/// its own ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("op=");
			sb.Append(((AggrFunctionXX) getOp()));
			sb.Append(", ");
			sb.Append("nest=");
			sb.Append(((Core) getNest()));
			sb.Append(", ");
			sb.Append("expr=");
			sb.Append(((CExpr) getExpr()));
			sb.Append(", ");
			sb.Append("type=");
			sb.Append(((DataTypeXX) getType()));
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each part's hash shifted by a per-field
				// constant, so equal hashes in different fields do not cancel each other out.
				int xor_h = TYPE_HASH;
				xor_h ^= (op.GetHashCode() - 1345880271);
				xor_h ^= (nest.GetHashCode() - 605821016);
				xor_h ^= (expr.GetHashCode() - 606070971);
				xor_h ^= (type.GetHashCode() - 605623158);
				// A zero result is swapped for TYPE_HASH so the cache test above still works.
				hash = (xor_h != 0)?xor_h:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Clone step from the runtime followed by a shallow copy; the attribute declares
		/// CloneNotSupportedException.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
