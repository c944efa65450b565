/*
 * Holds one shared ExprErrorType value for each tokenizer and parser error kind, each built once
 * when the class is first used. Every field wraps a kind from ExprSyntaxErrorType or
 * ExprParseErrorType in the matching ExprErrorType variant, so code that raises an error can pass
 * a ready value instead of building one. The fields are static and readonly, so every caller gets
 * the same instance for a given kind. Adding a kind means adding a factory on the kind type and a
 * field here that wraps it the same way.
 */
using System;
using ExprErrorType = elmevio.manip.intf.types.ExprErrorType;
using ExprParseErrorType = elmevio.manip.intf.types.ExprParseErrorType;
using ExprSyntaxErrorType = elmevio.manip.intf.types.ExprSyntaxErrorType;

namespace elmevio.manip.impl.err
{
	/// <summary>
	/// The errors the expression tokenizer (SNTX_ERR_*) and parser (PARSE_ERR_*) report, as the
	/// ExprErrorType values that ExprErrorDescr carries; the user interface turns them into text.
	/// </summary>
	public class ErrorMessages
	{
		/// <summary>
		/// The five SNTX_ERR_ fields from here to SNTX_ERR_UNEXPECT_END are the only ones built
		/// with createSyntaxError. Every later field goes through createParseError, so the prefix
		/// of a field's name tells which ExprErrorType variant it carries.
		/// </summary>
		public static readonly ExprErrorType SNTX_ERR_BAD_VAR_REF = ExprErrorType.createSyntaxError(ExprSyntaxErrorType.createBadVarRef());
		public static readonly ExprErrorType SNTX_ERR_INCORR_CHAR = ExprErrorType.createSyntaxError(ExprSyntaxErrorType.createIncorrectChar());
		public static readonly ExprErrorType SNTX_ERR_INCORR_DATE = ExprErrorType.createSyntaxError(ExprSyntaxErrorType.createIncorrectDate());
		public static readonly ExprErrorType SNTX_ERR_INCORR_ESCAPE = ExprErrorType.createSyntaxError(ExprSyntaxErrorType.createIncorrectEscape());
		/// <summary>
		/// This value and PARSE_ERR_UNEXPECT_END further down are separate values in different
		/// variants, even though their names end alike. Use the one that matches the stage raising
		/// the error, or it will be reported as the wrong kind of error.
		/// </summary>
		public static readonly ExprErrorType SNTX_ERR_UNEXPECT_END = ExprErrorType.createSyntaxError(ExprSyntaxErrorType.createUnexpectedEnd());

		/// <summary>
		/// From here to the end of the class, each field wraps an ExprParseErrorType kind. Field
		/// names and factory names mostly match, but not always, so search by the field name when
		/// looking for where an error is raised.
		/// </summary>
		public static readonly ExprErrorType PARSE_ERR_EMPTY_VAR_REF = ExprErrorType.createParseError(ExprParseErrorType.createEmptyVarRef());
		/// <summary>
		/// The field says AT_LEAST_2_PARS but the factory is createExpectLeast2Pars; the two names
		/// refer to the same kind.
		/// </summary>
		public static readonly ExprErrorType PARSE_ERR_EXPECT_AT_LEAST_2_PARS = ExprErrorType.createParseError(ExprParseErrorType.createExpectLeast2Pars());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_BEG_EXPR = ExprErrorType.createParseError(ExprParseErrorType.createExpectBegExpr());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_COMMA = ExprErrorType.createParseError(ExprParseErrorType.createExpectComma());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_1_PAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectConst1Par());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_2_PAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectConst2Par());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_4_PAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectConst4Par());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_5_PAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectConst5Par());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_END = ExprErrorType.createParseError(ExprParseErrorType.createExpectEnd());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_ENVREF = ExprErrorType.createParseError(ExprParseErrorType.createExpectEnvRef());
		/// <summary>
		/// The field name ends in EXACT_0_PARS while its kind comes from createExpectNoParams. This
		/// is the only EXPECT_EXACT_ field whose factory does not follow the ExpectExactNPars
		/// pattern.
		/// </summary>
		public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_0_PARS = ExprErrorType.createParseError(ExprParseErrorType.createExpectNoParams());
		/// <summary>
		/// The kind for one or two parameters has its own value. It is not a combination of
		/// PARSE_ERR_EXPECT_EXACT_1_PAR and PARSE_ERR_EXPECT_EXACT_2_PARS.
		/// </summary>
		public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_1_OR_2_PAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectExact1Or2Pars());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_1_PAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectExact1Par());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_2_PARS = ExprErrorType.createParseError(ExprParseErrorType.createExpectExact2Pars());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_3_PARS = ExprErrorType.createParseError(ExprParseErrorType.createExpectExact3Pars());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_4_PARS = ExprErrorType.createParseError(ExprParseErrorType.createExpectExact4Pars());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_FOR_EXPR = ExprErrorType.createParseError(ExprParseErrorType.createExpectForExpr());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR = ExprErrorType.createParseError(ExprParseErrorType.createExpectGroupByForExpr());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_GROUP_ITEM = ExprErrorType.createParseError(ExprParseErrorType.createExpectGroupItem());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_LOCAL = ExprErrorType.createParseError(ExprParseErrorType.createExpectLocal());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_LPAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectLPar());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_OPER = ExprErrorType.createParseError(ExprParseErrorType.createExpectOper());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_PARAMS = ExprErrorType.createParseError(ExprParseErrorType.createExpectParams());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_RPAR = ExprErrorType.createParseError(ExprParseErrorType.createExpectRPar());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_RPAR_OR_COMMA = ExprErrorType.createParseError(ExprParseErrorType.createExpectRParOrComma());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_STRING = ExprErrorType.createParseError(ExprParseErrorType.createExpectString());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_TABLE_NAME = ExprErrorType.createParseError(ExprParseErrorType.createExpectTableName());
		public static readonly ExprErrorType PARSE_ERR_EXPECT_VAR_REF = ExprErrorType.createParseError(ExprParseErrorType.createExpectVarRef());
		/// <summary>
		/// The field says BAD_NUMBER_OF_SUBS while the factory is createExprBadNumberOfElem; code
		/// that raises this error refers to it by the field name.
		/// </summary>
		public static readonly ExprErrorType PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS = ExprErrorType.createParseError(ExprParseErrorType.createExprBadNumberOfElem());
		public static readonly ExprErrorType PARSE_ERR_OPER_LOST_ARGS = ExprErrorType.createParseError(ExprParseErrorType.createOperLostArgs());
		public static readonly ExprErrorType PARSE_ERR_UNEXPECT_END = ExprErrorType.createParseError(ExprParseErrorType.createUnexpectedEnd());
		/// <summary>
		/// The PARSE_ERR_UNKNOWN_ fields from here down each wrap a separate parse-error kind, one
		/// for each kind of name in the expression that was not found.
		/// </summary>
		public static readonly ExprErrorType PARSE_ERR_UNKNOWN_DATE_PART = ExprErrorType.createParseError(ExprParseErrorType.createUnknownDatePart());
		public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FOLIO_KIND = ExprErrorType.createParseError(ExprParseErrorType.createUnknownFolioKind());
		public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FORMAT = ExprErrorType.createParseError(ExprParseErrorType.createUnknownFormat());
		public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FUNCTION = ExprErrorType.createParseError(ExprParseErrorType.createUnknownFunction());
		public static readonly ExprErrorType PARSE_ERR_UNKNOWN_LANG = ExprErrorType.createParseError(ExprParseErrorType.createUnknownLang());
		public static readonly ExprErrorType PARSE_ERR_UNKNOWN_LOCAL_REF = ExprErrorType.createParseError(ExprParseErrorType.createUnknownLocalRef());
	}
}
