namespace elmevio.manip.impl.types
{
	
	
	/// <summary> Type checked union, represented by (variant, value) pair.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ActionKind : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// This constant is used as the hash when the value is null, and in place of a computed
		/// hash of zero.
		/// </summary>
		private const int TYPE_HASH = - 449904886;
		
		/// <summary> Full hashcode computed once.</summary>
		private int hash;
		
		/// <summary>
		/// Variant id.
		/// </summary>
		private readonly int variant;
		
		/// <summary> Value.</summary>
		private readonly System.Object value;
		
		/// <summary>
		/// This constructor is private, so the create* and mk* factories are the only way to build
		/// an instance. As a result the variant is always one of 0..24 and always agrees with the
		/// runtime type of value.
		/// </summary>
		private ActionKind(int variant, System.Object value)
		{
			// Zero marks the hash as not yet computed. See GetHashCode.
			hash = 0;
			// Every instance therefore holds a non-null value. The null branches in eq and
			// GetHashCode rely on this, so relaxing the check changes how those methods behave.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridHeadersCut(GridHeadersCutAction value)
		{
			// Each factory pairs one action type with a fixed variant number from 0 to 24. The
			// matching is* predicate must use the same number, and the number also feeds
			// GetHashCode. Renumbering a variant therefore changes equality only if every use is
			// updated together, but it always changes hash values.
			return new ActionKind(0, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridFillEmptyCells(GridFillEmptyCellsAction value)
		{
			return new ActionKind(1, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createIterHeadersCut(IterHeadersCutAction value)
		{
			return new ActionKind(2, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createInsertContentElem(InsertContentElemAction value)
		{
			return new ActionKind(3, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createInsertParElem(InsertParElemAction value)
		{
			return new ActionKind(4, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createJoinPar(JoinParAction value)
		{
			return new ActionKind(5, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createParOptimizer(ParOptimizerAction value)
		{
			return new ActionKind(6, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createRemoveContentElems(RemoveContentElemsAction value)
		{
			return new ActionKind(7, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createRemoveParElems(RemoveParElemsAction value)
		{
			return new ActionKind(8, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createSplitPar(SplitParAction value)
		{
			return new ActionKind(9, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createSplitTextInPar(SplitTextInParAction value)
		{
			return new ActionKind(10, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTableColsCut(TableColsCutAction value)
		{
			return new ActionKind(11, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTableCellsCut(TableCellsCutAction value)
		{
			return new ActionKind(12, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTableRowsCut(TableRowsCutAction value)
		{
			return new ActionKind(13, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTableRowSplit(TableRowSplitAction value)
		{
			return new ActionKind(14, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridPaste(GridPasteAction value)
		{
			return new ActionKind(15, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTablePaste(TablePasteAction value)
		{
			return new ActionKind(16, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridColMove(GridColMoveAction value)
		{
			return new ActionKind(17, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridColsCut(GridColsCutAction value)
		{
			return new ActionKind(18, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridGroupBy(GridGroupByAction value)
		{
			return new ActionKind(19, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridUngroup(GridUngroupAction value)
		{
			return new ActionKind(20, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTableRowsAdd(TableRowsAddAction value)
		{
			return new ActionKind(21, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createTableColsAdd(TableColsAddAction value)
		{
			return new ActionKind(22, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createGridColsAdd(GridColsAddAction value)
		{
			return new ActionKind(23, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind createChangeHeadersPresence(PageHeadersPresenceAction value)
		{
			return new ActionKind(24, value);
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridHeadersCut(elmevio.reportschema.document.RSGrid gr, bool isHeader, bool isPage, int pos)
		{
			// The mk* helpers first build the action data from raw arguments through that type's
			// create, then wrap it under its fixed variant. They add no checks of their own beyond
			// what that create and the constructor enforce.
			return createGridHeadersCut(GridHeadersCutAction.create(gr, isHeader, isPage, pos));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridFillEmptyCells(int pos, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
		{
			return createGridFillEmptyCells(GridFillEmptyCellsAction.create(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkIterHeadersCut(elmevio.reportschema.document.RSIter it, bool isHeader, bool isPage, int pos)
		{
			return createIterHeadersCut(IterHeadersCutAction.create(it, isHeader, isPage, pos));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkInsertContentElem(int pos, elmevio.reportschema.document.RSContentElem elem)
		{
			return createInsertContentElem(InsertContentElemAction.create(pos, elem));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkInsertParElem(int pos, int parPos)
		{
			return createInsertParElem(InsertParElemAction.create(pos, parPos));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkJoinPar(int pos, int parLen)
		{
			return createJoinPar(JoinParAction.create(pos, parLen));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkParOptimizer(elmevio.reportschema.document.RSPar par, int pos, int l, int max)
		{
			return createParOptimizer(ParOptimizerAction.create(par, pos, l, max));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkRemoveContentElems(int elemsCount, elmevio.reportschema.document.RSContentElem beforeOrNull, elmevio.reportschema.document.RSContentElem afterOrNull, int from, int to)
		{
			return createRemoveContentElems(RemoveContentElemsAction.create(elemsCount, beforeOrNull, afterOrNull, from, to));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkRemoveParElems(elmevio.reportschema.document.RSParElems elems, int pos, int from, int to, elmevio.reportschema.document.RSContentElem beforeOrNull, elmevio.reportschema.document.RSContentElem afterOrNull)
		{
			return createRemoveParElems(RemoveParElemsAction.create(elems, pos, from, to, beforeOrNull, afterOrNull));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkSplitPar(int pos, int parPos)
		{
			return createSplitPar(SplitParAction.create(pos, parPos));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkSplitTextInPar(int pos, int parPos, int cPos)
		{
			return createSplitTextInPar(SplitTextInParAction.create(pos, parPos, cPos));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTableColsCut(int pos, int ixCB, int ixCE, elmevio.reportschema.document.RSTable table)
		{
			return createTableColsCut(TableColsCutAction.create(pos, ixCB, ixCE, table));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTableCellsCut(int pos, int ixCB, int ixRB, int ixCE, int ixRE)
		{
			return createTableCellsCut(TableCellsCutAction.create(pos, ixCB, ixRB, ixCE, ixRE));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTableRowsCut(int pos, int ixRB, int ixRE, int rowCount, elmevio.reportschema.document.RSTable table)
		{
			return createTableRowsCut(TableRowsCutAction.create(pos, ixRB, ixRE, rowCount, table));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTableRowSplit(int pos, int row)
		{
			return createTableRowSplit(TableRowSplitAction.create(pos, row));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridPaste(int pos, int col, int newCols)
		{
			return createGridPaste(GridPasteAction.create(pos, col, newCols));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTablePaste(int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, elmevio.reportschema.document.RSTable table)
		{
			return createTablePaste(TablePasteAction.create(pos, ixCB, ixCE, ixRB, ixRE, cross, table));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridColMove(int pos, int fromCol, int toCol)
		{
			return createGridColMove(GridColMoveAction.create(pos, fromCol, toCol));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridColsCut(int pos, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, int colCount)
		{
			return createGridColsCut(GridColsCutAction.create(pos, grid, ixCB, ixCE, colCount));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridGroupBy(int pos)
		{
			return createGridGroupBy(GridGroupByAction.create(pos));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridUngroup(int pos, elmevio.reportschema.selAndPtrs.RSContentElemPtr ptr)
		{
			return createGridUngroup(GridUngroupAction.create(pos, ptr));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTableRowsAdd(int pos, int ixRB, int rowCount)
		{
			return createTableRowsAdd(TableRowsAddAction.create(pos, ixRB, rowCount));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkTableColsAdd(int pos, int ixCB, int colCount)
		{
			return createTableColsAdd(TableColsAddAction.create(pos, ixCB, colCount));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkGridColsAdd(int pos, int ixCB, int colCount)
		{
			return createGridColsAdd(GridColsAddAction.create(pos, ixCB, colCount));
		}
		
		/// <summary>Variant factory method.</summary>
		public static ActionKind mkChangeHeadersPresence(elmevio.reportschema.document.ReportSchema newRS, int pagesCount)
		{
			return createChangeHeadersPresence(PageHeadersPresenceAction.create(newRS, pagesCount));
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridHeadersCut
		/// </returns>
		public virtual bool isGridHeadersCut()
		{
			// The variant is fixed at construction, so the answer never changes over the life of
			// an instance.
			return variant == 0;
		}
		
		/// <summary> Variant value gridHeadersCut.
		/// 
		/// </summary>
		/// <returns> the value of gridHeadersCut.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridHeadersCut
		/// </exception>
		public virtual GridHeadersCutAction asGridHeadersCut()
		{
			// The variant is checked before the cast. Asking for the wrong variant then fails with
			// SchemaException rather than an InvalidCastException, and it fails even if two action
			// types happened to share a base type.
			schema.runtime.err.SchemaException.ensure(isGridHeadersCut());
			return (GridHeadersCutAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridFillEmptyCells
		/// </returns>
		public virtual bool isGridFillEmptyCells()
		{
			return variant == 1;
		}
		
		/// <summary> Variant value gridFillEmptyCells.
		/// 
		/// </summary>
		/// <returns> the value of gridFillEmptyCells.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridFillEmptyCells
		/// </exception>
		public virtual GridFillEmptyCellsAction asGridFillEmptyCells()
		{
			schema.runtime.err.SchemaException.ensure(isGridFillEmptyCells());
			return (GridFillEmptyCellsAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of iterHeadersCut
		/// </returns>
		public virtual bool isIterHeadersCut()
		{
			return variant == 2;
		}
		
		/// <summary> Variant value iterHeadersCut.
		/// 
		/// </summary>
		/// <returns> the value of iterHeadersCut.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value iterHeadersCut
		/// </exception>
		public virtual IterHeadersCutAction asIterHeadersCut()
		{
			schema.runtime.err.SchemaException.ensure(isIterHeadersCut());
			return (IterHeadersCutAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of insertContentElem
		/// </returns>
		public virtual bool isInsertContentElem()
		{
			return variant == 3;
		}
		
		/// <summary> Variant value insertContentElem.
		/// 
		/// </summary>
		/// <returns> the value of insertContentElem.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value insertContentElem
		/// </exception>
		public virtual InsertContentElemAction asInsertContentElem()
		{
			schema.runtime.err.SchemaException.ensure(isInsertContentElem());
			return (InsertContentElemAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of insertParElem
		/// </returns>
		public virtual bool isInsertParElem()
		{
			return variant == 4;
		}
		
		/// <summary> Variant value insertParElem.
		/// 
		/// </summary>
		/// <returns> the value of insertParElem.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value insertParElem
		/// </exception>
		public virtual InsertParElemAction asInsertParElem()
		{
			schema.runtime.err.SchemaException.ensure(isInsertParElem());
			return (InsertParElemAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of joinPar
		/// </returns>
		public virtual bool isJoinPar()
		{
			return variant == 5;
		}
		
		/// <summary> Variant value joinPar.
		/// 
		/// </summary>
		/// <returns> the value of joinPar.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value joinPar
		/// </exception>
		public virtual JoinParAction asJoinPar()
		{
			schema.runtime.err.SchemaException.ensure(isJoinPar());
			return (JoinParAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of parOptimizer
		/// </returns>
		public virtual bool isParOptimizer()
		{
			return variant == 6;
		}
		
		/// <summary> Variant value parOptimizer.
		/// 
		/// </summary>
		/// <returns> the value of parOptimizer.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value parOptimizer
		/// </exception>
		public virtual ParOptimizerAction asParOptimizer()
		{
			schema.runtime.err.SchemaException.ensure(isParOptimizer());
			return (ParOptimizerAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of removeContentElems
		/// </returns>
		public virtual bool isRemoveContentElems()
		{
			return variant == 7;
		}
		
		/// <summary> Variant value removeContentElems.
		/// 
		/// </summary>
		/// <returns> the value of removeContentElems.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value removeContentElems
		/// </exception>
		public virtual RemoveContentElemsAction asRemoveContentElems()
		{
			schema.runtime.err.SchemaException.ensure(isRemoveContentElems());
			return (RemoveContentElemsAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of removeParElems
		/// </returns>
		public virtual bool isRemoveParElems()
		{
			return variant == 8;
		}
		
		/// <summary> Variant value removeParElems.
		/// 
		/// </summary>
		/// <returns> the value of removeParElems.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value removeParElems
		/// </exception>
		public virtual RemoveParElemsAction asRemoveParElems()
		{
			schema.runtime.err.SchemaException.ensure(isRemoveParElems());
			return (RemoveParElemsAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of splitPar
		/// </returns>
		public virtual bool isSplitPar()
		{
			return variant == 9;
		}
		
		/// <summary> Variant value splitPar.
		/// 
		/// </summary>
		/// <returns> the value of splitPar.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value splitPar
		/// </exception>
		public virtual SplitParAction asSplitPar()
		{
			schema.runtime.err.SchemaException.ensure(isSplitPar());
			return (SplitParAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of splitTextInPar
		/// </returns>
		public virtual bool isSplitTextInPar()
		{
			return variant == 10;
		}
		
		/// <summary> Variant value splitTextInPar.
		/// 
		/// </summary>
		/// <returns> the value of splitTextInPar.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value splitTextInPar
		/// </exception>
		public virtual SplitTextInParAction asSplitTextInPar()
		{
			schema.runtime.err.SchemaException.ensure(isSplitTextInPar());
			return (SplitTextInParAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tableColsCut
		/// </returns>
		public virtual bool isTableColsCut()
		{
			return variant == 11;
		}
		
		/// <summary> Variant value tableColsCut.
		/// 
		/// </summary>
		/// <returns> the value of tableColsCut.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tableColsCut
		/// </exception>
		public virtual TableColsCutAction asTableColsCut()
		{
			schema.runtime.err.SchemaException.ensure(isTableColsCut());
			return (TableColsCutAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tableCellsCut
		/// </returns>
		public virtual bool isTableCellsCut()
		{
			return variant == 12;
		}
		
		/// <summary> Variant value tableCellsCut.
		/// 
		/// </summary>
		/// <returns> the value of tableCellsCut.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tableCellsCut
		/// </exception>
		public virtual TableCellsCutAction asTableCellsCut()
		{
			schema.runtime.err.SchemaException.ensure(isTableCellsCut());
			return (TableCellsCutAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tableRowsCut
		/// </returns>
		public virtual bool isTableRowsCut()
		{
			return variant == 13;
		}
		
		/// <summary> Variant value tableRowsCut.
		/// 
		/// </summary>
		/// <returns> the value of tableRowsCut.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tableRowsCut
		/// </exception>
		public virtual TableRowsCutAction asTableRowsCut()
		{
			schema.runtime.err.SchemaException.ensure(isTableRowsCut());
			return (TableRowsCutAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tableRowSplit
		/// </returns>
		public virtual bool isTableRowSplit()
		{
			return variant == 14;
		}
		
		/// <summary> Variant value tableRowSplit.
		/// 
		/// </summary>
		/// <returns> the value of tableRowSplit.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tableRowSplit
		/// </exception>
		public virtual TableRowSplitAction asTableRowSplit()
		{
			schema.runtime.err.SchemaException.ensure(isTableRowSplit());
			return (TableRowSplitAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridPaste
		/// </returns>
		public virtual bool isGridPaste()
		{
			return variant == 15;
		}
		
		/// <summary> Variant value gridPaste.
		/// 
		/// </summary>
		/// <returns> the value of gridPaste.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridPaste
		/// </exception>
		public virtual GridPasteAction asGridPaste()
		{
			schema.runtime.err.SchemaException.ensure(isGridPaste());
			return (GridPasteAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tablePaste
		/// </returns>
		public virtual bool isTablePaste()
		{
			return variant == 16;
		}
		
		/// <summary> Variant value tablePaste.
		/// 
		/// </summary>
		/// <returns> the value of tablePaste.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tablePaste
		/// </exception>
		public virtual TablePasteAction asTablePaste()
		{
			schema.runtime.err.SchemaException.ensure(isTablePaste());
			return (TablePasteAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridColMove
		/// </returns>
		public virtual bool isGridColMove()
		{
			return variant == 17;
		}
		
		/// <summary> Variant value gridColMove.
		/// 
		/// </summary>
		/// <returns> the value of gridColMove.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridColMove
		/// </exception>
		public virtual GridColMoveAction asGridColMove()
		{
			schema.runtime.err.SchemaException.ensure(isGridColMove());
			return (GridColMoveAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridColsCut
		/// </returns>
		public virtual bool isGridColsCut()
		{
			return variant == 18;
		}
		
		/// <summary> Variant value gridColsCut.
		/// 
		/// </summary>
		/// <returns> the value of gridColsCut.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridColsCut
		/// </exception>
		public virtual GridColsCutAction asGridColsCut()
		{
			schema.runtime.err.SchemaException.ensure(isGridColsCut());
			return (GridColsCutAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridGroupBy
		/// </returns>
		public virtual bool isGridGroupBy()
		{
			return variant == 19;
		}
		
		/// <summary> Variant value gridGroupBy.
		/// 
		/// </summary>
		/// <returns> the value of gridGroupBy.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridGroupBy
		/// </exception>
		public virtual GridGroupByAction asGridGroupBy()
		{
			schema.runtime.err.SchemaException.ensure(isGridGroupBy());
			return (GridGroupByAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridUngroup
		/// </returns>
		public virtual bool isGridUngroup()
		{
			return variant == 20;
		}
		
		/// <summary> Variant value gridUngroup.
		/// 
		/// </summary>
		/// <returns> the value of gridUngroup.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridUngroup
		/// </exception>
		public virtual GridUngroupAction asGridUngroup()
		{
			schema.runtime.err.SchemaException.ensure(isGridUngroup());
			return (GridUngroupAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tableRowsAdd
		/// </returns>
		public virtual bool isTableRowsAdd()
		{
			return variant == 21;
		}
		
		/// <summary> Variant value tableRowsAdd.
		/// 
		/// </summary>
		/// <returns> the value of tableRowsAdd.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tableRowsAdd
		/// </exception>
		public virtual TableRowsAddAction asTableRowsAdd()
		{
			schema.runtime.err.SchemaException.ensure(isTableRowsAdd());
			return (TableRowsAddAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of tableColsAdd
		/// </returns>
		public virtual bool isTableColsAdd()
		{
			return variant == 22;
		}
		
		/// <summary> Variant value tableColsAdd.
		/// 
		/// </summary>
		/// <returns> the value of tableColsAdd.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value tableColsAdd
		/// </exception>
		public virtual TableColsAddAction asTableColsAdd()
		{
			schema.runtime.err.SchemaException.ensure(isTableColsAdd());
			return (TableColsAddAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of gridColsAdd
		/// </returns>
		public virtual bool isGridColsAdd()
		{
			return variant == 23;
		}
		
		/// <summary> Variant value gridColsAdd.
		/// 
		/// </summary>
		/// <returns> the value of gridColsAdd.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value gridColsAdd
		/// </exception>
		public virtual GridColsAddAction asGridColsAdd()
		{
			schema.runtime.err.SchemaException.ensure(isGridColsAdd());
			return (GridColsAddAction) value;
		}
		
		/// <summary> Variant predicate.
		/// 
		/// </summary>
		/// <returns> true if this is value of changeHeadersPresence
		/// </returns>
		public virtual bool isChangeHeadersPresence()
		{
			return variant == 24;
		}
		
		/// <summary> Variant value changeHeadersPresence.
		/// 
		/// </summary>
		/// <returns> the value of changeHeadersPresence.
		/// </returns>
		/// <exception cref="schema.runtime.err.SchemaException">if this action instance does not 
		/// represent a value changeHeadersPresence
		/// </exception>
		public virtual PageHeadersPresenceAction asChangeHeadersPresence()
		{
			schema.runtime.err.SchemaException.ensure(isChangeHeadersPresence());
			return (PageHeadersPresenceAction) value;
		}
		
		/// <summary> 
		/// Type checked matching over all variants; fails if the variant is unknown.
		/// </summary>
		public virtual void  match()
		{
			// The branch order follows the variant numbers. Every known variant falls into an
			// empty branch, so this method only verifies that the variant is one of the known
			// ones.
			if (isGridHeadersCut())
			{
			}
			else if (isGridFillEmptyCells())
			{
			}
			else if (isIterHeadersCut())
			{
			}
			else if (isInsertContentElem())
			{
			}
			else if (isInsertParElem())
			{
			}
			else if (isJoinPar())
			{
			}
			else if (isParOptimizer())
			{
			}
			else if (isRemoveContentElems())
			{
			}
			else if (isRemoveParElems())
			{
			}
			else if (isSplitPar())
			{
			}
			else if (isSplitTextInPar())
			{
			}
			else if (isTableColsCut())
			{
			}
			else if (isTableCellsCut())
			{
			}
			else if (isTableRowsCut())
			{
			}
			else if (isTableRowSplit())
			{
			}
			else if (isGridPaste())
			{
			}
			else if (isTablePaste())
			{
			}
			else if (isGridColMove())
			{
			}
			else if (isGridColsCut())
			{
			}
			else if (isGridGroupBy())
			{
			}
			else if (isGridUngroup())
			{
			}
			else if (isTableRowsAdd())
			{
			}
			else if (isTableColsAdd())
			{
			}
			else if (isGridColsAdd())
			{
			}
			else if (isChangeHeadersPresence())
			{
			}
			else
			{
				// Only a variant outside 0..24 reaches this branch, and the private constructor
				// together with the factories never produces one. The branch is there so that a
				// variant added without a matching case fails loudly.
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary> 
		/// Performs matching over the variants, unpacking the variant value.
		/// 
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Same as 'match' - additionally unpacking the variant value
			if (isGridHeadersCut())
			{
				// The as* call re-runs the variant check already made by the if condition, so
				// unpacking cannot yield a value of the wrong type.
				GridHeadersCutAction val = asGridHeadersCut();
			}
			else if (isGridFillEmptyCells())
			{
				GridFillEmptyCellsAction val = asGridFillEmptyCells();
			}
			else if (isIterHeadersCut())
			{
				IterHeadersCutAction val = asIterHeadersCut();
			}
			else if (isInsertContentElem())
			{
				InsertContentElemAction val = asInsertContentElem();
			}
			else if (isInsertParElem())
			{
				InsertParElemAction val = asInsertParElem();
			}
			else if (isJoinPar())
			{
				JoinParAction val = asJoinPar();
			}
			else if (isParOptimizer())
			{
				ParOptimizerAction val = asParOptimizer();
			}
			else if (isRemoveContentElems())
			{
				RemoveContentElemsAction val = asRemoveContentElems();
			}
			else if (isRemoveParElems())
			{
				RemoveParElemsAction val = asRemoveParElems();
			}
			else if (isSplitPar())
			{
				SplitParAction val = asSplitPar();
			}
			else if (isSplitTextInPar())
			{
				SplitTextInParAction val = asSplitTextInPar();
			}
			else if (isTableColsCut())
			{
				TableColsCutAction val = asTableColsCut();
			}
			else if (isTableCellsCut())
			{
				TableCellsCutAction val = asTableCellsCut();
			}
			else if (isTableRowsCut())
			{
				TableRowsCutAction val = asTableRowsCut();
			}
			else if (isTableRowSplit())
			{
				TableRowSplitAction val = asTableRowSplit();
			}
			else if (isGridPaste())
			{
				GridPasteAction val = asGridPaste();
			}
			else if (isTablePaste())
			{
				TablePasteAction val = asTablePaste();
			}
			else if (isGridColMove())
			{
				GridColMoveAction val = asGridColMove();
			}
			else if (isGridColsCut())
			{
				GridColsCutAction val = asGridColsCut();
			}
			else if (isGridGroupBy())
			{
				GridGroupByAction val = asGridGroupBy();
			}
			else if (isGridUngroup())
			{
				GridUngroupAction val = asGridUngroup();
			}
			else if (isTableRowsAdd())
			{
				TableRowsAddAction val = asTableRowsAdd();
			}
			else if (isTableColsAdd())
			{
				TableColsAddAction val = asTableColsAdd();
			}
			else if (isGridColsAdd())
			{
				GridColsAddAction val = asGridColsAdd();
			}
			else if (isChangeHeadersPresence())
			{
				PageHeadersPresenceAction val = asChangeHeadersPresence();
			}
			else
			{
				// As in match, this branch is reached only for a variant number that has no case
				// above. Each case's as* call checks the variant again before casting.
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary> Generates string representation of this action.
		/// 
		/// </summary>
		/// <returns> the string representing this action
		/// </returns>
		public override System.String ToString()
		{
			// Branches are tested in variant order. The first predicate that matches decides the
			// text, and since variants are exclusive only one can match.
			if (isGridHeadersCut())
			{
				// The output has the form name(valueText). The leading "" forces string
				// concatenation, and the value's own ToString supplies the inner text.
				return "" + "gridHeadersCut(" + asGridHeadersCut() + ")";
			}
			else if (isGridFillEmptyCells())
			{
				return "" + "gridFillEmptyCells(" + asGridFillEmptyCells() + ")";
			}
			else if (isIterHeadersCut())
			{
				return "" + "iterHeadersCut(" + asIterHeadersCut() + ")";
			}
			else if (isInsertContentElem())
			{
				return "" + "insertContentElem(" + asInsertContentElem() + ")";
			}
			else if (isInsertParElem())
			{
				return "" + "insertParElem(" + asInsertParElem() + ")";
			}
			else if (isJoinPar())
			{
				return "" + "joinPar(" + asJoinPar() + ")";
			}
			else if (isParOptimizer())
			{
				return "" + "parOptimizer(" + asParOptimizer() + ")";
			}
			else if (isRemoveContentElems())
			{
				return "" + "removeContentElems(" + asRemoveContentElems() + ")";
			}
			else if (isRemoveParElems())
			{
				return "" + "removeParElems(" + asRemoveParElems() + ")";
			}
			else if (isSplitPar())
			{
				return "" + "splitPar(" + asSplitPar() + ")";
			}
			else if (isSplitTextInPar())
			{
				return "" + "splitTextInPar(" + asSplitTextInPar() + ")";
			}
			else if (isTableColsCut())
			{
				return "" + "tableColsCut(" + asTableColsCut() + ")";
			}
			else if (isTableCellsCut())
			{
				return "" + "tableCellsCut(" + asTableCellsCut() + ")";
			}
			else if (isTableRowsCut())
			{
				return "" + "tableRowsCut(" + asTableRowsCut() + ")";
			}
			else if (isTableRowSplit())
			{
				return "" + "tableRowSplit(" + asTableRowSplit() + ")";
			}
			else if (isGridPaste())
			{
				return "" + "gridPaste(" + asGridPaste() + ")";
			}
			else if (isTablePaste())
			{
				return "" + "tablePaste(" + asTablePaste() + ")";
			}
			else if (isGridColMove())
			{
				return "" + "gridColMove(" + asGridColMove() + ")";
			}
			else if (isGridColsCut())
			{
				return "" + "gridColsCut(" + asGridColsCut() + ")";
			}
			else if (isGridGroupBy())
			{
				return "" + "gridGroupBy(" + asGridGroupBy() + ")";
			}
			else if (isGridUngroup())
			{
				return "" + "gridUngroup(" + asGridUngroup() + ")";
			}
			else if (isTableRowsAdd())
			{
				return "" + "tableRowsAdd(" + asTableRowsAdd() + ")";
			}
			else if (isTableColsAdd())
			{
				return "" + "tableColsAdd(" + asTableColsAdd() + ")";
			}
			else if (isGridColsAdd())
			{
				return "" + "gridColsAdd(" + asGridColsAdd() + ")";
			}
			else if (isChangeHeadersPresence())
			{
				return "" + "changeHeadersPresence(" + asChangeHeadersPresence() + ")";
			}
			else
			{
				// ToString signals an unknown variant with SchemaException.err(), whereas match
				// and matchUnpack use ocean.common.Err.errM(this). Callers that catch these
				// exceptions see a different type from each path.
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>Equality comparison.</summary>
		public virtual bool eq(ActionKind obj)
		{
			// Reference identity is tested first. After that, variants must match before
			// value.Equals is consulted, so two actions carrying equal data under different
			// variants are never equal. A null argument gives false.
			return this == obj || obj != null && (variant == obj.variant && ((value == null)?(obj.value == null):(value.Equals(obj.value))));
		}
		
		/// <summary>Java-compliant equality test.</summary>
		public override bool Equals(System.Object obj)
		{
			// Anything that is not an ActionKind, including null, compares unequal. Otherwise this
			// defers to eq, so Equals and eq always agree.
			return obj is ActionKind && eq((ActionKind) obj);
		}
		
		/// <summary>Hash-code</summary>
		public override int GetHashCode()
		{
			// Zero means the hash has not been computed yet. The result is cached because variant
			// and value never change after construction.
			if (hash == 0)
			{
				// The variant part is v*(v-79)+1601. For example, variant 0 gives 1601, variant 1
				// gives 1523 and variant 24 gives 24*(-55)+1601 = 281. Across 0..24 the result
				// falls strictly, so each variant starts from a different seed before the value's
				// hash is XORed in.
				hash = (variant * (variant - 79) + 1601);
				// Because the constructor rejects null, the value is always non-null once an
				// instance exists, so the else branch is only a fallback.
				if (value != null)
				{
					System.Object objTmp0 = value;
					// A string value is hashed with the J# Java-compatible string hash instead of
					// .NET's String.GetHashCode. Any other value uses its own GetHashCode, so
					// equal values must hash alike for this hash to agree with eq.
					hash ^= ((objTmp0 is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) objTmp0):objTmp0.GetHashCode());
				}
				else
					hash ^= TYPE_HASH;
				// A computed hash that comes out as zero is replaced by TYPE_HASH. This keeps the
				// cached field non-zero, so the zero test above stays a reliable "not yet
				// computed" mark and the value is only worked out on the first call.
				hash = (hash != 0)?hash:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The Java-style clone check runs before the shallow copy, so any
			// CloneNotSupportedException it raises happens before a copy exists.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy shares the same value reference and carries over the cached hash. That hash
			// stays valid because variant and value are identical in the copy.
			return base.MemberwiseClone();
		}
	}
}
