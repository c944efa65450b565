/*
 * Converts an expression option from manipulation info into an ExprInfoOption, pretty-printing the
 * expression within its environments and attaching an optional error kind.
 */
using ocean.common;

using elmevio.manip.intf.types;
using elmevio.logic.reportinfo;

using elmevio.reportschema.document;
using elmevio.ufn.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

using elmevio.logic.intf.types;

namespace elmevio.logic.impl  
{ 
	public class ExprOptionConverter 
	{ 
		public static ExprInfoOption convertToExprInfoOption(ExprOption exprOpt, ManipInfo manip, ERSchema erSchema, UFNames ufNames, ExprErrorKind errorOrNull) 
		{ 
			// No expression gives None unless an error is given, in which case the info has empty
			// strings. An Expr with an id uses its id and prints its kind with both env and folio
			// env extended by the expressions. A base reference uses its identifier and prints its
			// query iterator. Other shapes throw Err.err.
			return exprOpt.isNone() ? ( errorOrNull == null ) ? ExprInfoOption.createNone() : ExprInfoOption.mkExprInfo("", "", errorOrNull, null) : exprOpt.isExpr() ? exprOpt.asExpr().getExpr().isExpr() ? exprOpt.asExpr().getExpr().asExpr().getExpr().isExprWithId() ? ExprInfoOption.createExprInfo(ExprInfo.create(exprOpt.asExpr().getExpr().asExpr().getExpr().asExprWithId().getId(), manip.prettyPrintExpr(exprOpt.asExpr().getExpr().asExpr().getExpr().asExprWithId().getExpr(), ExtendedEnv.create(exprOpt.asExpr().getEnv(), exprOpt.asExpr().getExprs()), ExtendedEnv.create(exprOpt.asExpr().getFolioEnv(), exprOpt.asExpr().getExprs()), ufNames, erSchema), errorOrNull, exprOpt.asExpr().getExpr().asExpr())) : throw Err.err() : exprOpt.asExpr().getExpr().isBaseRef() ? ExprInfoOption.createExprInfo(ExprInfo.create(exprOpt.asExpr().getExpr().asBaseRef().getIdent(), manip.prettyPrintForExpr(exprOpt.asExpr().getExpr().asBaseRef().getQuery().getExpr().getIter(), ExtendedEnv.create(exprOpt.asExpr().getEnv(), exprOpt.asExpr().getExprs()), ufNames, erSchema), errorOrNull, null)) : throw Err.err() : throw Err.err(); 
		} 
	} // __CLASS__ ExprOptionConverter 
} // ns 
