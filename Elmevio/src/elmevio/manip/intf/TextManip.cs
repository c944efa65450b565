/*
 * Declares caret-level text editing: inserting text, breaks, tabs, anchors, images, expressions,
 * page numbers and constant dates. It also covers the delete and backspace keys and changes to an
 * expression's text, id or format at a selection. Every editing member returns ManipResult and
 * takes the breaks and carets. Members that parse or resolve expressions also take an ERSchema,
 * and some also take UFNames.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ExprFormat = elmevio.reportschema.document.ExprFormat;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.manip.intf
{
	public interface TextManip
	{
		ManipResult insertText(
			string txt,
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult insertBr(
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult insertNbsp(
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult insertHTab(
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult insertAnchor(
			RSAnchorData anchor,
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult editAnchor(
			RSAnchorData anchor,
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		RSAnchorData tryGetCurrentAnchor(ReportSchema rs,RSCaret caret);

		ManipResult changeDefHTabSize(ReportSchema schema,Length defTabSize,
			RSLinePtrs breaks,RSDualCaretArray carets);

		ManipResult insertPageBr(
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		/// <summary>
		/// Takes the report before the style, an order the other insert members reverse.
		/// </summary>
		ManipResult insertNewLine(
			ReportSchema report,
			NewElemStyle style,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		/// <summary>
		/// The delete and backspace keys, unlike the other caret edits, also take the ERSchema.
		/// </summary>
		ManipResult pressedDelete(
			ReportSchema report,ERSchema schema,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult pressedBackspace(
			ReportSchema report,ERSchema schema,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);
		
		ExprOption getExprInfo(ERSchema schema,ReportSchema report,RSSel sel);
		ValueExprWithText tryGetValueExprWithText(ERSchema schema,ReportSchema rs,UFNames ufn,RSSel sel);

		/// <summary>
		/// The expression arrives as a string, and the ERSchema and UFNames are passed with it.
		/// </summary>
		ManipResult changeExpr(
			string expr,
			ReportSchema report,RSSel sel,
			RSLinePtrs breaks,
			RSDualCaretArray carets,
			ERSchema schema,UFNames ufn);

		/// <summary>
		/// The id parameter's name marks it as optional. The expression is a string, as in
		/// changeExpr.
		/// </summary>
		ManipResult insertExpr(
			string expr,
			string exprIdOrNull,
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets,
			ERSchema schema,UFNames ufn);

		ManipResult insertImage(
			RSImage image,
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult changeExprId(string exprId,
			ReportSchema report,RSSel sel,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult changeExprFormat(ExprFormat format,
			ReportSchema report,RSSel sel,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		/// <summary>
		/// Takes two NamesDict values, one for entity names and one for value names, and neither a
		/// selection nor a caret, so it applies to the report as a whole.
		/// </summary>
		ManipResult changeParamsNames(
			ReportSchema report,
			NamesDict entNames,NamesDict valNames,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		/// <summary>
		/// The place argument chooses between header and footer, and the FirstLastInsertPgNr
		/// argument is passed alongside it.
		/// </summary>
		ManipResult insertPageNumberParagraph(
			ERSchema schema,
			PageNumberPlace headerOrFooter,
			FirstLastInsertPgNr nr,
			NewElemStyle style,
			ReportSchema report,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets);

		ManipResult insertConstDate(
			string date,
			ReportSchema rs,
			NewElemStyle style,
			RSCaret caret,
			RSLinePtrs breaks,
			RSDualCaretArray carets,
			ERSchema schema);
	}
}
