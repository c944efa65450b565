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
    ExprCorrectOption returnValue533;
    if (exprOpt.isOk()) {
      ExprCorrectOption option_149 = ExprCorrectOption.createOk();
      returnValue533 = option_149;

    } else if (exprOpt.isError()) {
      elmevio.manip.intf.types.ExprErrorDescr descr = exprOpt.asError();
      ExprErrorType type = repackType(descr.getErrType());
      Int32 ix = descr.getIx();
      String expr = descr.getExpr();
      ExprErrorDescr descr_17 = ExprErrorDescr.create(expr, ix, type);
      ExprCorrectOption returnValue530;
      ExprCorrectOption option_150 = ExprCorrectOption.createError(descr_17);
      returnValue530 = option_150;
      returnValue533 = returnValue530;

    } else {
      throw Err.errM(exprOpt);
    }
    return returnValue533;
  }

  /// <summary>
  /// Maps each error category one to one. An unlisted category throws, so a category added in the
  /// editing layer must be added here as well.
  /// </summary>
  private static ExprErrorType repackType(elmevio.manip.intf.types.ExprErrorType errType) {
    if (errType.isInternalError()) {
      ExprErrorType type_18 = ExprErrorType.createInternalError();
      return type_18;
    } else if (errType.isSyntaxError()) {
      ExprErrorType type_19 = ExprErrorType.createSyntaxError(repackSyntaxError(errType.asSyntaxError()));
      return type_19;
    } else if (errType.isParseError()) {
      ExprErrorType type_20 = ExprErrorType.createParseError(repackParseError(errType.asParseError()));
      return type_20;
    }
    throw Err.errM(errType);
  }

  /// <summary>
  /// Syntax error kinds map one to one by name. An unlisted kind throws.
  /// </summary>
  private static ExprSyntaxErrorType repackSyntaxError(elmevio.manip.intf.types.ExprSyntaxErrorType type) {
    if (type.isIncorrectChar()) {
      ExprSyntaxErrorType type_21 = ExprSyntaxErrorType.createIncorrectChar();
      return type_21;
    } else if (type.isIncorrectEscape()) {
      ExprSyntaxErrorType type_22 = ExprSyntaxErrorType.createIncorrectEscape();
      return type_22;
    } else if (type.isUnexpectedEnd()) {
      ExprSyntaxErrorType type_23 = ExprSyntaxErrorType.createUnexpectedEnd();
      return type_23;
    } else if (type.isBadVarRef()) {
      ExprSyntaxErrorType type_24 = ExprSyntaxErrorType.createBadVarRef();
      return type_24;
    } else if (type.isExprRefCycle()) {
      ExprSyntaxErrorType type_25 = ExprSyntaxErrorType.createExprRefCycle();
      return type_25;
    } else if (type.isIncorrectDate()) {
      ExprSyntaxErrorType type_26 = ExprSyntaxErrorType.createIncorrectDate();
      return type_26;
    }
    throw Err.errM(type);
  }

  /// <summary>
  /// Parse error kinds map one to one by name. Each one is listed explicitly, so an unmapped kind
  /// throws rather than being turned into a different kind.
  /// </summary>
  private static ExprParseErrorType repackParseError(elmevio.manip.intf.types.ExprParseErrorType type) {
    if (type.isUnknownDatePart()) {
      ExprParseErrorType type_27 = ExprParseErrorType.createUnknownDatePart();
      return type_27;
    } else if (type.isEmptyVarRef()) {
      ExprParseErrorType type_28 = ExprParseErrorType.createEmptyVarRef();
      return type_28;
    } else if (type.isEmptyExprRef()) {
      ExprParseErrorType type_29 = ExprParseErrorType.createEmptyExprRef();
      return type_29;
    } else if (type.isUnknownFunction()) {
      ExprParseErrorType type_30 = ExprParseErrorType.createUnknownFunction();
      return type_30;
    } else if (type.isUnknownLocalRef()) {
      ExprParseErrorType type_31 = ExprParseErrorType.createUnknownLocalRef();
      return type_31;
    } else if (type.isUnknownFolioKind()) {
      ExprParseErrorType type_32 = ExprParseErrorType.createUnknownFolioKind();
      return type_32;
    } else if (type.isExpectExact1Par()) {
      ExprParseErrorType type_33 = ExprParseErrorType.createExpectExact1Par();
      return type_33;
    } else if (type.isExpectExact2Pars()) {
      ExprParseErrorType type_34 = ExprParseErrorType.createExpectExact2Pars();
      return type_34;
    } else if (type.isExpectExact1Or2Pars()) {
      ExprParseErrorType type_35 = ExprParseErrorType.createExpectExact1Or2Pars();
      return type_35;
    } else if (type.isExpectExact3Pars()) {
      ExprParseErrorType type_36 = ExprParseErrorType.createExpectExact3Pars();
      return type_36;
    } else if (type.isExpectExact4Pars()) {
      ExprParseErrorType type_37 = ExprParseErrorType.createExpectExact4Pars();
      return type_37;
    } else if (type.isExpectLeast1Par()) {
      ExprParseErrorType type_38 = ExprParseErrorType.createExpectLeast1Par();
      return type_38;
    } else if (type.isExpectLeast2Pars()) {
      ExprParseErrorType type_39 = ExprParseErrorType.createExpectLeast2Pars();
      return type_39;
    } else if (type.isExpectConst1Par()) {
      ExprParseErrorType type_40 = ExprParseErrorType.createExpectConst1Par();
      return type_40;
    } else if (type.isExpectConst2Par()) {
      ExprParseErrorType type_41 = ExprParseErrorType.createExpectConst2Par();
      return type_41;
    } else if (type.isExpectConst3Par()) {
      ExprParseErrorType type_42 = ExprParseErrorType.createExpectConst3Par();
      return type_42;
    } else if (type.isExpectConst4Par()) {
      ExprParseErrorType type_43 = ExprParseErrorType.createExpectConst4Par();
      return type_43;
    } else if (type.isExpectConst5Par()) {
      ExprParseErrorType type_44 = ExprParseErrorType.createExpectConst5Par();
      return type_44;
    } else if (type.isExpectParams()) {
      ExprParseErrorType type_45 = ExprParseErrorType.createExpectParams();
      return type_45;
    } else if (type.isExpectDomainExpr()) {
      ExprParseErrorType type_46 = ExprParseErrorType.createExpectDomainExpr();
      return type_46;
    } else if (type.isNotExpectDomainExpr()) {
      ExprParseErrorType type_47 = ExprParseErrorType.createNotExpectDomainExpr();
      return type_47;
    } else if (type.isUnknownLang()) {
      ExprParseErrorType type_48 = ExprParseErrorType.createUnknownLang();
      return type_48;
    } else if (type.isErrorInExprRef()) {
      ExprParseErrorType type_49 = ExprParseErrorType.createErrorInExprRef();
      return type_49;
    } else if (type.isExpectEnvRef()) {
      ExprParseErrorType type_50 = ExprParseErrorType.createExpectEnvRef();
      return type_50;
    } else if (type.isExpectLocal()) {
      ExprParseErrorType type_51 = ExprParseErrorType.createExpectLocal();
      return type_51;
    } else if (type.isExpectString()) {
      ExprParseErrorType type_52 = ExprParseErrorType.createExpectString();
      return type_52;
    } else if (type.isExpectForExpr()) {
      ExprParseErrorType type_53 = ExprParseErrorType.createExpectForExpr();
      return type_53;
    } else if (type.isExpectGroupByForExpr()) {
      ExprParseErrorType type_54 = ExprParseErrorType.createExpectGroupByForExpr();
      return type_54;
    } else if (type.isExpectGroupItem()) {
      ExprParseErrorType type_55 = ExprParseErrorType.createExpectGroupItem();
      return type_55;
    } else if (type.isExpectTableName()) {
      ExprParseErrorType type_56 = ExprParseErrorType.createExpectTableName();
      return type_56;
    } else if (type.isUnexpectedEnd()) {
      ExprParseErrorType type_57 = ExprParseErrorType.createUnexpectedEnd();
      return type_57;
    } else if (type.isOperLostArgs()) {
      ExprParseErrorType type_58 = ExprParseErrorType.createOperLostArgs();
      return type_58;
    } else if (type.isExprBadNumberOfElem()) {
      ExprParseErrorType type_59 = ExprParseErrorType.createExprBadNumberOfElem();
      return type_59;
    } else if (type.isExpectRPar()) {
      ExprParseErrorType type_60 = ExprParseErrorType.createExpectRPar();
      return type_60;
    } else if (type.isExpectLPar()) {
      ExprParseErrorType type_61 = ExprParseErrorType.createExpectLPar();
      return type_61;
    } else if (type.isExpectVarRef()) {
      ExprParseErrorType type_62 = ExprParseErrorType.createExpectVarRef();
      return type_62;
    } else if (type.isExpectLParOrColon()) {
      ExprParseErrorType type_63 = ExprParseErrorType.createExpectLParOrColon();
      return type_63;
    } else if (type.isExpectComma()) {
      ExprParseErrorType type_64 = ExprParseErrorType.createExpectComma();
      return type_64;
    } else if (type.isExpectRParOrComma()) {
      ExprParseErrorType type_65 = ExprParseErrorType.createExpectRParOrComma();
      return type_65;
    } else if (type.isExpectEnd()) {
      ExprParseErrorType type_66 = ExprParseErrorType.createExpectEnd();
      return type_66;
    } else if (type.isExpectBegExpr()) {
      ExprParseErrorType type_67 = ExprParseErrorType.createExpectBegExpr();
      return type_67;
    } else if (type.isExpectOper()) {
      ExprParseErrorType type_68 = ExprParseErrorType.createExpectOper();
      return type_68;
    } else if (type.isExpectNoParams()) {
      ExprParseErrorType type_69 = ExprParseErrorType.createExpectNoParams();
      return type_69;
    } else if (type.isUnknownFormat()) {
      ExprParseErrorType type_70 = ExprParseErrorType.createUnknownFormat();
      return type_70;
    }
    throw Err.errM(type);
  }
}
}
