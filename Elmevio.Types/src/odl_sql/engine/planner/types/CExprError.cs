/*
 * Pairs an SQL error description with the planner expression it concerns, as an immutable record.
 * create checks that both parts are non-null. Each set* method returns a new record with one part
 * replaced and the other shared, and equality, hashing and ToString combine the two parts.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using JavaFlags      = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CExprError : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2105814000;
		private int hash;
		
		private readonly elmevio.odl.intf.types.datatypes.SqlErrorInfo err;
		private readonly CExpr expr;
		/// <summary>
		/// Private and unchecked. create, setErr and setExpr each run the null checks before
		/// calling it, so both fields hold values in every instance built through them.
		/// </summary>
		private CExprError(elmevio.odl.intf.types.datatypes.SqlErrorInfo err, CExpr expr)
		{
			this.err = err;
			this.expr = expr;
		}
		public static CExprError create(elmevio.odl.intf.types.datatypes.SqlErrorInfo err, CExpr expr)
		{

			schema.runtime.err.SchemaException.ensure(err != null);

			schema.runtime.err.SchemaException.ensure(expr != null);
			CExprError ret = new CExprError(err, expr);
			return ret;
		}

		// Classy gets memberwise -----------------------------
		public virtual elmevio.odl.intf.types.datatypes.SqlErrorInfo getErr()
		{
			elmevio.odl.intf.types.datatypes.SqlErrorInfo ret = this.err;
			return ret;
		}
		public virtual CExpr getExpr()
		{
			CExpr ret = this.expr;
			return ret;
		}

		// Classy sets memberwise -----------------------------
		public virtual CExprError setErr(elmevio.odl.intf.types.datatypes.SqlErrorInfo err)
		{

			// Builds a new record that shares this one's expression; the receiver keeps its old
			// error.
			schema.runtime.err.SchemaException.ensure(err != null);
			CExprError ret = new CExprError(err, this.expr);
			return ret;
		}
		public virtual CExprError setExpr(CExpr expr)
		{

			// Builds a new record that shares this one's error; the receiver keeps its old
			// expression.
			schema.runtime.err.SchemaException.ensure(expr != null);
			CExprError ret = new CExprError(this.err, expr);
			return ret;
		}

		// Equality -----------------------------
		public override /*virtual*/ System.Boolean Equals(System.Object obj)
		{
			bool ret = (obj is CExprError && eq((CExprError)obj))?true:false;
			return ret;
		}
		public virtual System.Boolean eq(CExprError obj)
		{
			bool ret;
			if ((obj == null))
			{
				ret = false;
			} // end if
			else if (this == obj)
			{
				ret = true;
			} // end if
			else
			{
				// Both parts must match: the error through SqlErrorInfo.eq and the expression
				// through CExpr.eq. Each helper treats two nulls as equal and a single null as
				// unequal.
				ret = (eqErr(this, obj)) && (eqExpr(this, obj));
			}// end if
			;
			return ret;
		}
		private static System.Boolean eqErr(CExprError o1, CExprError o2)
		{
			elmevio.odl.intf.types.datatypes.SqlErrorInfo m1 = o1.getErr();
			elmevio.odl.intf.types.datatypes.SqlErrorInfo m2 = o2.getErr();
			return ((m1 == null)?(m2 == null):(m2 != null && m1.eq(m2)));
		}
		private static System.Boolean eqExpr(CExprError o1, CExprError o2)
		{
			CExpr m1 = o1.getExpr();
			CExpr m2 = o2.getExpr();
			return ((m1 == null)?(m2 == null):(m2 != null && m1.eq(m2)));
		}
		// toString -----------------------------
		public override /*virtual*/ System.String ToString()
		{
			// Produces text such as {err=<error>, expr=<expression>}, with each part rendered by
			// its own ToString.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("err=");
			sb.append((System.Object)this.getErr());
			sb.append(", ");
			sb.append("expr=");
			sb.append((System.Object)this.getExpr());
			sb.append("}");
			System.String ret = sb.ToString();
			return ret;
		}
		public override /*virtual*/ int GetHashCode()
		{
			if ((hash == 0))
			{
				// Each field's hash is offset by its own constant before being XORed into the
				// TYPE_HASH seed. A zero result is then remapped to TYPE_HASH so the cache test
				// stays meaningful.
				hash = TYPE_HASH;
				hash ^= this.err.GetHashCode() + 1227375125;
				hash ^= this.expr.GetHashCode() + -606070971;
				hash = ((hash != 0?hash:TYPE_HASH));
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
