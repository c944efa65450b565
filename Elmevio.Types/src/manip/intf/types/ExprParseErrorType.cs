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
		private static readonly ExprParseErrorType CONST_EMPTYVARREF;
		private static readonly ExprParseErrorType CONST_EMPTYEXPRREF;
		private static readonly ExprParseErrorType CONST_UNKNOWNFUNCTION;
		private static readonly ExprParseErrorType CONST_UNKNOWNLOCALREF;
		private static readonly ExprParseErrorType CONST_UNKNOWNFOLIOKIND;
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
			this.variant = variant;
		}


		/// <summary>
		/// Every create method returns the shared instance built in the static constructor, never a
		/// new object. Repeated calls give the same reference, and the static constructor has
		/// always run first, so none returns null.
		/// </summary>
		public static ExprParseErrorType createUnknownDatePart()
		{
			ExprParseErrorType RNDRAUX070;
			RNDRAUX070 = CONST_UNKNOWNDATEPART;
			return RNDRAUX070;
		}

		public static ExprParseErrorType createEmptyVarRef()
		{
			ExprParseErrorType RNDRAUX071;
			RNDRAUX071 = CONST_EMPTYVARREF;
			return RNDRAUX071;
		}

		public static ExprParseErrorType createEmptyExprRef()
		{
			ExprParseErrorType RNDRAUX072;
			RNDRAUX072 = CONST_EMPTYEXPRREF;
			return RNDRAUX072;
		}

		public static ExprParseErrorType createUnknownFunction()
		{
			ExprParseErrorType RNDRAUX073;
			RNDRAUX073 = CONST_UNKNOWNFUNCTION;
			return RNDRAUX073;
		}

		public static ExprParseErrorType createUnknownLocalRef()
		{
			ExprParseErrorType RNDRAUX074;
			RNDRAUX074 = CONST_UNKNOWNLOCALREF;
			return RNDRAUX074;
		}

		public static ExprParseErrorType createUnknownFolioKind()
		{
			ExprParseErrorType RNDRAUX075;
			RNDRAUX075 = CONST_UNKNOWNFOLIOKIND;
			return RNDRAUX075;
		}

		/// <summary>
		/// Parameter-count kinds run from here through code 13 (ExpectLeast2Pars). The ExpectConst
		/// kinds that follow hold codes 14 to 18.
		/// </summary>
		public static ExprParseErrorType createExpectNoParams()
		{
			ExprParseErrorType RNDRAUX076;
			RNDRAUX076 = CONST_EXPECTNOPARAMS;
			return RNDRAUX076;
		}

		public static ExprParseErrorType createExpectExact1Par()
		{
			ExprParseErrorType RNDRAUX077;
			RNDRAUX077 = CONST_EXPECTEXACT1PAR;
			return RNDRAUX077;
		}

		public static ExprParseErrorType createExpectExact2Pars()
		{
			ExprParseErrorType RNDRAUX078;
			RNDRAUX078 = CONST_EXPECTEXACT2PARS;
			return RNDRAUX078;
		}

		public static ExprParseErrorType createExpectExact1Or2Pars()
		{
			ExprParseErrorType RNDRAUX079;
			RNDRAUX079 = CONST_EXPECTEXACT1OR2PARS;
			return RNDRAUX079;
		}

		public static ExprParseErrorType createExpectExact3Pars()
		{
			ExprParseErrorType RNDRAUX080;
			RNDRAUX080 = CONST_EXPECTEXACT3PARS;
			return RNDRAUX080;
		}

		public static ExprParseErrorType createExpectExact4Pars()
		{
			ExprParseErrorType RNDRAUX081;
			RNDRAUX081 = CONST_EXPECTEXACT4PARS;
			return RNDRAUX081;
		}

		public static ExprParseErrorType createExpectLeast1Par()
		{
			ExprParseErrorType RNDRAUX082;
			RNDRAUX082 = CONST_EXPECTLEAST1PAR;
			return RNDRAUX082;
		}

		public static ExprParseErrorType createExpectLeast2Pars()
		{
			ExprParseErrorType RNDRAUX083;
			RNDRAUX083 = CONST_EXPECTLEAST2PARS;
			return RNDRAUX083;
		}

		public static ExprParseErrorType createExpectConst1Par()
		{
			ExprParseErrorType RNDRAUX084;
			RNDRAUX084 = CONST_EXPECTCONST1PAR;
			return RNDRAUX084;
		}

		public static ExprParseErrorType createExpectConst2Par()
		{
			ExprParseErrorType RNDRAUX085;
			RNDRAUX085 = CONST_EXPECTCONST2PAR;
			return RNDRAUX085;
		}

		public static ExprParseErrorType createExpectConst3Par()
		{
			ExprParseErrorType RNDRAUX086;
			RNDRAUX086 = CONST_EXPECTCONST3PAR;
			return RNDRAUX086;
		}

		public static ExprParseErrorType createExpectConst4Par()
		{
			ExprParseErrorType RNDRAUX087;
			RNDRAUX087 = CONST_EXPECTCONST4PAR;
			return RNDRAUX087;
		}

		public static ExprParseErrorType createExpectConst5Par()
		{
			ExprParseErrorType RNDRAUX088;
			RNDRAUX088 = CONST_EXPECTCONST5PAR;
			return RNDRAUX088;
		}

		public static ExprParseErrorType createExpectParams()
		{
			ExprParseErrorType RNDRAUX089;
			RNDRAUX089 = CONST_EXPECTPARAMS;
			return RNDRAUX089;
		}

		public static ExprParseErrorType createExpectDomainExpr()
		{
			ExprParseErrorType RNDRAUX090;
			RNDRAUX090 = CONST_EXPECTDOMAINEXPR;
			return RNDRAUX090;
		}

		public static ExprParseErrorType createNotExpectDomainExpr()
		{
			ExprParseErrorType RNDRAUX091;
			RNDRAUX091 = CONST_NOTEXPECTDOMAINEXPR;
			return RNDRAUX091;
		}

		public static ExprParseErrorType createUnknownLang()
		{
			ExprParseErrorType RNDRAUX092;
			RNDRAUX092 = CONST_UNKNOWNLANG;
			return RNDRAUX092;
		}

		public static ExprParseErrorType createErrorInExprRef()
		{
			ExprParseErrorType RNDRAUX093;
			RNDRAUX093 = CONST_ERRORINEXPRREF;
			return RNDRAUX093;
		}

		public static ExprParseErrorType createExpectEnvRef()
		{
			ExprParseErrorType RNDRAUX094;
			RNDRAUX094 = CONST_EXPECTENVREF;
			return RNDRAUX094;
		}

		public static ExprParseErrorType createExpectLocal()
		{
			ExprParseErrorType RNDRAUX095;
			RNDRAUX095 = CONST_EXPECTLOCAL;
			return RNDRAUX095;
		}

		public static ExprParseErrorType createExpectString()
		{
			ExprParseErrorType RNDRAUX096;
			RNDRAUX096 = CONST_EXPECTSTRING;
			return RNDRAUX096;
		}

		public static ExprParseErrorType createExpectForExpr()
		{
			ExprParseErrorType RNDRAUX097;
			RNDRAUX097 = CONST_EXPECTFOREXPR;
			return RNDRAUX097;
		}

		public static ExprParseErrorType createExpectGroupByForExpr()
		{
			ExprParseErrorType RNDRAUX098;
			RNDRAUX098 = CONST_EXPECTGROUPBYFOREXPR;
			return RNDRAUX098;
		}

		public static ExprParseErrorType createExpectGroupItem()
		{
			ExprParseErrorType RNDRAUX099;
			RNDRAUX099 = CONST_EXPECTGROUPITEM;
			return RNDRAUX099;
		}

		public static ExprParseErrorType createExpectTableName()
		{
			ExprParseErrorType RNDRAUX0100;
			RNDRAUX0100 = CONST_EXPECTTABLENAME;
			return RNDRAUX0100;
		}

		/// <summary>
		/// Shares its name and ToString text with ExprSyntaxErrorType.UnexpectedEnd, but it is a
		/// different type with code 31. The two values never compare equal.
		/// </summary>
		public static ExprParseErrorType createUnexpectedEnd()
		{
			ExprParseErrorType RNDRAUX0101;
			RNDRAUX0101 = CONST_UNEXPECTEDEND;
			return RNDRAUX0101;
		}

		public static ExprParseErrorType createOperLostArgs()
		{
			ExprParseErrorType RNDRAUX0102;
			RNDRAUX0102 = CONST_OPERLOSTARGS;
			return RNDRAUX0102;
		}

		public static ExprParseErrorType createExprBadNumberOfElem()
		{
			ExprParseErrorType RNDRAUX0103;
			RNDRAUX0103 = CONST_EXPRBADNUMBEROFELEM;
			return RNDRAUX0103;
		}

		public static ExprParseErrorType createExpectRPar()
		{
			ExprParseErrorType RNDRAUX0104;
			RNDRAUX0104 = CONST_EXPECTRPAR;
			return RNDRAUX0104;
		}

		public static ExprParseErrorType createExpectLPar()
		{
			ExprParseErrorType RNDRAUX0105;
			RNDRAUX0105 = CONST_EXPECTLPAR;
			return RNDRAUX0105;
		}

		public static ExprParseErrorType createExpectVarRef()
		{
			ExprParseErrorType RNDRAUX0106;
			RNDRAUX0106 = CONST_EXPECTVARREF;
			return RNDRAUX0106;
		}

		public static ExprParseErrorType createExpectLParOrColon()
		{
			ExprParseErrorType RNDRAUX0107;
			RNDRAUX0107 = CONST_EXPECTLPARORCOLON;
			return RNDRAUX0107;
		}

		public static ExprParseErrorType createExpectComma()
		{
			ExprParseErrorType RNDRAUX0108;
			RNDRAUX0108 = CONST_EXPECTCOMMA;
			return RNDRAUX0108;
		}

		public static ExprParseErrorType createExpectRParOrComma()
		{
			ExprParseErrorType RNDRAUX0109;
			RNDRAUX0109 = CONST_EXPECTRPARORCOMMA;
			return RNDRAUX0109;
		}

		public static ExprParseErrorType createExpectEnd()
		{
			ExprParseErrorType RNDRAUX0110;
			RNDRAUX0110 = CONST_EXPECTEND;
			return RNDRAUX0110;
		}

		public static ExprParseErrorType createExpectBegExpr()
		{
			ExprParseErrorType RNDRAUX0111;
			RNDRAUX0111 = CONST_EXPECTBEGEXPR;
			return RNDRAUX0111;
		}

		public static ExprParseErrorType createExpectOper()
		{
			ExprParseErrorType RNDRAUX0112;
			RNDRAUX0112 = CONST_EXPECTOPER;
			return RNDRAUX0112;
		}

		public static ExprParseErrorType createUnknownFormat()
		{
			ExprParseErrorType RNDRAUX0113;
			RNDRAUX0113 = CONST_UNKNOWNFORMAT;
			return RNDRAUX0113;
		}


		/// <summary>
		/// Every one of the 44 kinds falls into an empty branch, so for the values the static
		/// constructor builds this returns without effect. Err.errM is thrown only when the code
		/// lies outside 0 to 43. A new kind needs its own branch here, or it will throw.
		/// </summary>
		public virtual void match()
		{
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
			int RNDRAUX0114;
			if (this.variant == 0)
			{
				RNDRAUX0114 = 1;
			}
			else
			{
				RNDRAUX0114 = 0;
			}
			bool RNDRAUX0115;
			RNDRAUX0115 = RNDRAUX0114 != 0;
			return RNDRAUX0115;
		}

		public virtual bool isEmptyVarRef()
		{
			bool RNDRAUX0116;
			RNDRAUX0116 = (this.variant == 1 ? 1 : 0) != 0;
			return RNDRAUX0116;
		}

		public virtual bool isEmptyExprRef()
		{
			bool RNDRAUX0117;
			RNDRAUX0117 = (this.variant == 2 ? 1 : 0) != 0;
			return RNDRAUX0117;
		}

		public virtual bool isUnknownFunction()
		{
			bool RNDRAUX0118;
			RNDRAUX0118 = (this.variant == 3 ? 1 : 0) != 0;
			return RNDRAUX0118;
		}

		public virtual bool isUnknownLocalRef()
		{
			bool RNDRAUX0119;
			RNDRAUX0119 = (this.variant == 4 ? 1 : 0) != 0;
			return RNDRAUX0119;
		}

		public virtual bool isUnknownFolioKind()
		{
			bool RNDRAUX0120;
			RNDRAUX0120 = (this.variant == 5 ? 1 : 0) != 0;
			return RNDRAUX0120;
		}

		public virtual bool isExpectNoParams()
		{
			bool RNDRAUX0121;
			RNDRAUX0121 = (this.variant == 6 ? 1 : 0) != 0;
			return RNDRAUX0121;
		}

		public virtual bool isExpectExact1Par()
		{
			bool RNDRAUX0122;
			RNDRAUX0122 = (this.variant == 7 ? 1 : 0) != 0;
			return RNDRAUX0122;
		}

		public virtual bool isExpectExact2Pars()
		{
			bool RNDRAUX0123;
			RNDRAUX0123 = (this.variant == 8 ? 1 : 0) != 0;
			return RNDRAUX0123;
		}

		/// <summary>
		/// Code 9 sits between the exact-2 and exact-3 kinds, so the codes do not follow parameter
		/// count.
		/// </summary>
		public virtual bool isExpectExact1Or2Pars()
		{
			bool RNDRAUX0124;
			RNDRAUX0124 = (this.variant == 9 ? 1 : 0) != 0;
			return RNDRAUX0124;
		}

		public virtual bool isExpectExact3Pars()
		{
			bool RNDRAUX0125;
			RNDRAUX0125 = (this.variant == 10 ? 1 : 0) != 0;
			return RNDRAUX0125;
		}

		public virtual bool isExpectExact4Pars()
		{
			bool RNDRAUX0126;
			RNDRAUX0126 = (this.variant == 11 ? 1 : 0) != 0;
			return RNDRAUX0126;
		}

		public virtual bool isExpectLeast1Par()
		{
			bool RNDRAUX0127;
			RNDRAUX0127 = (this.variant == 12 ? 1 : 0) != 0;
			return RNDRAUX0127;
		}

		public virtual bool isExpectLeast2Pars()
		{
			bool RNDRAUX0128;
			RNDRAUX0128 = (this.variant == 13 ? 1 : 0) != 0;
			return RNDRAUX0128;
		}

		public virtual bool isExpectConst1Par()
		{
			bool RNDRAUX0129;
			RNDRAUX0129 = (this.variant == 14 ? 1 : 0) != 0;
			return RNDRAUX0129;
		}

		public virtual bool isExpectConst2Par()
		{
			bool RNDRAUX0130;
			RNDRAUX0130 = (this.variant == 15 ? 1 : 0) != 0;
			return RNDRAUX0130;
		}

		public virtual bool isExpectConst3Par()
		{
			bool RNDRAUX0131;
			RNDRAUX0131 = (this.variant == 16 ? 1 : 0) != 0;
			return RNDRAUX0131;
		}

		public virtual bool isExpectConst4Par()
		{
			bool RNDRAUX0132;
			RNDRAUX0132 = (this.variant == 17 ? 1 : 0) != 0;
			return RNDRAUX0132;
		}

		public virtual bool isExpectConst5Par()
		{
			bool RNDRAUX0133;
			RNDRAUX0133 = (this.variant == 18 ? 1 : 0) != 0;
			return RNDRAUX0133;
		}

		public virtual bool isExpectParams()
		{
			bool RNDRAUX0134;
			RNDRAUX0134 = (this.variant == 19 ? 1 : 0) != 0;
			return RNDRAUX0134;
		}

		public virtual bool isExpectDomainExpr()
		{
			bool RNDRAUX0135;
			RNDRAUX0135 = (this.variant == 20 ? 1 : 0) != 0;
			return RNDRAUX0135;
		}

		public virtual bool isNotExpectDomainExpr()
		{
			bool RNDRAUX0136;
			RNDRAUX0136 = (this.variant == 21 ? 1 : 0) != 0;
			return RNDRAUX0136;
		}

		public virtual bool isUnknownLang()
		{
			bool RNDRAUX0137;
			RNDRAUX0137 = (this.variant == 22 ? 1 : 0) != 0;
			return RNDRAUX0137;
		}

		public virtual bool isErrorInExprRef()
		{
			bool RNDRAUX0138;
			RNDRAUX0138 = (this.variant == 23 ? 1 : 0) != 0;
			return RNDRAUX0138;
		}

		public virtual bool isExpectEnvRef()
		{
			bool RNDRAUX0139;
			RNDRAUX0139 = (this.variant == 24 ? 1 : 0) != 0;
			return RNDRAUX0139;
		}

		public virtual bool isExpectLocal()
		{
			bool RNDRAUX0140;
			RNDRAUX0140 = (this.variant == 25 ? 1 : 0) != 0;
			return RNDRAUX0140;
		}

		public virtual bool isExpectString()
		{
			bool RNDRAUX0141;
			RNDRAUX0141 = (this.variant == 26 ? 1 : 0) != 0;
			return RNDRAUX0141;
		}

		public virtual bool isExpectForExpr()
		{
			bool RNDRAUX0142;
			RNDRAUX0142 = (this.variant == 27 ? 1 : 0) != 0;
			return RNDRAUX0142;
		}

		public virtual bool isExpectGroupByForExpr()
		{
			bool RNDRAUX0143;
			RNDRAUX0143 = (this.variant == 28 ? 1 : 0) != 0;
			return RNDRAUX0143;
		}

		public virtual bool isExpectGroupItem()
		{
			bool RNDRAUX0144;
			RNDRAUX0144 = (this.variant == 29 ? 1 : 0) != 0;
			return RNDRAUX0144;
		}

		public virtual bool isExpectTableName()
		{
			bool RNDRAUX0145;
			RNDRAUX0145 = (this.variant == 30 ? 1 : 0) != 0;
			return RNDRAUX0145;
		}

		public virtual bool isUnexpectedEnd()
		{
			bool RNDRAUX0146;
			RNDRAUX0146 = (this.variant == 31 ? 1 : 0) != 0;
			return RNDRAUX0146;
		}

		public virtual bool isOperLostArgs()
		{
			bool RNDRAUX0147;
			RNDRAUX0147 = (this.variant == 32 ? 1 : 0) != 0;
			return RNDRAUX0147;
		}

		public virtual bool isExprBadNumberOfElem()
		{
			bool RNDRAUX0148;
			RNDRAUX0148 = (this.variant == 33 ? 1 : 0) != 0;
			return RNDRAUX0148;
		}

		public virtual bool isExpectRPar()
		{
			bool RNDRAUX0149;
			RNDRAUX0149 = (this.variant == 34 ? 1 : 0) != 0;
			return RNDRAUX0149;
		}

		public virtual bool isExpectLPar()
		{
			bool RNDRAUX0150;
			RNDRAUX0150 = (this.variant == 35 ? 1 : 0) != 0;
			return RNDRAUX0150;
		}

		public virtual bool isExpectVarRef()
		{
			bool RNDRAUX0151;
			RNDRAUX0151 = (this.variant == 36 ? 1 : 0) != 0;
			return RNDRAUX0151;
		}

		public virtual bool isExpectLParOrColon()
		{
			bool RNDRAUX0152;
			RNDRAUX0152 = (this.variant == 37 ? 1 : 0) != 0;
			return RNDRAUX0152;
		}

		public virtual bool isExpectComma()
		{
			bool RNDRAUX0153;
			RNDRAUX0153 = (this.variant == 38 ? 1 : 0) != 0;
			return RNDRAUX0153;
		}

		public virtual bool isExpectRParOrComma()
		{
			bool RNDRAUX0154;
			RNDRAUX0154 = (this.variant == 39 ? 1 : 0) != 0;
			return RNDRAUX0154;
		}

		public virtual bool isExpectEnd()
		{
			bool RNDRAUX0155;
			RNDRAUX0155 = (this.variant == 40 ? 1 : 0) != 0;
			return RNDRAUX0155;
		}

		public virtual bool isExpectBegExpr()
		{
			bool RNDRAUX0156;
			RNDRAUX0156 = (this.variant == 41 ? 1 : 0) != 0;
			return RNDRAUX0156;
		}

		public virtual bool isExpectOper()
		{
			bool RNDRAUX0157;
			RNDRAUX0157 = (this.variant == 42 ? 1 : 0) != 0;
			return RNDRAUX0157;
		}

		/// <summary>
		/// Highest code. It is also the last test in match and ToString, so anything beyond 43
		/// falls through to their throws.
		/// </summary>
		public virtual bool isUnknownFormat()
		{
			bool RNDRAUX0158;
			RNDRAUX0158 = (this.variant == 43 ? 1 : 0) != 0;
			return RNDRAUX0158;
		}


		/// <summary>
		/// Returns the is-method name without its "is" prefix. SchemaException.err is thrown only
		/// for a code outside 0 to 43. The chain tests codes in ascending order, so the later kinds
		/// take up to 44 comparisons.
		/// </summary>
		public override string ToString()
		{
			string RNDRAUX0159;
			if (this.isUnknownDatePart())
			{
				RNDRAUX0159 = "UnknownDatePart";
			}
			else
				if (this.isEmptyVarRef())
				{
					RNDRAUX0159 = "EmptyVarRef";
				}
				else
					if (this.isEmptyExprRef())
					{
						RNDRAUX0159 = "EmptyExprRef";
					}
					else
						if (this.isUnknownFunction())
						{
							RNDRAUX0159 = "UnknownFunction";
						}
						else
							if (this.isUnknownLocalRef())
							{
								RNDRAUX0159 = "UnknownLocalRef";
							}
							else
								if (this.isUnknownFolioKind())
								{
									RNDRAUX0159 = "UnknownFolioKind";
								}
								else
									if (this.isExpectNoParams())
									{
										RNDRAUX0159 = "ExpectNoParams";
									}
									else
										if (this.isExpectExact1Par())
										{
											RNDRAUX0159 = "ExpectExact1Par";
										}
										else
											if (this.isExpectExact2Pars())
											{
												RNDRAUX0159 = "ExpectExact2Pars";
											}
											else
												if (this.isExpectExact1Or2Pars())
												{
													RNDRAUX0159 = "ExpectExact1Or2Pars";
												}
												else
													if (this.isExpectExact3Pars())
													{
														RNDRAUX0159 = "ExpectExact3Pars";
													}
													else
														if (this.isExpectExact4Pars())
														{
															RNDRAUX0159 = "ExpectExact4Pars";
														}
														else
															if (this.isExpectLeast1Par())
															{
																RNDRAUX0159 = "ExpectLeast1Par";
															}
															else
																if (this.isExpectLeast2Pars())
																{
																	RNDRAUX0159 = "ExpectLeast2Pars";
																}
																else
																	if (this.isExpectConst1Par())
																	{
																		RNDRAUX0159 = "ExpectConst1Par";
																	}
																	else
																		if (this.isExpectConst2Par())
																		{
																			RNDRAUX0159 = "ExpectConst2Par";
																		}
																		else
																			if (this.isExpectConst3Par())
																			{
																				RNDRAUX0159 = "ExpectConst3Par";
																			}
																			else
																				if (this.isExpectConst4Par())
																				{
																					RNDRAUX0159 = "ExpectConst4Par";
																				}
																				else
																					if (this.isExpectConst5Par())
																					{
																						RNDRAUX0159 = "ExpectConst5Par";
																					}
																					else
																						if (this.isExpectParams())
																						{
																							RNDRAUX0159 = "ExpectParams";
																						}
																						else
																							if (this.isExpectDomainExpr())
																							{
																								RNDRAUX0159 = "ExpectDomainExpr";
																							}
																							else
																								if (this.isNotExpectDomainExpr())
																								{
																									RNDRAUX0159 = "NotExpectDomainExpr";
																								}
																								else
																									if (this.isUnknownLang())
																									{
																										RNDRAUX0159 = "UnknownLang";
																									}
																									else
																										if (this.isErrorInExprRef())
																										{
																											RNDRAUX0159 = "ErrorInExprRef";
																										}
																										else
																											if (this.isExpectEnvRef())
																											{
																												RNDRAUX0159 = "ExpectEnvRef";
																											}
																											else
																												if (this.isExpectLocal())
																												{
																													RNDRAUX0159 = "ExpectLocal";
																												}
																												else
																													if (this.isExpectString())
																													{
																														RNDRAUX0159 = "ExpectString";
																													}
																													else
																														if (this.isExpectForExpr())
																														{
																															RNDRAUX0159 = "ExpectForExpr";
																														}
																														else
																															if (this.isExpectGroupByForExpr())
																															{
																																RNDRAUX0159 = "ExpectGroupByForExpr";
																															}
																															else
																																if (this.isExpectGroupItem())
																																{
																																	RNDRAUX0159 = "ExpectGroupItem";
																																}
																																else
																																	if (this.isExpectTableName())
																																	{
																																		RNDRAUX0159 = "ExpectTableName";
																																	}
																																	else
																																		if (this.isUnexpectedEnd())
																																		{
																																			RNDRAUX0159 = "UnexpectedEnd";
																																		}
																																		else
																																			if (this.isOperLostArgs())
																																			{
																																				RNDRAUX0159 = "OperLostArgs";
																																			}
																																			else
																																				if (this.isExprBadNumberOfElem())
																																				{
																																					RNDRAUX0159 = "ExprBadNumberOfElem";
																																				}
																																				else
																																					if (this.isExpectRPar())
																																					{
																																						RNDRAUX0159 = "ExpectRPar";
																																					}
																																					else
																																						if (this.isExpectLPar())
																																						{
																																							RNDRAUX0159 = "ExpectLPar";
																																						}
																																						else
																																							if (this.isExpectVarRef())
																																							{
																																								RNDRAUX0159 = "ExpectVarRef";
																																							}
																																							else
																																								if (this.isExpectLParOrColon())
																																								{
																																									RNDRAUX0159 = "ExpectLParOrColon";
																																								}
																																								else
																																									if (this.isExpectComma())
																																									{
																																										RNDRAUX0159 = "ExpectComma";
																																									}
																																									else
																																										if (this.isExpectRParOrComma())
																																										{
																																											RNDRAUX0159 = "ExpectRParOrComma";
																																										}
																																										else
																																											if (this.isExpectEnd())
																																											{
																																												RNDRAUX0159 = "ExpectEnd";
																																											}
																																											else
																																												if (this.isExpectBegExpr())
																																												{
																																													RNDRAUX0159 = "ExpectBegExpr";
																																												}
																																												else
																																													if (this.isExpectOper())
																																													{
																																														RNDRAUX0159 = "ExpectOper";
																																													}
																																													else
																																														if (this.isUnknownFormat())
																																														{
																																															RNDRAUX0159 = "UnknownFormat";
																																														}
																																														else
																																															throw schema.runtime.err.SchemaException.err();
			return RNDRAUX0159;
		}

		/// <summary>
		/// Compares codes, not references. A copy made by MemberwiseClone therefore still equals
		/// the shared instance of its kind. A null argument gives false instead of throwing.
		/// </summary>
		public virtual bool eq(ExprParseErrorType obj)
		{
			bool RNDRAUX0160;
			if (obj == null)
			{
				RNDRAUX0160 = false;
			}
			else
			{
				RNDRAUX0160 = (this.variant == obj.variant ? 1 : 0) != 0;
			}
			return RNDRAUX0160;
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

			bool RNDRAUX0161;
			RNDRAUX0161 = b != 0;
			return RNDRAUX0161;
		}

		/// <summary>
		/// Depends only on variant, so it stays consistent with Equals and eq.
		/// </summary>
		public override int GetHashCode()
		{
			int RNDRAUX0162;
			// The addition binds before the XOR, giving (v*(v-79)+1601) ^ TYPE_HASH. For code 0
			// this is 1601 ^ TYPE_HASH; code 1 gives 1523 and code 43 gives 53 before the XOR. The
			// polynomial is symmetric about 39.5, so codes 36/43, 37/42, 38/41 and 39/40 share a
			// hash code. Equals still tells them apart. All values stay far from int overflow.
			RNDRAUX0162 = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			return RNDRAUX0162;
		}


		/// <summary>
		/// The copy keeps the source's variant. It equals the shared instance through eq and
		/// Equals, but it is a different reference, so == against a create method's result is
		/// false.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			// The object handed back is the one from base.MemberwiseClone on the next lines.
			com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
			object RNDRAUX0163;
			RNDRAUX0163 = base.MemberwiseClone();
			return RNDRAUX0163;
		}

		/// <summary>
		/// Runs once, before any create method or constant is used. Each call here fixes the code
		/// that its is-method tests. Changing a number means changing that is-method too, and it
		/// also changes the kind's hash code.
		/// </summary>
		static ExprParseErrorType()
		{
			CONST_UNKNOWNDATEPART = new ExprParseErrorType(0);
			CONST_EMPTYVARREF = new ExprParseErrorType(1);
			CONST_EMPTYEXPRREF = new ExprParseErrorType(2);
			CONST_UNKNOWNFUNCTION = new ExprParseErrorType(3);
			CONST_UNKNOWNLOCALREF = new ExprParseErrorType(4);
			CONST_UNKNOWNFOLIOKIND = new ExprParseErrorType(5);
			CONST_EXPECTNOPARAMS = new ExprParseErrorType(6);
			CONST_EXPECTEXACT1PAR = new ExprParseErrorType(7);
			CONST_EXPECTEXACT2PARS = new ExprParseErrorType(8);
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
			CONST_UNEXPECTEDEND = new ExprParseErrorType(31);
			CONST_OPERLOSTARGS = new ExprParseErrorType(32);
			CONST_EXPRBADNUMBEROFELEM = new ExprParseErrorType(33);
			CONST_EXPECTRPAR = new ExprParseErrorType(34);
			CONST_EXPECTLPAR = new ExprParseErrorType(35);
			CONST_EXPECTVARREF = new ExprParseErrorType(36);
			CONST_EXPECTLPARORCOLON = new ExprParseErrorType(37);
			CONST_EXPECTCOMMA = new ExprParseErrorType(38);
			CONST_EXPECTRPARORCOMMA = new ExprParseErrorType(39);
			CONST_EXPECTEND = new ExprParseErrorType(40);
			CONST_EXPECTBEGEXPR = new ExprParseErrorType(41);
			CONST_EXPECTOPER = new ExprParseErrorType(42);
			CONST_UNKNOWNFORMAT = new ExprParseErrorType(43);
		}
	}
}
