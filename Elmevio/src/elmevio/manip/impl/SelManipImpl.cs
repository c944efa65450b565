/*
 * Carries out selection-based report operations by passing each one to a helper class, and keeps
 * no fields of its own, so any state is shared only through the report, schema and selection
 * objects that are passed in. Editing operations all follow one order. They validate the report,
 * the line breaks and (where present) the selection, then run the edit. ResultConverter turns the
 * edit's outcome, together with the breaks and carets, into a ManipResult, which is validated
 * again before it is returned. Query methods validate the report and selection, then return the
 * helper's answer, and a few skip validation entirely.
 */
using vjo = com.ms.vjsharp.lang;
using vjc = com.ms.vjsharp.cor;

using elmevio.manip.impl.complex;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.simple;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.validator;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.manip.impl
{
[vjc.JavaInterfaces("1;elmevio/manip/intf/SelManip;")]
public class SelManipImpl : SelManip
{
	/// <summary>
	/// Copies by calling the cut routine with false and true in the places that cut() fills from
	/// permanent and beforePaste, and keeps only its clipboard. If no clipboard comes back, an
	/// internal error is thrown, so callers never get null.
	/// </summary>
	public virtual RSClipboard copy(ERSchema schema, ReportSchema report, RSSel sel)
	{
		Validator.validate(report, sel);
		RSClipboard clip = Cut.copyAndCutSel(schema, report, sel, false, true).tryGetClipboard();
		RSClipboard result;
		if (clip != null)
		{
			result = clip;
		}
		else
		{
			throw ManipErrors.internalError();
		}
		return result;
	}

	/// <summary>
	/// Builds a full clipboard copy of the selection only to read its data context, so it throws in
	/// the same cases as copy(). It returns null when the clipboard is empty, an entity part or a
	/// value.
	/// </summary>
	public virtual ClipboardDataContext tryGetSelClipContext(ERSchema schema, ReportSchema report
		, RSSel sel)
	{
		RSClipboard clip = copy(schema, report, sel);
		ClipboardDataContext context = tryExtractDataContext(clip);
		return context;
	}

	/// <summary>
	/// Only content clipboards carry a data context. Empty, entity-part and value clipboards give
	/// null, and a clipboard of any other kind is treated as an inconsistent schema and throws.
	/// </summary>
	private static ClipboardDataContext tryExtractDataContext(RSClipboard clip)
	{
		ClipboardDataContext context;
		if (clip.isEmpty() || clip.isEntityPart() || clip.isValue())
		{
			context = null;
		}
		else
		{
			if (clip.isContent())
			{
				context = clip.asContent().getContext();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		return context;
	}

	public virtual DataRemapperArray getPasteRemappers(UserdefERSchema schema, ReportSchema
		 report, RSPlace place, RSClipboard clipboard, bool special, UFNames ufn)
	{
		// Forwards directly without validating the report, place or clipboard.
		DataRemapperArray remaps = RemapperUtil.getPasteRemappers(schema, report, place, 
			clipboard, special, ufn);
		return remaps;
	}

	// ----- start - [Cut] and [Copy] ------------------------------------
	public virtual ManipResult cut(ReportSchema report, ERSchema schema, RSSel sel
		, bool permanent, bool beforePaste, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		// Inputs are checked before the edit runs, so a bad selection or break set fails before
		// the report is touched.
		Validator.validate(report, breaks, sel);
		// The converted result is validated too, so an edit that produces an invalid outcome fails
		// here instead of reaching the caller.
		return Validator.validate(ResultConverter.convert(complex.Cut.copyAndCutSel(schema
			, report, sel, permanent, beforePaste), breaks, carets));
	}

	// ----- end - [Cut] and [Copy] ------------------------------------
	// ----- start - [Paste] ---------------------------------------------
	public virtual ManipResult paste(ERSchema schema, ReportSchema report, RSPlace place
		, RSClipboard block, SelectedRemapperArray remapper, NewElemStyle style, RSLinePtrs
		 breaks, RSDualCaretArray carets)
	{
		// There is no selection here, so only the report and breaks are validated; the target
		// place and clipboard go through unchecked.
		Validator.validate(report, breaks);
		return Validator.validate(ResultConverter.convert(complex.Paste.paste(schema, block
			, remapper, report, place, style), breaks, carets));
	}

	public virtual ManipResult moveGridCol(ReportSchema report, RSContentElemPtr gridPtr
		, int fromCol, int toCol, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks);
		// The breaks and carets are given both to the move itself and to the converter that builds
		// the result.
		return Validator.validate(ResultConverter.convert(GridColMove.moveGridCol(report
			, gridPtr, fromCol, toCol, breaks, carets), breaks, carets));
	}

	// ----- end - [Paste] -------------------------------------------------
	// ----- start - [CUT and PASTE] ---------------------------------------
	public virtual ManipResult cutAndPaste(ERSchema schema, ReportSchema report, RSPlace
		 place, RSSel sel, SelectedRemapperArray remapper, NewElemStyle style, RSLinePtrs
		 breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks, sel);
		return Validator.validate(ResultConverter.convert(complex.CutAndPaste.cutAndPaste
			(schema, sel, remapper, report, place, style), breaks, carets));
	}

	// ----- end - [CUT and PASTE] ----------------------------------------
	// ----- start - [BASE REF] -------------------------------------------
	public virtual ManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel
		, SortOrder order, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, 
		UFNames ufn)
	{
		Validator.validate(report, breaks, sel);
		// The helper takes the schema first, unlike this method's parameter order.
		return Validator.validate(ResultConverter.convert(complex.BaseRefManip.changeBaseRefSortOrder
			(schema, report, sel, order, ufn), breaks, carets));
	}

	public virtual ManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel
		, ValueExpr filter, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks, sel);
		return Validator.validate(ResultConverter.convert(complex.BaseRefManip.changeBaseRefFilterExpr
			(report, sel, filter), breaks, carets));
	}

	public virtual SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSSel sel
		, UFNames ufn, ERSchema er)
	{
		Validator.validate(report, sel);
		// Read-only query: it is validated but returns the helper's option directly, with no
		// result conversion.
		SortOrderOption order = complex.BaseRefManip.getBaseRefOrderExpr(report, sel, ufn
			, er);
		return order;
	}

	public virtual FilterExprOption getBaseRefFilterExpr(ReportSchema report, RSSel sel
		, ERSchema er)
	{
		Validator.validate(report, sel);
		FilterExprOption filter = complex.BaseRefManip.getBaseRefFilterExpr(report, sel, er
			);
		return filter;
	}

	public virtual bool canFilter(ReportSchema rs, RSSel sel)
	{
		Validator.validate(rs, sel);
		bool res = complex.BaseRefManip.canFilter(rs, sel);
		return res;
	}

	public virtual BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema report, 
		RSSel sel, ERSchema er)
	{
		Validator.validate(report, sel);
		BaseRefContentExprs exprs = complex.BaseRefManip.tryGetBaseRefContextExprs(report
			, sel, er);
		return exprs;
	}

	public virtual VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel, ERSchema 
		er)
	{
		Validator.validate(report, sel);
		VarRef expr = complex.BaseRefManip.tryGetCurrentExpr(report, sel, er);
		return expr;
	}

	public virtual EntityStack getCurrentEntityStack(ReportSchema report, RSSel sel, 
		ERSchema schema)
	{
		Validator.validate(report, sel);
		EntityStack stack = complex.BaseRefManip.getCurrentEntityStack(schema, report, sel
			);
		return stack;
	}

	public virtual bool isGridOrIterSelected(RSSel sel)
	{
		// Maps the selection kind to a bool: a grid or an iteration gives true, nothing selected
		// gives false, and any other kind throws an internal error, so only call this when the
		// selection is one of those three.
		Selected sele = SelHelper.whatIsSelected(sel);
		bool result;
		if (sele.isGrid())
		{
			result = true;
		}
		else
		{
			if (sele.isIter())
			{
				result = true;
			}
			else
			{
				if (sele.isNone())
				{
					result = false;
				}
				else
				{
					throw ManipErrors.internalError();
				}
			}
		}
		return result;
	}

	public virtual Selected whatIsGridOrIterSelected(RSSel sel)
	{
		// Unlike isGridOrIterSelected, this returns the kind as it is and never throws for other
		// kinds.
		Selected selected = SelHelper.whatIsSelected(sel);
		return selected;
	}

	public virtual bool isInsideSomeIter(RSSel sel)
	{
		int hasContext;
		// The selection counts as inside an iteration whenever a grid super-context is found for
		// it, with false as the flag.
		if (SelHelper.tryGetGridSuperContext(sel, false) == null)
		{
			hasContext = 0;
		}
		else
		{
			hasContext = 1;
		}
		bool result = hasContext != 0;
		return result;
	}

	public virtual ExtendedEnv getCurrentExprEnv(ReportSchema report, RSSel sel, ERSchema
		 schema, bool isFolio)
	{
		Validator.validate(report, sel);
		// The fifth argument to the helper is always true here; only isFolio comes from the
		// caller.
		ExtendedEnv env = complex.BaseRefManip.getCurrentExprEnv(schema, report, sel, isFolio
			, true);
		return env;
	}

	public virtual ExtendedEnv tryGetCurrentGridEnv(ReportSchema report, RSSel sel, ERSchema
		 schema, bool inside)
	{
		Validator.validate(report, sel);
		ExtendedEnv env = complex.BaseRefManip.tryGetCurrentGridEnv(schema, report, sel, inside
			);
		return env;
	}

	public virtual ExtendedEnv tryGetCurrentFilterExprEnv(ReportSchema report, RSSel
		 sel, ERSchema schema)
	{
		Validator.validate(report, sel);
		ExtendedEnv env = complex.BaseRefManip.tryGetCurrentFilterExprEnv(schema, report, 
			sel);
		return env;
	}

	// ----- end - [BASE REF] ---------------------------------------------
	public virtual ManipResult expandInner(ReportSchema report, RSSel sel, ERSchema schema
		, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks, sel);
		return Validator.validate(ResultConverter.convert(Expander.expandInner(sel, report
			, schema), breaks, carets));
	}

	public virtual ManipResult expandOuter(ReportSchema report, RSSel sel, ERSchema schema
		, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks, sel);
		return Validator.validate(ResultConverter.convert(Expander.expandOuter(sel, report
			, schema), breaks, carets));
	}

	// ----- end - [Content Expander] -------------------------------------
	public virtual RSContent getContent(ReportSchema report, RSReportContPtr ptr)
	{
		// No validation: the content is read straight from the report through the pointer.
		RSContent cont = ReportManip.getContent(report, ptr);
		return cont;
	}

	public virtual RSReportContPtr getContentPtr(RSSel sel)
	{
		RSReportContPtr ptr = ContentSel.getContentPtr(sel);
		return ptr;
	}

	public virtual ExtendedEnv getDropExprEnv(ReportSchema report, RSPlace place, ERSchema
		 schema)
	{
		// Works from a drop place instead of a selection, so nothing is validated before the
		// lookup.
		ExtendedEnv env = complex.BaseRefManip.getDropExprEnv(schema, report, place);
		return env;
	}

	public virtual RSGrid tryGetRSGrid(ReportSchema rs, RSSel sel)
	{
		// May return null when the selection has no grid; the name and the helper's try prefix
		// both say so.
		RSGrid grid = ReportManip.tryGetGrid(rs, sel);
		return grid;
	}

	public virtual SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel
		 sel, ERSchema er)
	{
		Validator.validate(report, sel);
		SortAvailableFields fields = complex.BaseRefManip.getAvailableSortFields(report, 
			sel, er);
		return fields;
	}

	/// <summary>
	/// The attribute declares CloneNotSupportedException. ObjectImpl.clone is called first and its
	/// result is dropped, and the shallow copy from the base class is what gets returned.
	/// </summary>
	[vjc.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[vjc.JavaFlags(4227076)]
	public virtual object MemberwiseClone()
	{
		vjo.ObjectImpl.clone(this);
		object o = base.MemberwiseClone();
		return o;
	}

	[vjc.JavaFlags(4227073)]
	public override string ToString()
	{
		string tstr = vjo.ObjectImpl.jloToString(this);
		return tstr;
	}
}
}
