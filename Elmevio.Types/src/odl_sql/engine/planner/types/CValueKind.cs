/*
 * Tags where a planner value comes from, as an immutable tagged union of six cases. The cases are
 * expr with a CExprValue (tag 0), param and subcore each with a string (tags 1 and 2), and
 * aggrExt, hierarchyExt and simpleDetailAggr with no payload (tags 3 to 5). Payload cases go
 * through the two-argument constructor, which rejects a null payload. The three payload-free cases
 * are single shared instances made in the static constructor. Callers test a case with its is
 * method and read a payload with the matching as accessor, which fails through
 * SchemaException.ensure on a mismatch. Equality compares tag and payload, and the hash is cached
 * after its first use.
 */
using System;
using schema.runtime.err;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace elmevio.odl_sql.engine.planner.types
{
	//============================================================================
	// The value type elmevio.odl_sql.engine.planner.types.CValueKind.
	//----------------------------------------------------------------------------
	public class CValueKind : ImmObject
	{
		//--------------------------------------------------------------------------
		// Internal type for uninitialized members
		//--------------------------------------------------------------------------
		private const int TYPE_HASH = 956488610;

		//--------------------------------------------------------------------------
		// Member variables
		//--------------------------------------------------------------------------
		private int hash;
		/// <summary>
		/// Shared instances returned by createAggrExt, createHierarchyExt and
		/// createSimpleDetailAggr. The static constructor fills them before any static member can
		/// be used.
		/// </summary>
		private static readonly CValueKind CONST_AGGREXT;
		private static readonly CValueKind CONST_HIERARCHYEXT;
		private static readonly CValueKind CONST_SIMPLEDETAILAGGR;
		/// <summary>
		/// Case tag from 0 to 5. It selects the valid accessor and seeds the hash.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// This is null exactly for tags 3 to 5 and non-null for tags 0 to 2, as the two
		/// constructors enforce.
		/// </summary>
		private readonly Object value;

		//--------------------------------------------------------------------------
		// Constructors
		//--------------------------------------------------------------------------
		static CValueKind()
		{
			CONST_AGGREXT = new CValueKind(3);
			CONST_HIERARCHYEXT = new CValueKind(4);
			CONST_SIMPLEDETAILAGGR = new CValueKind(5);
		}
		/// <summary>
		/// Payload-free constructor, called only for the three shared instances.
		/// </summary>
		private CValueKind(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private CValueKind(int variant, Object value)
		{
			this.hash = 0;
			// Payload cases must carry a value, so a null CExprValue or a null string fails here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static CValueKind createExpr(CExprValue value)
		{
			return new CValueKind(0, value);
		}
		public static CValueKind createParam(String value)
		{
			// param and subcore both hold a string, and only the tag tells them apart, so
			// createParam(s) and createSubcore(s) are not equal.
			return new CValueKind(1, value);
		}
		public static CValueKind createSubcore(String value)
		{
			return new CValueKind(2, value);
		}
		public static CValueKind createAggrExt()
		{
			// Always returns the same instance, so every aggrExt kind is also identical by
			// reference.
			return CONST_AGGREXT;
		}
		public static CValueKind createHierarchyExt()
		{
			return CONST_HIERARCHYEXT;
		}
		public static CValueKind createSimpleDetailAggr()
		{
			return CONST_SIMPLEDETAILAGGR;
		}
		//--------------------------------------------------------------------------
		// Other static factory functions
		//--------------------------------------------------------------------------
		public static CValueKind mkExpr(CExpr expr, CExprValueKind kind)
		{
			// Builds the CExprValue payload from an expression and its CExprValueKind, then wraps
			// it as case 0.
			return createExpr(CExprValue.create(expr, kind));
		}
		//--------------------------------------------------------------------------
		// Type safe accessors
		//--------------------------------------------------------------------------
		public virtual bool isExpr()
		{
			return variant == 0;
		}
		public virtual CExprValue asExpr()
		{
			SchemaException.ensure(isExpr());
			return (CExprValue)value;
		}
		public virtual bool isParam()
		{
			return variant == 1;
		}
		public virtual String asParam()
		{
			SchemaException.ensure(isParam());
			return (String)value;
		}
		public virtual bool isSubcore()
		{
			return variant == 2;
		}
		public virtual String asSubcore()
		{
			SchemaException.ensure(isSubcore());
			return (String)value;
		}
		/// <summary>
		/// The three payload-free cases have no as accessor, so testing the tag is all a caller can
		/// do with them.
		/// </summary>
		public virtual bool isAggrExt()
		{
			return variant == 3;
		}
		public virtual bool isHierarchyExt()
		{
			return variant == 4;
		}
		public virtual bool isSimpleDetailAggr()
		{
			return variant == 5;
		}
		public virtual void match()
		{
			if (isExpr())
			{
				return;
			}
			if (isParam())
			{
				return;
			}
			if (isSubcore())
			{
				return;
			}
			if (isAggrExt())
			{
				return;
			}
			if (isHierarchyExt())
			{
				return;
			}
			if (isSimpleDetailAggr())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			// Works like match but unpacks the payload for cases 0 to 2. Cases 3 to 5 have nothing
			// to unpack and just return.
			if (isExpr())
			{
				asExpr();
				return;
			}
			if (isParam())
			{
				asParam();
				return;
			}
			if (isSubcore())
			{
				asSubcore();
				return;
			}
			if (isAggrExt())
			{
				return;
			}
			if (isHierarchyExt())
			{
				return;
			}
			if (isSimpleDetailAggr())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		//--------------------------------------------------------------------------
		// Methods from ImmObject
		//--------------------------------------------------------------------------
		public override String ToString()
		{
			// Payload cases print as name(payload), for example param(p). Payload-free cases print
			// only their bare name, such as hierarchyExt.
			if (isExpr())
			{
				return "expr(" + asExpr() + ")";
			}
			if (isParam())
			{
				return "param(" + asParam() + ")";
			}
			if (isSubcore())
			{
				return "subcore(" + asSubcore() + ")";
			}
			if (isAggrExt())
			{
				return "aggrExt";
			}
			if (isHierarchyExt())
			{
				return "hierarchyExt";
			}
			if (isSimpleDetailAggr())
			{
				return "simpleDetailAggr";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(CValueKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The tags must match first. Payload-free cases then compare null with null and are
			// equal, while payload cases use the payload's Equals.
			return variant == obj.variant && (value == null? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		}
		public override bool Equals(Object obj)
		{
			return obj is CValueKind && eq((CValueKind)obj);
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the tag: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives
				// 1373, 4 gives 1301 and 5 gives 1231.
				int h = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					// String payloads are hashed with StringImpl.hashCode, and CExprValue payloads
					// with their own GetHashCode.
					h ^= value is String?com.ms.vjsharp.lang.StringImpl.hashCode((String)value):value.GetHashCode();
				}
				else
				{
					// Payload-free cases have no value to mix in, so TYPE_HASH is XORed in
					// instead. For example, aggrExt hashes to 1373 XOR TYPE_HASH.
					h ^= TYPE_HASH;
				}
				// Zero is swapped for TYPE_HASH so that the cached value never looks uncomputed.
				hash = (h != 0)? h : TYPE_HASH;
			}
			return hash;
		}
		//--------------------------------------------------------------------------
		// Cloning
		//--------------------------------------------------------------------------
		public new virtual Object MemberwiseClone()
		{
			// Makes a shallow copy. Cloning a shared payload-free instance yields a separate
			// object that still compares equal through its tag.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
