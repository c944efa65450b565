/*
 * Turns expression-parse results and data-error values into readable message strings, using text
 * models taken from the given Dictionary. Each public entry point tests which variant the error
 * value is, in a fixed order, unwraps it with the matching as-method and picks a Dictionary text,
 * reading it through str. Where the error carries detail, that detail is either joined after the
 * text as "text: detail" by cnt, or wrapped in a ConstModel and handed to the Dictionary method as
 * a substitute. Entity, attribute and function names are first converted through UFNHelpers with
 * the caller's UFNames. A value that matches none of a chain's tests reaches a last branch that
 * throws Err.errM with that value. Apart from the static INTERNAL_ERROR field, the class keeps no
 * state.
 */
using System;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.fixer;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using elmevio.ui.lang;
using java.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.helpers
{
	public class ExprErrorHelper
	{
		/// <summary>
		/// Created once when the class is first initialized and shared by every caller that reads
		/// this field.
		/// </summary>
		public static readonly ExprErrorType INTERNAL_ERROR = ExprErrorType.createInternalError();

		/// <summary>
		/// Returns null for an ok option and the full extended description for an error option,
		/// with the ok test made first. Callers can therefore use a null result to mean there is
		/// nothing to show.
		/// </summary>
		public static string tryGetErrorDescr(ExprCorrectOption option, Dictionary dict)
		{
			string result;
			if (option.isOk())
			{
				result = null;
			}
			else
			{
				if (!option.isError())
				{
					// An option that is neither ok nor an error is treated as a broken contract
					// and raises an error rather than getting any text.
					throw Err.errM(option);
				}
				ExprErrorDescr error = option.asError();
				result = getErrorExtDescr(error, dict);
			}
			return result;
		}

		/// <summary>
		/// Builds a three-line message from the pieces below: the expression with a position
		/// marker, then "kind label index.", then the short description followed by a final period.
		/// For example, expression "a+*b" with index 2 gives "a+&lt;-&gt;*b", a newline,
		/// "&lt;kind&gt; &lt;label&gt; 2.", a newline and "&lt;description&gt;.".
		/// </summary>
		private static string getErrorExtDescr(ExprErrorDescr error, Dictionary dict)
		{
			string errorDesc = getErrorDesc(error, dict);
			string errorPoint = getErrorPoint(error);
			string errorKind = getErrorKind(error.getErrType(), dict);
			string strEventName = str(dict.getExpressionErrorPoint());
			// Each nested StringBuffer is turned into a string before the next append, so the
			// effect is one left-to-right concatenation. The index is printed as a plain number
			// after the label text.
			return new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(errorPoint).append("\n").ToString()).append(errorKind).ToString()).append(" ").ToString()).append(strEventName).ToString()).append(" ").ToString()).append(error.getIx()).ToString()).append(".\n").ToString()).append(errorDesc).ToString()).append(".")
				.ToString();
		}

		/// <summary>
		/// Picks the category label, testing internal, then syntax, then parse, the same order
		/// getErrorDesc uses. The kind line and the description line therefore always name the same
		/// category.
		/// </summary>
		private static string getErrorKind(ExprErrorType type, Dictionary dict)
		{
			string result;
			if (type.isInternalError())
			{
				result = str(dict.getExpressionErrorInternal());
			}
			else if (type.isSyntaxError())
			{
				result = str(dict.getExpressionErrorSyntatic());
			}
			else
			{
				if (!type.isParseError())
				{
					throw Err.errM(type);
				}
				result = str(dict.getExpressionErrorParse());
			}
			return result;
		}

		/// <summary>
		/// Reads a Model's value and casts it to string. The model must hold a string, because any
		/// other object makes the cast throw InvalidCastException.
		/// </summary>
		private static string str(Model strModel)
		{
			return (string)strModel.get();
		}

		/// <summary>
		/// Inserts the marker "&lt;-&gt;" into the expression at getIx. For "abc", index 0 gives
		/// "&lt;-&gt;abc", index 1 gives "a&lt;-&gt;bc" and index 3 gives "abc&lt;-&gt;". The index
		/// must lie between 0 and the expression length, or a Substring call throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private static string getErrorPoint(ExprErrorDescr error)
		{
			string text = "";
			string expr = error.getExpr();
			// Skips the prefix when the marker is at the very start, so no empty substring is
			// taken.
			if (error.getIx() > 0)
			{
				text = new StringBuffer().append(text).append(expr.Substring(0, error.getIx())).ToString();
			}
			text = new StringBuffer().append(text).append("<->").ToString();
			// Skips the suffix when the marker sits at or past the end of the expression.
			if (error.getIx() < expr.Length)
			{
				text = new StringBuffer().append(text).append(expr.Substring(error.getIx())).ToString();
			}
			return text;
		}

		/// <summary>
		/// Public shortcut that gives only the short description, without the marker line or the
		/// kind line that getErrorExtDescr adds.
		/// </summary>
		public static string getErrorDesc(ExprErrorDescr error, Dictionary dict)
		{
			return getErrorDesc(error.getErrType(), dict);
		}

		/// <summary>
		/// An internal error gets one fixed text. Syntax and parse errors are passed to their own
		/// detailed lookups, and the order of the three tests matches getErrorKind.
		/// </summary>
		public static string getErrorDesc(ExprErrorType type, Dictionary dict)
		{
			string result;
			if (type.isInternalError())
			{
				result = str(dict.getInternalError());
			}
			else if (type.isSyntaxError())
			{
				ExprSyntaxErrorType exprSyntaxErrorType = type.asSyntaxError();
				result = getSyntaxErrorDesc(exprSyntaxErrorType, dict);
			}
			else
			{
				if (!type.isParseError())
				{
					throw Err.errM(type);
				}
				ExprParseErrorType exprParseErrorType = type.asParseError();
				result = getParseErrorDesc(exprParseErrorType, dict);
			}
			return result;
		}

		/// <summary>
		/// Covers the six syntax error kinds. The date test comes last, so a type matching none of
		/// the six throws.
		/// </summary>
		private static string getSyntaxErrorDesc(ExprSyntaxErrorType type, Dictionary dict)
		{
			string result;
			if (type.isIncorrectChar())
			{
				result = str(dict.getSntxErrIncorrChar());
			}
			else if (type.isIncorrectEscape())
			{
				result = str(dict.getSntxErrIncorrEscape());
			}
			else if (type.isUnexpectedEnd())
			{
				result = str(dict.getSntxErrUnexpectEnd());
			}
			else if (type.isBadVarRef())
			{
				result = str(dict.getSntxErrBadVarRef());
			}
			else if (type.isExprRefCycle())
			{
				result = str(dict.getExprRefCycle());
			}
			else
			{
				if (!type.isIncorrectDate())
				{
					throw Err.errM(type);
				}
				result = str(dict.getSntxErrIncorrDate());
			}
			return result;
		}

		/// <summary>
		/// The first test that succeeds decides the text, so reordering branches matters only if a
		/// type could answer true to more than one test. The unexpected-end case here uses the
		/// parse-error Dictionary entry, which is separate from the syntax-error entry of the same
		/// name.
		/// </summary>
		private static string getParseErrorDesc(ExprParseErrorType type, Dictionary dict)
		{
			string result;
			if (type.isUnknownDatePart())
			{
				result = str(dict.getParseErrUnknownDatePart());
			}
			else if (type.isEmptyVarRef())
			{
				result = str(dict.getParseErrEmptyVarRef());
			}
			else if (type.isEmptyExprRef())
			{
				result = str(dict.getEmptyExprRef());
			}
			else if (type.isUnknownFunction())
			{
				result = str(dict.getParseErrUnknownFunction());
			}
			else if (type.isUnknownLocalRef())
			{
				result = str(dict.getParseErrUnknownLocalRef());
			}
			else if (type.isUnknownFolioKind())
			{
				result = str(dict.getParseErrUnknownFolioKind());
			}
			else if (type.isExpectExact1Par())
			{
				result = str(dict.getParseErrExpectExact1Par());
			}
			else if (type.isExpectExact2Pars())
			{
				result = str(dict.getParseErrExpectExact2Pars());
			}
			else if (type.isExpectExact1Or2Pars())
			{
				result = str(dict.getParseErrExpectExact1Or2Pars());
			}
			else if (type.isExpectExact3Pars())
			{
				result = str(dict.getParseErrExpectExact3Pars());
			}
			else if (type.isExpectExact4Pars())
			{
				result = str(dict.getParseErrExpectExact4Pars());
			}
			else if (type.isExpectLeast1Par())
			{
				result = str(dict.getParseErrExpectAtLeast1Par());
			}
			else if (type.isExpectLeast2Pars())
			{
				result = str(dict.getParseErrExpectAtLeast2Pars());
			}
			else if (type.isExpectConst1Par())
			{
				result = str(dict.getParseErrExpectConst1Par());
			}
			else if (type.isExpectConst2Par())
			{
				result = str(dict.getParseErrExpectConst2Par());
			}
			else if (type.isExpectConst3Par())
			{
				result = str(dict.getParseErrExpectConst3Par());
			}
			else if (type.isExpectConst4Par())
			{
				result = str(dict.getParseErrExpectConst4Par());
			}
			else if (type.isExpectConst5Par())
			{
				result = str(dict.getParseErrExpectConst5Par());
			}
			else if (type.isExpectParams())
			{
				result = str(dict.getParseErrExpectParams());
			}
			else if (type.isExpectDomainExpr())
			{
				result = str(dict.getParseErrExpectDomainExpr());
			}
			else if (type.isNotExpectDomainExpr())
			{
				result = str(dict.getParseErrNotExpectDomainExpr());
			}
			else if (type.isUnknownLang())
			{
				result = str(dict.getParseErrUnknownLang());
			}
			else if (type.isErrorInExprRef())
			{
				result = str(dict.getErrorInExprRef());
			}
			else if (type.isExpectEnvRef())
			{
				result = str(dict.getParseErrExpectEnvRef());
			}
			else if (type.isExpectLocal())
			{
				result = str(dict.getParseErrExpectLocal());
			}
			else if (type.isExpectString())
			{
				result = str(dict.getParseErrExpectString());
			}
			else if (type.isExpectForExpr())
			{
				result = str(dict.getParseErrExpectForExpr());
			}
			else if (type.isExpectGroupByForExpr())
			{
				result = str(dict.getParseErrExpectGroupByForExpr());
			}
			else if (type.isExpectGroupItem())
			{
				result = str(dict.getParseErrExpectGroupItem());
			}
			else if (type.isExpectTableName())
			{
				result = str(dict.getParseErrExpectTableName());
			}
			else if (type.isUnexpectedEnd())
			{
				result = str(dict.getParseErrUnexpectEnd());
			}
			else if (type.isOperLostArgs())
			{
				result = str(dict.getParseErrOperLostArgs());
			}
			else if (type.isExprBadNumberOfElem())
			{
				result = str(dict.getParseErrExprBadNumberOfElems());
			}
			else if (type.isExpectRPar())
			{
				result = str(dict.getParseErrExpectRpar());
			}
			else if (type.isExpectLPar())
			{
				result = str(dict.getParseErrExpectLpar());
			}
			else if (type.isExpectVarRef())
			{
				result = str(dict.getParseErrExpectVarRef());
			}
			else if (type.isExpectLParOrColon())
			{
				result = str(dict.getParseErrExpectLparOrColon());
			}
			else if (type.isExpectComma())
			{
				result = str(dict.getParseErrExpectComma());
			}
			else if (type.isExpectRParOrComma())
			{
				result = str(dict.getParseErrExpectRparOrComma());
			}
			else if (type.isExpectEnd())
			{
				result = str(dict.getParseErrExpectEnd());
			}
			else if (type.isExpectBegExpr())
			{
				result = str(dict.getParseErrExpectBegExpr());
			}
			else if (type.isExpectOper())
			{
				result = str(dict.getParseErrExpectOper());
			}
			else if (type.isExpectNoParams())
			{
				// Expecting no parameters is reported with the Dictionary's zero-parameter text.
				result = str(dict.getParseErrExpectExact0Pars());
			}
			else
			{
				if (!type.isUnknownFormat())
				{
					throw Err.errM(type);
				}
				result = str(dict.getParseErrUnknownFormat());
			}
			return result;
		}

		/// <summary>
		/// Top-level description for a data error. It checks six variants (unknown, fixer, parser,
		/// SQL, XML and local) and throws for anything else. Only the fixer and XML paths need the
		/// UFNames, because only they show entity, attribute or function names.
		/// </summary>
		public static string getDescr(DataErrorInfo dataerr, UFNames ufn, Dictionary dict)
		{
			string result;
			if (dataerr.isUnknown())
			{
				result = str(dict.getExprErrorUnknown());
			}
			else if (dataerr.isFixer())
			{
				FixerErrorInfo fixerErrorInfo = dataerr.asFixer();
				// For a fixer error, the location text becomes a prefix followed by ". ". An
				// expression location yields an empty prefix, so the result is just the fixer
				// text. A filter location gives "<filter text>. <fixer text>".
				string text = getLocation(fixerErrorInfo.getLocation(), dict);
				if (text.Length > 0)
				{
					text = new StringBuffer().append(text).append(". ").ToString();
				}
				result = new StringBuffer().append(text).append(getFixerDescr(fixerErrorInfo.getMsg(), ufn, dict)).ToString();
			}
			else if (dataerr.isParser())
			{
				// A parser data error carries no detail here and always maps to one generic text.
				result = str(dict.getParseExprError());
			}
			else if (dataerr.isSql())
			{
				SqlErrorInfo info = dataerr.asSql();
				result = getSqlDescr(info, dict);
			}
			else if (dataerr.isXml())
			{
				XmlErrorInfo info2 = dataerr.asXml();
				result = getXmlDescr(info2, ufn, dict);
			}
			else
			{
				if (!dataerr.isLocal())
				{
					throw Err.errM(dataerr);
				}
				LocalErrorInfo info3 = dataerr.asLocal();
				result = getLocalDescr(info3, dict);
			}
			return result;
		}

		/// <summary>
		/// Sort order and filter locations get a label. An expression location returns an empty
		/// string, which getDescr relies on to leave out the separator.
		/// </summary>
		private static string getLocation(FixerErrorLocation location, Dictionary dict)
		{
			string result;
			if (location.isSortOrder())
			{
				result = str(dict.getExprErrorSort());
			}
			else if (location.isFilter())
			{
				result = str(dict.getExprErrorFilter());
			}
			else
			{
				if (!location.isExpression())
				{
					throw Err.errM(location);
				}
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Sends each of the nine fixer message kinds to its own describer. UFNames is passed only
		/// to the describers that show entity, attribute or function names, and the types test is
		/// last.
		/// </summary>
		private static string getFixerDescr(QueryFixerMsg msg, UFNames ufn, Dictionary dict)
		{
			string result;
			if (msg.isParameters())
			{
				result = getParamDescr(msg.asParameters(), dict);
			}
			else if (msg.isPrivileges())
			{
				result = getPrivilegesDescr(msg.asPrivileges(), ufn, dict);
			}
			else if (msg.isFunctions())
			{
				result = getFunctionsDescr(msg.asFunctions(), dict);
			}
			else if (msg.isEntities())
			{
				result = getEntitiesDescr(msg.asEntities(), dict);
			}
			else if (msg.isRelationships())
			{
				result = getRelationshipsDescr(msg.asRelationships(), ufn, dict);
			}
			else if (msg.isAttributes())
			{
				result = getAttributesDescr(msg.asAttributes(), ufn, dict);
			}
			else if (msg.isStack())
			{
				result = getStackDescr(msg.asStack(), ufn, dict);
			}
			else if (msg.isExpressions())
			{
				result = getExpressionDescr(msg.asExpressions(), dict);
			}
			else
			{
				if (!msg.isTypes())
				{
					throw Err.errM(msg);
				}
				result = getTypeDescr(msg.asTypes(), dict);
			}
			return result;
		}

		/// <summary>
		/// The parameter name is always appended after a colon. For an unknown entity, the entity
		/// value is also wrapped as a substitute for the Dictionary text before the parameter is
		/// appended. For example, parameter "p1" gives "&lt;text&gt;: p1".
		/// </summary>
		private static string getParamDescr(ParamFixerMsg msg, Dictionary dict)
		{
			string param = msg.getParam();
			ParamFixerMsgType type = msg.getType();
			string result;
			if (type.isUnknownEntity())
			{
				Model entity = mdl(type.asUnknownEntity());
				result = str(dict.getQueryFixerParamUnknownEntity(entity));
				result = cnt(result, param);
			}
			else if (type.isUnknownValueParam())
			{
				result = cnt(str(dict.getQueryFixerParamUnknownValueParam()), param);
			}
			else
			{
				if (!type.isUnknownEntityParam())
				{
					throw Err.errM(type);
				}
				result = cnt(str(dict.getQueryFixerParamUnknownEntityParam()), param);
			}
			return result;
		}

		/// <summary>
		/// Function and entity names are turned into user-facing names through UFNames before they
		/// are shown, while a group definition name is shown as given.
		/// </summary>
		private static string getPrivilegesDescr(PrivilegesFixerMsgType type, UFNames ufn, Dictionary dict)
		{
			string result;
			if (type.isNoSQLAccess())
			{
				result = str(dict.getQueryFixerPriviNoSqlAccess());
			}
			else if (type.isNoSQLWhereAccess())
			{
				result = str(dict.getQueryFixerPriviNoSqlWhereAccess());
			}
			else if (type.isNoFuncAccess())
			{
				string funcDescr = getFuncDescr(type.asNoFuncAccess(), ufn);
				result = str(dict.getQueryFixerPriviNoFuncAccess());
				result = cnt(result, funcDescr);
			}
			else if (type.isNoEntityAccess())
			{
				string entityDescr = getEntityDescr(type.asNoEntityAccess(), ufn);
				result = str(dict.getQueryFixerPriviNoEntityAccess());
				result = cnt(result, entityDescr);
			}
			else if (type.isNoAttrAccess())
			{
				AttributeFixerMsg attributeFixerMsg = type.asNoAttrAccess();
				string entityDescr2 = getEntityDescr(attributeFixerMsg.getEntity(), ufn);
				string attrDescr = getAttrDescr(attributeFixerMsg.getEntity(), attributeFixerMsg.getAttribute(), ufn);
				// For a missing attribute privilege, the attribute's user-facing name is the text
				// substitute and the entity's user-facing name is appended after the colon.
				result = str(dict.getQueryFixerPriviNoAttrAccess(mdl(attrDescr)));
				result = cnt(result, entityDescr2);
			}
			else
			{
				if (!type.isNoGroupDefinition())
				{
					throw Err.errM(type);
				}
				string grp = type.asNoGroupDefinition();
				result = str(dict.getQueryFixerPriviNoGroupDefinition());
				result = cnt(result, grp);
			}
			return result;
		}

		/// <summary>
		/// The function name is appended exactly as carried in the message, with no UFNames lookup,
		/// unlike the privilege case for functions.
		/// </summary>
		private static string getFunctionsDescr(FunctionsFixerMsgType type, Dictionary dict)
		{
			string result;
			if (type.isNoFunction())
			{
				string item = type.asNoFunction();
				result = str(dict.getQueryFixerFunctionsNoFunction());
				result = cnt(result, item);
			}
			else
			{
				if (!type.isIncorrectNumberOfArguments())
				{
					throw Err.errM(type);
				}
				string item = type.asIncorrectNumberOfArguments();
				result = str(dict.getQueryFixerFunctionsIncorrectNumberOfArguments());
				result = cnt(result, item);
			}
			return result;
		}

		/// <summary>
		/// Missing entity and missing reference append the carried name. An expression that is not
		/// allowed as an entity has no detail, and any other kind throws.
		/// </summary>
		private static string getEntitiesDescr(EntitiesFixerMsgType type, Dictionary dict)
		{
			string result;
			if (type.isNoEntity())
			{
				string item = type.asNoEntity();
				result = str(dict.getQueryFixerEntitiesNoEntity());
				result = cnt(result, item);
			}
			else if (type.isNoReference())
			{
				string item = type.asNoReference();
				result = str(dict.getQueryFixerEntitiesNoReference());
				result = cnt(result, item);
			}
			else
			{
				if (!type.isEntityExpressionNotAllowed())
				{
					throw Err.errM(type);
				}
				// This case carries no value, so only the Dictionary text is returned.
				result = str(dict.getQueryFixerEntitiesEntityExpressionNotAllowed());
			}
			return result;
		}

		/// <summary>
		/// For an unknown relationship, the entity's user-facing name is the substitute and the raw
		/// relationship name is appended. Incorrect join column types are handed to a helper that
		/// names both columns.
		/// </summary>
		private static string getRelationshipsDescr(RelationshipsFixerMsgType type, UFNames ufn, Dictionary dict)
		{
			string result;
			if (type.isNoRelationship())
			{
				string item = type.asNoRelationship();
				result = str(dict.getQueryFixerRelationshipsNoRelationship());
				result = cnt(result, item);
			}
			else if (type.isUnkRelationship())
			{
				RelationshipFixerMsg relationshipFixerMsg = type.asUnkRelationship();
				string entityDescr = getEntityDescr(relationshipFixerMsg.getEntity(), ufn);
				string item = relationshipFixerMsg.getRelationship();
				result = str(dict.getQueryFixerRelationshipsUnkRelationsip(mdl(entityDescr)));
				result = cnt(result, item);
			}
			else if (type.isNoHierarchySupported())
			{
				string item = type.asNoHierarchySupported();
				result = str(dict.getQueryFixerRelationshipsNoHierarchySupported());
				result = cnt(result, item);
			}
			else
			{
				if (!type.isIncorrectJoinColumnsType())
				{
					throw Err.errM(type);
				}
				JoinFixerMsg msg = type.asIncorrectJoinColumnsType();
				result = getRelationshipIncorrectJoinColumnsTypeDescr(msg, ufn, dict);
			}
			return result;
		}

		/// <summary>
		/// Each join attribute is resolved against its own entity to a user-facing name. The two
		/// names are passed as substitutes in the order attr1, then attr2.
		/// </summary>
		private static string getRelationshipIncorrectJoinColumnsTypeDescr(JoinFixerMsg jfm, UFNames ufn, Dictionary dict)
		{
			AttributeFixerMsg attributeFixerMsg = jfm.getAttr1();
			string attrDescr = getAttrDescr(attributeFixerMsg.getEntity(), attributeFixerMsg.getAttribute(), ufn);
			AttributeFixerMsg attributeFixerMsg2 = jfm.getAttr2();
			string attrDescr2 = getAttrDescr(attributeFixerMsg2.getEntity(), attributeFixerMsg2.getAttribute(), ufn);
			Model[] textSubstitutes = cntMdls(mdl(attrDescr), mdl(attrDescr2));
			return str(dict.getQueryFixerRelationshipsIncorrectJoinColumnsType(textSubstitutes));
		}

		/// <summary>
		/// A missing attribute uses the entity's user-facing name as substitute and appends the raw
		/// attribute name. A missing singular link passes its item only as a substitute, with
		/// nothing appended.
		/// </summary>
		private static string getAttributesDescr(AttributesFixerMsgType type, UFNames ufn, Dictionary dict)
		{
			string result;
			if (type.isNoAttribute())
			{
				AttributeFixerMsg attributeFixerMsg = type.asNoAttribute();
				string entityDescr = getEntityDescr(attributeFixerMsg.getEntity(), ufn);
				string attribute = attributeFixerMsg.getAttribute();
				result = str(dict.getQueryFixerAttributesNoAttribute(mdl(entityDescr)));
				result = cnt(result, attribute);
			}
			else
			{
				if (!type.isNoSingularLink())
				{
					throw Err.errM(type);
				}
				string item = type.asNoSingularLink();
				result = str(dict.getQueryFixerAttributesNoSingularLink(mdl(item)));
			}
			return result;
		}

		/// <summary>
		/// Stack positions are rendered as relative paths by getRelationDescMdl, or in valueref
		/// notation by getVRDescMdl, and passed as substitutes. The missing-primary-key case passes
		/// two substitutes: the position first and the entity name second.
		/// </summary>
		private static string getStackDescr(StackFixerMsgType type, UFNames ufn, Dictionary dict)
		{
			string result;
			if (type.isPosOutsideStack())
			{
				Model relationDescMdl = getRelationDescMdl(type.asPosOutsideStack());
				result = str(dict.getQueryFixerStackPosOutsideStack(relationDescMdl));
			}
			else if (type.isPosOutsideItems())
			{
				Model relationDescMdl2 = getRelationDescMdl(type.asPosOutsideItems());
				result = str(dict.getQueryFixerStackPosOutsideItems(relationDescMdl2));
			}
			else if (type.isNoGroupAtPos())
			{
				Model relationDescMdl3 = getRelationDescMdl(type.asNoGroupAtPos());
				result = str(dict.getQueryFixerStackNoGroupAtPos(relationDescMdl3));
			}
			else if (type.isNoEntityItemAtPos())
			{
				Model relationDescMdl4 = getRelationDescMdl(type.asNoEntityItemAtPos());
				result = str(dict.getQueryFixerStackNoEntityItemAtPos(relationDescMdl4));
			}
			else if (type.isCannotParamForHierarchy())
			{
				string item = type.asCannotParamForHierarchy();
				result = str(dict.getQueryFixerStackCannotParamForHierarchy(mdl(item)));
			}
			else if (type.isNoPkEntityItemAtPos())
			{
				EntityItemPosFixerMsg entityItemPosFixerMsg = type.asNoPkEntityItemAtPos();
				string entityDescr = getEntityDescr(entityItemPosFixerMsg.getEntity(), ufn);
				Model relationDescMdl5 = getRelationDescMdl(entityItemPosFixerMsg.getPos());
				Model[] textSubstitutes = cntMdls(relationDescMdl5, mdl(entityDescr));
				result = str(dict.getQueryFixerStackNoPkEntityItemAtPos(textSubstitutes));
			}
			else if (type.isUnkEntityItemAtPos())
			{
				Model relationDescMdl6 = getRelationDescMdl(type.asUnkEntityItemAtPos());
				result = str(dict.getQueryFixerStackUnkEntityAtPos(relationDescMdl6));
			}
			else if (type.isVRNoValueItemAtPos())
			{
				Model vRDescMdl = getVRDescMdl(type.asVRNoValueItemAtPos());
				result = str(dict.getQueryFixerStackVrNoValueItemAtPos(vRDescMdl));
			}
			else if (type.isVRPosOutsideStack())
			{
				// This case carries only a stack index, so item 0 is passed, which leaves the item
				// out of the output. For example, stack 2 gives "valueref(2)".
				Model vRDescMdl2 = getVRDescMdl(type.asVRPosOutsideStack(), 0);
				result = str(dict.getQueryFixerStackVrPosOutsideStack(vRDescMdl2));
			}
			else
			{
				if (!type.isVRPosOutsideItems())
				{
					throw Err.errM(type);
				}
				Model vRDescMdl3 = getVRDescMdl(type.asVRPosOutsideItems());
				result = str(dict.getQueryFixerStackVrPosOutsideItems(vRDescMdl3));
			}
			return result;
		}

		/// <summary>
		/// Unpacks the stack and item indices from the message and renders them in valueref
		/// notation.
		/// </summary>
		private static Model getVRDescMdl(ItemPosFixerMsg msg)
		{
			return getVRDescMdl(msg.getStack(), msg.getItem());
		}

		/// <summary>
		/// Writes "valueref(stack)" and adds ", item" only for an item index above zero. For
		/// example, stack 1 with item 3 gives "valueref(1, 3)", and stack 1 with item 0 gives
		/// "valueref(1)".
		/// </summary>
		private static Model getVRDescMdl(int stackIx, int itemIx)
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("valueref(");
			stringBuffer.append(stackIx);
			if (itemIx > 0)
			{
				stringBuffer.append(", ");
				stringBuffer.append(itemIx);
			}
			stringBuffer.append(")");
			return mdl(stringBuffer.ToString());
		}

		/// <summary>
		/// Unpacks the stack and item indices from the message and renders them as a relative path.
		/// </summary>
		private static Model getRelationDescMdl(ItemPosFixerMsg msg)
		{
			return getRelationDescMdl(msg.getStack(), msg.getItem());
		}

		/// <summary>
		/// Used for positions that carry only a stack level; the item index is 0, so no item
		/// segment is written.
		/// </summary>
		private static Model getRelationDescMdl(int stackIx)
		{
			return getRelationDescMdl(stackIx, 0);
		}

		/// <summary>
		/// Starts with "./", adds one "../" per stack level and then "item/" when the item index is
		/// positive. For example, stack 2 with item 3 gives "./../../3/", and stack 0 with item 0
		/// gives "./". A zero or negative stack index adds no "../".
		/// </summary>
		private static Model getRelationDescMdl(int stackIx, int itemIx)
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("./");
			for (int i = 0; i < stackIx; i++)
			{
				stringBuffer.append("../");
			}
			if (itemIx > 0)
			{
				stringBuffer.append(new StringBuffer().append(itemIx).append("/").ToString());
			}
			return mdl(stringBuffer.ToString());
		}

		/// <summary>
		/// The reference, cyclic-reference and illegal-reference cases append their carried value.
		/// The two hierarchy cases have no detail, and any other kind throws.
		/// </summary>
		private static string getExpressionDescr(ExpressionsFixerMsgType type, Dictionary dict)
		{
			string result;
			if (type.isNoReference())
			{
				result = str(dict.getQueryFixerExpressionsNoRefrence());
				result = cnt(result, type.asNoReference());
			}
			else if (type.isNoHierarchySupported())
			{
				result = str(dict.getQueryFixerExpressionsNoHierarchySupported());
			}
			else if (type.isNoHierarchyEnv())
			{
				result = str(dict.getQueryFixerExpressionsNoHierarchyEnv());
			}
			else if (type.isCyclicReference())
			{
				result = str(dict.getQueryFixerExpressionsCyclicReference());
				result = cnt(result, type.asCyclicReference());
			}
			else
			{
				if (!type.isIllegalReference())
				{
					throw Err.errM(type);
				}
				result = str(dict.getQueryFixerExpressionsIllegalReference());
				result = cnt(result, type.asIllegalReference());
			}
			return result;
		}

		/// <summary>
		/// The types message has a single accepted variant, incorrect. Any other kind throws before
		/// a text is chosen.
		/// </summary>
		private static string getTypeDescr(TypesFixerMsgType type, Dictionary dict)
		{
			if (!type.isIncorrect())
			{
				throw Err.errM(type);
			}
			return str(dict.getQueryFixerTypesIncorrect());
		}

		/// <summary>
		/// Public so that SQL errors can be described directly. Untyped and query errors append
		/// their carried text. Both metadata-rowset cases, none and many, share one message, and
		/// the no-query-produced test is last.
		/// </summary>
		public static string getSqlDescr(SqlErrorInfo info, Dictionary dict)
		{
			string result;
			if (info.isUntyped())
			{
				result = str(dict.getSqlErrorUntyped());
				result = cnt(result, info.asUntyped());
			}
			else if (info.isSqlQueryErr())
			{
				result = str(dict.getSqlQueryError());
				result = cnt(result, info.asSqlQueryErr());
			}
			else if (info.isNoRowsetWithMetaData() || info.isManyRowsetsWithMetaData())
			{
				result = str(dict.getSqlErrorMetadataExtract());
			}
			else if (info.isDiffRowAndColSize())
			{
				result = str(dict.getSqlErrorQueryExtract());
			}
			else
			{
				if (!info.isNoSqlQueryProduced())
				{
					throw Err.errM(info);
				}
				result = str(dict.getSqlErrorNoQueryProduced());
			}
			return result;
		}

		/// <summary>
		/// Entity-related XML errors show the entity's user-facing name after the colon. Integer,
		/// decimal and unsupported-expression errors append their raw carried value, and the
		/// remaining cases use fixed text.
		/// </summary>
		private static string getXmlDescr(XmlErrorInfo info, UFNames ufn, Dictionary dict)
		{
			string result;
			if (info.isDataKindMismatch())
			{
				result = str(dict.getXmlErrorDatakindMismatch());
			}
			else if (info.isNoDataForRelationshipToEntity())
			{
				string entityDescr = getEntityDescr(info.asNoDataForRelationshipToEntity(), ufn);
				result = str(dict.getXmlErrorNoDataForRelationshipToEntity());
				result = cnt(result, entityDescr);
			}
			else if (info.isNoDataForEntity())
			{
				string entityDescr2 = getEntityDescr(info.asNoDataForEntity(), ufn);
				result = str(dict.getXmlErrorNoDataForEntity());
				result = cnt(result, entityDescr2);
			}
			else if (info.isNoDataForIter())
			{
				result = str(dict.getXmlErrorNoDataForIter());
			}
			else if (info.isIncorrectUserRelation())
			{
				result = str(dict.getXmlErrorIncorrectUserRelation());
			}
			else if (info.isIncorrectInteger())
			{
				string item = info.asIncorrectInteger();
				result = str(dict.getXmlErrorIncorrectInteger());
				result = cnt(result, item);
			}
			else if (info.isIncorrectDecimal())
			{
				string item = info.asIncorrectDecimal();
				result = str(dict.getXmlErrorIncorrectDecimal());
				result = cnt(result, item);
			}
			else if (info.isDivByZero())
			{
				result = str(dict.getXmlErrorDivByZero());
			}
			else if (info.isNoHierarchySupported())
			{
				result = str(dict.getXmlErrorNoHierarchySupported());
			}
			else if (info.isNullArgument())
			{
				result = str(dict.getXmlErrorNullArgument());
			}
			else if (info.isUserFunctionNotAllowed())
			{
				result = str(dict.getXmlErrorUserFunctionNotAllowed());
			}
			else
			{
				if (!info.isUnsupportedExpression())
				{
					throw Err.errM(info);
				}
				result = str(dict.getXmlErrorUnsupportedExpression());
				result = cnt(result, info.asUnsupportedExpression());
			}
			return result;
		}

		/// <summary>
		/// Wordy and folio number errors append their carried value. The folio placement rules use
		/// fixed text, and the number-expression rule is the last accepted case.
		/// </summary>
		private static string getLocalDescr(LocalErrorInfo info, Dictionary dict)
		{
			string result;
			if (info.isWordyValueTooBig())
			{
				string item = info.asWordyValueTooBig();
				result = str(dict.getLocalErrorWordyValueTooBig());
				result = cnt(result, item);
			}
			else if (info.isWordyExpectNumber())
			{
				string item = info.asWordyExpectNumber();
				result = str(dict.getLocalErrorWordyExpectNumber());
				result = cnt(result, item);
			}
			else if (info.isFolioExpectNumber())
			{
				string item = info.asFolioExpectNumber();
				result = str(dict.getLocalErrorFolioExpectNumber());
				result = cnt(result, item);
			}
			else if (info.isFolioOnlyInsidePageHF())
			{
				result = str(dict.getLocalErrorFolioOnlyInsidePageHF());
			}
			else if (info.isFolioBeforePageOnlyInsidePageH())
			{
				result = str(dict.getLocalErrorFolioBeforePageOnlyInsidePageH());
			}
			else
			{
				if (!info.isFolioOnlyForNumberExpr())
				{
					throw Err.errM(info);
				}
				result = str(dict.getLocalErrorFolioOnlyForNumberExpr());
			}
			return result;
		}

		/// <summary>
		/// Joins a message text and its detail with ": ". For example, cnt("A", "b") gives "A: b".
		/// </summary>
		private static string cnt(string s1, string s2)
		{
			return new StringBuffer().append(s1).append(": ").append(s2)
				.ToString();
		}

		/// <summary>
		/// Wraps a fixed string in a ConstModel so it can be passed where a Dictionary method
		/// expects a Model substitute.
		/// </summary>
		private static Model mdl(string s)
		{
			return new ConstModel(s);
		}

		/// <summary>
		/// Integer variant: the number is converted to a string with Convert.ToString before it is
		/// wrapped.
		/// </summary>
		private static Model mdl(int i)
		{
			return new ConstModel(Convert.ToString(i));
		}

		/// <summary>
		/// Thin wrapper that resolves an entity's user-facing name through UFNHelpers.
		/// </summary>
		private static string getEntityDescr(string entity, UFNames ufn)
		{
			return UFNHelpers.getEntityUFName(ufn, entity);
		}

		/// <summary>
		/// Resolves an attribute's user-facing name; the entity is needed because the attribute is
		/// looked up within it.
		/// </summary>
		private static string getAttrDescr(string entity, string attr, UFNames ufn)
		{
			return UFNHelpers.getAttrUFName(ufn, entity, attr);
		}

		/// <summary>
		/// Resolves a function's user-facing name through UFNHelpers.
		/// </summary>
		private static string getFuncDescr(string function, UFNames ufn)
		{
			return UFNHelpers.getFunctionUFName(ufn, function);
		}

		/// <summary>
		/// Builds a two-element substitute array in argument order, first then second, which is the
		/// order the Dictionary method receives them in.
		/// </summary>
		private static Model[] cntMdls(Model mdl1, Model mdl2)
		{
			return new Model[2]
			{
				mdl1,
				mdl2
			};
		}
	}
}
