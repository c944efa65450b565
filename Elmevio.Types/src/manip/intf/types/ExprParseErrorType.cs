/*
 * Serves the expression parser's error kinds as fixed values. The static constructor builds 44
 * instances with codes 0 to 43, each create method hands back one of them, and each is-method
 * compares the stored code with one literal. match and ToString walk the is-methods in ascending
 * code order, while eq, Equals and GetHashCode read only the code, so a caller holding a copy gets
 * the same answers as one holding the shared instance. ExprErrorType.createParseError stores one
 * of these as its variant 2, and its Equals and GetHashCode then call the overrides here through
 * its value field. No member writes variant after the constructor.
 */
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.manip.intf.types
{
	/// <summary>
	/// Closed set of 44 parse error kinds, each held as one shared, immutable instance and told
	/// apart only by its integer code. Adding a kind takes a new constant, a create method, an
	/// is-method, a branch in match and in ToString, and a line in the static constructor, all with
	/// the same code.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprParseErrorType : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Mixed into every hash code so this type's hashes differ from ExprSyntaxErrorType's,
		/// which uses the same formula over the same small codes.
		/// </summary>
		private const int TYPE_HASH = -1353375388;
		/// <summary>
		/// One shared instance per kind, assigned in the static constructor. The declaration order
		/// here matches codes 0 to 43 there.
		/// </summary>
		private static readonly ExprParseErrorType CONST_UNKNOWNDATEPART;
		/// <summary>
		/// Each of these fields is assigned once, in the static constructor, and read by exactly
		/// one create method, the one whose name matches it. Nothing else in the class reads them.
		/// </summary>
		private static readonly ExprParseErrorType CONST_EMPTYVARREF;
		private static readonly ExprParseErrorType CONST_EMPTYEXPRREF;
		private static readonly ExprParseErrorType CONST_UNKNOWNFUNCTION;
		private static readonly ExprParseErrorType CONST_UNKNOWNLOCALREF;
		private static readonly ExprParseErrorType CONST_UNKNOWNFOLIOKIND;
		/// <summary>
		/// CONST_EXPECTNOPARAMS through CONST_EXPECTPARAMS are fourteen consecutive codes, 6 to 19.
		/// Moving a field within this list changes nothing, because each code comes from the
		/// literal passed in the static constructor and not from the field's position.
		/// </summary>
		private static readonly ExprParseErrorType CONST_EXPECTNOPARAMS;
		private static readonly ExprParseErrorType CONST_EXPECTEXACT1PAR;
		private static readonly ExprParseErrorType CONST_EXPECTEXACT2PARS;
		private static readonly ExprParseErrorType CONST_EXPECTEXACT1OR2PARS;
		private static readonly ExprParseErrorType CONST_EXPECTEXACT3PARS;
		private static readonly ExprParseErrorType CONST_EXPECTEXACT4PARS;
		private static readonly ExprParseErrorType CONST_EXPECTLEAST1PAR;
		private static readonly ExprParseErrorType CONST_EXPECTLEAST2PARS;
		private static readonly ExprParseErrorType CONST_EXPECTCONST1PAR;
		private static readonly ExprParseErrorType CONST_EXPECTCONST2PAR;
		private static readonly ExprParseErrorType CONST_EXPECTCONST3PAR;
		private static readonly ExprParseErrorType CONST_EXPECTCONST4PAR;
		private static readonly ExprParseErrorType CONST_EXPECTCONST5PAR;
		private static readonly ExprParseErrorType CONST_EXPECTPARAMS;
		private static readonly ExprParseErrorType CONST_EXPECTDOMAINEXPR;
		private static readonly ExprParseErrorType CONST_NOTEXPECTDOMAINEXPR;
		private static readonly ExprParseErrorType CONST_UNKNOWNLANG;
		private static readonly ExprParseErrorType CONST_ERRORINEXPRREF;
		private static readonly ExprParseErrorType CONST_EXPECTENVREF;
		private static readonly ExprParseErrorType CONST_EXPECTLOCAL;
		private static readonly ExprParseErrorType CONST_EXPECTSTRING;
		private static readonly ExprParseErrorType CONST_EXPECTFOREXPR;
		private static readonly ExprParseErrorType CONST_EXPECTGROUPBYFOREXPR;
		private static readonly ExprParseErrorType CONST_EXPECTGROUPITEM;
		private static readonly ExprParseErrorType CONST_EXPECTTABLENAME;
		private static readonly ExprParseErrorType CONST_UNEXPECTEDEND;
		private static readonly ExprParseErrorType CONST_OPERLOSTARGS;
		private static readonly ExprParseErrorType CONST_EXPRBADNUMBEROFELEM;
		private static readonly ExprParseErrorType CONST_EXPECTRPAR;
		private static readonly ExprParseErrorType CONST_EXPECTLPAR;
		private static readonly ExprParseErrorType CONST_EXPECTVARREF;
		private static readonly ExprParseErrorType CONST_EXPECTLPARORCOLON;
		private static readonly ExprParseErrorType CONST_EXPECTCOMMA;
		private static readonly ExprParseErrorType CONST_EXPECTRPARORCOMMA;
		private static readonly ExprParseErrorType CONST_EXPECTEND;
		private static readonly ExprParseErrorType CONST_EXPECTBEGEXPR;
		private static readonly ExprParseErrorType CONST_EXPECTOPER;
		private static readonly ExprParseErrorType CONST_UNKNOWNFORMAT;
		/// <summary>
		/// The only state. It is fixed at construction to a value from 0 to 43, so equality and
		/// hashing depend on this field alone.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Private, so only the static constructor creates instances and the set of codes cannot
		/// grow at run time.
		/// </summary>
		private ExprParseErrorType(int variant)
		{
			// The argument is stored as given, with no range check. The static constructor is the
			// only caller, and it passes each number from 0 to 43 exactly once.
			this.variant = variant;
		}


		/// <summary>
		/// Every create method returns the shared instance built in the static constructor, never a
		/// new object. Repeated calls give the same reference, and the static constructor has
		/// always run first, so none returns null.
		/// </summary>
		public static ExprParseErrorType createUnknownDatePart()
		{
			ExprParseErrorType result;
			// Code 0. Its hash before the XOR is 1601, the largest of the 44 values, because v *
			// (v - 79) + 1601 falls from code 0 down to code 39.
			result = CONST_UNKNOWNDATEPART;
			return result;
		}

		public static ExprParseErrorType createEmptyVarRef()
		{
			ExprParseErrorType result;
			// Code 1. When ExprErrorType wraps this value, its ToString prints
			// parseError(EmptyVarRef).
			result = CONST_EMPTYVARREF;
			return result;
		}

		public static ExprParseErrorType createEmptyExprRef()
		{
			ExprParseErrorType result;
			result = CONST_EMPTYEXPRREF;
			return result;
		}

		public static ExprParseErrorType createUnknownFunction()
		{
			ExprParseErrorType result;
			// Code 3. Its hash before the XOR is 3 * (3 - 79) + 1601 = 1373.
			result = CONST_UNKNOWNFUNCTION;
			return result;
		}

		public static ExprParseErrorType createUnknownLocalRef()
		{
			ExprParseErrorType result;
			result = CONST_UNKNOWNLOCALREF;
			return result;
		}

		public static ExprParseErrorType createUnknownFolioKind()
		{
			ExprParseErrorType result;
			result = CONST_UNKNOWNFOLIOKIND;
			return result;
		}

		/// <summary>
		/// Parameter-count kinds run from here through code 13 (ExpectLeast2Pars). The ExpectConst
		/// kinds that follow hold codes 14 to 18.
		/// </summary>
		public static ExprParseErrorType createExpectNoParams()
		{
			ExprParseErrorType result;
			// Code 6. Its hash before the XOR is 6 * (6 - 79) + 1601 = 1163.
			result = CONST_EXPECTNOPARAMS;
			return result;
		}

		public static ExprParseErrorType createExpectExact1Par()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTEXACT1PAR;
			return result;
		}

		public static ExprParseErrorType createExpectExact2Pars()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTEXACT2PARS;
			return result;
		}

		public static ExprParseErrorType createExpectExact1Or2Pars()
		{
			ExprParseErrorType result;
			// Code 9. isExpectExact1Or2Pars is true for this value, and isExpectExact2Pars and
			// isExpectExact3Pars (codes 8 and 10) are false, so a caller that accepts several
			// parameter-count kinds has to test each is-method it cares about.
			result = CONST_EXPECTEXACT1OR2PARS;
			return result;
		}

		public static ExprParseErrorType createExpectExact3Pars()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTEXACT3PARS;
			return result;
		}

		public static ExprParseErrorType createExpectExact4Pars()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTEXACT4PARS;
			return result;
		}

		public static ExprParseErrorType createExpectLeast1Par()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTLEAST1PAR;
			return result;
		}

		public static ExprParseErrorType createExpectLeast2Pars()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTLEAST2PARS;
			return result;
		}

		public static ExprParseErrorType createExpectConst1Par()
		{
			ExprParseErrorType result;
			// Code 14. Its hash before the XOR is 14 * (14 - 79) + 1601 = 691, and ExpectConst5Par
			// at code 18 gives 503.
			result = CONST_EXPECTCONST1PAR;
			return result;
		}

		public static ExprParseErrorType createExpectConst2Par()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTCONST2PAR;
			return result;
		}

		public static ExprParseErrorType createExpectConst3Par()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTCONST3PAR;
			return result;
		}

		public static ExprParseErrorType createExpectConst4Par()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTCONST4PAR;
			return result;
		}

		public static ExprParseErrorType createExpectConst5Par()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTCONST5PAR;
			return result;
		}

		public static ExprParseErrorType createExpectParams()
		{
			ExprParseErrorType result;
			// Code 19, the last of the fourteen consecutive parameter kinds. Its hash before the
			// XOR is 461.
			result = CONST_EXPECTPARAMS;
			return result;
		}

		public static ExprParseErrorType createExpectDomainExpr()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTDOMAINEXPR;
			return result;
		}

		public static ExprParseErrorType createNotExpectDomainExpr()
		{
			ExprParseErrorType result;
			result = CONST_NOTEXPECTDOMAINEXPR;
			return result;
		}

		public static ExprParseErrorType createUnknownLang()
		{
			ExprParseErrorType result;
			result = CONST_UNKNOWNLANG;
			return result;
		}

		public static ExprParseErrorType createErrorInExprRef()
		{
			ExprParseErrorType result;
			// Code 23. Its hash before the XOR is 23 * (23 - 79) + 1601 = 313.
			result = CONST_ERRORINEXPRREF;
			return result;
		}

		public static ExprParseErrorType createExpectEnvRef()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTENVREF;
			return result;
		}

		public static ExprParseErrorType createExpectLocal()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTLOCAL;
			return result;
		}

		public static ExprParseErrorType createExpectString()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTSTRING;
			return result;
		}

		public static ExprParseErrorType createExpectForExpr()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTFOREXPR;
			// Code 27. Its hash before the XOR is 27 * (27 - 79) + 1601 = 197.
			return result;
		}

		public static ExprParseErrorType createExpectGroupByForExpr()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTGROUPBYFOREXPR;
			return result;
		}

		public static ExprParseErrorType createExpectGroupItem()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTGROUPITEM;
			return result;
		}

		public static ExprParseErrorType createExpectTableName()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTTABLENAME;
			return result;
		}

		/// <summary>
		/// Shares its name and ToString text with ExprSyntaxErrorType.UnexpectedEnd, but it is a
		/// different type with code 31. The two values never compare equal.
		/// </summary>
		public static ExprParseErrorType createUnexpectedEnd()
		{
			ExprParseErrorType result;
			// Once wrapped by ExprErrorType.createParseError, this value prints as
			// parseError(UnexpectedEnd), so the parseError prefix marks it in text output.
			result = CONST_UNEXPECTEDEND;
			return result;
		}

		public static ExprParseErrorType createOperLostArgs()
		{
			ExprParseErrorType result;
			result = CONST_OPERLOSTARGS;
			return result;
		}

		public static ExprParseErrorType createExprBadNumberOfElem()
		{
			ExprParseErrorType result;
			result = CONST_EXPRBADNUMBEROFELEM;
			return result;
		}

		public static ExprParseErrorType createExpectRPar()
		{
			ExprParseErrorType result;
			// Code 34. Its hash before the XOR is 71. That is the last value below 36 that no
			// other code shares.
			result = CONST_EXPECTRPAR;
			return result;
		}

		public static ExprParseErrorType createExpectLPar()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTLPAR;
			return result;
		}

		public static ExprParseErrorType createExpectVarRef()
		{
			ExprParseErrorType result;
			// Code 36. Its hash before the XOR is 36 * (36 - 79) + 1601 = 53, the same as
			// UnknownFormat at code 43.
			result = CONST_EXPECTVARREF;
			return result;
		}

		public static ExprParseErrorType createExpectLParOrColon()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTLPARORCOLON;
			return result;
		}

		public static ExprParseErrorType createExpectComma()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTCOMMA;
			return result;
		}

		public static ExprParseErrorType createExpectRParOrComma()
		{
			ExprParseErrorType result;
			// Code 39. Its hash before the XOR is 39 * (39 - 79) + 1601 = 41, the smallest of all,
			// and ExpectEnd at code 40 gives 41 as well.
			result = CONST_EXPECTRPARORCOMMA;
			return result;
		}

		public static ExprParseErrorType createExpectEnd()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTEND;
			return result;
		}

		public static ExprParseErrorType createExpectBegExpr()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTBEGEXPR;
			return result;
		}

		public static ExprParseErrorType createExpectOper()
		{
			ExprParseErrorType result;
			result = CONST_EXPECTOPER;
			return result;
		}

		public static ExprParseErrorType createUnknownFormat()
		{
			ExprParseErrorType result;
			// Code 43, the highest. Its hash before the XOR is 53.
			result = CONST_UNKNOWNFORMAT;
			return result;
		}


		/// <summary>
		/// Every one of the 44 kinds falls into an empty branch, so for the values the static
		/// constructor builds this returns without effect. Err.errM is thrown only when the code
		/// lies outside 0 to 43. A new kind needs its own branch here, or it will throw.
		/// </summary>
		public virtual void match()
		{
			// The tests stop at the first true one. For code 43, every earlier test fails, and
			// only the final negated isUnknownFormat check keeps the throw from running, because
			// that last kind has no empty branch of its own.
			if (this.isUnknownDatePart())
			{

			}
			else
				if (this.isEmptyVarRef())
				{
				}
				else
					if (this.isEmptyExprRef())
					{
					}
					else
						if (this.isUnknownFunction())
						{
						}
						else
							if (this.isUnknownLocalRef())
							{
							}
							else
								if (this.isUnknownFolioKind())
								{
								}
								else
									if (this.isExpectNoParams())
									{
									}
									else
										if (this.isExpectExact1Par())
										{
										}
										else
											if (this.isExpectExact2Pars())
											{
											}
											else
												if (this.isExpectExact1Or2Pars())
												{
												}
												else
													if (this.isExpectExact3Pars())
													{
													}
													else
														if (this.isExpectExact4Pars())
														{
														}
														else
															if (this.isExpectLeast1Par())
															{
															}
															else
																if (this.isExpectLeast2Pars())
																{
																}
																else
																	if (this.isExpectConst1Par())
																	{
																	}
																	else
																		if (this.isExpectConst2Par())
																		{
																		}
																		else
																			if (this.isExpectConst3Par())
																			{
																			}
																			else
																				if (this.isExpectConst4Par())
																				{
																				}
																				else
																					if (this.isExpectConst5Par())
																					{
																					}
																					else
																						if (this.isExpectParams())
																						{
																						}
																						else
																							if (this.isExpectDomainExpr())
																							{
																							}
																							else
																								if (this.isNotExpectDomainExpr())
																								{
																								}
																								else
																									if (this.isUnknownLang())
																									{
																									}
																									else
																										if (this.isErrorInExprRef())
																										{
																										}
																										else
																											if (this.isExpectEnvRef())
																											{
																											}
																											else
																												if (this.isExpectLocal())
																												{
																												}
																												else
																													if (this.isExpectString())
																													{
																													}
																													else
																														if (this.isExpectForExpr())
																														{
																														}
																														else
																															if (this.isExpectGroupByForExpr())
																															{
																															}
																															else
																																if (this.isExpectGroupItem())
																																{
																																}
																																else
																																	if (this.isExpectTableName())
																																	{
																																	}
																																	else
																																		if (this.isUnexpectedEnd())
																																		{
																																		}
																																		else
																																			if (this.isOperLostArgs())
																																			{
																																			}
																																			else
																																				if (this.isExprBadNumberOfElem())
																																				{
																																				}
																																				else
																																					if (this.isExpectRPar())
																																					{
																																					}
																																					else
																																						if (this.isExpectLPar())
																																						{
																																						}
																																						else
																																							if (this.isExpectVarRef())
																																							{
																																							}
																																							else
																																								if (this.isExpectLParOrColon())
																																								{
																																								}
																																								else
																																									if (this.isExpectComma())
																																									{
																																									}
																																									else
																																										if (this.isExpectRParOrComma())
																																										{
																																										}
																																										else
																																											if (this.isExpectEnd())
																																											{
																																											}
																																											else
																																												if (this.isExpectBegExpr())
																																												{
																																												}
																																												else
																																													if (this.isExpectOper())
																																													{
																																													}
																																													else
																																														if (!this.isUnknownFormat())
																																															throw ocean.common.Err.errM(this);

		}


		/// <summary>
		/// Codes are positional. Each is-method must test the same number that the static
		/// constructor passes for that kind, or the kind will report the wrong name and fail its
		/// match branch. This first method reaches the same result as the one-line form the others
		/// use.
		/// </summary>
		public virtual bool isUnknownDatePart()
		{
			int unknownDatePart;
			if (this.variant == 0)
			{
				// Code 0 was seen, so the flag is 1 and the comparison below turns it into true.
				unknownDatePart = 1;
			}
			else
			{
				unknownDatePart = 0;
			}
			bool result;
			result = unknownDatePart != 0;
			return result;
		}

		public virtual bool isEmptyVarRef()
		{
			bool result;
			// The conditional yields 1 or 0, and the comparison with 0 turns that back into bool,
			// so the result is true exactly when variant is 1. The is-methods below differ from
			// this one only in the literal they test.
			result = (this.variant == 1 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isEmptyExprRef()
		{
			bool result;
			result = (this.variant == 2 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isUnknownFunction()
		{
			bool result;
			result = (this.variant == 3 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isUnknownLocalRef()
		{
			bool result;
			result = (this.variant == 4 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isUnknownFolioKind()
		{
			bool result;
			result = (this.variant == 5 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectNoParams()
		{
			bool result;
			result = (this.variant == 6 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectExact1Par()
		{
			bool result;
			result = (this.variant == 7 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectExact2Pars()
		{
			bool result;
			result = (this.variant == 8 ? 1 : 0) != 0;
			return result;
		}

		/// <summary>
		/// Code 9 sits between the exact-2 and exact-3 kinds, so the codes do not follow parameter
		/// count.
		/// </summary>
		public virtual bool isExpectExact1Or2Pars()
		{
			bool result;
			result = (this.variant == 9 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectExact3Pars()
		{
			bool result;
			result = (this.variant == 10 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectExact4Pars()
		{
			bool result;
			result = (this.variant == 11 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectLeast1Par()
		{
			bool result;
			result = (this.variant == 12 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectLeast2Pars()
		{
			bool result;
			result = (this.variant == 13 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectConst1Par()
		{
			bool result;
			result = (this.variant == 14 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectConst2Par()
		{
			bool result;
			result = (this.variant == 15 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectConst3Par()
		{
			bool result;
			result = (this.variant == 16 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectConst4Par()
		{
			bool result;
			result = (this.variant == 17 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectConst5Par()
		{
			bool result;
			result = (this.variant == 18 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectParams()
		{
			bool result;
			result = (this.variant == 19 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectDomainExpr()
		{
			bool result;
			result = (this.variant == 20 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isNotExpectDomainExpr()
		{
			bool result;
			result = (this.variant == 21 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isUnknownLang()
		{
			bool result;
			result = (this.variant == 22 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isErrorInExprRef()
		{
			bool result;
			result = (this.variant == 23 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectEnvRef()
		{
			bool result;
			result = (this.variant == 24 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectLocal()
		{
			bool result;
			result = (this.variant == 25 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectString()
		{
			bool result;
			result = (this.variant == 26 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectForExpr()
		{
			bool result;
			result = (this.variant == 27 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectGroupByForExpr()
		{
			bool result;
			result = (this.variant == 28 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectGroupItem()
		{
			bool result;
			result = (this.variant == 29 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectTableName()
		{
			bool result;
			result = (this.variant == 30 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isUnexpectedEnd()
		{
			bool result;
			result = (this.variant == 31 ? 1 : 0) != 0;
			// Tests 31 only. A value built by createUnexpectedEnd passes this test, and no other
			// instance built in the static constructor does.
			return result;
		}

		public virtual bool isOperLostArgs()
		{
			bool result;
			result = (this.variant == 32 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExprBadNumberOfElem()
		{
			bool result;
			result = (this.variant == 33 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectRPar()
		{
			bool result;
			result = (this.variant == 34 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectLPar()
		{
			bool result;
			result = (this.variant == 35 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectVarRef()
		{
			bool result;
			result = (this.variant == 36 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectLParOrColon()
		{
			bool result;
			result = (this.variant == 37 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectComma()
		{
			bool result;
			result = (this.variant == 38 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectRParOrComma()
		{
			bool result;
			result = (this.variant == 39 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectEnd()
		{
			bool result;
			result = (this.variant == 40 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectBegExpr()
		{
			bool result;
			result = (this.variant == 41 ? 1 : 0) != 0;
			return result;
		}

		public virtual bool isExpectOper()
		{
			bool result;
			result = (this.variant == 42 ? 1 : 0) != 0;
			return result;
		}

		/// <summary>
		/// Highest code. It is also the last test in match and ToString, so anything beyond 43
		/// falls through to their throws.
		/// </summary>
		public virtual bool isUnknownFormat()
		{
			bool result;
			result = (this.variant == 43 ? 1 : 0) != 0;
			// Code 43. Because match tests it through a negation, it is the one kind whose
			// is-method also guards match's throw.
			return result;
		}


		/// <summary>
		/// Returns the is-method name without its "is" prefix. SchemaException.err is thrown only
		/// for a code outside 0 to 43. The chain tests codes in ascending order, so the later kinds
		/// take up to 44 comparisons.
		/// </summary>
		public override string ToString()
		{
			string result;
			// Each step calls one is-method, so a value with code k makes k + 1 calls before it
			// gets its text. For example, ExpectComma at code 38 makes 39.
			if (this.isUnknownDatePart())
			{
				// The text also equals the create method's name without its create prefix, so
				// createUnknownDatePart().ToString() gives UnknownDatePart.
				result = "UnknownDatePart";
			}
			else
				if (this.isEmptyVarRef())
				{
					result = "EmptyVarRef";
				}
				else
					if (this.isEmptyExprRef())
					{
						result = "EmptyExprRef";
					}
					else
						if (this.isUnknownFunction())
						{
							result = "UnknownFunction";
						}
						else
							if (this.isUnknownLocalRef())
							{
								result = "UnknownLocalRef";
							}
							else
								if (this.isUnknownFolioKind())
								{
									result = "UnknownFolioKind";
								}
								else
									if (this.isExpectNoParams())
									{
										result = "ExpectNoParams";
									}
									else
										if (this.isExpectExact1Par())
										{
											result = "ExpectExact1Par";
										}
										else
											if (this.isExpectExact2Pars())
											{
												result = "ExpectExact2Pars";
											}
											else
												if (this.isExpectExact1Or2Pars())
												{
													result = "ExpectExact1Or2Pars";
												}
												else
													if (this.isExpectExact3Pars())
													{
														result = "ExpectExact3Pars";
													}
													else
														if (this.isExpectExact4Pars())
														{
															result = "ExpectExact4Pars";
														}
														else
															if (this.isExpectLeast1Par())
															{
																result = "ExpectLeast1Par";
															}
															else
																if (this.isExpectLeast2Pars())
																{
																	result = "ExpectLeast2Pars";
																}
																else
																	if (this.isExpectConst1Par())
																	{
																		result = "ExpectConst1Par";
																	}
																	else
																		if (this.isExpectConst2Par())
																		{
																			result = "ExpectConst2Par";
																		}
																		else
																			if (this.isExpectConst3Par())
																			{
																				result = "ExpectConst3Par";
																			}
																			else
																				if (this.isExpectConst4Par())
																				{
																					result = "ExpectConst4Par";
																				}
																				else
																					if (this.isExpectConst5Par())
																					{
																						result = "ExpectConst5Par";
																					}
																					else
																						if (this.isExpectParams())
																						{
																							result = "ExpectParams";
																						}
																						else
																							if (this.isExpectDomainExpr())
																							{
																								result = "ExpectDomainExpr";
																							}
																							else
																								if (this.isNotExpectDomainExpr())
																								{
																									result = "NotExpectDomainExpr";
																								}
																								else
																									if (this.isUnknownLang())
																									{
																										result = "UnknownLang";
																									}
																									else
																										if (this.isErrorInExprRef())
																										{
																											result = "ErrorInExprRef";
																										}
																										else
																											if (this.isExpectEnvRef())
																											{
																												result = "ExpectEnvRef";
																											}
																											else
																												if (this.isExpectLocal())
																												{
																													result = "ExpectLocal";
																												}
																												else
																													if (this.isExpectString())
																													{
																														result = "ExpectString";
																													}
																													else
																														if (this.isExpectForExpr())
																														{
																															result = "ExpectForExpr";
																														}
																														else
																															if (this.isExpectGroupByForExpr())
																															{
																																result = "ExpectGroupByForExpr";
																															}
																															else
																																if (this.isExpectGroupItem())
																																{
																																	result = "ExpectGroupItem";
																																}
																																else
																																	if (this.isExpectTableName())
																																	{
																																		result = "ExpectTableName";
																																	}
																																	else
																																		if (this.isUnexpectedEnd())
																																		{
																																			result = "UnexpectedEnd";
																																		}
																																		else
																																			if (this.isOperLostArgs())
																																			{
																																				result = "OperLostArgs";
																																			}
																																			else
																																				if (this.isExprBadNumberOfElem())
																																				{
																																					result = "ExprBadNumberOfElem";
																																				}
																																				else
																																					if (this.isExpectRPar())
																																					{
																																						result = "ExpectRPar";
																																					}
																																					else
																																						if (this.isExpectLPar())
																																						{
																																							result = "ExpectLPar";
																																						}
																																						else
																																							if (this.isExpectVarRef())
																																							{
																																								result = "ExpectVarRef";
																																							}
																																							else
																																								if (this.isExpectLParOrColon())
																																								{
																																									result = "ExpectLParOrColon";
																																								}
																																								else
																																									if (this.isExpectComma())
																																									{
																																										result = "ExpectComma";
																																									}
																																									else
																																										if (this.isExpectRParOrComma())
																																										{
																																											// Code 39. It is reached after forty failed tests,
																																											// and ExprErrorType turns it into
																																											// parseError(ExpectRParOrComma).
																																											result = "ExpectRParOrComma";
																																										}
																																										else
																																											if (this.isExpectEnd())
																																											{
																																												result = "ExpectEnd";
																																											}
																																											else
																																												if (this.isExpectBegExpr())
																																												{
																																													result = "ExpectBegExpr";
																																												}
																																												else
																																													if (this.isExpectOper())
																																													{
																																														result = "ExpectOper";
																																													}
																																													else
																																														if (this.isUnknownFormat())
																																														{
																																															result = "UnknownFormat";
																																														}
																																														else
																																															throw schema.runtime.err.SchemaException.err();
			// C# requires result to be definitely assigned here. Every path that reaches this
			// return has set it, and the one remaining path throws.
			return result;
		}

		/// <summary>
		/// Compares codes, not references. A copy made by MemberwiseClone therefore still equals
		/// the shared instance of its kind. A null argument gives false instead of throwing.
		/// </summary>
		public virtual bool eq(ExprParseErrorType obj)
		{
			bool result;
			if (obj == null)
			{
				// A null argument ends here, before obj.variant would be read.
				result = false;
			}
			else
			{
				// There is no this == obj shortcut as in ExprErrorType.eq. Comparing codes gives
				// true for the same reference anyway, for example
				// createExpectComma().eq(createExpectComma()) compares 38 with 38.
				result = (this.variant == obj.variant ? 1 : 0) != 0;
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			int b;
			// The type test comes before the cast. Null, other types, and an ExprSyntaxErrorType
			// with the same code all give false.
			if (!(obj is elmevio.manip.intf.types.ExprParseErrorType) || !this.eq((elmevio.manip.intf.types.ExprParseErrorType)obj))
				b = 0;
			else
				b = 1;

			bool result;
			// Because Equals is an override, ExprErrorType.eq reaches this method through
			// this.value.Equals(obj.value) when both sides wrap parse errors. Two wrappers of the
			// same kind therefore compare equal.
			result = b != 0;
			return result;
		}

		/// <summary>
		/// Depends only on variant, so it stays consistent with Equals and eq.
		/// </summary>
		public override int GetHashCode()
		{
			// Recomputed on every call, with no cache field, unlike ExprErrorType, which stores
			// its first result. The work is one multiply, one add and one XOR.
			int result;
			// The addition binds before the XOR, giving (v*(v-79)+1601) ^ TYPE_HASH. For code 0
			// this is 1601 ^ TYPE_HASH; code 1 gives 1523 and code 43 gives 53 before the XOR. The
			// polynomial is symmetric about 39.5, so codes 36/43, 37/42, 38/41 and 39/40 share a
			// hash code. Equals still tells them apart. All values stay far from int overflow.
			result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			// Every value before the XOR lies between 41 and 1601, below 2048, so the XOR changes
			// only the low 11 bits of TYPE_HASH. The sign bit stays set, and every result is
			// negative.
			return result;
		}


		/// <summary>
		/// The copy keeps the source's variant. It equals the shared instance through eq and
		/// Equals, but it is a different reference, so == against a create method's result is
		/// false.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			// The object handed back is the one from base.MemberwiseClone on the next lines.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Declared with the inherited name, this public method hides the inherited
			// MemberwiseClone for code calling it through this type, while base.MemberwiseClone
			// below still reaches the inherited one.
			object result;
			// Of the fields declared in this class, only variant belongs to an instance and goes
			// into the copy. The static CONST_ fields belong to the type.
			result = base.MemberwiseClone();
			return result;
		}

		/// <summary>
		/// Runs once, before any create method or constant is used. Each call here fixes the code
		/// that its is-method tests. Changing a number means changing that is-method too, and it
		/// also changes the kind's hash code.
		/// </summary>
		static ExprParseErrorType()
		{
			// The order of these assignments does not set the codes. Each code is the literal
			// passed here, so reordering lines changes nothing, but changing a literal changes
			// what its is-method, match branch and ToString report.
			CONST_UNKNOWNDATEPART = new ExprParseErrorType(0);
			CONST_EMPTYVARREF = new ExprParseErrorType(1);
			CONST_EMPTYEXPRREF = new ExprParseErrorType(2);
			CONST_UNKNOWNFUNCTION = new ExprParseErrorType(3);
			CONST_UNKNOWNLOCALREF = new ExprParseErrorType(4);
			CONST_UNKNOWNFOLIOKIND = new ExprParseErrorType(5);
			CONST_EXPECTNOPARAMS = new ExprParseErrorType(6);
			CONST_EXPECTEXACT1PAR = new ExprParseErrorType(7);
			CONST_EXPECTEXACT2PARS = new ExprParseErrorType(8);
			// Code 9 goes to ExpectExact1Or2Pars, between 8 and 10. Renumbering these kinds to
			// follow parameter count would shift ExpectExact3Pars and ExpectExact4Pars as well and
			// change their hash codes.
			CONST_EXPECTEXACT1OR2PARS = new ExprParseErrorType(9);
			CONST_EXPECTEXACT3PARS = new ExprParseErrorType(10);
			CONST_EXPECTEXACT4PARS = new ExprParseErrorType(11);
			CONST_EXPECTLEAST1PAR = new ExprParseErrorType(12);
			CONST_EXPECTLEAST2PARS = new ExprParseErrorType(13);
			CONST_EXPECTCONST1PAR = new ExprParseErrorType(14);
			CONST_EXPECTCONST2PAR = new ExprParseErrorType(15);
			CONST_EXPECTCONST3PAR = new ExprParseErrorType(16);
			CONST_EXPECTCONST4PAR = new ExprParseErrorType(17);
			CONST_EXPECTCONST5PAR = new ExprParseErrorType(18);
			CONST_EXPECTPARAMS = new ExprParseErrorType(19);
			CONST_EXPECTDOMAINEXPR = new ExprParseErrorType(20);
			CONST_NOTEXPECTDOMAINEXPR = new ExprParseErrorType(21);
			CONST_UNKNOWNLANG = new ExprParseErrorType(22);
			CONST_ERRORINEXPRREF = new ExprParseErrorType(23);
			CONST_EXPECTENVREF = new ExprParseErrorType(24);
			CONST_EXPECTLOCAL = new ExprParseErrorType(25);
			CONST_EXPECTSTRING = new ExprParseErrorType(26);
			CONST_EXPECTFOREXPR = new ExprParseErrorType(27);
			CONST_EXPECTGROUPBYFOREXPR = new ExprParseErrorType(28);
			CONST_EXPECTGROUPITEM = new ExprParseErrorType(29);
			CONST_EXPECTTABLENAME = new ExprParseErrorType(30);
			// Wrapped by ExprErrorType.createParseError, this value gets the hash 1447 ^ (113 ^
			// this class's TYPE_HASH) the first time ExprErrorType.GetHashCode runs. 1447 is that
			// class's seed for variant 2, and 113 is code 31's value before the XOR.
			CONST_UNEXPECTEDEND = new ExprParseErrorType(31);
			CONST_OPERLOSTARGS = new ExprParseErrorType(32);
			CONST_EXPRBADNUMBEROFELEM = new ExprParseErrorType(33);
			CONST_EXPECTRPAR = new ExprParseErrorType(34);
			CONST_EXPECTLPAR = new ExprParseErrorType(35);
			// Codes 36 through 43 are assigned from here on. For example, ExpectVarRef at 36 and
			// UnknownFormat at 43 both reach 53 before the XOR, and ExpectRParOrComma at 39 and
			// ExpectEnd at 40 both reach 41.
			CONST_EXPECTVARREF = new ExprParseErrorType(36);
			CONST_EXPECTLPARORCOLON = new ExprParseErrorType(37);
			CONST_EXPECTCOMMA = new ExprParseErrorType(38);
			CONST_EXPECTRPARORCOMMA = new ExprParseErrorType(39);
			CONST_EXPECTEND = new ExprParseErrorType(40);
			CONST_EXPECTBEGEXPR = new ExprParseErrorType(41);
			CONST_EXPECTOPER = new ExprParseErrorType(42);
			// This is the last assignment. After it, every create method has a non-null field to
			// return, and because the fields are static readonly, no code outside this constructor
			// can assign them.
			CONST_UNKNOWNFORMAT = new ExprParseErrorType(43);
		}
	}
}
