/*
 * Closed set of three quantifier kinds, which ToString shows as all, some and any. Each kind is
 * one shared instance with an int variant from 0 to 2. The create methods return those instances,
 * and the is methods test the variant.
 */
using System;
namespace elmevio.odl_sql.sql.types
{

	using Err = ocean.common.Err;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class CmpManyKind : ImmObject
	{

		private const int TYPE_HASH = -443984423;

		private static readonly CmpManyKind CONST_ALL = new CmpManyKind(0);
		private static readonly CmpManyKind CONST_SOME = new CmpManyKind(1);
		private static readonly CmpManyKind CONST_ANY = new CmpManyKind(2);

		private readonly int variant;
		private CmpManyKind(int variant)
		{
			this.variant = variant;
		}
		public static CmpManyKind createAll()
		{
			return CONST_ALL;
		}
		public static CmpManyKind createSome()
		{
			return CONST_SOME;
		}
		public static CmpManyKind createAny()
		{
			return CONST_ANY;
		}
		/// <summary>
		/// Returns without effect for variants 0 to 2 and throws through Err.errM for any other
		/// value.
		/// </summary>
		virtual public void  match()
		{
			if (isAll())
			{
			}
			else if (isSome())
			{
			}
			else if (isAny())
			{
			}
			else
				throw Err.errM(this);
		}
		public virtual bool isAll()
		{
			return variant == 0;
		}
		public virtual bool isSome()
		{
			return variant == 1;
		}
		public virtual bool isAny()
		{
			return variant == 2;
		}
		public override System.String ToString()
		{
			if (isAll())
				return "all";
			else if (isSome())
				return "some";
			else if (isAny())
				return "any";
			else
				throw SchemaException.err();
		}
		public virtual bool eq(CmpManyKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Compares variants, so clones of a shared constant still compare equal.
			return variant == obj.variant;
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is CmpManyKind) && (eq((CmpManyKind) obj));
		}
		public override int GetHashCode()
		{
			// Uses the same formula as CmpKind but XORs with this type's own TYPE_HASH; for some,
			// 1*(1-79)+1601 = 1523 before the XOR.
			return variant * (variant - 0x4F) + 0x641 ^ TYPE_HASH;
		}

		virtual public new System.Object MemberwiseClone()
		{

			return  base.MemberwiseClone();
		}
	}
}
