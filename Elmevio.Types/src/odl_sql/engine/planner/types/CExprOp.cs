/*
 * Describes the operator that CExpr.mkSimple passes to SimpleCExpr.create, as a tagged union with
 * four kinds. unary, binary and multi each wrap a kind value from the query types. multiAnd
 * carries no value and is handed out as one shared instance. Callers build an operator with
 * create*, test it with is* and unwrap it with as*; multiAnd has no as* because it has nothing to
 * unwrap.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using JavaFlags      = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CExprOp : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1422887129;
		/// <summary>
		/// The single multiAnd instance, built with the value-less constructor. Every
		/// createMultiAnd call returns this same object, so comparisons between them succeed at the
		/// reference check in eq.
		/// </summary>
		private static readonly CExprOp CONST_MULTIAND = new CExprOp(3);
		private int hash;
		
		/// <summary>
		/// Tags run unary 0, binary 1, multi 2 and multiAnd 3. The create*, is* and ToString
		/// branches all rely on this numbering.
		/// </summary>
		private readonly int variant;
		//unary    odl.intf.types.query.UnaryExprKind
		//binary    odl.intf.types.query.BinaryExprKind
		//multi    odl.intf.types.query.MultiExprKind
		//multiAnd    no value
		private readonly System.Object value;

		// Constructors --------------------------------------
		private CExprOp(int variant)
		{
			// Only multiAnd uses this constructor, so it is the one kind whose value stays null.
			this.variant = variant;
			this.value = null;
		}
		private CExprOp(int variant, System.Object value)
		{

			// The value-carrying kinds must supply a non-null kind value.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		// Create functions ----------------------------------
		public static CExprOp createUnary(elmevio.odl.intf.types.query.UnaryExprKind value)
		{
			CExprOp ret = new CExprOp(0, value);
			return ret;
		}
		public static CExprOp createBinary(elmevio.odl.intf.types.query.BinaryExprKind value)
		{
			CExprOp ret = new CExprOp(1, value);
			return ret;
		}
		public static CExprOp createMulti(elmevio.odl.intf.types.query.MultiExprKind value)
		{
			CExprOp ret = new CExprOp(2, value);
			return ret;
		}
		public static CExprOp createMultiAnd()
		{
			CExprOp ret = CONST_MULTIAND;
			return ret;
		}
		// Check -------------------------------------
		// these check if the variant is of the specified type
		public virtual bool isUnary()
		{
			bool ret = (variant == 0);
			return ret;
		}
		public virtual elmevio.odl.intf.types.query.UnaryExprKind asUnary()
		{
			schema.runtime.err.SchemaException.ensure(isUnary());
			elmevio.odl.intf.types.query.UnaryExprKind ret = (elmevio.odl.intf.types.query.UnaryExprKind)value;
			return ret;
		}
		public virtual bool isBinary()
		{
			bool ret = (variant == 1);
			return ret;
		}
		public virtual elmevio.odl.intf.types.query.BinaryExprKind asBinary()
		{
			schema.runtime.err.SchemaException.ensure(isBinary());
			elmevio.odl.intf.types.query.BinaryExprKind ret = (elmevio.odl.intf.types.query.BinaryExprKind)value;
			return ret;
		}
		public virtual bool isMulti()
		{
			bool ret = (variant == 2);
			return ret;
		}
		public virtual elmevio.odl.intf.types.query.MultiExprKind asMulti()
		{
			schema.runtime.err.SchemaException.ensure(isMulti());
			elmevio.odl.intf.types.query.MultiExprKind ret = (elmevio.odl.intf.types.query.MultiExprKind)value;
			return ret;
		}
		public virtual bool isMultiAnd()
		{
			bool ret = (variant == 3);
			return ret;
		}
		// these raise an exception if the variant is
		// not of the specified type
		// Debug functions ---------------------------
		// applies the function corresponding to the current type
		public virtual void match()
		{
			// Does nothing for tags 0 to 3 and throws through Err.errM for any other tag.
			if(isUnary())
				;
			else
			{
			if(isBinary())
				;
			else
			{
			if(isMulti())
				;
			else
			{
			if(isMultiAnd())
				;
			else
			{
				throw ocean.common.Err.errM(this);
			} //end if
			} //end if
			} //end if
			} //end if
		}//end match

		// for each operator, calls the correct function
		// and unpacks the value
		public virtual void matchUnpack()
		{
			// multiAnd has nothing to unpack, so its branch is empty. The other kinds go through
			// their as* tag check and cast.
			if(isUnary())
				asUnary();
			else if(isBinary())
				asBinary();
			else if(isMulti())
				asMulti();
			else if(isMultiAnd())
				;
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		// ToString -----------------------------
		public override /*virtual*/ System.String ToString()
		{
			System.String ret;
			if(isUnary())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("unary(").append((System.Object)asUnary()).ToString()).append(")").ToString();
				}
				else if(isBinary())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("binary(").append((System.Object)asBinary()).ToString()).append(")").ToString();
				}
				else if(isMulti())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("multi(").append((System.Object)asMulti()).ToString()).append(")").ToString();
				}
				else if(isMultiAnd())
				{
					// multiAnd prints as its bare name because it has no value. The other kinds
					// print as name(value), for example unary(<kind>).
					ret = "multiAnd";
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			return ret;
		}

		// Equality -----------------------------
		// checks if the given object is exactly similar
		public virtual System.Boolean eq(CExprOp obj)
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
				// A null value occurs only for multiAnd, so two multiAnd operators are equal by
				// tag alone, even when they are different objects such as a clone of the
				// singleton.
				ret = (variant == obj.variant && ((value == null)?(obj.value == null):(obj.value != null && value.Equals(obj.value))))?true:false;
			}// end if
			;
			return ret;
		}
		public override /*virtual*/ System.Boolean Equals(System.Object obj)
		{
			System.Boolean ret = (obj is CExprOp && eq((CExprOp)obj))?true:false;
			return ret;
		}
		public override /*virtual*/ int GetHashCode()
		{
			if ((hash == 0))
			{
				// For multiAnd (tag 3, no value) the seed is 3*(3-79)+1601 = 1373, and TYPE_HASH
				// is XORed in. The value-carrying kinds XOR in their value's hash instead.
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
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// A copy of the multiAnd singleton is a separate object, but it still passes eq
			// against the singleton because eq compares the tag and the null value.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
