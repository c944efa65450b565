/*
 * Holds the outcome of producing a planner expression. It is either a CExprError (tag 0), which
 * records a failure together with the expression involved, or a plain CExpr (tag 1). Callers check
 * isError or isExpr and then unwrap with asError or asExpr. mkError builds the error record and
 * wraps it in one step, and equality and hashing follow the tag and the wrapped object.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using JavaFlags      = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CExprOpt : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1159828155;
		private int hash;
		
		/// <summary>
		/// 0 marks an error and 1 marks an expression, matching createError and createExpr.
		/// </summary>
		private readonly int variant;
		//error    odl_sql.engine.planner.types.CExprError
		//expr    odl_sql.engine.planner.types.CExpr
		private readonly System.Object value;

		// Constructors --------------------------------------
		private CExprOpt(int variant, System.Object value)
		{

			// Both kinds need a payload, so a null error record or expression is rejected here,
			// before any tag is stored.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		// Create functions ----------------------------------
		public static CExprOpt createError(CExprError value)
		{
			CExprOpt ret = new CExprOpt(0, value);
			return ret;
		}
		public static CExprOpt createExpr(CExpr value)
		{
			CExprOpt ret = new CExprOpt(1, value);
			return ret;
		}
		// Check -------------------------------------
		// these check if the variant is of the specified type
		public virtual bool isError()
		{
			bool ret = (variant == 0);
			return ret;
		}
		public virtual CExprError asError()
		{
			schema.runtime.err.SchemaException.ensure(isError());
			CExprError ret = (CExprError)value;
			return ret;
		}
		public virtual bool isExpr()
		{
			bool ret = (variant == 1);
			return ret;
		}
		public virtual CExpr asExpr()
		{
			schema.runtime.err.SchemaException.ensure(isExpr());
			CExpr ret = (CExpr)value;
			return ret;
		}
		// these raise an exception if the variant is
		// not of the specified type
		public static CExprOpt mkError(elmevio.odl.intf.types.datatypes.SqlErrorInfo err, CExpr expr)
		{
			// CExprError.create checks that err and expr are non-null before the wrapper is built.
			CExprOpt ret = createError(CExprError.create(err, expr));
			return ret;
		}
		// Debug functions ---------------------------
		// applies the function corresponding to the current type
		public virtual void match()
		{
			// Passes for tags 0 and 1 and throws through Err.errM for anything else.
			if(isError())
				;
			else
			{
			if(isExpr())
				;
			else
			{
				throw ocean.common.Err.errM(this);
			} //end if
			} //end if
		}//end match

		// for each operator, calls the correct function
		// and unpacks the value
		public virtual void matchUnpack()
		{
			// Each branch runs the matching as*, which re-checks the tag and casts the payload;
			// the result is dropped.
			if(isError())
				asError();
			else if(isExpr())
				asExpr();
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		// ToString -----------------------------
		public override /*virtual*/ System.String ToString()
		{
			System.String ret;
			// Prints error({err=..., expr=...}) or expr(<expression>), reusing the wrapped
			// object's ToString.
			if(isError())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("error(").append((System.Object)asError()).ToString()).append(")").ToString();
				}
				else if(isExpr())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("expr(").append((System.Object)asExpr()).ToString()).append(")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			return ret;
		}

		// Equality -----------------------------
		// checks if the given object is exactly similar
		public virtual System.Boolean eq(CExprOpt obj)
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
				// Equal only when both are errors with equal records, or both are expressions with
				// equal nodes. An error and an expression never compare equal because their tags
				// differ.
				ret = (variant == obj.variant && ((value == null)?(obj.value == null):(obj.value != null && value.Equals(obj.value))))?true:false;
			}// end if
			;
			return ret;
		}
		public override /*virtual*/ System.Boolean Equals(System.Object obj)
		{
			System.Boolean ret = (obj is CExprOpt && eq((CExprOpt)obj))?true:false;
			return ret;
		}
		public override /*virtual*/ int GetHashCode()
		{
			if ((hash == 0))
			{
				// An expr wrapper seeds 1*(1-79)+1601 = 1523, and an error wrapper seeds
				// 0*(0-79)+1601 = 1601. The payload hash is then XORed in.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hash ^= value is string?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value):value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				hash = ((hash != 0?hash:TYPE_HASH));
			}
			return hash;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
