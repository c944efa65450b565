/*
 * Implements the TextManip operations for editing text in a report schema by checking inputs and
 * delegating the work to TextElemsManip for inserts and to TextChangesManip for deletes and
 * expression changes. Each editing method follows the same pipeline. The report, its line breaks
 * and the caret or selection go through Validator.validate. The manipulator then builds a raw
 * result, ResultConverter.convert maps it against the given breaks and dual carets, and that
 * converted result is validated again before it is returned. The read-only queries skip
 * conversion, and tryGetValueExprWithText builds on getExprInfo to recover and pretty-print the
 * global expression under a selection.
 */
using System;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ExprFormat = elmevio.reportschema.document.ExprFormat;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.manip.impl.complex;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.types;
using elmevio.manip.impl.validator;
using elmevio.manip.impl.common;
namespace elmevio.manip.impl
{
    /// <summary>
    /// Declares no fields, so every call gets all of its state through its arguments and one
    /// instance can serve any number of calls.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/intf/TextManip;")]
	public class TextManipImpl
		: TextManip
	{
		virtual public ManipResult insertText(System.String txt, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			// The return value of this first validation is discarded, since only the inputs are
			// checked here, before anything is inserted. The outer Validator.validate on the next
			// line wraps the converted result, so checking happens on both sides of the edit.
			Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertText(txt, style, report, caret), breaks, carets));
		}

		virtual public ManipResult insertBr(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			ManipResult res = Validator.validate(ResultConverter.convert(TextElemsManip.insertBr(style, report, caret), breaks, carets));
			return res;
		}

		virtual public ManipResult insertPageBr(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			ManipResult res = Validator.validate(ResultConverter.convert(TextElemsManip.insertPageBr(style, report, caret), breaks, carets));
			return res;
		}

		virtual public ManipResult insertNewLine(ReportSchema report, NewElemStyle style, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			ManipResult res = Validator.validate(ResultConverter.convert(TextElemsManip.insertNewLine(style, report, caret), breaks, carets));
			return res;
		}

		virtual public ManipResult insertAnchor(RSAnchorData anchor, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			ManipResult res = Validator.validate(ResultConverter.convert(TextElemsManip.insertAnchor(anchor, style, report, caret), breaks, carets));
			return res;
		}

		virtual public ManipResult editAnchor(RSAnchorData anchor, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			ManipResult res = Validator.validate(ResultConverter.convert(TextElemsManip.editAnchor(anchor, style, report, caret), breaks, carets));
			return res;
		}

		virtual public RSAnchorData tryGetCurrentAnchor(ReportSchema rs, RSCaret caret)
		{
			// No validation or conversion runs here; the value from
			// TextElemsManip.tryGetCurrentAnchor is returned as it is.
			return TextElemsManip.tryGetCurrentAnchor(rs, caret);
		}

		virtual public ManipResult pressedDelete(ReportSchema report, ERSchema schema, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			// Delete and backspace are handled by TextChangesManip rather than TextElemsManip and
			// receive the ERSchema as well as the report and caret.
			ManipResult res = Validator.validate(ResultConverter.convert(TextChangesManip.processDelete(report, schema, caret), breaks, carets));
			return res;
		}

		virtual public ManipResult pressedBackspace(ReportSchema report, ERSchema schema, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			ManipResult res = Validator.validate(ResultConverter.convert(TextChangesManip.processBackspace(report, schema, caret), breaks, carets));
			return res;
		}

		virtual public ManipResult insertNbsp(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertNbsp(style, report, caret), breaks, carets));
		}

		virtual public ManipResult insertHTab(NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertHTab(style, report, caret), breaks, carets));
		}

		virtual public ManipResult changeDefHTabSize(ReportSchema report, elmevio.reportschema.@base.Length defTabSize, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			// The default tab size is not tied to a position, so only the report and breaks are
			// validated and no caret is passed on. The carets are still needed to convert the
			// result.
			Validator.validate(report, breaks);
			return Validator.validate(ResultConverter.convert(TextElemsManip.changeDefHTabSize(report, defTabSize), breaks, carets));
		}

		virtual public ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSSel sel)
		{
            // Only the report and selection are validated here, because this query takes no break
            // list; the expression info goes back unconverted.
            Validator.validate(report, sel);
			return TextChangesManip.getExprInfo(schema, report, sel);
		}

		virtual public ManipResult changeExpr(System.String expr, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn)
		{
            // Expression edits work on a selection rather than a caret, so the selection is what
            // gets validated with the report and breaks.
            Validator.validate(report, breaks, sel);
			return Validator.validate(ResultConverter.convert(TextChangesManip.changeExpr(schema, expr, report, sel, ufn), breaks, carets));
		}

		virtual public ManipResult changeExprId(System.String exprId, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
		{
            Validator.validate(report, breaks, sel);
			return Validator.validate(ResultConverter.convert(TextChangesManip.changeExprId(exprId, report, sel), breaks, carets));
		}

		virtual public ManipResult insertExpr(System.String expr, System.String exprIdOrNull, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn)
		{
            Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertExpr(schema, expr, exprIdOrNull, style, report, caret, ufn), breaks, carets));
		}

		virtual public ManipResult changeExprFormat(ExprFormat format, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
		{
            Validator.validate(report, breaks, sel);
			return Validator.validate(ResultConverter.convert(TextChangesManip.changeExprFormat(format, report, sel), breaks, carets));
		}

		virtual public ManipResult changeParamsNames(ReportSchema report, NamesDict entNames, NamesDict valNames, RSLinePtrs breaks, RSDualCaretArray carets)
		{
            // Only the report is validated because renaming parameters involves no caret or
            // selection, yet breaks and carets are still used by ResultConverter.
            Validator.validate(report);
			return Validator.validate(ResultConverter.convert(TextChangesManip.changeParamsNames(report, entNames, valNames), breaks, carets));
		}

		virtual public ManipResult insertImage(RSImage image, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertImage(image, style, report, caret), breaks, carets));
		}

		/// <summary>
		/// Picks the content pointer by selection kind: a caret gives its prefix, a normal
		/// selection its context, and grid, table and iteration selections the content of their own
		/// pointer. Any other kind throws inconsistentSchema.
		/// </summary>
		private static RSReportContPtr getContentPtr(RSSel sel)
		{
			RSReportContPtr ptr;
			if (sel.isCaret())
				ptr = sel.asCaret().getPrefix();
			else if (sel.isNormal())
				ptr = sel.asNormal().getContext();
			else if (sel.isGrid())
				ptr = sel.asGrid().getGridPtr().getContent();
			else if (sel.isTable())
				ptr = sel.asTable().getTablePtr().getContent();
			else if (sel.isIter())
				ptr = sel.asIter().getIterPtr().getContent();
			else
				throw ManipErrors.inconsistentSchema();
			return ptr;
		}

        /// <summary>
        /// Returns the value expression plus its query environment only when the selection holds a
        /// global expression, either directly or wrapped in ExprWithId. None, local, error and
        /// base-reference cases give null, and any unknown variant throws inconsistentSchema. For
        /// example, a selected global expression yields its query's expression paired with the
        /// environment that getExprInfo reported.
        /// </summary>
        private ValueExprWithEnv tryGetValueExprWithoutText(ERSchema schema, ReportSchema rs, RSSel sel)
        {
            ExprOption exprInfo = getExprInfo(schema, rs, sel);
            ValueExprWithEnv valueExprWithEnv;

            if (exprInfo.isNone())
            {
                valueExprWithEnv = null;
            }
			else if (exprInfo.isExpr())
            {
                QueryEnv genEnv = exprInfo.asExpr().getEnv();
                ExprHolder matreshka = exprInfo.asExpr().getExpr();

                if (matreshka.isExpr())
                {
                    Expr expr = matreshka.asExpr().getExpr();

                    if (expr.isGlobal())
                    {
                        // For a bare global expression the value expression comes from its query,
                        // and the environment is the one from the expression info rather than one
                        // derived from the query.
                        valueExprWithEnv = ValueExprWithEnv.create(expr.asGlobal().getQuery().getExpr(), genEnv);
                    }
					else if (expr.isLocal())
                    {
                        valueExprWithEnv = null;
                    }
					else if (expr.isError())
                    {
                        valueExprWithEnv = null;
                    }
					else if (expr.isExprWithId())
                    {
                        ExprWithId expr1 = expr.asExprWithId();
                        ExprKind exprKind = expr1.getExpr();

                        // Inside ExprWithId the global kind holds the value expression directly,
                        // so no query step is needed here.
                        if (exprKind.isGlobal())
                        {
                            valueExprWithEnv = ValueExprWithEnv.create(exprKind.asGlobal().getExpr(), genEnv);
                        }
						else if (exprKind.isLocal())
                        {
                            valueExprWithEnv = null;
                        }
						else if (exprKind.isError())
                        {
                            valueExprWithEnv = null;
                        }
						else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
					else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
				else if (matreshka.isBaseRef())
                {
                    // A base reference has no value expression of its own to return.
                    valueExprWithEnv = null;
                }
				else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
			else
            {
                // An expression option that is neither none nor an expression means the schema is
                // in an unexpected state.
                throw ManipErrors.inconsistentSchema();
            }
            return valueExprWithEnv;
        }

		virtual public ValueExprWithText tryGetValueExprWithText(ERSchema schema, ReportSchema rs, UFNames ufNames, RSSel sel)
		{
			ValueExprWithEnv valueExprWithEnv = this.tryGetValueExprWithoutText(schema, rs, sel);
			ValueExprWithText result;

			// Null passes straight through, so callers get null for every case where
			// tryGetValueExprWithoutText found no global expression.
			if (valueExprWithEnv == null)
				result = null;
			else
			{
				ValueExprWithText queryValueExpr = valueExprWithEnv.getExpr();
				// The query environment is converted to a DataEnv, and the expression dictionary
				// is extracted from the report and schema, because PrettyExprWriter needs both
				// along with the user function names to print the expression.
				DataEnv dataEnv = ExprParserHelpers.convert(valueExprWithEnv.getEnv());
				NewExprDict dict = ExpressionExtractor.extract(rs, schema);
				System.String s = PrettyExprWriter.print(queryValueExpr.getExpr(), ufNames, schema, dataEnv, dict);
				// The object returned by setText is the one kept, so the printed text reaches the
				// caller even if setText builds a new value.
				queryValueExpr = queryValueExpr.setText(s);
				result = queryValueExpr;
			}
			return result;
		}

		virtual public ManipResult insertPageNumberParagraph(ERSchema schema, PageNumberPlace headerOrFooter, FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertPageNumberParagraph(schema, headerOrFooter, firstLastPgNr, style, report), breaks, carets));
		}

		virtual public ManipResult insertConstDate(System.String date, ReportSchema report, NewElemStyle style, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema)
		{
			Validator.validate(report, breaks, caret);
			return Validator.validate(ResultConverter.convert(TextElemsManip.insertConstDate(date, style, report, caret, schema), breaks, carets));
		}

		/// <summary>
		/// Hides the base method with new virtual. It first passes this instance to
		/// ObjectImpl.clone, ignoring what that returns, then returns the shallow copy from
		/// base.MemberwiseClone.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object cloneResult = base.MemberwiseClone();
			return cloneResult;
		}
		/// <summary>
		/// The string comes from ObjectImpl.jloToString rather than from any field of this class.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227073)]public override System.String ToString()
		{
			System.String toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return toStringResult;
		}
	}
}
