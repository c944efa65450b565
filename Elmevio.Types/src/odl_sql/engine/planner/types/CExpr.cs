/*
 * Represents one planner expression node as a tagged union. An int tag picks the kind, and a
 * single non-null payload holds that kind's data: a typed constant, or one of the SimpleCExpr,
 * AttrCExpr and other node classes. The create* factories fix the tag, and the mk* helpers build
 * the payload from its parts and then wrap it in one step. Callers test the kind with an is*
 * method before unwrapping with the matching as*. Nothing changes after construction except the
 * lazily cached hash, and equality, hashing and ToString all work from the same tag and payload.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using JavaFlags      = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash when there is no payload, and substituted whenever the computed hash
		/// comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 64050392;
		/// <summary>
		/// Cached hash. Zero means not yet computed, so GetHashCode fills it on the first call and
		/// reuses it afterwards.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The position in the list below is the tag number, so attr is 2 and hierarchy is 10. The
		/// create* factory and the is* test for a kind must agree on that number, and as* casts the
		/// payload to the class listed for it.
		/// </summary>
		private readonly int variant;
		//const    odl.intf.types.datatypes.TypedValue
		//simple    odl_sql.engine.planner.types.SimpleCExpr
		//attr    odl_sql.engine.planner.types.AttrCExpr
		//entityEq    odl_sql.engine.planner.types.EntityEqCExpr
		//value    odl_sql.engine.planner.types.ValCExpr
		//aggr    odl_sql.engine.planner.types.AggrCExpr
		//subquery    odl_sql.engine.planner.types.SubqueryCExpr
		//exists    odl_sql.engine.planner.types.ExistsCExpr
		//count    odl_sql.engine.planner.types.CountCExpr
		//cmpMany    odl_sql.engine.planner.types.CmpManyCExpr
		//hierarchy    odl_sql.engine.planner.types.HierarchyCExpr
		private readonly System.Object value;

		/// <summary>
		/// Only the factories call this. The ensure rejects a null payload, so every CExpr holds a
		/// value and the tag alone decides its kind.
		/// </summary>
		private CExpr(int variant, System.Object value)
		{

			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Each create* factory pins exactly one tag: createConst gives 0, createSimple gives 1,
		/// and so on up to createHierarchy with 10.
		/// </summary>
		public static CExpr createConst(elmevio.odl.intf.types.datatypes.TypedValue value)
		{
			CExpr ret = new CExpr(0, value);
			return ret;
		}
		public static CExpr createSimple(SimpleCExpr value)
		{
			CExpr ret = new CExpr(1, value);
			return ret;
		}
		public static CExpr createAttr(AttrCExpr value)
		{
			CExpr ret = new CExpr(2, value);
			return ret;
		}
		public static CExpr createEntityEq(EntityEqCExpr value)
		{
			CExpr ret = new CExpr(3, value);
			return ret;
		}
		public static CExpr createValue(ValCExpr value)
		{
			CExpr ret = new CExpr(4, value);
			return ret;
		}
		public static CExpr createAggr(AggrCExpr value)
		{
			CExpr ret = new CExpr(5, value);
			return ret;
		}
		public static CExpr createSubquery(SubqueryCExpr value)
		{
			CExpr ret = new CExpr(6, value);
			return ret;
		}
		public static CExpr createExists(ExistsCExpr value)
		{
			CExpr ret = new CExpr(7, value);
			return ret;
		}
		public static CExpr createCount(CountCExpr value)
		{
			CExpr ret = new CExpr(8, value);
			return ret;
		}
		public static CExpr createCmpMany(CmpManyCExpr value)
		{
			CExpr ret = new CExpr(9, value);
			return ret;
		}
		public static CExpr createHierarchy(HierarchyCExpr value)
		{
			CExpr ret = new CExpr(10, value);
			return ret;
		}
		/// <summary>
		/// The mk* helpers pass their arguments to the payload class's create and wrap the result.
		/// For example, mkExists(nest) equals createExists(ExistsCExpr.create(nest)) and so carries
		/// tag 7.
		/// </summary>
		public static CExpr mkSimple(CExprOp op, CExprs exprs, elmevio.odl.intf.types.datatypes.DataType type)
		{
			CExpr ret = createSimple(SimpleCExpr.create(op, exprs, type));
			return ret;
		}
		public static CExpr mkAttr(int core, System.String tbl, elmevio.odl.intf.types.erschema.AttrRef attr, elmevio.odl.intf.types.datatypes.DataType type)
		{
			CExpr ret = createAttr(AttrCExpr.create(core, tbl, attr, type));
			return ret;
		}
		public static CExpr mkEntityEq(CoreTblRef left, CoreTblRef right)
		{
			CExpr ret = createEntityEq(EntityEqCExpr.create(left, right));
			return ret;
		}
		public static CExpr mkValue(int core, System.String val, elmevio.odl.intf.types.datatypes.DataType type)
		{
			CExpr ret = createValue(ValCExpr.create(core, val, type));
			return ret;
		}
		public static CExpr mkAggr(elmevio.odl.intf.types.query.AggrFunction op, Core nest, CExpr expr, elmevio.odl.intf.types.datatypes.DataType type)
		{
			CExpr ret = createAggr(AggrCExpr.create(op, nest, expr, type));
			return ret;
		}
		public static CExpr mkSubquery(Core nest, CExpr expr)
		{
			CExpr ret = createSubquery(SubqueryCExpr.create(nest, expr));
			return ret;
		}
		public static CExpr mkExists(Core nest)
		{
			CExpr ret = createExists(ExistsCExpr.create(nest));
			return ret;
		}
		public static CExpr mkCount(Core nest)
		{
			CExpr ret = createCount(CountCExpr.create(nest));
			return ret;
		}
		public static CExpr mkCmpMany(CmpManyOp op, CExpr left, Core nest, CExpr right)
		{
			CExpr ret = createCmpMany(CmpManyCExpr.create(op, left, nest, right));
			return ret;
		}
		// Check -------------------------------------
		// these check if the variant is of the specified type
		public virtual bool isConst()
		{
			bool ret = (variant == 0);
			return ret;
		}
		public virtual elmevio.odl.intf.types.datatypes.TypedValue asConst()
		{
			// Every as* accessor runs its is* test through ensure before the cast, so a call on
			// the wrong kind is rejected by the tag check rather than reaching the cast.
			schema.runtime.err.SchemaException.ensure(isConst());
			elmevio.odl.intf.types.datatypes.TypedValue ret = (elmevio.odl.intf.types.datatypes.TypedValue)value;
			return ret;
		}
		public virtual bool isSimple()
		{
			bool ret = (variant == 1);
			return ret;
		}
		public virtual SimpleCExpr asSimple()
		{
			schema.runtime.err.SchemaException.ensure(isSimple());
			SimpleCExpr ret = (SimpleCExpr)value;
			return ret;
		}
		public virtual bool isAttr()
		{
			bool ret = (variant == 2);
			return ret;
		}
		public virtual AttrCExpr asAttr()
		{
			schema.runtime.err.SchemaException.ensure(isAttr());
			AttrCExpr ret = (AttrCExpr)value;
			return ret;
		}
		public virtual bool isEntityEq()
		{
			bool ret = (variant == 3);
			return ret;
		}
		public virtual EntityEqCExpr asEntityEq()
		{
			schema.runtime.err.SchemaException.ensure(isEntityEq());
			EntityEqCExpr ret = (EntityEqCExpr)value;
			return ret;
		}
		public virtual bool isValue()
		{
			bool ret = (variant == 4);
			return ret;
		}
		public virtual ValCExpr asValue()
		{
			schema.runtime.err.SchemaException.ensure(isValue());
			ValCExpr ret = (ValCExpr)value;
			return ret;
		}
		public virtual bool isAggr()
		{
			bool ret = (variant == 5);
			return ret;
		}
		public virtual AggrCExpr asAggr()
		{
			schema.runtime.err.SchemaException.ensure(isAggr());
			AggrCExpr ret = (AggrCExpr)value;
			return ret;
		}
		public virtual bool isSubquery()
		{
			bool ret = (variant == 6);
			return ret;
		}
		public virtual SubqueryCExpr asSubquery()
		{
			schema.runtime.err.SchemaException.ensure(isSubquery());
			SubqueryCExpr ret = (SubqueryCExpr)value;
			return ret;
		}
		public virtual bool isExists()
		{
			bool ret = (variant == 7);
			return ret;
		}
		public virtual ExistsCExpr asExists()
		{
			schema.runtime.err.SchemaException.ensure(isExists());
			ExistsCExpr ret = (ExistsCExpr)value;
			return ret;
		}
		public virtual bool isCount()
		{
			bool ret = (variant == 8);
			return ret;
		}
		public virtual CountCExpr asCount()
		{
			schema.runtime.err.SchemaException.ensure(isCount());
			CountCExpr ret = (CountCExpr)value;
			return ret;
		}
		public virtual bool isCmpMany()
		{
			bool ret = (variant == 9);
			return ret;
		}
		public virtual CmpManyCExpr asCmpMany()
		{
			schema.runtime.err.SchemaException.ensure(isCmpMany());
			CmpManyCExpr ret = (CmpManyCExpr)value;
			return ret;
		}
		public virtual bool isHierarchy()
		{
			bool ret = (variant == 10);
			return ret;
		}
		public virtual HierarchyCExpr asHierarchy()
		{
			schema.runtime.err.SchemaException.ensure(isHierarchy());
			HierarchyCExpr ret = (HierarchyCExpr)value;
			return ret;
		}
		// these raise an exception if the variant is
		// not of the specified type
		// Debug functions ---------------------------
		// applies the function corresponding to the current type
		public virtual void match()
		{
			// Walks the is* tests in tag order and does nothing for a known tag. Only a tag
			// outside 0 to 10 reaches the throw, so a call only checks that the tag is valid.
			if(isConst())
				;
			else
			{
			if(isSimple())
				;
			else
			{
			if(isAttr())
				;
			else
			{
			if(isEntityEq())
				;
			else
			{
			if(isValue())
				;
			else
			{
			if(isAggr())
				;
			else
			{
			if(isSubquery())
				;
			else
			{
			if(isExists())
				;
			else
			{
			if(isCount())
				;
			else
			{
			if(isCmpMany())
				;
			else
			{
			if(isHierarchy())
				;
			else
			{
				throw ocean.common.Err.errM(this);
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
			} //end if
		}//end match

		// for each operator, calls the correct function
		// and unpacks the value
		public virtual void matchUnpack()
		{
			// Like match, but each branch also calls the matching as*. That call re-checks the tag
			// and casts the payload, so a payload whose class does not fit its tag fails here. The
			// unwrapped result is discarded.
			if(isConst())
				asConst();
			else if(isSimple())
				asSimple();
			else if(isAttr())
				asAttr();
			else if(isEntityEq())
				asEntityEq();
			else if(isValue())
				asValue();
			else if(isAggr())
				asAggr();
			else if(isSubquery())
				asSubquery();
			else if(isExists())
				asExists();
			else if(isCount())
				asCount();
			else if(isCmpMany())
				asCmpMany();
			else if(isHierarchy())
				asHierarchy();
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override /*virtual*/ System.String ToString()
		{
			System.String ret;
			// Renders the kind name followed by the payload's own text in parentheses, so a
			// constant prints as const(<constant text>) and an attribute as attr(<attribute
			// text>).
			if(isConst())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("const(").append((System.Object)asConst()).ToString()).append(")").ToString();
				}
				else if(isSimple())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("simple(").append((System.Object)asSimple()).ToString()).append(")").ToString();
				}
				else if(isAttr())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("attr(").append((System.Object)asAttr()).ToString()).append(")").ToString();
				}
				else if(isEntityEq())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("entityEq(").append((System.Object)asEntityEq()).ToString()).append(")").ToString();
				}
				else if(isValue())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("value(").append((System.Object)asValue()).ToString()).append(")").ToString();
				}
				else if(isAggr())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("aggr(").append((System.Object)asAggr()).ToString()).append(")").ToString();
				}
				else if(isSubquery())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("subquery(").append((System.Object)asSubquery()).ToString()).append(")").ToString();
				}
				else if(isExists())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("exists(").append((System.Object)asExists()).ToString()).append(")").ToString();
				}
				else if(isCount())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("count(").append((System.Object)asCount()).ToString()).append(")").ToString();
				}
				else if(isCmpMany())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("cmpMany(").append((System.Object)asCmpMany()).ToString()).append(")").ToString();
				}
				else if(isHierarchy())
				{
					ret = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("hierarchy(").append((System.Object)asHierarchy()).ToString()).append(")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			return ret;
		}

		// Equality -----------------------------
		// checks if the given object is exactly similar
		public virtual System.Boolean eq(CExpr obj)
		{
			bool ret;
			// A null argument is never equal, and the same reference always is. Otherwise the tags
			// must match and the payloads must be Equals, so the payload classes' Equals decide
			// structural equality of nested nodes.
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
				ret = (variant == obj.variant && ((value == null)?(obj.value == null):(obj.value != null && value.Equals(obj.value))))?true:false;
			}// end if
			;
			return ret;
		}
		public override /*virtual*/ System.Boolean Equals(System.Object obj)
		{
			// Accepts only CExpr instances; any other object, including null, gives false.
			System.Boolean ret = (obj is CExpr && eq((CExpr)obj))?true:false;
			return ret;
		}
		public override /*virtual*/ int GetHashCode()
		{
			// The hash is derived from the tag and the payload, so nodes that are eq get equal
			// hashes. For example, tag 3 seeds 3*(3-79)+1601 = 1373 before the payload hash is
			// XORed in.
			if ((hash == 0))
			{
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// A string payload is hashed through StringImpl.hashCode instead of its .NET
					// GetHashCode; any other payload uses its own GetHashCode.
					hash ^= value is string?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value):value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, so the cache test at the top does not
				// mistake it for "not computed" and redo the work on every call.
				hash = ((hash != 0?hash:TYPE_HASH));
			}
			return hash;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Returns a shallow copy from base.MemberwiseClone. The copy shares the payload object
			// and also keeps any hash already cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
