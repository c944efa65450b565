/*
 * Replays the actions of a ManipShape, in order, over a set of page breaks and a dual caret array,
 * so both stay aligned with the report after the edits. getMapper turns each action into a mapper
 * built from the action's context pointer and the action's own fields. map hands each of those
 * mappers to PageBreaksRemapper and CaretsRemapper and stores the results, which getBreaks and
 * getCarets then return. mapCarret runs the same chain of mappers over a single caret without
 * needing an instance. Page breaks are remapped only for actions whose context is the main
 * content, while carets are remapped for every action.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.shape.mappers;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
namespace elmevio.manip.impl.shape.impl
{
	/// <summary>
	/// Holds the breaks and carets being remapped. Each call to map reassigns both fields, so a
	/// second call starts from the already remapped values rather than from the constructor
	/// arguments.
	/// </summary>
	public class ShapeApplier
	{
		private RSLinePtrs breaks;
		private RSDualCaretArray carets;
		public ShapeApplier(RSLinePtrs breaks, RSDualCaretArray carets)
		{
			this.breaks = breaks;
			this.carets = carets;
		}
		/// <summary>
		/// Folds the caret through one mapper per action, so action i sees the caret as already
		/// moved by actions 0 to i-1; for a shape of size 0 the caret comes back unchanged. The
		/// cast needs each mapper from getMapper to be a CaretMapper, otherwise an
		/// InvalidCastException is thrown.
		/// </summary>
		public static RSCaret mapCarret(ManipShape shape, RSCaret caret)
		{
			int count = shape.size();
			for (int i = 0; i < count; i++)
			{
				caret = ((CaretMapper) getMapper(shape.get(i))).map(caret);
			}
			return caret;
		}
		public virtual void map(ManipShape shape)
		{
			int count = shape.size();
            AllMapper mapper = new MapperIdent();
			for (int i = 0; i < count; i++)
			{
				ManipAction action = shape.get(i);
				// A fresh mapper is built for every action, and each remap below takes the output
				// of the previous iteration, so the actions are applied strictly in shape order.
				mapper = getMapper(action);
				// Header and footer actions leave the page breaks untouched because
				// isMainContentAction returns false for them. An unknown context kind throws here,
				// after the earlier actions have already been written into breaks and carets.
				if (this.isMainContentAction(action))
				{
					breaks = PageBreaksRemapper.remap(breaks, mapper);
				}
				// Carets are remapped for every action, whatever its context.
				carets = CaretsRemapper.remap(carets, mapper);
			}
		}
		/// <summary>
		/// Classifies by the kind of the action's context, not by the action's own kind: main
		/// content gives true, footer and header give false, and any other kind raises Err.errM
		/// with the offending kind.
		/// </summary>
		private bool isMainContentAction(ManipAction action)
		{

            ReportElemPtr elemPtr = action.getContext().getKind();
			bool r;
			if (elemPtr.isMainContent())
			{
				r = true;
			}
			else if (elemPtr.isFooter())
			{
				r = false;
			}
			else if (elemPtr.isHeader())
			{
				r = false;
			}
			else
			{
				throw Err.errM(elemPtr);
			}
			return r;
		}
        ///given one action we give the mapper that applies its modifications
		private static AllMapper getMapper(ManipAction action)
		{
			// Each action kind is paired with exactly one mapper type, whose constructor gets the
			// context pointer plus that action's parameters read through the matching as-accessor.
			// The predicates are tested in order and the first match wins.
			RSReportContPtr ptr = action.getContext();
            ActionKind ak = action.getKind();
            AllMapper cm;
            if (ak.isGridHeadersCut())
            {
                GridHeadersCutAction gr = ak.asGridHeadersCut();
                cm = new MapperGridHeadersCut(ptr, gr.getPos(), gr.getGr(), gr.getIsHeader(), gr.getIsPage());
            }
            else if (ak.isGridFillEmptyCells())
            {
                GridFillEmptyCellsAction grFill = ak.asGridFillEmptyCells();
                cm = new MapperGridFillEmptyCells(ptr, grFill.getPos(), grFill.getIxCB(), grFill.getIxCE(), grFill.getIsHead(), grFill.getIsPageHead(), grFill.getIsDetail(), grFill.getIsFoot(), grFill.getIsPageFoot());
            }
            else if (ak.isIterHeadersCut())
            {
                IterHeadersCutAction gr = ak.asIterHeadersCut();
                cm = new MapperIterHeadersCut(ptr, gr.getPos(), gr.getIt(), gr.getIsHeader(), gr.getIsPage());
            }
            else if (ak.isInsertContentElem())
            {
                InsertContentElemAction gr = ak.asInsertContentElem();
                cm = new MapperInsertContentElem(ptr, gr.getPos(), gr.getElem());
            }
            else if (ak.isInsertParElem())
            {
                InsertParElemAction gr = ak.asInsertParElem();
                cm = new MapperInsertParElem(ptr, gr.getPos(), gr.getParPos());
            }
            else if (ak.isJoinPar())
            {
                JoinParAction gr = ak.asJoinPar();
                cm = new MapperJoinPar(ptr, gr.getPos(), gr.getParLen());
            }
            else if (ak.isParOptimizer())
            {
                ParOptimizerAction gr = ak.asParOptimizer();
                cm = new MapperParOptimizer(ptr, gr.getPos(), gr.getPar(), gr.getL(), gr.getMax());
            }
            else if (ak.isRemoveContentElems())
            {
                RemoveContentElemsAction gr = ak.asRemoveContentElems();
                cm = new MapperRemoveContentElems(ptr, gr.getElemsCount(), gr.tryGetBefore(), gr.tryGetAfter(), gr.getFrom(), gr.getTo());
            }
            else if (ak.isRemoveParElems())
            {
                RemoveParElemsAction gr = ak.asRemoveParElems();
                cm = new MapperRemoveParElems(ptr, gr.getPos(), gr.getFrom(), gr.getTo(), gr.getElems(), gr.tryGetBefore(), gr.tryGetAfter());
            }
            else if (ak.isSplitPar())
            {
                SplitParAction gr = ak.asSplitPar();
                cm = new MapperSplitPar(ptr, gr.getPos(), gr.getParPos());
            }
            else if (ak.isSplitTextInPar())
            {
                SplitTextInParAction gr = ak.asSplitTextInPar();
                cm = new MapperSplitTextInPar(ptr, gr.getPos(), gr.getParPos(), gr.getCPos());
            }
            else if (ak.isTableColsCut())
            {
                TableColsCutAction gr = ak.asTableColsCut();
                cm = new MapperTableColsCut(ptr, gr.getPos(), gr.getTable(), gr.getIxCB(), gr.getIxCE());
            }
            else if (ak.isTableCellsCut())
            {
                TableCellsCutAction gr = ak.asTableCellsCut();
                cm = new MapperTableCellsCut(ptr, gr.getPos(), gr.getIxCB(), gr.getIxRB(), gr.getIxCE(), gr.getIxRE());
            }
            else if (ak.isTableRowsCut())
            {
                TableRowsCutAction gr = ak.asTableRowsCut();
                cm = new MapperTableRowsCut(ptr, gr.getPos(), gr.getIxRB(), gr.getIxRE(), gr.getRowCount(), gr.getTable());
            }
            else if (ak.isTableRowSplit())
            {
                TableRowSplitAction gr = ak.asTableRowSplit();
                cm = new MapperTableRowSplit(ptr, gr.getPos(), gr.getRow());
            }
            else if (ak.isGridPaste())
            {
                GridPasteAction gr = ak.asGridPaste();
                cm = new MapperGridPaste(ptr, gr.getPos(), gr.getCol(), gr.getNewCols());
            }
            else if (ak.isTablePaste())
            {
                TablePasteAction gr = ak.asTablePaste();
                cm = new MapperTablePaste(ptr, gr.getPos(), gr.getIxCB(), gr.getIxCE(), gr.getIxRB(), gr.getIxRE(), gr.getCross(), gr.getTable());
            }
            else if (ak.isGridColMove())
            {
                GridColMoveAction gr = ak.asGridColMove();
                cm = new MapperGridColMove(ptr, gr.getPos(), gr.getFromCol(), gr.getToCol());
            }
            else if (ak.isGridColsCut())
            {
                GridColsCutAction gr = ak.asGridColsCut();
                cm = new MapperGridColsCut(ptr, gr.getPos(), gr.getGrid(), gr.getIxCB(), gr.getIxCE(), gr.getColCount());
            }
            else if (ak.isGridGroupBy())
            {
                GridGroupByAction gr = ak.asGridGroupBy();
                cm = new MapperGroupBy(ptr, gr.getPos());
            }
            else if (ak.isGridUngroup())
            {
                GridUngroupAction gr = ak.asGridUngroup();
                cm = new MapperUngroup(ptr, gr.getPos(), gr.getPtr());
            }
            else if (ak.isTableRowsAdd())
            {
                TableRowsAddAction gr = ak.asTableRowsAdd();
                cm = new MapperTableRowsAdd(ptr, gr.getPos(), gr.getIxRB(), gr.getRowCount());
            }
            else if (ak.isTableColsAdd())
            {
                TableColsAddAction gr = ak.asTableColsAdd();
                cm = new MapperTableColsAdd(ptr, gr.getPos(), gr.getIxCB(), gr.getColCount());
            }
            else if (ak.isGridColsAdd())
            {
                GridColsAddAction gr = ak.asGridColsAdd();
                cm = new MapperGridColsAdd(ptr, gr.getPos(), gr.getIxCB(), gr.getColCount());
            }
            else if (ak.isChangeHeadersPresence())
            {
                // This is the only branch whose mapper does not take the context pointer; it
                // receives the new report schema and the page count instead.
                PageHeadersPresenceAction gr = ak.asChangeHeadersPresence();
                cm = new MapperChangeHeadersPresence(gr.getNewRS(), gr.getPagesCount());
            }
            else
            {
                // An action kind that no branch recognises is reported as an inconsistent schema,
                // rather than falling back to an identity mapper.
                throw ManipErrors.inconsistentSchema();
            }
            return cm;
        }
        public virtual RSLinePtrs getBreaks()
		{
            return breaks;
		}
		public virtual RSDualCaretArray getCarets()
		{
            return carets;
		}

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone(this) runs first, then base.MemberwiseClone makes a shallow copy.
            // The clone shares the same breaks and carets objects until either instance's map
            // reassigns its own fields.
            ObjectImpl.clone(this);
            object r = base.MemberwiseClone();
            return r;
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            // The string form comes from ObjectImpl.jloToString.
            string r = ObjectImpl.jloToString(this);
            return r;
        }
	}
}
