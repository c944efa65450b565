/*
 * Two-valued kind, isTrue or isFalse, stored as an int variant of 0 or 1. The factories hand out
 * two shared static instances instead of allocating. Every query, ToString and equality check
 * reads variant alone, so a copy such as one from MemberwiseClone compares equal to the shared
 * instance with the same variant.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BooleanOpKind : ImmObject
	{
		private const int TYPE_HASH = -1789939907;
		/// <summary>
		/// variant 0 is isTrue and variant 1 is isFalse; the predicates and ToString test these
		/// exact values.
		/// </summary>
		private static readonly BooleanOpKind CONST_ISTRUE = new BooleanOpKind(0);
		private static readonly BooleanOpKind CONST_ISFALSE = new BooleanOpKind(1);

		private readonly int variant;

		private BooleanOpKind(int variant)
		{
			this.variant = variant;
		}

		public static BooleanOpKind createIsTrue()
		{
			BooleanOpKind result = BooleanOpKind.CONST_ISTRUE;
			return result;
		}

		public static BooleanOpKind createIsFalse()
		{
			BooleanOpKind result = BooleanOpKind.CONST_ISFALSE;
			return result;
		}

		/// <summary>
		/// Returns for both known kinds; Err.errM(this) is thrown only for a variant other than 0
		/// or 1.
		/// </summary>
		public virtual void match()
		{
			if (this.isIsTrue())
			{
				return;
			}
			if (this.isIsFalse())
			{
				return;
			}
			throw Err.errM(this);
		}

		public virtual bool isIsTrue()
		{
			int num;
			if (this.variant != 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool result = num != 0;
			return result;
		}

		public virtual bool isIsFalse()
		{
			bool result = ((this.variant == 1) ? 1 : 0) != 0;
			return result;
		}

		public override string ToString()
		{
			string result;
			if (this.isIsTrue())
			{
				result = "isTrue";
			}
			else
			{
				if (this.isIsFalse())
				{
					result = "isFalse";
				}
				else
				{
					// Reached only when variant is neither 0 nor 1.
					throw SchemaException.err();
				}
			}
			return result;
		}

		public virtual bool eq(BooleanOpKind obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Compares variant rather than references, so distinct instances of the same kind
				// are equal.
				bool flag = this.variant == obj.variant;
				result = flag;
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is BooleanOpKind) || !eq((BooleanOpKind)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag = num != 0;
			return flag;
		}

		public override int GetHashCode()
		{
			// Because ^ binds looser than +, this computes (variant*(variant-79)+1601) XOR
			// TYPE_HASH. Variant 0 gives 1601 and variant 1 gives -78+1601 = 1523, so the two
			// kinds hash differently.
			int num = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
			return num;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
