/*
 * Closed set of six comparison kinds, each a single shared instance picked by an int variant from
 * 0 to 5. The create methods return those shared instances, and the is methods test the variant.
 * match and ToString walk the same if-chain and throw when no variant fits.
 */
using System;
namespace elmevio.odl_sql.sql.types
{

	using Err = ocean.common.Err;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class CmpKind : ImmObject
	{

		private const int TYPE_HASH = -1735412262;

		private static readonly CmpKind CONST_EQ = new CmpKind(0);
		private static readonly CmpKind CONST_NEQ = new CmpKind(1);
		private static readonly CmpKind CONST_GT = new CmpKind(2);
		private static readonly CmpKind CONST_LT = new CmpKind(3);
		private static readonly CmpKind CONST_GEQ = new CmpKind(4);
		private static readonly CmpKind CONST_LEQ = new CmpKind(5);

		/// <summary>
		/// Variant code as the is methods and ToString read it: 0 eq, 1 neq, 2 gt, 3 lt, 4 geq, 5
		/// leq.
		/// </summary>
		private readonly int variant;
		private CmpKind(int variant)
		{
			this.variant = variant;
		}
		public static CmpKind createEq()
		{
			return CONST_EQ;
		}
		public static CmpKind createNeq()
		{
			return CONST_NEQ;
		}
		public static CmpKind createGt()
		{
			return CONST_GT;
		}
		public static CmpKind createLt()
		{
			return CONST_LT;
		}
		public static CmpKind createGeq()
		{
			return CONST_GEQ;
		}
		public static CmpKind createLeq()
		{
			return CONST_LEQ;
		}
		/// <summary>
		/// Only checks that the variant is one of the six; the empty branches do nothing, and any
		/// other value throws through Err.errM.
		/// </summary>
		virtual public void  match()
		{
			if (isEq())
			{
			}
			else if (isNeq())
			{
			}
			else if (isGt())
			{
			}
			else if (isLt())
			{
			}
			else if (isGeq())
			{
			}
			else if (isLeq())
			{
			}
			else
				throw Err.errM(this);
		}
		public virtual bool isEq()
		{
			return variant == 0;
		}
		public virtual bool isNeq()
		{
			return variant == 1;
		}
		public virtual bool isGt()
		{
			return variant == 2;
		}
		public virtual bool isLt()
		{
			return variant == 3;
		}
		public virtual bool isGeq()
		{
			return variant == 4;
		}
		public virtual bool isLeq()
		{
			return variant == 5;
		}
		public override System.String ToString()
		{
			if (isEq())
				return "eq";
			else if (isNeq())
				return "neq";
			else if (isGt())
				return "gt";
			else if (isLt())
				return "lt";
			else if (isGeq())
				return "geq";
			else if (isLeq())
				return "leq";
			else
				throw SchemaException.err();
		}
		public virtual bool eq(CmpKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Compares variants rather than references, so a MemberwiseClone copy still equals the
			// shared constant.
			return variant == obj.variant;
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is CmpKind) && (eq((CmpKind) obj));
		}
		public override int GetHashCode()
		{
			// Addition binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH;
			// for gt that gives 2*(-77)+1601 = 1447 before the XOR.
			return variant * (variant - 0x4F) + 0x641 ^ TYPE_HASH;
		}

		virtual public new System.Object MemberwiseClone()
		{

			return  base.MemberwiseClone();
		}
	}
}
