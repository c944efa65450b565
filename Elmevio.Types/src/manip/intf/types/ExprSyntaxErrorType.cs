using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.manip.intf.types
{
	/// <summary>
	/// Closed set of six syntax error kinds, built the same way as ExprParseErrorType: one shared
	/// instance per code, with equality and hashing on the code alone.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprSyntaxErrorType : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// XORed into every hash code so it differs from ExprParseErrorType, whose codes 0 to 5
		/// would otherwise hash the same.
		/// </summary>
		private const int TYPE_HASH = -1518128662;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTCHAR;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTESCAPE;
		private static readonly ExprSyntaxErrorType CONST_UNEXPECTEDEND;
		private static readonly ExprSyntaxErrorType CONST_BADVARREF;
		private static readonly ExprSyntaxErrorType CONST_EXPRREFCYCLE;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTDATE;
		private readonly int variant;

		private ExprSyntaxErrorType(int variant)
		{
			this.variant = variant;
		}


		public static ExprSyntaxErrorType createIncorrectChar()
		{
			ExprSyntaxErrorType RNDRAUX0163;
			RNDRAUX0163 = CONST_INCORRECTCHAR;
			return RNDRAUX0163;
		}

		public static ExprSyntaxErrorType createIncorrectEscape()
		{
			ExprSyntaxErrorType RNDRAUX0164;
			RNDRAUX0164 = CONST_INCORRECTESCAPE;
			return RNDRAUX0164;
		}

		/// <summary>
		/// A different value from ExprParseErrorType.UnexpectedEnd, although ToString gives the
		/// same text.
		/// </summary>
		public static ExprSyntaxErrorType createUnexpectedEnd()
		{
			ExprSyntaxErrorType RNDRAUX0165;
			RNDRAUX0165 = CONST_UNEXPECTEDEND;
			return RNDRAUX0165;
		}

		public static ExprSyntaxErrorType createBadVarRef()
		{
			ExprSyntaxErrorType RNDRAUX0166;
			RNDRAUX0166 = CONST_BADVARREF;
			return RNDRAUX0166;
		}

		public static ExprSyntaxErrorType createExprRefCycle()
		{
			ExprSyntaxErrorType RNDRAUX0167;
			RNDRAUX0167 = CONST_EXPRREFCYCLE;
			return RNDRAUX0167;
		}

		public static ExprSyntaxErrorType createIncorrectDate()
		{
			ExprSyntaxErrorType RNDRAUX0168;
			RNDRAUX0168 = CONST_INCORRECTDATE;
			return RNDRAUX0168;
		}


		/// <summary>
		/// Returns quietly for codes 0 to 5. It throws Err.errM only for any other code, so a new
		/// kind needs a branch here.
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

			bool RNDRAUX0169;
			RNDRAUX0169 = b != 0;
			return RNDRAUX0169;
		}

		public virtual bool isIncorrectEscape()
		{
			bool RNDRAUX0170;
			RNDRAUX0170 = (this.variant == 1 ? 1 : 0) != 0;
			return RNDRAUX0170;
		}

		public virtual bool isUnexpectedEnd()
		{
			bool RNDRAUX0171;
			RNDRAUX0171 = (this.variant == 2 ? 1 : 0) != 0;
			return RNDRAUX0171;
		}

		public virtual bool isBadVarRef()
		{
			bool RNDRAUX0172;
			RNDRAUX0172 = (this.variant == 3 ? 1 : 0) != 0;
			return RNDRAUX0172;
		}

		public virtual bool isExprRefCycle()
		{
			bool RNDRAUX0173;
			RNDRAUX0173 = (this.variant == 4 ? 1 : 0) != 0;
			return RNDRAUX0173;
		}

		public virtual bool isIncorrectDate()
		{
			bool RNDRAUX0174;
			RNDRAUX0174 = (this.variant == 5 ? 1 : 0) != 0;
			return RNDRAUX0174;
		}


		public override string ToString()
		{
			string RNDRAUX0175;
			if (this.isIncorrectChar())
			{
				RNDRAUX0175 = "IncorrectChar";
			}
			else
				if (this.isIncorrectEscape())
				{
					RNDRAUX0175 = "IncorrectEscape";
				}
				else
					if (this.isUnexpectedEnd())
					{
						RNDRAUX0175 = "UnexpectedEnd";
					}
					else
						if (this.isBadVarRef())
						{
							RNDRAUX0175 = "BadVarRef";
						}
						else
							if (this.isExprRefCycle())
							{
								RNDRAUX0175 = "ExprRefCycle";
							}
							else
								if (this.isIncorrectDate())
								{
									RNDRAUX0175 = "IncorrectDate";
								}
								else
									throw schema.runtime.err.SchemaException.err();
			return RNDRAUX0175;
		}

		public virtual bool eq(ExprSyntaxErrorType obj)
		{
			bool RNDRAUX0176;
			if (obj == null)
			{
				RNDRAUX0176 = false;
			}
			else
			{
				RNDRAUX0176 = (this.variant == obj.variant ? 1 : 0) != 0;
			}
			return RNDRAUX0176;
		}

		public override bool Equals(object obj)
		{
			int b;
			if (!(obj is elmevio.manip.intf.types.ExprSyntaxErrorType) || !this.eq((elmevio.manip.intf.types.ExprSyntaxErrorType)obj))
				b = 0;
			else
				b = 1;

			bool RNDRAUX0177;
			RNDRAUX0177 = b != 0;
			return RNDRAUX0177;
		}

		public override int GetHashCode()
		{
			int RNDRAUX0178;
			// Code 0 gives 1601 and code 5 gives 1231 before the XOR. The six codes give six
			// distinct values.
			RNDRAUX0178 = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			return RNDRAUX0178;
		}


		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
			object RNDRAUX0179;
			RNDRAUX0179 = base.MemberwiseClone();
			return RNDRAUX0179;
		}

		/// <summary>
		/// The code passed for each constant must match the number its is-method tests.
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
