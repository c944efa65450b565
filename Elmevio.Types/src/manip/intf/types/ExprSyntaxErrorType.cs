/*
 * Models a closed set of six expression syntax error kinds, each a shared immutable instance told
 * apart only by its integer variant 0 through 5. The static constructor builds the six instances,
 * the create methods hand them out, and the is predicates test the variant. match, ToString and
 * equality all branch on those predicates. Equality and hashing use only the variant, so any
 * instance with the same variant, a clone included, compares equal to the shared one.
 */
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.manip.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprSyntaxErrorType : schema.runtime.datatypes.ImmObject
	{

		private const int TYPE_HASH = -1518128662;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTCHAR;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTESCAPE;
		private static readonly ExprSyntaxErrorType CONST_UNEXPECTEDEND;
		private static readonly ExprSyntaxErrorType CONST_BADVARREF;
		private static readonly ExprSyntaxErrorType CONST_EXPRREFCYCLE;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTDATE;
		/// <summary>
		/// Set once at construction. A value outside 0..5 makes match and ToString throw.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Private, so only the static constructor can make instances.
		/// </summary>
		private ExprSyntaxErrorType(int variant)
		{
			this.variant = variant;
		}


		/// <summary>
		/// Returns the shared instance rather than a new one, so every caller gets the same object;
		/// all six create methods work this way.
		/// </summary>
		public static ExprSyntaxErrorType createIncorrectChar()
		{
			ExprSyntaxErrorType result;
			result = CONST_INCORRECTCHAR;
			return result;
		}

		public static ExprSyntaxErrorType createIncorrectEscape()
		{
			ExprSyntaxErrorType result;
			result = CONST_INCORRECTESCAPE;
			return result;
		}

		public static ExprSyntaxErrorType createUnexpectedEnd()
		{
			ExprSyntaxErrorType result;
			result = CONST_UNEXPECTEDEND;
			return result;
		}

		public static ExprSyntaxErrorType createBadVarRef()
		{
			ExprSyntaxErrorType result;
			result = CONST_BADVARREF;
			return result;
		}

		public static ExprSyntaxErrorType createExprRefCycle()
		{
			ExprSyntaxErrorType result;
			result = CONST_EXPRREFCYCLE;
			return result;
		}

		public static ExprSyntaxErrorType createIncorrectDate()
		{
			ExprSyntaxErrorType result;
			result = CONST_INCORRECTDATE;
			return result;
		}


		/// <summary>
		/// Does nothing for the six known variants and throws the exception from Err.errM for any
		/// other, so it acts as a check that the instance is one of the known kinds.
		/// </summary>
		public virtual void match()
		{
			if (this.isIncorrectChar())
			{

			}
			else
				if (this.isIncorrectEscape())
				{
				}
				else
					if (this.isUnexpectedEnd())
					{
					}
					else
						if (this.isBadVarRef())
						{
						}
						else
							if (this.isExprRefCycle())
							{
							}
							else
								if (!this.isIncorrectDate())
									throw ocean.common.Err.errM(this);
		}


		public virtual bool isIncorrectChar()
		{
			int b;
			if (this.variant == 0)
				b = 1;
			else
				b = 0;

			bool result;
			result = b != 0;
			return result;
		}

		public virtual bool isIncorrectEscape()
		{
			bool result;
			result = (this.variant == 1 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isUnexpectedEnd()
		{
			bool result;
			result = (this.variant == 2 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isBadVarRef()
		{
			bool result;
			result = (this.variant == 3 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExprRefCycle()
		{
			bool result;
			result = (this.variant == 4 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isIncorrectDate()
		{
			bool result;
			result = (this.variant == 5 ? 1 : 0) != 0;
			return result;
		}


		/// <summary>
		/// Returns the kind's name. An unknown variant throws SchemaException instead of falling
		/// back to a default string.
		/// </summary>
		public override string ToString()
		{
			string result;
			if (this.isIncorrectChar())
			{
				result = "IncorrectChar";
			}
			else
				if (this.isIncorrectEscape())
				{
					result = "IncorrectEscape";
				}
				else
					if (this.isUnexpectedEnd())
					{
						result = "UnexpectedEnd";
					}
					else
						if (this.isBadVarRef())
						{
							result = "BadVarRef";
						}
						else
							if (this.isExprRefCycle())
							{
								result = "ExprRefCycle";
							}
							else
								if (this.isIncorrectDate())
								{
									result = "IncorrectDate";
								}
								else
									throw schema.runtime.err.SchemaException.err();
			return result;
		}

		/// <summary>
		/// Null gives false rather than throwing; otherwise the two instances are equal exactly
		/// when their variants match.
		/// </summary>
		public virtual bool eq(ExprSyntaxErrorType obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				result = (this.variant == obj.variant ? 1 : 0) != 0;
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			int b;
			// Anything that is not this type, null included, is unequal, and the cast is only
			// reached after the type test passes.
			if (!(obj is elmevio.manip.intf.types.ExprSyntaxErrorType) || !this.eq((elmevio.manip.intf.types.ExprSyntaxErrorType)obj))
				b = 0;
			else
				b = 1;

			bool result;
			result = b != 0;
			return result;
		}

		public override int GetHashCode()
		{
			int result;
			// By precedence this is ((variant * (variant - 79)) + 1601) ^ TYPE_HASH. For variant 2
			// that is 2 * -77 + 1601 = 1447 xored with TYPE_HASH, and variant 0 gives 1601 xored
			// with TYPE_HASH.
			result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			return result;
		}


		/// <summary>
		/// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
		/// base.MemberwiseClone. The copy keeps the variant, so it equals the original.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result;
			result = base.MemberwiseClone();
			return result;
		}

		/// <summary>
		/// Runs before any static member is used, so the create methods never return null.
		/// </summary>
		static ExprSyntaxErrorType()
		{
			CONST_INCORRECTCHAR = new ExprSyntaxErrorType(0);
			CONST_INCORRECTESCAPE = new ExprSyntaxErrorType(1);
			CONST_UNEXPECTEDEND = new ExprSyntaxErrorType(2);
			CONST_BADVARREF = new ExprSyntaxErrorType(3);
			CONST_EXPRREFCYCLE = new ExprSyntaxErrorType(4);
			CONST_INCORRECTDATE = new ExprSyntaxErrorType(5);
		}
	}
}
