/*
 * Converts an expression check result from the editing layer's types, always named with the
 * elmevio.manip.intf.types prefix, into the unqualified types of the same names. repack is the
 * only public entry: an ok result is recreated with no data, and an error result is taken apart
 * into text, index and category, then rebuilt. The category goes through repackType, which hands
 * the nested kind of a syntax or parse error to repackSyntaxError or repackParseError. No state is
 * kept between calls, and each method ends in Err.errM when no branch matches, so an unknown value
 * at any level stops the whole conversion.
 */
using System;
using elmevio;
using elmevio.odl.helpers;
using elmevio.reportschema;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types;
using elmevio.logic.impl.filter;
using elmevio.odl.intf.types.datatypes;
using ocean.common;

namespace elmevio.logic.impl.helpers {
/// <summary>
/// Converts expression error descriptions from the editing layer's types into this layer's types of
/// the same names.
/// </summary>
public class ExprErrHelper {
  /// <summary>
  /// Keeps the expression text and the error index unchanged and converts only the error type. An
  /// option that is neither ok nor error throws.
  /// </summary>
  public static ExprCorrectOption repack(elmevio.manip.intf.types.ExprCorrectOption exprOpt) {
    // Each branch either assigns result or throws, so the single return below never sees an
    // unassigned value.
    ExprCorrectOption result;
    if (exprOpt.isOk()) {
      result = ExprCorrectOption.createOk();

    } else if (exprOpt.isError()) {
      // asError is reached only after isError has returned true for the same option.
      elmevio.manip.intf.types.ExprErrorDescr descr = exprOpt.asError();
      // The category is converted before anything is built, so an unmapped category throws out of
      // repack and no half-made error option is returned.
      ExprErrorType type = repackType(descr.getErrType());
      Int32 ix = descr.getIx();
      String expr = descr.getExpr();
      // The arguments go in the order text, index, type, which differs from the order the getters
      // were read. For example, an error at index 5 in the text "a +" gives create("a +", 5,
      // converted type).
      ExprErrorDescr repackedDescr = ExprErrorDescr.create(expr, ix, type);
      result = ExprCorrectOption.createError(repackedDescr);

    } else {
      // Reached only when the option answers false to both isOk and isError.
      throw Err.errM(exprOpt);
    }
    return result;
  }

  /// <summary>
  /// Maps each error category one to one. An unlisted category throws, so a category added in the
  /// editing layer must be added here as well.
  /// </summary>
  private static ExprErrorType repackType(elmevio.manip.intf.types.ExprErrorType errType) {
    // An internal error carries no nested kind and maps with no argument, while syntax and parse
    // errors carry a nested kind that is converted by its own helper before the outer category is
    // created.
    if (errType.isInternalError()) {
      return ExprErrorType.createInternalError();
    } else if (errType.isSyntaxError()) {
      return ExprErrorType.createSyntaxError(repackSyntaxError(errType.asSyntaxError()));
    } else if (errType.isParseError()) {
      return ExprErrorType.createParseError(repackParseError(errType.asParseError()));
    }
    // Reached only when none of the three categories matched.
    throw Err.errM(errType);
  }

  /// <summary>
  /// Syntax error kinds map one to one by name. An unlisted kind throws.
  /// </summary>
  private static ExprSyntaxErrorType repackSyntaxError(elmevio.manip.intf.types.ExprSyntaxErrorType type) {
    // Every branch pairs an isX check with the createX of the same name, so the kind is never
    // changed on the way across.
    if (type.isIncorrectChar()) {
      return ExprSyntaxErrorType.createIncorrectChar();
    } else if (type.isIncorrectEscape()) {
      return ExprSyntaxErrorType.createIncorrectEscape();
    } else if (type.isUnexpectedEnd()) {
      // This is the syntax-error form of unexpected end. The parse-error form is handled
      // separately in repackParseError, so neither category turns into the other.
      return ExprSyntaxErrorType.createUnexpectedEnd();
    } else if (type.isBadVarRef()) {
      return ExprSyntaxErrorType.createBadVarRef();
    } else if (type.isExprRefCycle()) {
      return ExprSyntaxErrorType.createExprRefCycle();
    } else if (type.isIncorrectDate()) {
      return ExprSyntaxErrorType.createIncorrectDate();
    }
    throw Err.errM(type);
  }

  /// <summary>
  /// Parse error kinds map one to one by name. Each one is listed explicitly, so an unmapped kind
  /// throws rather than being turned into a different kind.
  /// </summary>
  private static ExprParseErrorType repackParseError(elmevio.manip.intf.types.ExprParseErrorType type) {
    // Each check is a separate kind even where the names overlap. For example, ExpectExact1Or2Pars
    // maps to createExpectExact1Or2Pars and never to the one-parameter or two-parameter kinds.
    if (type.isUnknownDatePart()) {
      return ExprParseErrorType.createUnknownDatePart();
    } else if (type.isEmptyVarRef()) {
      return ExprParseErrorType.createEmptyVarRef();
    } else if (type.isEmptyExprRef()) {
      return ExprParseErrorType.createEmptyExprRef();
    } else if (type.isUnknownFunction()) {
      return ExprParseErrorType.createUnknownFunction();
    } else if (type.isUnknownLocalRef()) {
      return ExprParseErrorType.createUnknownLocalRef();
    } else if (type.isUnknownFolioKind()) {
      return ExprParseErrorType.createUnknownFolioKind();
    } else if (type.isExpectExact1Par()) {
      return ExprParseErrorType.createExpectExact1Par();
    } else if (type.isExpectExact2Pars()) {
      return ExprParseErrorType.createExpectExact2Pars();
    } else if (type.isExpectExact1Or2Pars()) {
      return ExprParseErrorType.createExpectExact1Or2Pars();
    } else if (type.isExpectExact3Pars()) {
      return ExprParseErrorType.createExpectExact3Pars();
    } else if (type.isExpectExact4Pars()) {
      return ExprParseErrorType.createExpectExact4Pars();
    } else if (type.isExpectLeast1Par()) {
      return ExprParseErrorType.createExpectLeast1Par();
    } else if (type.isExpectLeast2Pars()) {
      return ExprParseErrorType.createExpectLeast2Pars();
    } else if (type.isExpectConst1Par()) {
      // The constant-parameter kinds map by their count, so ExpectConst3Par gives
      // createExpectConst3Par.
      return ExprParseErrorType.createExpectConst1Par();
    } else if (type.isExpectConst2Par()) {
      return ExprParseErrorType.createExpectConst2Par();
    } else if (type.isExpectConst3Par()) {
      return ExprParseErrorType.createExpectConst3Par();
    } else if (type.isExpectConst4Par()) {
      return ExprParseErrorType.createExpectConst4Par();
    } else if (type.isExpectConst5Par()) {
      return ExprParseErrorType.createExpectConst5Par();
    } else if (type.isExpectParams()) {
      return ExprParseErrorType.createExpectParams();
    } else if (type.isExpectDomainExpr()) {
      return ExprParseErrorType.createExpectDomainExpr();
    } else if (type.isNotExpectDomainExpr()) {
      return ExprParseErrorType.createNotExpectDomainExpr();
    } else if (type.isUnknownLang()) {
      return ExprParseErrorType.createUnknownLang();
    } else if (type.isErrorInExprRef()) {
      return ExprParseErrorType.createErrorInExprRef();
    } else if (type.isExpectEnvRef()) {
      return ExprParseErrorType.createExpectEnvRef();
    } else if (type.isExpectLocal()) {
      return ExprParseErrorType.createExpectLocal();
    } else if (type.isExpectString()) {
      return ExprParseErrorType.createExpectString();
    } else if (type.isExpectForExpr()) {
      return ExprParseErrorType.createExpectForExpr();
    } else if (type.isExpectGroupByForExpr()) {
      return ExprParseErrorType.createExpectGroupByForExpr();
    } else if (type.isExpectGroupItem()) {
      return ExprParseErrorType.createExpectGroupItem();
    } else if (type.isExpectTableName()) {
      return ExprParseErrorType.createExpectTableName();
    } else if (type.isUnexpectedEnd()) {
      // This is the parse-error form of unexpected end, which stays apart from the syntax-error
      // kind with the same name.
      return ExprParseErrorType.createUnexpectedEnd();
    } else if (type.isOperLostArgs()) {
      return ExprParseErrorType.createOperLostArgs();
    } else if (type.isExprBadNumberOfElem()) {
      return ExprParseErrorType.createExprBadNumberOfElem();
    } else if (type.isExpectRPar()) {
      return ExprParseErrorType.createExpectRPar();
    } else if (type.isExpectLPar()) {
      return ExprParseErrorType.createExpectLPar();
    } else if (type.isExpectVarRef()) {
      return ExprParseErrorType.createExpectVarRef();
    } else if (type.isExpectLParOrColon()) {
      return ExprParseErrorType.createExpectLParOrColon();
    } else if (type.isExpectComma()) {
      return ExprParseErrorType.createExpectComma();
    } else if (type.isExpectRParOrComma()) {
      return ExprParseErrorType.createExpectRParOrComma();
    } else if (type.isExpectEnd()) {
      return ExprParseErrorType.createExpectEnd();
    } else if (type.isExpectBegExpr()) {
      return ExprParseErrorType.createExpectBegExpr();
    } else if (type.isExpectOper()) {
      return ExprParseErrorType.createExpectOper();
    } else if (type.isExpectNoParams()) {
      return ExprParseErrorType.createExpectNoParams();
    } else if (type.isUnknownFormat()) {
      return ExprParseErrorType.createUnknownFormat();
    }
    // Reached only when the kind matched none of the listed parse error kinds.
    throw Err.errM(type);
  }
}
}
