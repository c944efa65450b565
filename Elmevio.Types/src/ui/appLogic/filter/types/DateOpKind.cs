/*
 * Models a date comparison operator as one immutable integer variant. The static constants are
 * built once, and every factory hands out one of them. The is-tests each compare the variant with
 * a single number, and match and ToString walk those tests in the same order. Equality and hashing
 * look only at the variant, so any two instances with the same variant behave as the same kind.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.ui.appLogic.filter.types
{
	/// <summary>
	/// Seven-valued operator kind for dates. Variants 0 to 6 are between, after, before, year,
	/// month, equal and notEqual, in that order. The factories, the is-tests, match and ToString
	/// must all agree on this numbering.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DateOpKind : ImmObject
	{
		/// <summary>
		/// XORed into every hash after the variant formula, so the variant alone does not decide
		/// the final value.
		/// </summary>
		private const int TYPE_HASH = -1888836989;
		/// <summary>
		/// The constants are created when the type initializes, so createBetween() returns the same
		/// reference on every call and reference comparison works for values from the factories.
		/// </summary>
		private static readonly DateOpKind CONST_BETWEEN = new DateOpKind(0);
		private static readonly DateOpKind CONST_AFTER = new DateOpKind(1);
		private static readonly DateOpKind CONST_BEFORE = new DateOpKind(2);
		private static readonly DateOpKind CONST_YEAR = new DateOpKind(3);
		private static readonly DateOpKind CONST_MONTH = new DateOpKind(4);
		private static readonly DateOpKind CONST_EQUAL = new DateOpKind(5);
		private static readonly DateOpKind CONST_NOTEQUAL = new DateOpKind(6);

		/// <summary>
		/// The variant is the only state. The constructor is private and called only for the
		/// constants, so outside cloning every instance holds a variant from 0 to 6.
		/// </summary>
		private readonly int variant;

		private DateOpKind(int variant)
		{
			this.variant = variant;
		}

		public static DateOpKind createBetween()
		{
			DateOpKind result = DateOpKind.CONST_BETWEEN;
			return result;
		}

		public static DateOpKind createAfter()
		{
			DateOpKind result = DateOpKind.CONST_AFTER;
			return result;
		}

		public static DateOpKind createBefore()
		{
			DateOpKind result = DateOpKind.CONST_BEFORE;
			return result;
		}

		public static DateOpKind createYear()
		{
			DateOpKind result = DateOpKind.CONST_YEAR;
			return result;
		}

		public static DateOpKind createMonth()
		{
			DateOpKind result = DateOpKind.CONST_MONTH;
			return result;
		}

		public static DateOpKind createEqual()
		{
			DateOpKind result = DateOpKind.CONST_EQUAL;
			return result;
		}

		public static DateOpKind createNotEqual()
		{
			DateOpKind result = DateOpKind.CONST_NOTEQUAL;
			return result;
		}

		/// <summary>
		/// Throws Err.errM when the variant is outside 0 to 6. A new kind needs its own factory,
		/// is-test, a branch here and a ToString name.
		/// </summary>
		public virtual void match()
		{
			if (this.isBetween())
			{
				return;
			}
			if (this.isAfter())
			{
				return;
			}
			if (this.isBefore())
			{
				return;
			}
			if (this.isYear())
			{
				return;
			}
			if (this.isMonth())
			{
				return;
			}
			if (this.isEqual())
			{
				return;
			}
			if (this.isNotEqual())
			{
				return;
			}
			throw Err.errM(this);
		}

		public virtual bool isBetween()
		{
			int num;
			// The int flag yields true exactly when the variant is 0, the same result as comparing
			// variant == 0.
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

		public virtual bool isAfter()
		{
			bool result = ((this.variant == 1) ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isBefore()
		{
			bool result = ((this.variant == 2) ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isYear()
		{
			bool result = ((this.variant == 3) ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isMonth()
		{
			bool result = ((this.variant == 4) ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isEqual()
		{
			bool result = ((this.variant == 5) ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isNotEqual()
		{
			bool result = ((this.variant == 6) ? 1 : 0) != 0;
			return result;
		}

		/// <summary>
		/// An unknown variant throws SchemaException instead of producing a placeholder name.
		/// </summary>
		public override string ToString()
		{
			string result;
			if (this.isBetween())
			{
				result = "between";
			}
			else
			{
				if (this.isAfter())
				{
					result = "after";
				}
				else
				{
					if (this.isBefore())
					{
						result = "before";
					}
					else
					{
						if (this.isYear())
						{
							result = "year";
						}
						else
						{
							if (this.isMonth())
							{
								result = "month";
							}
							else
							{
								if (this.isEqual())
								{
									result = "equal";
								}
								else
								{
									if (this.isNotEqual())
									{
										result = "notEqual";
									}
									else
									{
										throw SchemaException.err();
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		public virtual bool eq(DateOpKind obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Comparing variants rather than references means a copy made by MemberwiseClone
				// still equals the constant it came from.
				bool flag = this.variant == obj.variant;
				result = flag;
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			int num;
			// The type test also rejects null and other kinds, so a BooleanOpKind with variant 0
			// is never equal to between even though both variants are 0.
			if (!(obj is DateOpKind) || !eq((DateOpKind)obj))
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

		/// <summary>
		/// v*(v-79)+1601 strictly decreases for v from 0 to 39. The seven variants therefore get
		/// distinct values before the XOR: 1601, 1523, 1447, 1373, 1301, 1231 and 1163.
		/// </summary>
		public override int GetHashCode()
		{
			// Multiplication and addition bind tighter than ^, so the XOR comes last. For example,
			// year is variant 3, giving 3*(3-79)+1601 = -228+1601 = 1373, which is then XORed with
			// TYPE_HASH. The value is not cached because it is computed from one field.
			int num = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
			return num;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy is shallow and carries the same variant, so eq and GetHashCode treat it
			// like the original.
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
