/*
 * Answers caret queries and runs group-by edits on a report schema: it groups a grid or iterator,
 * adds or removes a group item, ungroups, swaps the whole group-by expression, and builds a
 * group-by from a selection. Most entry points walk the caret's content path backwards to the
 * nearest grid or iterator edge. They read that element's base-ref iterator expression to decide
 * what is allowed, then delegate the change to GroupBy. Mutating commands validate the caret and
 * line breaks first, map the caret into the new report, convert through ResultConverter with the
 * breaks and carets, and validate the final result. The class keeps no state of its own; only the
 * nested visitor accumulates results during a single walk.
 */
using System;
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.complex;
using elmevio.manip.impl.data;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.impl.validator;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl
{
	public class GroupByManipImpl : GroupByManip
	{
		/// <summary>
		/// Any selection other than a caret yields null; for a caret, the expression under it is
		/// returned only when the nearest enclosing grid or iterator is groupable.
		/// </summary>
		public ValueExprWithFormat tryGetExpr(ReportSchema rs, RSSel sel)
		{
			if (!sel.isCaret())
			{
				return null;
			}
			return tryGetExpr(rs, sel.asCaret());
		}
		
		/// <summary>
		/// Order matters: the caret is validated before the path walk, and the iterator kind is
		/// checked before the expression at the caret is read.
		/// </summary>
		private ValueExprWithFormat tryGetExpr(ReportSchema rs, RSCaret caret)
		{
			Validator.validate(rs, caret);
			GridOrIter ogrid = tryGetCurrentGridOrIter(rs, caret);
			if (ogrid == null)
				return null;
			if (!isGrouppableForExpr(getForExpr(ogrid)))
				return null;
			return tryGetExprAtCaret(rs, caret);
		}

		/// <summary>
		/// ForEntity, GroupBy and IterGroup are groupable and ForJoin and Error are not; any other
		/// iterator kind throws inconsistentSchema.
		/// </summary>
		private bool isGrouppableForExpr(ForExpr expr)
		{
			if (expr.isForEntity() || expr.isGroupBy() || expr.isIterGroup())
				return true;
			if (expr.isForJoin() || expr.isError())
				return false;
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Stricter than tryGetExpr: the enclosing grid or iterator must be an IterGroup whose ref
		/// is 0, so other groupable kinds return null here.
		/// </summary>
		public ValueExprWithFormat tryGetExprToAddGroupItem(ReportSchema rs, RSSel sel)
		{
			RSCaret caret = tryAsCaret(sel);
			if (caret == null)
				return null;
			Validator.validate(rs, caret);
			GridOrIter ogrid = tryGetCurrentGridOrIter(rs, caret);
			if (ogrid == null)
				return null;
			if (!isIterGroupTop(getForExpr(ogrid)))
				return null;
			return tryGetExprAtCaret(rs, caret);
		}

		/// <summary>
		/// Caret selections are unwrapped; grid, iterator, normal and table selections give null,
		/// and any other selection kind throws inconsistentSchema.
		/// </summary>
		private static RSCaret tryAsCaret(RSSel sel)
		{
			if (sel.isCaret())
				return sel.asCaret();
			if (sel.isGrid() || sel.isIter() || sel.isNormal() || sel.isTable())
				return null;
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Returns the caret's attribute as an entity group item (link path plus attribute ref)
		/// together with its format, or null when any condition along the way fails.
		/// </summary>
		public GroupCmdEntityItemWithFormat tryGetLinkExpr(ReportSchema rs, RSSel sel)
		{
			if (!sel.isCaret())
			{
				return null;
			}
			return tryGetLinkExpr(rs, sel.asCaret());
		}
		
		private GroupCmdEntityItemWithFormat tryGetLinkExpr(ReportSchema rs, RSCaret caret)
		{
			Validator.validate(rs, caret);
			GridOrIter ogrid = tryGetCurrentGridOrIter(rs, caret);
			if (ogrid == null)
				return null;
			if (!isGrouppableForExpr(getForExpr(ogrid)))
				return null;
			return tryDoGetLinkExpr(rs, caret);
		}

		/// <summary>
		/// Same checks as tryGetExprToAddGroupItem, but it yields the link form of the attribute
		/// instead of the bare expression.
		/// </summary>
		public GroupCmdEntityItemWithFormat tryGetLinkExprToAddGroupItem(ReportSchema rs, RSSel sel)
		{
			RSCaret caret = tryAsCaret(sel);
			if (caret == null)
				return null;
			Validator.validate(rs, caret);
			GridOrIter ogrid = tryGetCurrentGridOrIter(rs, caret);
			if (ogrid == null)
				return null;
			if (!isIterGroupTop(getForExpr(ogrid)))
				return null;
			return tryDoGetLinkExpr(rs, caret);
		}


		/// <summary>
		/// Only an IterGroup with ref 0 counts; entity, join, group-by and error iterators give
		/// false, and unknown kinds throw.
		/// </summary>
		private bool isIterGroupTop(ForExpr forExpr)
		{
			if (forExpr.isForEntity() || forExpr.isForJoin() || forExpr.isGroupBy() || forExpr.isError())
				return false;
			if (forExpr.isIterGroup())
				return forExpr.asIterGroup().getRef() == 0;
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// A result requires three things: the caret expression is an attribute, its environment
		/// ref is local at stack index 0, and its link path has at least one step. An attribute
		/// read with an empty link path gives null. The caret expression's format is carried into
		/// the item.
		/// </summary>
		private GroupCmdEntityItemWithFormat tryDoGetLinkExpr(ReportSchema rs, RSCaret caret)
		{
			ValueExprWithFormat oexpr = tryGetExprAtCaret(rs, caret);
			if (oexpr == null)
				return null;
			AttrValueExpr attrExpr = tryAsAttribute(oexpr.getExpr());
			if (attrExpr == null)
				return null;
			if (!isStackTop(attrExpr.getEnvRef().getRef()))
				return null;
			if (attrExpr.getLinkPath().size() == 0)
				return null;
			ExprFormat format = oexpr.getFormat();
			return GroupCmdEntityItemWithFormat.create(
					GroupCmdEntityItem.create(attrExpr.getLinkPath(), attrExpr.getAttrRef()),
					format);
		}

		/// <summary>
		/// Parameter refs never qualify; a local ref qualifies only at stack index 0, and any other
		/// kind throws.
		/// </summary>
		private bool isStackTop(EnvRefKind @ref)
		{
			if (@ref.isParam())
				return false;
			if (@ref.isLocal())
				return @ref.asLocal().getStackIx() == 0;
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Each listed non-attribute kind returns null, and an attribute is unwrapped; an
		/// expression kind missing from both lists throws inconsistentSchema.
		/// </summary>
		public static AttrValueExpr tryAsAttribute(ValueExpr expr)
		{
			if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() ||
				expr.isUnary() || expr.isBinaryExpr() ||
				expr.isMultiExpr() || expr.isValueRef() ||
				expr.isForExpr() || expr.isAggregation() ||
				expr.isCmpMany() || expr.isExists() || expr.isCount() ||
				expr.isSpecialSql() ||
				expr.isAggregationWithRef() || expr.isCmpManyWithRef() || expr.isCountWithRef() || expr.isExistsWithRef() ||
				expr.isError() || expr.isExprRef() || expr.isHierarchyExpr())
				return null;
			if (expr.isAttribute())
				return expr.asAttribute();
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Unlike the other kind tests here, this never throws: every kind other than ForEntity,
		/// including Error, returns false.
		/// </summary>
		private bool isForEntity(ForExpr iter)
		{
			if (iter.isForEntity())
				return true;
			if (iter.isGroupBy() || iter.isIterGroup() || iter.isForJoin())
				return false;
			return false;
		}

		/// <summary>
		/// Null means the caret path crosses no grid or iterator edge.
		/// </summary>
		private GridOrIter tryGetCurrentGridOrIter(ReportSchema rs, RSCaret caret)
		{
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				return null;
			return getGridOrIter(rs, ptr);

		}

		/// <summary>
		/// The content addressed by the pointer is fetched and the element at its position is read;
		/// the pointer must name a grid or iterator, which toGridOrIter enforces.
		/// </summary>
		private GridOrIter getGridOrIter(ReportSchema rs, RSContentElemPtr elemPtr)
		{
			RSContent content = ReportManip.getContent(rs, elemPtr.getContent());
			RSContentElem elem = content.getElems().get(elemPtr.getPos());
			GridOrIter grid = toGridOrIter(elem);
			return grid;
		}

		/// <summary>
		/// Paragraphs, tables, page breaks and charts throw internalError here because callers
		/// reach this only through a grid or iterator edge.
		/// </summary>
		private GridOrIter toGridOrIter(RSContentElem elem)
		{
			if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
				throw ManipErrors.internalError();
			if (elem.isGrid())
				return GridOrIter.createGrid(elem.asGrid());
			if (elem.isIter())
				return GridOrIter.createIter(elem.asIter());
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Walks the path from its last edge back to its first, and the first grid or iterator edge
		/// found wins. The returned pointer holds the path before that edge plus the edge's
		/// position. Example: edges [iter@2, table@0, grid@5] give, at i=2, the prefix [iter@2,
		/// table@0] with position 5.
		/// </summary>
		private RSContentElemPtr tryGetGridOrIterPtr(ReportSchema rs, RSCaret caret)
		{
			RSReportContPtr ptrPrefix = caret.getPrefix();
			RSContentPtr ptr = ptrPrefix.getPtr();
			for (int i = ptr.size() - 1; i >= 0; i--)
			{
				RSContentEdge edge = ptr.get(i);
				RSContentElemEdge elem = edge.getElemEdge();
				if (elem.isGrid() || elem.isIter()) {
					return RSContentElemPtr.create(getPrefix(ptrPrefix, i), edge.getPos());
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the first n edges into a new path and puts it into repPtr, so everything else in
		/// repPtr is unchanged; n=0 gives the empty path.
		/// </summary>
		private static RSReportContPtr getPrefix(RSReportContPtr repPtr, int n)
		{
			RSContentPtr ptr = repPtr.getPtr();
			RSContentPtr prefix = RSContentPtr.EMPTY;
			int i;
			for (i = 0; i < n; i++)
			{
				prefix = prefix.add(ptr.get(i));
			}
			RSReportContPtr ret = repPtr.setPtr(prefix);
			return ret;
		}

		/// <summary>
		/// Only global expressions produce a value, either directly or wrapped in ExprWithId with a
		/// global kind; error and local expressions, and wrapped kinds of any other sort, give
		/// null. The format always comes from the caret expression's formatting.
		/// </summary>
		private ValueExprWithFormat tryGetExprAtCaret(ReportSchema rs, RSCaret caret)
		{
			FormatExpr oexpr = ExprPtrHelper.tryGetCurrentExpr(rs, caret);
			if (oexpr == null)
				return null;
			Expr expr = oexpr.getExpr();
			if (expr.isError() || expr.isLocal())
				return null;
			ExprFormat format = oexpr.getFormatting().getFormat();
			if (expr.isGlobal())
				return ValueExprWithFormat.create(expr.asGlobal().getQuery().getExpr().getExpr(), format);
			if (expr.isExprWithId())
			{
				ExprKind exprK = expr.asExprWithId().getExpr();
				if (exprK.isError() || exprK.isLocal())
					return null;
				if (exprK.isGlobal())
					return ValueExprWithFormat.create(exprK.asGlobal().getExpr().getExpr(), format);
				return null;
			}
			return null;
		}

		/// <summary>
		/// A caret outside any grid or iterator throws wrongData instead of returning null. Breaks
		/// are validated only after the pointer is found.
		/// </summary>
		public ManipResult groupBy(RSCaret caret, ERSchema schema, ReportSchema rs, GroupCmdItem expr, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
		{
			Validator.validate(rs, caret);
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				throw ManipErrors.wrongData();
			Validator.validate(rs, breaks);
			ManipResult ret = Validator.validate(
				ResultConverter.convert(performGroupBy(schema, rs, ptr, expr, caret, style), breaks, carets));
			return ret;
		}

		/// <summary>
		/// The caret is mapped from the grouped element's container and position, not from the
		/// result shape as in performAddGroupBy.
		/// </summary>
		private NewManipResult performGroupBy(ERSchema schema, ReportSchema rs, RSContentElemPtr elemPtr, GroupCmdItem gitem, RSCaret caret, NewElemStyle style)
		{
			NewManipResult ret = GroupBy.performGroupBy(schema, rs, elemPtr, gitem, style);
			int pos = elemPtr.getPos();
			caret = mapCaretGroupBy(caret, elemPtr.getContent(), pos);
			ret = ret.setCaret(CaretResult.createCaret(caret));
			return ret;
		}

		/// <summary>
		/// Mirrors groupBy without the ER schema: wrongData when the caret has no enclosing grid or
		/// iterator.
		/// </summary>
		public ManipResult addGroupItem(RSCaret caret, ReportSchema rs,
								GroupCmdItem expr, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
		{
			Validator.validate(rs, caret);
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				throw ManipErrors.wrongData();
			Validator.validate(rs, breaks);
			ManipResult ret = Validator.validate(
				ResultConverter.convert(performAddGroupBy(rs, ptr, expr, caret, style), breaks, carets));
			return ret;
		}

		/// <summary>
		/// The parent pointer is the grid or iterator that contains the target element; both
		/// pointers go to GroupBy.addGroupByItem. The caret is then remapped through the shape of
		/// the change.
		/// </summary>
		private NewManipResult performAddGroupBy(ReportSchema rs, RSContentElemPtr elemPtr,
										GroupCmdItem expr, RSCaret caret, NewElemStyle style)
		{
			RSContentElemPtr ptr = findParentBaseRefPtr(elemPtr, rs);
			NewManipResult ret = GroupBy.addGroupByItem(rs, elemPtr, expr, ptr, style);
			caret = MapCaretFacade.mapCaret(caret, ret.getShape());
			ret = ret.setCaret(CaretResult.createCaret(caret));
			return ret;
		}

		/// <summary>
		/// True only when the nearest grid or iterator is an IterGroup with ref 0, either directly
		/// or under a GroupBy. The second walk repeats the first, so a null there would mean the
		/// schema changed mid-call, hence internalError.
		/// </summary>
		public bool canUngroup(ReportSchema rs, RSCaret caret)
		{
			Validator.validate(rs, caret);
			GridOrIter ogrid = tryGetCurrentGridOrIter(rs, caret);
			if (ogrid == null)
				return false;
			if (!isUngroupableForExpr(getForExpr(ogrid)))
				return false;
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				throw ManipErrors.internalError();
			return true;
		}

		/// <summary>
		/// GroupBy iterators are unwrapped first, so a group-by over a top-level IterGroup is also
		/// ungroupable.
		/// </summary>
		private bool isUngroupableForExpr(ForExpr expr)
		{
			IterGroupExpr ig = tryGetIterGroupExpr(expr);
			return ig != null && ig.getRef() == 0;
		}
	
		/// <summary>
		/// Validation and conversion order matches groupBy, but the result is validated after
		/// conversion as a separate step.
		/// </summary>
		public ManipResult ungroup(RSCaret caret, ReportSchema rs, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(rs, caret);
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				throw ManipErrors.wrongData();
			Validator.validate(rs, breaks);
			ManipResult ret = ResultConverter.convert(ungroup(rs, ptr, caret), breaks, carets);
			return Validator.validate(ret);
		}

		/// <summary>
		/// Ungroupability is checked again so a direct call on a wrong element throws wrongData.
		/// GroupBy.ungroup gets the parent pointer and the element pointer, and the caret is mapped
		/// relative to the parent's container and position.
		/// </summary>
		private NewManipResult ungroup(ReportSchema rs, RSContentElemPtr elemPtr, RSCaret caret)
		{
			GridOrIter ogrid = this.getGridOrIter(rs, elemPtr);
			ForExpr forExpr = getForExpr(ogrid);
			if (!isUngroupableForExpr(forExpr))
				throw ManipErrors.wrongData();
			RSContentElemPtr ptr = findParentBaseRefPtr(elemPtr, rs);
			NewManipResult ret = GroupBy.ungroup(rs, ptr, elemPtr);
			int pos = ptr.getPos();
			RSReportContPtr cont = ptr.getContent();
			caret = mapCaretUngroup(caret, cont, pos, elemPtr);
			ret = ret.setCaret(CaretResult.createCaret(caret));
			return ret;
		}

		/// <summary>
		/// Recurses through the GroupBy's inner iterator until it reaches an IterGroup or a kind
		/// that ends in null; unknown kinds throw.
		/// </summary>
		private IterGroupExpr tryGetIterGroupExpr(ForExpr expr)
		{
			if (expr.isForEntity() || expr.isForJoin() || expr.isError())
				return null;
			if (expr.isGroupBy())
			{
				GroupByForExpr gf = expr.asGroupBy().getIter();
				return tryGetIterGroupExpr(ForExprHelpers.toForExpr(gf));
			}
			if (expr.isIterGroup())
				return expr.asIterGroup();
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Scans the element's container path from its end, skipping table edges; the first grid or
		/// iterator edge gives the parent pointer. Any other edge kind throws inconsistentSchema,
		/// and a path with no grid or iterator throws wrongData.
		/// </summary>
		private static RSContentElemPtr findParentBaseRefPtr(RSContentElemPtr ptr, ReportSchema report)
		{
			RSReportContPtr ptrRepCont = ptr.getContent();
			RSContentPtr ptrContent = ptrRepCont.getPtr();
			for (int i = ptrContent.size() - 1; i >= 0; i--)
			{
				RSContentEdge edge = ptrContent.get(i);
				RSContentElemEdge elemEdge = edge.getElemEdge();
				if (elemEdge.isTable())
					continue;
				if (elemEdge.isGrid() || elemEdge.isIter())
				{
					return RSContentElemPtr.create(getPrefix(ptrRepCont, i), edge.getPos());
				}
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.wrongData();
		}

		/// <summary>
		/// Grids and iterators both carry a base ref; any other variant throws.
		/// </summary>
		private IterRef getBaseRef(GridOrIter grid)
		{
			if (grid.isGrid())
				return grid.asGrid().getBaseRef();
			if (grid.isIter())
				return grid.asIter().getBaseRef();
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// The iterator of the base ref's ordered query expression, which every kind check in this
		/// class inspects.
		/// </summary>
		private ForExpr getForExpr(GridOrIter grid)
		{
			ForExpr ret = getBaseRef(grid).getQuery().getExpr().getIter();
			return ret;
		}

		private static RSCaret mapCaretGroupBy(RSCaret caret, RSReportContPtr ptr, int pos)
		{
			RSCaret ret = MapCaretFacade.mapCaretGroupBy(caret, ptr, pos);
			return ret;
		}

		private static RSCaret mapCaretUngroup(RSCaret caret, RSReportContPtr ptr, int pos, RSContentElemPtr elemPtr)
		{
			RSCaret ret = MapCaretFacade.mapCaretUngroup(caret, ptr, pos, elemPtr);
			return ret;
		}

		/// <summary>
		/// Both caret and breaks are validated before any work; a null from the attempt becomes
		/// wrongData. The caret passes through unmapped.
		/// </summary>
		public ManipResult removeGroupItem(RSCaret caret, ReportSchema rs, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema er)
		{
			Validator.validate(rs, caret);
			Validator.validate(rs, breaks);
			NewManipResult nmRes = tryPerformRemoveGroupItem(rs, caret, er);
			if (nmRes == null)
				throw ManipErrors.wrongData();
			ManipResult mRes = ResultConverter.convert(nmRes, breaks, carets);
			ManipResult ret = Validator.validate(mRes);
			return ret;
		}

		/// <summary>
		/// The caret expression must point at a local environment entry. Its stack index picks
		/// which enclosing grid or iterator holds the group, and its item index picks the group
		/// item that GroupBy.tryRemoveGroupItem removes.
		/// </summary>
		private NewManipResult tryPerformRemoveGroupItem(ReportSchema rs, RSCaret caret, ERSchema er)
		{
			ValueExprWithFormat ovef = tryGetExprAtCaret(rs, caret);
			if (ovef == null)
				return null;
			LocalEnvRef localRef = tryGetGroupItemRef(ovef.getExpr());
			if (localRef == null)
				return null;
			RSContentElemPtr ptr = tryGetBaseRefPtr(rs, caret, localRef.getStackIx());
			if (ptr == null)
				return null;
			NewManipResult nres = GroupBy.tryRemoveGroupItem(rs, ptr, localRef.getItemIx(), er);
			if (nres == null)
				return null;
			nres = nres.setCaret(CaretResult.createCaret(caret));
			return nres;
		}

		/// <summary>
		/// Performs the same lookups as the removal, without validation, and also requires the
		/// target iterator to be a GroupBy with at least two items, so a removal can never leave a
		/// group-by with none.
		/// </summary>
		public bool canRemoveGroupItem(ReportSchema rs, RSCaret caret)
		{
			ValueExprWithFormat ovef = tryGetExprAtCaret(rs, caret);
			if (ovef == null)
				return false;
			LocalEnvRef localRef = tryGetGroupItemRef(ovef.getExpr());
			if (localRef == null)
				return false;
			RSContentElemPtr ptr = tryGetBaseRefPtr(rs, caret, localRef.getStackIx());
			if (ptr == null)
				return false;
			GridOrIter grid = getGridOrIter(rs, ptr);
			ForExpr forExpr = getForExpr(grid);
			GroupByExpr ogbExpr = tryAsGroupBy(forExpr);
			if (ogbExpr == null)
				return false;
			if (ogbExpr.getGroupItems().size() <= 1)
				return false;
			return true;
		}

		/// <summary>
		/// Only GroupBy is unwrapped; the other known kinds give null and unknown kinds throw.
		/// </summary>
		private static GroupByExpr tryAsGroupBy(ForExpr forExpr)
		{
			if (forExpr.isForEntity() || forExpr.isForJoin() || forExpr.isIterGroup() || forExpr.isError())
				return null;
			if (forExpr.isGroupBy())
				return forExpr.asGroupBy();
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Counts grid and iterator edges from the end of the caret path, so stackIx 0 is the last
		/// one, 1 the one before it, and so on. Tables are skipped and other edges throw. Example:
		/// [grid@1, table@0, iter@3] with stackIx 1 passes the iterator at i=2 (stackIx becomes 0),
		/// skips the table, and returns the empty prefix with position 1. A stackIx beyond the
		/// count gives null.
		/// </summary>
		private static RSContentElemPtr tryGetBaseRefPtr(ReportSchema rs,
			RSCaret caret, int stackIx)
		{
			RSContentPtr ptr = caret.getPrefix().getPtr();
			int i;
			RSContentElemEdge elm;
			for (i = ptr.size() - 1; i >= 0; i--)
			{
				elm = ptr.get(i).getElemEdge();
				if (elm.isGrid() || elm.isIter())
				{
					if (stackIx == 0)
					{
						return RSContentElemPtr.create(getPrefix(caret.getPrefix(), i),
							ptr.get(i).getPos());
					}
					stackIx--;
				}
				else if (elm.isTable())
				{
					continue;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return null;
		}

		/// <summary>
		/// Attributes give their environment ref only when it is local, parameter refs give null,
		/// and a value ref is returned as is; any unlisted expression kind throws.
		/// </summary>
		private static LocalEnvRef tryGetGroupItemRef(ValueExpr expr)
		{
			if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() ||
				expr.isUnary() || expr.isBinaryExpr() ||
				expr.isMultiExpr() ||
				expr.isAggregation() || expr.isCmpMany() || expr.isExists() ||
				expr.isCount() || expr.isExprRef() ||
				expr.isError() || expr.isSpecialSql() || expr.isForExpr() ||
				expr.isAggregationWithRef() || expr.isCmpManyWithRef() ||
				expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr())
				return null;
			if (expr.isAttribute())
			{
				EnvRefKind Ref = expr.asAttribute().getEnvRef().getRef();
				if (Ref.isParam())
					return null;
				if (Ref.isLocal())
					return Ref.asLocal();
				throw ManipErrors.inconsistentSchema();
			}
			if (expr.isValueRef())
				return expr.asValueRef();
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Null for non-caret selections, for carets outside any grid or iterator, and for
		/// iterators that are not GroupBy.
		/// </summary>
		public GroupByExpr tryGetBaseRefGroupByExpr(ReportSchema rs, RSSel sel)
		{
			RSCaret caret = tryAsCaret(sel);
			if (caret == null)
				return null;
			Validator.validate(rs, caret);
			GridOrIter ogrid = tryGetCurrentGridOrIter(rs, caret);
			if (ogrid == null)
				return null;
			return tryAsGroupBy(getForExpr(ogrid));
		}

		/// <summary>
		/// The throwing counterpart of tryChangeBaseRefGroupByExpr: a non-caret selection or a
		/// missing grid or iterator raises wrongData, and the full result goes through conversion
		/// and validation.
		/// </summary>
		public ManipResult changeBaseRefGroupByExpr(ReportSchema rs, RSSel sel, GroupByExpr expr, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			RSCaret caret = tryAsCaret(sel);
			if (caret == null)
				throw ManipErrors.wrongData();
			Validator.validate(rs, caret);
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				throw ManipErrors.wrongData();
			Validator.validate(rs, breaks);
			ManipResult ret = Validator.validate(
				ResultConverter.convert(performChangeGroupByExpr(rs, ptr, expr, caret), breaks, carets));
			return ret;
		}

		/// <summary>
		/// Runs no validation and returns only the changed report, dropping caret and shape.
		/// </summary>
		private ReportSchema tryChangeBaseRefGroupByExpr(ReportSchema rs, RSSel sel, GroupByExpr expr)
		{
			RSCaret caret = tryAsCaret(sel);
			if (caret == null)
				return null;
			RSContentElemPtr ptr = tryGetGridOrIterPtr(rs, caret);
			if (ptr == null)
				return null;
			return ( performChangeGroupByExpr(rs, ptr, expr, caret).getReport() );
		}

		/// <summary>
		/// Carries out the whole change and discards it; true when the selection is a caret inside
		/// a grid or iterator and the change completes without throwing.
		/// </summary>
		public bool canChangeBaseRefGroupByExpr(ReportSchema rs, RSSel sel,
			GroupByExpr expr)
		{
			return tryChangeBaseRefGroupByExpr(rs, sel, expr) != null;
		}

		/// <summary>
		/// Each level is rebuilt bottom-up (element, then content, then report) from values
		/// returned by the setters. The shape is ManipShape.EMPTY, and the original caret is kept
		/// unmapped.
		/// </summary>
		private NewManipResult performChangeGroupByExpr(ReportSchema rs, RSContentElemPtr ptr,
			GroupByExpr expr, RSCaret caret)
		{
			RSContent content = ReportManip.getContent(rs, ptr.getContent());
			RSContentElem elem = content.getElems().get(ptr.getPos());
			elem = setGroupByExpr(elem, expr);
			content = ReportManip.putContentElem(content, ptr.getPos(), elem);
			rs = ReportManip.changeRSContent(rs, ptr.getContent(), content);
			NewManipResult ret = NewManipResult.create(rs, CaretResult.createCaret(caret), ManipShape.EMPTY, null);
			return ret;
		}

		/// <summary>
		/// Non-grid, non-iterator elements are returned unchanged, and unknown element kinds throw.
		/// </summary>
		private RSContentElem setGroupByExpr(RSContentElem elem, GroupByExpr expr)
		{
			if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
				return elem;
			if (elem.isGrid())
			{
				RSGrid grid = elem.asGrid();
				grid = grid.setBaseRef(setGroupByExpr(grid.getBaseRef(), expr));
				return RSContentElem.createGrid(grid);
			}
			if (elem.isIter())
			{
				RSIter iter = elem.asIter();
				iter = iter.setBaseRef(setGroupByExpr(iter.getBaseRef(), expr));
				return RSContentElem.createIter(iter);
			}
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Only the iterator of the ordered expression is replaced, with a GroupBy built from expr.
		/// </summary>
		private IterRef setGroupByExpr(IterRef iterRef, GroupByExpr expr)
		{
			RSQueryBaseRef baseRef = iterRef.getQuery();
			OrderedForExpr orderedExpr = baseRef.getExpr();
			orderedExpr = orderedExpr.setIter(ForExpr.createGroupBy(expr));
			baseRef = baseRef.setExpr(orderedExpr);
			IterRef ret = iterRef.setQuery(baseRef);
			return ret;
		}

		/// <summary>
		/// Two steps: a normal group-by on the first group item (so the item list must not be
		/// empty), then the whole expr is swapped into the base ref found from the same caret in
		/// the new report. If the swap yields null, the first step's report stands.
		/// </summary>
		public ManipResult groupByExpr(RSCaret caret, ERSchema erschema, ReportSchema rs,
			GroupByExpr expr, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
		{
			ManipResult ret = groupBy(caret, erschema, rs, toCmdItem(expr.getGroupItems().get(0)), breaks, carets, style);
			rs = ret.getReport();
			ReportSchema ors = tryChangeBaseRefGroupByExpr(rs, RSSel.createCaret(caret), expr);
			if (ors != null)
				ret = ret.setReport(ors);
			return ret;
		}

		/// <summary>
		/// Both item kinds get plain formatting with no break symbol; entity items get a fixed
		/// attribute ref literal.
		/// </summary>
		private GroupCmdItem toCmdItem(GroupItem item)
		{
			if (item.isExpr())
				return GroupCmdItem.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()),
					GroupCmdItemBody.createExpr(item.asExpr()));
			if (item.isEntity())
				return GroupCmdItem.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()),
					GroupCmdItemBody.mkEntity(item.asEntity(), AttrRef.create("xxx")));
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Works on non-caret selections only. The selection is copied with an empty ER schema, and
		/// the copied content is walked in the selection's data environment, collecting wrapped
		/// global expressions bound to this grid's identifier. GroupBy.inlineItems may return both
		/// new items and a new grid. The result uses that grid's group-by definition and filter,
		/// and any missing piece gives null.
		/// </summary>
		public GroupByExpr tryGetGroupItemsFromSelection(ReportSchema rs, ERSchema er, RSSel sel)
		{
			if (isCaret(sel))
				return null;
			RSContentElemPtr optr = BaseRefManip.tryGetBaseRefElemPtr(rs, sel);
			if (optr == null)
				return null;
			GridOrIter gridOrIter = getGridOrIter(rs, optr);
			String gridId = getId(gridOrIter);
			ERSchema schema = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			RSClipboard osClip = new SelManipImpl().copy(schema, rs, sel);
			ContentClipboardExt oContentClip = tryAsContent(osClip);
			if (oContentClip == null)
				return null;
			RSContent cont = oContentClip.getContent();
			DataEnv env = getEnv(rs, sel, er);
			SearchExprVisitor searchExprVisitor = new SearchExprVisitor(gridId);
			new DataWalker(er).walk(env, cont, searchExprVisitor);
			ValueExprs exprs = searchExprVisitor.getExprs();
			if (exprs.size() == 0)
				return null;
			GroupItems itemsAll = toGroupItems(exprs);
			GroupItemsInlineRes omr = GroupBy.inlineItems(gridOrIter, itemsAll, er, rs, optr);
			itemsAll = omr.getGroupItems();
			ForExpr forExpr = getForExpr(omr.getGrid());
			GroupByForExpr odef = ForExprHelpers.tryToGroupByForExpr(forExpr);
			if (odef == null)
				return null;
			ValueExpr ovef = ForExprHelpers.tryGetFilter(forExpr);
			if (ovef == null)
				return null;
			return GroupByExpr.create(odef, itemsAll, ovef);
		}

		/// <summary>
		/// The container whose data context is used depends on the selection: the caret prefix, the
		/// normal selection's context, or the container of the grid, table or iterator pointer.
		/// </summary>
		private DataEnv getEnv(ReportSchema rs, RSSel sel, ERSchema er)
		{
			RSReportContPtr cont;
			if (sel.isCaret())
				cont = sel.asCaret().getPrefix();
			else if (sel.isNormal())
				cont = sel.asNormal().getContext();
			else if (sel.isGrid())
				cont = sel.asGrid().getGridPtr().getContent();
			else if (sel.isTable())
				cont = sel.asTable().getTablePtr().getContent();
			else if (sel.isIter())
				cont = sel.asIter().getIterPtr().getContent();
			else
				throw ManipErrors.inconsistentSchema();
			DataContext dataContext = DataContextUtil.getDataContext(rs, cont);
			DataEnv env = DataContextUtil.createInitialEnv(er, dataContext);
			return env;
		}

		private String getId(GridOrIter gridOrIter)
		{
			if (gridOrIter.isGrid())
				return gridOrIter.asGrid().getBaseRef().getIdent();
			if (gridOrIter.isIter())
				return gridOrIter.asIter().getBaseRef().getIdent();
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Keeps the collected order and any duplicates; each expression becomes one expression
		/// item.
		/// </summary>
		private GroupItems toGroupItems(ValueExprs exprs)
		{
			GroupItems ret = GroupItems.EMPTY;
			for (int i = 0; i < exprs.size(); i++)
			{
				ret = ret.add(GroupItem.createExpr(exprs.get(i)));
			}
			return ret;
		}

		/// <summary>
		/// Unwraps ForEntity; other known kinds give null and unknown kinds throw.
		/// </summary>
		private static ForEntity tryAsForEntity(ForExpr forExpr)
		{
			if (forExpr.isForEntity())
				return forExpr.asForEntity();
			if (forExpr.isError() || forExpr.isForJoin() || forExpr.isGroupBy() || forExpr.isIterGroup())
				return null;
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Only content clipboards are usable; empty, entity-part and value clipboards give null.
		/// </summary>
		private static ContentClipboardExt tryAsContent(RSClipboard clip)
		{
			if (clip.isContent())
				return clip.asContent();
			if (clip.isEmpty() || clip.isEntityPart() || clip.isValue())
				return null;
			throw ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Unknown selection kinds still throw, through tryAsCaret.
		/// </summary>
		private static bool isCaret(RSSel sel)
		{
			return tryAsCaret(sel) != null;
		}
	
		/// <summary>
		/// A visitor that changes nothing and only collects: result grows across walkExpr calls, so
		/// each walk needs a fresh instance.
		/// </summary>
		private sealed class SearchExprVisitor : DataWalkerVisitor
		{
			private readonly String gridId;
			private ValueExprs result;

			public SearchExprVisitor(String gridId)
			{
				result = ValueExprs.EMPTY;
				this.gridId = gridId;
			}

			public ValueExprs getExprs()
			{
				return result;
			}

			/// <summary>
			/// The expression is always returned unchanged. It is inspected only when the first
			/// entry of a non-empty environment stack carries the grid's identifier; unknown
			/// identifiers are skipped.
			/// </summary>
			public Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
			{
				EnvStack stack = env.getEnv().getStack();
				if (stack.size() != 0)
				{
					String id = tryGetId(stack.get(0));
					if (id != null && gridId.Equals(id))
						checkExpr(expr);
				}
				return expr;
			}

			private String tryGetId(EnvStackItem item)
			{
				EnvIdent ident = item.getIdent();
				if (ident.isIdent())
					return ident.asIdent();
				if (ident.isUnknown())
					return null;
				throw ManipErrors.inconsistentSchema();
			}

			/// <summary>
			/// Only an ExprWithId whose kind is global is collected; bare global expressions are
			/// ignored because tryAsExprWithId returns null for them.
			/// </summary>
			private void checkExpr(Expr expr)
			{
				ExprWithId exprId = tryAsExprWithId(expr);
				if (exprId == null)
					return;
				RSQueryVarRef g = tryAsGlobal(exprId.getExpr());
				if (g == null)
					return;
				result = result.add(g.getExpr().getExpr());
			}

			private RSQueryVarRef tryAsGlobal(ExprKind expr)
			{
				if (expr.isGlobal())
					return expr.asGlobal();
				if (expr.isError() || expr.isLocal())
					return null;
				throw ManipErrors.inconsistentSchema();
			}

			private ExprWithId tryAsExprWithId(Expr expr)
			{
				if (expr.isExprWithId())
					return expr.asExprWithId();
				if (expr.isError() || expr.isGlobal() || expr.isLocal())
					return null;
				throw ManipErrors.inconsistentSchema();
			}

			/// <summary>
			/// Grids, iterators, charts and ident expressions pass through untouched; only walkExpr
			/// collects anything.
			/// </summary>
			public RSGrid walkGrid(DataEnv env, RSGrid grid)
			{ return grid; }

			public RSIter walkIter(DataEnv env, RSIter iter)
			{ return iter; }

			public RSChart walkChart(DataEnv env, RSChart chart)
			{ return chart; }

			public IdentExpr walkExpr(DataEnv env, String id, IdentExpr expr)
			{ return expr; }
		}
	}
}
