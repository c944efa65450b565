/*
 * Holds an immutable set of 42 boolean flags plus one InsertState and one UndoState, and offers no
 * way to change a value in place. Values enter through create, which checks that insert and undo
 * are non-null, and each setX method returns a fresh copy with one value replaced while the
 * receiver keeps its own. Equals walks all 44 values in declaration order through per-field eq
 * helpers, GetHashCode folds the same values into an int that it caches, and ToString prints them
 * as a braced name=value list. The constructor, create and every setter pass the values by
 * position in one fixed order, so a slip in that order still compiles but mixes the flags up.
 */
namespace elmevio.logic.intf.types
{
	using System;
	using schema.runtime;
	using schema.runtime.err;
	
	
	/// <summary>
	/// Runtime metadata that lists schema/runtime/datatypes/ImmObject among the Java-style
	/// interfaces the class carries, next to the ImmObject base class named on the next line.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ActionsEnabled : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the value it stores when the folded result comes out as
		/// zero, so a cached hash is never zero.
		/// </summary>
		private const int TYPE_HASH = 1928789924;
		
		/// <summary>
		/// The only field that is not readonly. It caches GetHashCode's result, and zero means not
		/// yet computed. The constructor sets it to zero, so every copy made by a setter computes
		/// its own hash on first use.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Argument 1 of the constructor and of create. setCanGroupByExpr replaces it, every other
		/// setter copies it unchanged, and it is the first value eq compares.
		/// </summary>
		private readonly bool canGroupByExpr;
		
		/// <summary>
		/// Argument 2. Only setCanGroupByEntity gives a copy a different value. create passes a
		/// constant true to its check for this slot, so either bool is accepted.
		/// </summary>
		private readonly bool canGroupByEntity;
		
		/// <summary>
		/// Argument 3. eqCanUngroup compares it with plain ==, and setCanUngroup is the only way to
		/// change it.
		/// </summary>
		private readonly bool canUngroup;
		
		/// <summary>
		/// Argument 4. Its neighbours are bools too, so swapping it with argument 5 in a positional
		/// call compiles and silently exchanges the two values.
		/// </summary>
		private readonly bool canAddGroupItemByExpr;
		
		/// <summary>
		/// Argument 5, replaced only by setCanAddGroupItemByEntity and compared fifth in eq.
		/// </summary>
		private readonly bool canAddGroupItemByEntity;
		
		/// <summary>
		/// Argument 6. It appears in ToString under the key canRemoveGroupItem.
		/// </summary>
		private readonly bool canRemoveGroupItem;
		
		/// <summary>
		/// Argument 7. In GetHashCode it chooses between two constants in the same way as every
		/// other flag.
		/// </summary>
		private readonly bool canShowGroupByDialog;
		
		/// <summary>
		/// Argument 8, the last of the leading run of grouping-related flags in the shared argument
		/// order.
		/// </summary>
		private readonly bool canAddMultipleGroupItems;
		
		/// <summary>
		/// Argument 9. setCanCopy produces a copy that differs only here.
		/// </summary>
		private readonly bool canCopy;
		
		/// <summary>
		/// Argument 10. It is copied unchanged by every setter except setCanCut.
		/// </summary>
		private readonly bool canCut;
		
		/// <summary>
		/// Argument 11. eq compares it eleventh, after the copy and cut flags.
		/// </summary>
		private readonly bool canPaste;
		
		/// <summary>
		/// Argument 12, the first of five grid flags that sit together in every positional list.
		/// </summary>
		private readonly bool isGrid;
		
		/// <summary>
		/// Argument 13. Only setIsGridHeader changes it in a copy.
		/// </summary>
		private readonly bool isGridHeader;
		
		/// <summary>
		/// Argument 14. It sits between the grid header and footer flags, so a one-slot shift in a
		/// call would move a header value into a footer slot.
		/// </summary>
		private readonly bool isGridPageHeader;
		
		/// <summary>
		/// Argument 15, replaced only by setIsGridFooter.
		/// </summary>
		private readonly bool isGridFooter;
		
		/// <summary>
		/// Argument 16, the last grid flag. eq compares it sixteenth.
		/// </summary>
		private readonly bool isGridPageFooter;
		
		/// <summary>
		/// Argument 17, the first of thirteen chart flags that run through argument 29.
		/// </summary>
		private readonly bool isChart;
		
		/// <summary>
		/// Argument 18. It is copied unchanged by every setter except setIsChart3D.
		/// </summary>
		private readonly bool isChart3D;
		
		/// <summary>
		/// Argument 19. It appears in ToString under the key isChartTitleVisible.
		/// </summary>
		private readonly bool isChartTitleVisible;
		
		/// <summary>
		/// Argument 20, replaced only by setIsChartLegendVisible.
		/// </summary>
		private readonly bool isChartLegendVisible;
		
		/// <summary>
		/// Argument 21. eqIsChartBackgroundVisible compares it with ==.
		/// </summary>
		private readonly bool isChartBackgroundVisible;
		
		/// <summary>
		/// Argument 22. It is paired with argument 23 for the Y axis, so the two are easy to
		/// transpose in a call.
		/// </summary>
		private readonly bool isChartAxeXVisible;
		
		/// <summary>
		/// Argument 23, replaced only by setIsChartAxeYVisible.
		/// </summary>
		private readonly bool isChartAxeYVisible;
		
		/// <summary>
		/// Argument 24. It comes before the Y-axis labels flag in every list.
		/// </summary>
		private readonly bool isChartAxeXLabelsVisible;
		
		/// <summary>
		/// Argument 25. eq compares it twenty-fifth.
		/// </summary>
		private readonly bool isChartAxeYLabelsVisible;
		
		/// <summary>
		/// Argument 26, replaced only by setIsChartDataAreaVisible.
		/// </summary>
		private readonly bool isChartDataAreaVisible;
		
		/// <summary>
		/// Argument 27. Every setter except setIsChartHGridVisible copies it unchanged.
		/// </summary>
		private readonly bool isChartHGridVisible;
		
		/// <summary>
		/// Argument 28. It is followed directly by its vertical counterpart, argument 29.
		/// </summary>
		private readonly bool isChartHGridWallVisible;
		
		/// <summary>
		/// Argument 29, the last of the chart flags.
		/// </summary>
		private readonly bool isChartVGridWallVisible;
		
		/// <summary>
		/// Argument 30. It is separate from isGridPageHeader at argument 14, and each has its own
		/// setter.
		/// </summary>
		private readonly bool isShowPageHeader;
		
		/// <summary>
		/// Argument 31. It is separate from isGridPageFooter at argument 16.
		/// </summary>
		private readonly bool isShowPageFooter;
		
		/// <summary>
		/// Argument 32, replaced only by setIsImage.
		/// </summary>
		private readonly bool isImage;
		
		/// <summary>
		/// Argument 33. It appears in ToString under the key avoidBreakingGridRows.
		/// </summary>
		private readonly bool avoidBreakingGridRows;
		
		/// <summary>
		/// Argument 34. eqRepositoryLinkActive compares it with ==.
		/// </summary>
		private readonly bool repositoryLinkActive;
		
		/// <summary>
		/// Argument 35. It comes directly before canAddAgrFuncMath in every positional list.
		/// </summary>
		private readonly bool canAddAgrFuncGeneral;
		
		/// <summary>
		/// Argument 36, replaced only by setCanAddAgrFuncMath.
		/// </summary>
		private readonly bool canAddAgrFuncMath;
		
		/// <summary>
		/// Argument 37, the first of four filter and sort flags.
		/// </summary>
		private readonly bool canFilter;
		
		/// <summary>
		/// Argument 38. It is copied unchanged by every setter except setCanExprFilter.
		/// </summary>
		private readonly bool canExprFilter;
		
		/// <summary>
		/// Argument 39, replaced only by setCanSort.
		/// </summary>
		private readonly bool canSort;
		
		/// <summary>
		/// Argument 40, the last bool before the two object-valued slots.
		/// </summary>
		private readonly bool canDefaultSort;
		
		/// <summary>
		/// Argument 41 and one of only two non-bool values. create and setInsert check it for
		/// non-null, eqInsert compares it with InsertState.eq, and GetHashCode calls its
		/// GetHashCode with no null test.
		/// </summary>
		private readonly InsertState insert;
		
		/// <summary>
		/// Argument 42. It is checked for non-null in create and setUndo, compared through
		/// UndoState.eq, and hashed through its own GetHashCode. A copy made by a setter shares the
		/// same UndoState reference.
		/// </summary>
		private readonly UndoState undo;
		
		/// <summary>
		/// Argument 43. The two bools after the object slots are easy to misplace when extending
		/// the argument lists.
		/// </summary>
		private readonly bool canChangeBorders;
		
		/// <summary>
		/// Argument 44, the last value in every list, so eq compares it only when all 43 earlier
		/// values matched.
		/// </summary>
		private readonly bool canChangeGridIntoChart;
		
		/// <summary>
		/// Private, so outside code builds instances only through create or through a setter on an
		/// existing instance. It stores each argument as given and performs no checks of its own,
		/// so the null checks for insert and undo live only in create, setInsert and setUndo.
		/// </summary>
		private ActionsEnabled(bool canGroupByExpr, bool canGroupByEntity, bool canUngroup, bool canAddGroupItemByExpr, bool canAddGroupItemByEntity, bool canRemoveGroupItem, bool canShowGroupByDialog, bool canAddMultipleGroupItems, bool canCopy, bool canCut, bool canPaste, bool isGrid, bool isGridHeader, bool isGridPageHeader, bool isGridFooter, bool isGridPageFooter, bool isChart, bool isChart3D, bool isChartTitleVisible, bool isChartLegendVisible, bool isChartBackgroundVisible, bool isChartAxeXVisible, bool isChartAxeYVisible, bool isChartAxeXLabelsVisible, bool isChartAxeYLabelsVisible, bool isChartDataAreaVisible, bool isChartHGridVisible, bool isChartHGridWallVisible, bool isChartVGridWallVisible, bool isShowPageHeader, bool isShowPageFooter, bool isImage, bool avoidBreakingGridRows, bool repositoryLinkActive, bool canAddAgrFuncGeneral, bool canAddAgrFuncMath, bool canFilter, bool canExprFilter, bool canSort, bool canDefaultSort, InsertState insert, UndoState undo, bool canChangeBorders, bool canChangeGridIntoChart) : 
				base()
		{
			// Zero marks the hash as not yet computed. The field is not readonly because
			// GetHashCode writes the result back on first use.
			this.hash = 0;
			this.canGroupByExpr = canGroupByExpr;
			this.canGroupByEntity = canGroupByEntity;
			this.canUngroup = canUngroup;
			this.canAddGroupItemByExpr = canAddGroupItemByExpr;
			this.canAddGroupItemByEntity = canAddGroupItemByEntity;
			this.canRemoveGroupItem = canRemoveGroupItem;
			this.canShowGroupByDialog = canShowGroupByDialog;
			this.canAddMultipleGroupItems = canAddMultipleGroupItems;
			this.canCopy = canCopy;
			this.canCut = canCut;
			this.canPaste = canPaste;
			this.isGrid = isGrid;
			this.isGridHeader = isGridHeader;
			this.isGridPageHeader = isGridPageHeader;
			this.isGridFooter = isGridFooter;
			this.isGridPageFooter = isGridPageFooter;
			this.isChart = isChart;
			this.isChart3D = isChart3D;
			this.isChartTitleVisible = isChartTitleVisible;
			this.isChartLegendVisible = isChartLegendVisible;
			this.isChartBackgroundVisible = isChartBackgroundVisible;
			this.isChartAxeXVisible = isChartAxeXVisible;
			this.isChartAxeYVisible = isChartAxeYVisible;
			this.isChartAxeXLabelsVisible = isChartAxeXLabelsVisible;
			this.isChartAxeYLabelsVisible = isChartAxeYLabelsVisible;
			this.isChartDataAreaVisible = isChartDataAreaVisible;
			this.isChartHGridVisible = isChartHGridVisible;
			this.isChartHGridWallVisible = isChartHGridWallVisible;
			this.isChartVGridWallVisible = isChartVGridWallVisible;
			this.isShowPageHeader = isShowPageHeader;
			this.isShowPageFooter = isShowPageFooter;
			this.isImage = isImage;
			this.avoidBreakingGridRows = avoidBreakingGridRows;
			this.repositoryLinkActive = repositoryLinkActive;
			this.canAddAgrFuncGeneral = canAddAgrFuncGeneral;
			this.canAddAgrFuncMath = canAddAgrFuncMath;
			this.canFilter = canFilter;
			this.canExprFilter = canExprFilter;
			this.canSort = canSort;
			this.canDefaultSort = canDefaultSort;
			this.insert = insert;
			this.undo = undo;
			this.canChangeBorders = canChangeBorders;
			this.canChangeGridIntoChart = canChangeGridIntoChart;
		}
		
		/// <summary>
		/// The public entry point for a new instance. It runs one check per argument in argument
		/// order and then calls the private constructor with the values unchanged.
		/// </summary>
		public static ActionsEnabled create(bool canGroupByExpr, bool canGroupByEntity, bool canUngroup, bool canAddGroupItemByExpr, bool canAddGroupItemByEntity, bool canRemoveGroupItem, bool canShowGroupByDialog, bool canAddMultipleGroupItems, bool canCopy, bool canCut, bool canPaste, bool isGrid, bool isGridHeader, bool isGridPageHeader, bool isGridFooter, bool isGridPageFooter, bool isChart, bool isChart3D, bool isChartTitleVisible, bool isChartLegendVisible, bool isChartBackgroundVisible, bool isChartAxeXVisible, bool isChartAxeYVisible, bool isChartAxeXLabelsVisible, bool isChartAxeYLabelsVisible, bool isChartDataAreaVisible, bool isChartHGridVisible, bool isChartHGridWallVisible, bool isChartVGridWallVisible, bool isShowPageHeader, bool isShowPageFooter, bool isImage, bool avoidBreakingGridRows, bool repositoryLinkActive, bool canAddAgrFuncGeneral, bool canAddAgrFuncMath, bool canFilter, bool canExprFilter, bool canSort, bool canDefaultSort, InsertState insert, UndoState undo, bool canChangeBorders, bool canChangeGridIntoChart)
		{
			// Each of the 44 checks lines up with one argument by position. All of them pass a
			// constant true except the two for insert and undo, so no bool value is ever refused.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// insert is one of only two arguments given a real condition. GetHashCode later calls
			// insert.GetHashCode() with no null test of its own.
			SchemaException.ensure((insert != null));
			// The same condition for undo, which GetHashCode also dereferences directly.
			SchemaException.ensure((undo != null));
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// The values go to the constructor in exactly the order they arrived, so create adds
			// nothing beyond the two null conditions.
			ActionsEnabled obj = new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, insert, undo, canChangeBorders, canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Returns the stored flag. eqCanGroupByExpr and ToString read it through this getter,
		/// while GetHashCode reads the field directly.
		/// </summary>
		public virtual bool getCanGroupByExpr()
		{
			bool result = this.canGroupByExpr;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanGroupByEntity and the canGroupByEntity= entry of ToString.
		/// </summary>
		public virtual bool getCanGroupByEntity()
		{
			bool result = this.canGroupByEntity;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanUngroup and the canUngroup= entry of ToString.
		/// </summary>
		public virtual bool getCanUngroup()
		{
			bool result = this.canUngroup;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanAddGroupItemByExpr and its ToString entry.
		/// </summary>
		public virtual bool getCanAddGroupItemByExpr()
		{
			bool result = this.canAddGroupItemByExpr;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanAddGroupItemByEntity and its ToString entry.
		/// </summary>
		public virtual bool getCanAddGroupItemByEntity()
		{
			bool result = this.canAddGroupItemByEntity;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanRemoveGroupItem and its ToString entry.
		/// </summary>
		public virtual bool getCanRemoveGroupItem()
		{
			bool result = this.canRemoveGroupItem;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanShowGroupByDialog and its ToString entry.
		/// </summary>
		public virtual bool getCanShowGroupByDialog()
		{
			bool result = this.canShowGroupByDialog;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanAddMultipleGroupItems and its ToString entry.
		/// </summary>
		public virtual bool getCanAddMultipleGroupItems()
		{
			bool result = this.canAddMultipleGroupItems;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanCopy and the canCopy= entry of ToString.
		/// </summary>
		public virtual bool getCanCopy()
		{
			bool result = this.canCopy;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanCut and the canCut= entry of ToString.
		/// </summary>
		public virtual bool getCanCut()
		{
			bool result = this.canCut;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanPaste and the canPaste= entry of ToString.
		/// </summary>
		public virtual bool getCanPaste()
		{
			bool result = this.canPaste;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsGrid and the isGrid= entry of ToString.
		/// </summary>
		public virtual bool getIsGrid()
		{
			bool result = this.isGrid;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsGridHeader and its ToString entry.
		/// </summary>
		public virtual bool getIsGridHeader()
		{
			bool result = this.isGridHeader;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsGridPageHeader and its ToString entry.
		/// </summary>
		public virtual bool getIsGridPageHeader()
		{
			bool result = this.isGridPageHeader;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsGridFooter and its ToString entry.
		/// </summary>
		public virtual bool getIsGridFooter()
		{
			bool result = this.isGridFooter;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsGridPageFooter and its ToString entry.
		/// </summary>
		public virtual bool getIsGridPageFooter()
		{
			bool result = this.isGridPageFooter;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChart and the isChart= entry of ToString.
		/// </summary>
		public virtual bool getIsChart()
		{
			bool result = this.isChart;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChart3D and its ToString entry.
		/// </summary>
		public virtual bool getIsChart3D()
		{
			bool result = this.isChart3D;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartTitleVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartTitleVisible()
		{
			bool result = this.isChartTitleVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartLegendVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartLegendVisible()
		{
			bool result = this.isChartLegendVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartBackgroundVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartBackgroundVisible()
		{
			bool result = this.isChartBackgroundVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartAxeXVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartAxeXVisible()
		{
			bool result = this.isChartAxeXVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartAxeYVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartAxeYVisible()
		{
			bool result = this.isChartAxeYVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartAxeXLabelsVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartAxeXLabelsVisible()
		{
			bool result = this.isChartAxeXLabelsVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartAxeYLabelsVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartAxeYLabelsVisible()
		{
			bool result = this.isChartAxeYLabelsVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartDataAreaVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartDataAreaVisible()
		{
			bool result = this.isChartDataAreaVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartHGridVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartHGridVisible()
		{
			bool result = this.isChartHGridVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartHGridWallVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartHGridWallVisible()
		{
			bool result = this.isChartHGridWallVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsChartVGridWallVisible and its ToString entry.
		/// </summary>
		public virtual bool getIsChartVGridWallVisible()
		{
			bool result = this.isChartVGridWallVisible;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsShowPageHeader and its ToString entry.
		/// </summary>
		public virtual bool getIsShowPageHeader()
		{
			bool result = this.isShowPageHeader;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsShowPageFooter and its ToString entry.
		/// </summary>
		public virtual bool getIsShowPageFooter()
		{
			bool result = this.isShowPageFooter;
			return result;
		}
		
		/// <summary>
		/// Feeds eqIsImage and the isImage= entry of ToString.
		/// </summary>
		public virtual bool getIsImage()
		{
			bool result = this.isImage;
			return result;
		}
		
		/// <summary>
		/// Feeds eqAvoidBreakingGridRows and its ToString entry.
		/// </summary>
		public virtual bool getAvoidBreakingGridRows()
		{
			bool result = this.avoidBreakingGridRows;
			return result;
		}
		
		/// <summary>
		/// Feeds eqRepositoryLinkActive and its ToString entry.
		/// </summary>
		public virtual bool getRepositoryLinkActive()
		{
			bool result = this.repositoryLinkActive;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanAddAgrFuncGeneral and its ToString entry.
		/// </summary>
		public virtual bool getCanAddAgrFuncGeneral()
		{
			bool result = this.canAddAgrFuncGeneral;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanAddAgrFuncMath and its ToString entry.
		/// </summary>
		public virtual bool getCanAddAgrFuncMath()
		{
			bool result = this.canAddAgrFuncMath;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanFilter and the canFilter= entry of ToString.
		/// </summary>
		public virtual bool getCanFilter()
		{
			bool result = this.canFilter;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanExprFilter and its ToString entry.
		/// </summary>
		public virtual bool getCanExprFilter()
		{
			bool result = this.canExprFilter;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanSort and the canSort= entry of ToString.
		/// </summary>
		public virtual bool getCanSort()
		{
			bool result = this.canSort;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanDefaultSort and its ToString entry.
		/// </summary>
		public virtual bool getCanDefaultSort()
		{
			bool result = this.canDefaultSort;
			return result;
		}
		
		/// <summary>
		/// Returns the shared InsertState reference itself, not a copy. When built through create
		/// or setInsert it has passed the non-null condition.
		/// </summary>
		public virtual InsertState getInsert()
		{
			InsertState result = this.insert;
			return result;
		}
		
		/// <summary>
		/// Returns the shared UndoState reference. A copy made by any setter returns the same
		/// reference as its source.
		/// </summary>
		public virtual UndoState getUndo()
		{
			UndoState result = this.undo;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanChangeBorders and its ToString entry.
		/// </summary>
		public virtual bool getCanChangeBorders()
		{
			bool result = this.canChangeBorders;
			return result;
		}
		
		/// <summary>
		/// Feeds eqCanChangeGridIntoChart, the last comparison in eq, and the last entry of
		/// ToString.
		/// </summary>
		public virtual bool getCanChangeGridIntoChart()
		{
			bool result = this.canChangeGridIntoChart;
			return result;
		}
		
		/// <summary>
		/// Builds a new object whose argument 1 comes from the parameter and whose other 43 come
		/// from this one. The receiver is left unchanged, and the copy starts with an uncomputed
		/// hash. Chaining, as in a.setCanGroupByExpr(true).setCanUngroup(false), allocates one
		/// object per call.
		/// </summary>
		public virtual ActionsEnabled setCanGroupByExpr(bool canGroupByExpr)
		{
			// A constant true, so any bool is accepted. Only setInsert and setUndo have a
			// condition that can fail.
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 2 in a fresh copy. Calling it with the current value still allocates a
		/// new object, one that eq reports equal to the receiver.
		/// </summary>
		public virtual ActionsEnabled setCanGroupByEntity(bool canGroupByEntity)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 3 in a fresh copy and leaves the receiver as it was.
		/// </summary>
		public virtual ActionsEnabled setCanUngroup(bool canUngroup)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 4. The parameter name shadows the field, which is why every other slot
		/// in the call is written with this.
		/// </summary>
		public virtual ActionsEnabled setCanAddGroupItemByExpr(bool canAddGroupItemByExpr)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 5 in a fresh copy. The other 43 values, including the insert and undo
		/// references, are passed through as they are.
		/// </summary>
		public virtual ActionsEnabled setCanAddGroupItemByEntity(bool canAddGroupItemByEntity)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 6 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanRemoveGroupItem(bool canRemoveGroupItem)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 7 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanShowGroupByDialog(bool canShowGroupByDialog)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 8 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanAddMultipleGroupItems(bool canAddMultipleGroupItems)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 9. To change copy, cut and paste together, chain setCanCopy, setCanCut
		/// and setCanPaste, which builds three objects and keeps only the last.
		/// </summary>
		public virtual ActionsEnabled setCanCopy(bool canCopy)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 10 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanCut(bool canCut)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 11 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanPaste(bool canPaste)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 12 in a fresh copy. No other flag is adjusted to match, so the grid
		/// and chart flags can be set independently of each other.
		/// </summary>
		public virtual ActionsEnabled setIsGrid(bool isGrid)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 13 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsGridHeader(bool isGridHeader)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 14 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsGridPageHeader(bool isGridPageHeader)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 15 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsGridFooter(bool isGridFooter)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 16 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsGridPageFooter(bool isGridPageFooter)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 17 in a fresh copy. The chart sub-flags in arguments 18 to 29 keep
		/// their old values.
		/// </summary>
		public virtual ActionsEnabled setIsChart(bool isChart)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 18 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChart3D(bool isChart3D)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 19 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartTitleVisible(bool isChartTitleVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 20 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartLegendVisible(bool isChartLegendVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 21 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartBackgroundVisible(bool isChartBackgroundVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 22 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartAxeXVisible(bool isChartAxeXVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 23 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartAxeYVisible(bool isChartAxeYVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 24 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartAxeXLabelsVisible(bool isChartAxeXLabelsVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 25 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartAxeYLabelsVisible(bool isChartAxeYLabelsVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 26 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartDataAreaVisible(bool isChartDataAreaVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 27 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartHGridVisible(bool isChartHGridVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 28 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartHGridWallVisible(bool isChartHGridWallVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 29 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsChartVGridWallVisible(bool isChartVGridWallVisible)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 30 in a fresh copy. isGridPageHeader at argument 14 is untouched.
		/// </summary>
		public virtual ActionsEnabled setIsShowPageHeader(bool isShowPageHeader)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 31 in a fresh copy. isGridPageFooter at argument 16 is untouched.
		/// </summary>
		public virtual ActionsEnabled setIsShowPageFooter(bool isShowPageFooter)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 32 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setIsImage(bool isImage)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 33 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setAvoidBreakingGridRows(bool avoidBreakingGridRows)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 34 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setRepositoryLinkActive(bool repositoryLinkActive)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 35 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanAddAgrFuncGeneral(bool canAddAgrFuncGeneral)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 36 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanAddAgrFuncMath(bool canAddAgrFuncMath)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 37 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanFilter(bool canFilter)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 38 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanExprFilter(bool canExprFilter)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 39 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanSort(bool canSort)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 40 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanDefaultSort(bool canDefaultSort)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, canDefaultSort, this.insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces the InsertState at argument 41. The copy holds the given reference itself, so
		/// it shares that object with whoever passed it in.
		/// </summary>
		public virtual ActionsEnabled setInsert(InsertState insert)
		{
			// The same non-null condition create applies, repeated here because the private
			// constructor does not check.
			SchemaException.ensure((insert != null));
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, insert, this.undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces the UndoState at argument 42 under the same non-null condition as create.
		/// </summary>
		public virtual ActionsEnabled setUndo(UndoState undo)
		{
			SchemaException.ensure((undo != null));
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, undo, this.canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 43 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanChangeBorders(bool canChangeBorders)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, canChangeBorders, this.canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// Replaces argument 44 in a fresh copy.
		/// </summary>
		public virtual ActionsEnabled setCanChangeGridIntoChart(bool canChangeGridIntoChart)
		{
			SchemaException.ensure(true);
			ActionsEnabled obj = new ActionsEnabled(this.canGroupByExpr, this.canGroupByEntity, this.canUngroup, this.canAddGroupItemByExpr, this.canAddGroupItemByEntity, this.canRemoveGroupItem, this.canShowGroupByDialog, this.canAddMultipleGroupItems, this.canCopy, this.canCut, this.canPaste, this.isGrid, this.isGridHeader, this.isGridPageHeader, this.isGridFooter, this.isGridPageFooter, this.isChart, this.isChart3D, this.isChartTitleVisible, this.isChartLegendVisible, this.isChartBackgroundVisible, this.isChartAxeXVisible, this.isChartAxeYVisible, this.isChartAxeXLabelsVisible, this.isChartAxeYLabelsVisible, this.isChartDataAreaVisible, this.isChartHGridVisible, this.isChartHGridWallVisible, this.isChartVGridWallVisible, this.isShowPageHeader, this.isShowPageFooter, this.isImage, this.avoidBreakingGridRows, this.repositoryLinkActive, this.canAddAgrFuncGeneral, this.canAddAgrFuncMath, this.canFilter, this.canExprFilter, this.canSort, this.canDefaultSort, this.insert, this.undo, this.canChangeBorders, canChangeGridIntoChart);
			return obj;
		}
		
		/// <summary>
		/// A null or non-ActionsEnabled argument fails the is test and returns false before eq
		/// runs. Otherwise comparison is value-based through eq.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is ActionsEnabled && this.eq(((ActionsEnabled) (obj))));
		}
		
		public virtual bool eq(ActionsEnabled obj)
		{
			// eq is public and can be called directly, so it guards null itself instead of relying
			// on Equals.
			if ((obj == null))
			{
				return false;
			}
			// The same reference is equal without any field comparison. This is the common case
			// when a setter result is compared with the instance it came from.
			if ((this == obj))
			{
				return true;
			}
			// Compares all 44 values in declaration order, and && stops at the first mismatch. For
			// example, two objects that differ only in canGroupByExpr fail on the first helper,
			// while ones that differ only in canChangeGridIntoChart run all 44.
			return (((((((((((((((((((((((((((((((((((((((((((eqCanGroupByExpr(this, obj) && eqCanGroupByEntity(this, obj)) && eqCanUngroup(this, obj)) && eqCanAddGroupItemByExpr(this, obj)) && eqCanAddGroupItemByEntity(this, obj)) && eqCanRemoveGroupItem(this, obj)) && eqCanShowGroupByDialog(this, obj)) && eqCanAddMultipleGroupItems(this, obj)) && eqCanCopy(this, obj)) && eqCanCut(this, obj)) && eqCanPaste(this, obj)) && eqIsGrid(this, obj)) && eqIsGridHeader(this, obj)) && eqIsGridPageHeader(this, obj)) && eqIsGridFooter(this, obj)) && eqIsGridPageFooter(this, obj)) && eqIsChart(this, obj)) && eqIsChart3D(this, obj)) && eqIsChartTitleVisible(this, obj)) && eqIsChartLegendVisible(this, obj)) && eqIsChartBackgroundVisible(this, obj)) && eqIsChartAxeXVisible(this, obj)) && eqIsChartAxeYVisible(this, obj)) && eqIsChartAxeXLabelsVisible(this, obj)) && eqIsChartAxeYLabelsVisible(this, obj)) && eqIsChartDataAreaVisible(this, obj)) && eqIsChartHGridVisible(this, obj)) && eqIsChartHGridWallVisible(this, obj)) && eqIsChartVGridWallVisible(this, obj)) && eqIsShowPageHeader(this, obj)) && eqIsShowPageFooter(this, obj)) && eqIsImage(this, obj)) && eqAvoidBreakingGridRows(this, obj)) && eqRepositoryLinkActive(this, obj)) && eqCanAddAgrFuncGeneral(this, obj)) && eqCanAddAgrFuncMath(this, obj)) && eqCanFilter(this, obj)) && eqCanExprFilter(this, obj)) && eqCanSort(this, obj)) && eqCanDefaultSort(this, obj)) && eqInsert(this, obj)) && eqUndo(this, obj)) && eqCanChangeBorders(this, obj)) && eqCanChangeGridIntoChart(this, obj));
		}
		
		/// <summary>
		/// Compares the two flags with ==. eq calls it first, so a mismatch here skips the other 43
		/// helpers.
		/// </summary>
		private static bool eqCanGroupByExpr(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanGroupByExpr();
			bool obj_val = o2.getCanGroupByExpr();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs second in eq, so only when canGroupByExpr matched.
		/// </summary>
		private static bool eqCanGroupByEntity(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanGroupByEntity();
			bool obj_val = o2.getCanGroupByEntity();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs third in eq, so only when the first two values matched.
		/// </summary>
		private static bool eqCanUngroup(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanUngroup();
			bool obj_val = o2.getCanUngroup();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs fourth in eq.
		/// </summary>
		private static bool eqCanAddGroupItemByExpr(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanAddGroupItemByExpr();
			bool obj_val = o2.getCanAddGroupItemByExpr();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs fifth in eq.
		/// </summary>
		private static bool eqCanAddGroupItemByEntity(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanAddGroupItemByEntity();
			bool obj_val = o2.getCanAddGroupItemByEntity();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs sixth in eq.
		/// </summary>
		private static bool eqCanRemoveGroupItem(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanRemoveGroupItem();
			bool obj_val = o2.getCanRemoveGroupItem();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs seventh in eq.
		/// </summary>
		private static bool eqCanShowGroupByDialog(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanShowGroupByDialog();
			bool obj_val = o2.getCanShowGroupByDialog();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs eighth in eq.
		/// </summary>
		private static bool eqCanAddMultipleGroupItems(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanAddMultipleGroupItems();
			bool obj_val = o2.getCanAddMultipleGroupItems();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs ninth in eq.
		/// </summary>
		private static bool eqCanCopy(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanCopy();
			bool obj_val = o2.getCanCopy();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs tenth in eq.
		/// </summary>
		private static bool eqCanCut(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanCut();
			bool obj_val = o2.getCanCut();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs eleventh in eq.
		/// </summary>
		private static bool eqCanPaste(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanPaste();
			bool obj_val = o2.getCanPaste();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twelfth in eq, the first of the grid comparisons.
		/// </summary>
		private static bool eqIsGrid(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsGrid();
			bool obj_val = o2.getIsGrid();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirteenth in eq.
		/// </summary>
		private static bool eqIsGridHeader(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsGridHeader();
			bool obj_val = o2.getIsGridHeader();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs fourteenth in eq.
		/// </summary>
		private static bool eqIsGridPageHeader(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsGridPageHeader();
			bool obj_val = o2.getIsGridPageHeader();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs fifteenth in eq.
		/// </summary>
		private static bool eqIsGridFooter(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsGridFooter();
			bool obj_val = o2.getIsGridFooter();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs sixteenth in eq.
		/// </summary>
		private static bool eqIsGridPageFooter(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsGridPageFooter();
			bool obj_val = o2.getIsGridPageFooter();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs seventeenth in eq, the first of the chart comparisons.
		/// </summary>
		private static bool eqIsChart(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChart();
			bool obj_val = o2.getIsChart();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs eighteenth in eq.
		/// </summary>
		private static bool eqIsChart3D(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChart3D();
			bool obj_val = o2.getIsChart3D();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs nineteenth in eq.
		/// </summary>
		private static bool eqIsChartTitleVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartTitleVisible();
			bool obj_val = o2.getIsChartTitleVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twentieth in eq.
		/// </summary>
		private static bool eqIsChartLegendVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartLegendVisible();
			bool obj_val = o2.getIsChartLegendVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-first in eq.
		/// </summary>
		private static bool eqIsChartBackgroundVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartBackgroundVisible();
			bool obj_val = o2.getIsChartBackgroundVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-second in eq.
		/// </summary>
		private static bool eqIsChartAxeXVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartAxeXVisible();
			bool obj_val = o2.getIsChartAxeXVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-third in eq.
		/// </summary>
		private static bool eqIsChartAxeYVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartAxeYVisible();
			bool obj_val = o2.getIsChartAxeYVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-fourth in eq.
		/// </summary>
		private static bool eqIsChartAxeXLabelsVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartAxeXLabelsVisible();
			bool obj_val = o2.getIsChartAxeXLabelsVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-fifth in eq.
		/// </summary>
		private static bool eqIsChartAxeYLabelsVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartAxeYLabelsVisible();
			bool obj_val = o2.getIsChartAxeYLabelsVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-sixth in eq.
		/// </summary>
		private static bool eqIsChartDataAreaVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartDataAreaVisible();
			bool obj_val = o2.getIsChartDataAreaVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-seventh in eq.
		/// </summary>
		private static bool eqIsChartHGridVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartHGridVisible();
			bool obj_val = o2.getIsChartHGridVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-eighth in eq.
		/// </summary>
		private static bool eqIsChartHGridWallVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartHGridWallVisible();
			bool obj_val = o2.getIsChartHGridWallVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs twenty-ninth in eq, the last chart comparison.
		/// </summary>
		private static bool eqIsChartVGridWallVisible(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsChartVGridWallVisible();
			bool obj_val = o2.getIsChartVGridWallVisible();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirtieth in eq.
		/// </summary>
		private static bool eqIsShowPageHeader(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsShowPageHeader();
			bool obj_val = o2.getIsShowPageHeader();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-first in eq.
		/// </summary>
		private static bool eqIsShowPageFooter(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsShowPageFooter();
			bool obj_val = o2.getIsShowPageFooter();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-second in eq.
		/// </summary>
		private static bool eqIsImage(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getIsImage();
			bool obj_val = o2.getIsImage();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-third in eq.
		/// </summary>
		private static bool eqAvoidBreakingGridRows(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getAvoidBreakingGridRows();
			bool obj_val = o2.getAvoidBreakingGridRows();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-fourth in eq.
		/// </summary>
		private static bool eqRepositoryLinkActive(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getRepositoryLinkActive();
			bool obj_val = o2.getRepositoryLinkActive();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-fifth in eq.
		/// </summary>
		private static bool eqCanAddAgrFuncGeneral(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanAddAgrFuncGeneral();
			bool obj_val = o2.getCanAddAgrFuncGeneral();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-sixth in eq.
		/// </summary>
		private static bool eqCanAddAgrFuncMath(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanAddAgrFuncMath();
			bool obj_val = o2.getCanAddAgrFuncMath();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-seventh in eq.
		/// </summary>
		private static bool eqCanFilter(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanFilter();
			bool obj_val = o2.getCanFilter();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-eighth in eq.
		/// </summary>
		private static bool eqCanExprFilter(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanExprFilter();
			bool obj_val = o2.getCanExprFilter();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs thirty-ninth in eq.
		/// </summary>
		private static bool eqCanSort(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanSort();
			bool obj_val = o2.getCanSort();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs fortieth in eq, the last bool before the two object comparisons.
		/// </summary>
		private static bool eqCanDefaultSort(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanDefaultSort();
			bool obj_val = o2.getCanDefaultSort();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs forty-first in eq and compares by value through InsertState.eq, not by reference.
		/// </summary>
		private static bool eqInsert(ActionsEnabled o1, ActionsEnabled o2)
		{
			InsertState this_val = o1.getInsert();
			InsertState obj_val = o2.getInsert();
			// Both null gives true, and exactly one null gives false. Otherwise the result comes
			// from this_val.eq(obj_val), so two distinct but eq-equal InsertState objects still
			// count as equal.
			bool result = ((this_val == null) ? (obj_val == null) : ((obj_val != null) && this_val.eq(obj_val)));
			return result;
		}
		
		/// <summary>
		/// Runs forty-second in eq and compares undo values by value rather than by reference.
		/// </summary>
		private static bool eqUndo(ActionsEnabled o1, ActionsEnabled o2)
		{
			UndoState this_val = o1.getUndo();
			UndoState obj_val = o2.getUndo();
			// Same null handling as eqInsert. When both references are non-null, UndoState.eq
			// decides.
			bool result = ((this_val == null) ? (obj_val == null) : ((obj_val != null) && this_val.eq(obj_val)));
			return result;
		}
		
		/// <summary>
		/// Runs forty-third in eq.
		/// </summary>
		private static bool eqCanChangeBorders(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanChangeBorders();
			bool obj_val = o2.getCanChangeBorders();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Runs last in eq, so it is reached only when the other 43 values already matched.
		/// </summary>
		private static bool eqCanChangeGridIntoChart(ActionsEnabled o1, ActionsEnabled o2)
		{
			bool this_val = o1.getCanChangeGridIntoChart();
			bool obj_val = o2.getCanChangeGridIntoChart();
			bool result = (this_val == obj_val);
			return result;
		}
		
		/// <summary>
		/// Produces a braced, comma-separated name=value list in declaration order, such as
		/// {canGroupByExpr=true, canGroupByEntity=false, ..., canChangeGridIntoChart=false}. It
		/// reads every value through its getter.
		/// </summary>
		public override System.String ToString()
		{
			// Uses java.lang.StringBuffer and its append overloads rather than
			// System.Text.StringBuilder.
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("canGroupByExpr=");
			// The bool overload of append writes the value as the text true or false.
			buffer.append(getCanGroupByExpr());
			buffer.append(", ");
			buffer.append("canGroupByEntity=");
			buffer.append(getCanGroupByEntity());
			buffer.append(", ");
			buffer.append("canUngroup=");
			buffer.append(getCanUngroup());
			buffer.append(", ");
			buffer.append("canAddGroupItemByExpr=");
			buffer.append(getCanAddGroupItemByExpr());
			buffer.append(", ");
			buffer.append("canAddGroupItemByEntity=");
			buffer.append(getCanAddGroupItemByEntity());
			buffer.append(", ");
			buffer.append("canRemoveGroupItem=");
			buffer.append(getCanRemoveGroupItem());
			buffer.append(", ");
			buffer.append("canShowGroupByDialog=");
			buffer.append(getCanShowGroupByDialog());
			buffer.append(", ");
			buffer.append("canAddMultipleGroupItems=");
			buffer.append(getCanAddMultipleGroupItems());
			buffer.append(", ");
			buffer.append("canCopy=");
			buffer.append(getCanCopy());
			buffer.append(", ");
			buffer.append("canCut=");
			buffer.append(getCanCut());
			buffer.append(", ");
			buffer.append("canPaste=");
			buffer.append(getCanPaste());
			buffer.append(", ");
			buffer.append("isGrid=");
			buffer.append(getIsGrid());
			buffer.append(", ");
			buffer.append("isGridHeader=");
			buffer.append(getIsGridHeader());
			buffer.append(", ");
			buffer.append("isGridPageHeader=");
			buffer.append(getIsGridPageHeader());
			buffer.append(", ");
			buffer.append("isGridFooter=");
			buffer.append(getIsGridFooter());
			buffer.append(", ");
			buffer.append("isGridPageFooter=");
			buffer.append(getIsGridPageFooter());
			buffer.append(", ");
			buffer.append("isChart=");
			buffer.append(getIsChart());
			buffer.append(", ");
			buffer.append("isChart3D=");
			buffer.append(getIsChart3D());
			buffer.append(", ");
			buffer.append("isChartTitleVisible=");
			buffer.append(getIsChartTitleVisible());
			buffer.append(", ");
			buffer.append("isChartLegendVisible=");
			buffer.append(getIsChartLegendVisible());
			buffer.append(", ");
			buffer.append("isChartBackgroundVisible=");
			buffer.append(getIsChartBackgroundVisible());
			buffer.append(", ");
			buffer.append("isChartAxeXVisible=");
			buffer.append(getIsChartAxeXVisible());
			buffer.append(", ");
			buffer.append("isChartAxeYVisible=");
			buffer.append(getIsChartAxeYVisible());
			buffer.append(", ");
			buffer.append("isChartAxeXLabelsVisible=");
			buffer.append(getIsChartAxeXLabelsVisible());
			buffer.append(", ");
			buffer.append("isChartAxeYLabelsVisible=");
			buffer.append(getIsChartAxeYLabelsVisible());
			buffer.append(", ");
			buffer.append("isChartDataAreaVisible=");
			buffer.append(getIsChartDataAreaVisible());
			buffer.append(", ");
			buffer.append("isChartHGridVisible=");
			buffer.append(getIsChartHGridVisible());
			buffer.append(", ");
			buffer.append("isChartHGridWallVisible=");
			buffer.append(getIsChartHGridWallVisible());
			buffer.append(", ");
			buffer.append("isChartVGridWallVisible=");
			buffer.append(getIsChartVGridWallVisible());
			buffer.append(", ");
			buffer.append("isShowPageHeader=");
			buffer.append(getIsShowPageHeader());
			buffer.append(", ");
			buffer.append("isShowPageFooter=");
			buffer.append(getIsShowPageFooter());
			buffer.append(", ");
			buffer.append("isImage=");
			buffer.append(getIsImage());
			buffer.append(", ");
			buffer.append("avoidBreakingGridRows=");
			buffer.append(getAvoidBreakingGridRows());
			buffer.append(", ");
			buffer.append("repositoryLinkActive=");
			buffer.append(getRepositoryLinkActive());
			buffer.append(", ");
			buffer.append("canAddAgrFuncGeneral=");
			buffer.append(getCanAddAgrFuncGeneral());
			buffer.append(", ");
			buffer.append("canAddAgrFuncMath=");
			buffer.append(getCanAddAgrFuncMath());
			buffer.append(", ");
			buffer.append("canFilter=");
			buffer.append(getCanFilter());
			buffer.append(", ");
			buffer.append("canExprFilter=");
			buffer.append(getCanExprFilter());
			buffer.append(", ");
			buffer.append("canSort=");
			buffer.append(getCanSort());
			buffer.append(", ");
			buffer.append("canDefaultSort=");
			buffer.append(getCanDefaultSort());
			buffer.append(", ");
			buffer.append("insert=");
			// The cast selects the object overload of append, so the entry shows the InsertState's
			// own string form.
			buffer.append(((System.Object) (getInsert())));
			buffer.append(", ");
			buffer.append("undo=");
			// Cast for the same reason as insert, so the UndoState's own string form is written.
			buffer.append(((System.Object) (getUndo())));
			buffer.append(", ");
			buffer.append("canChangeBorders=");
			buffer.append(getCanChangeBorders());
			buffer.append(", ");
			buffer.append("canChangeGridIntoChart=");
			buffer.append(getCanChangeGridIntoChart());
			// No separator follows the last entry, so the text ends with
			// canChangeGridIntoChart=value}.
			buffer.append("}");
			// Converts the Java buffer into the System.String that the override must return.
			System.String str = buffer.ToString();
			return str;
		}
		
		/// <summary>
		/// Computes the hash once per instance and then serves the cached value. It mixes in the
		/// same 44 values that eq compares, so objects that eq treats as equal get the same hash as
		/// long as InsertState and UndoState keep their own GetHashCode consistent with their eq.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			// Zero is the marker for not computed, which is why the result is never stored as
			// zero.
			if ((this.hash == 0))
			{
				// The local variable shadows the field. Only the final assignment writes the
				// field, so a partly built value is never visible in this.hash.
				int hash = TYPE_HASH;
				// Each flag xors in one of two constants, and in every pair the two are bitwise
				// complements. Here ~380837291 equals -380837292, so the true and false cases
				// differ in all 32 bits.
				hash ^= ((!this.canGroupByExpr)?-380837292:380837291);
				hash ^= ((!this.canGroupByEntity)?-903295514:903295513);
				hash ^= ((!this.canUngroup)?-507965159:507965158);
				hash ^= ((!this.canAddGroupItemByExpr)?-1459839358:1459839357);
				hash ^= ((!this.canAddGroupItemByEntity)?1557804692:-1557804693);
				hash ^= ((!this.canRemoveGroupItem)?581600913:-581600914);
				hash ^= ((!this.canShowGroupByDialog)?-97284994:97284993);
				hash ^= ((!this.canAddMultipleGroupItems)?1558086509:-1558086510);
				hash ^= ((!this.canCopy)?1854399466:-1854399467);
				hash ^= ((!this.canCut)?-1602748835:1602748834);
				hash ^= ((!this.canPaste)?1640217100:-1640217101);
				hash ^= ((!this.isGrid)?-1790030049:1790030048);
				hash ^= ((!this.isGridHeader)?189048946:-189048947);
				hash ^= ((!this.isGridPageHeader)?1269055747:-1269055748);
				hash ^= ((!this.isGridFooter)?236639588:-236639589);
				hash ^= ((!this.isGridPageFooter)?1316646389:-1316646390);
				hash ^= ((!this.isChart)?347642491:-347642492);
				hash ^= ((!this.isChart3D)?-923015926:923015925);
				hash ^= ((!this.isChartTitleVisible)?-923149983:923149982);
				hash ^= ((!this.isChartLegendVisible)?1067307902:-1067307903);
				hash ^= ((!this.isChartBackgroundVisible)?509954495:-509954496);
				hash ^= ((!this.isChartAxeXVisible)?-606136805:606136804);
				hash ^= ((!this.isChartAxeYVisible)?1946020156:-1946020157);
				hash ^= ((!this.isChartAxeXLabelsVisible)?-874747750:874747749);
				hash ^= ((!this.isChartAxeYLabelsVisible)?-369189125:369189124);
				hash ^= ((!this.isChartDataAreaVisible)?-2075833080:2075833079);
				hash ^= ((!this.isChartHGridVisible)?-118574185:118574184);
				hash ^= ((!this.isChartHGridWallVisible)?391139265:-391139266);
				hash ^= ((!this.isChartVGridWallVisible)?-1051316849:1051316848);
				hash ^= ((!this.isShowPageHeader)?-885396980:885396979);
				hash ^= ((!this.isShowPageFooter)?-837806338:837806337);
				hash ^= ((!this.isImage)?341952766:-341952767);
				hash ^= ((!this.avoidBreakingGridRows)?418076120:-418076121);
				hash ^= ((!this.repositoryLinkActive)?207087653:-207087654);
				hash ^= ((!this.canAddAgrFuncGeneral)?-1765545786:1765545785);
				hash ^= ((!this.canAddAgrFuncMath)?-170787416:170787415);
				hash ^= ((!this.canFilter)?-413765657:413765656);
				hash ^= ((!this.canExprFilter)?-1190320750:1190320749);
				hash ^= ((!this.canSort)?1853922753:-1853922754);
				hash ^= ((!this.canDefaultSort)?332048672:-332048673);
				// The object values contribute their own hash plus a fixed offset. In C#'s default
				// unchecked context the addition wraps rather than throwing. insert is
				// dereferenced without a null test.
				hash ^= (this.insert.GetHashCode() + 1786711049);
				// Same pattern for undo with its own offset. It also relies on undo being
				// non-null.
				hash ^= (this.undo.GetHashCode() + -605604300);
				hash ^= ((!this.canChangeBorders)?-1142806360:1142806359);
				hash ^= ((!this.canChangeGridIntoChart)?215434679:-215434680);
				// If all the xors cancel to 0, TYPE_HASH is stored instead. Otherwise a computed
				// hash of 0 would match the not-computed marker and be recomputed on every call.
				this.hash = ((hash != 0)?hash:TYPE_HASH);
			}
			// Returns the cached value, whether it was just computed or stored by an earlier call.
			result = this.hash;
			return result;
		}
		
		/// <summary>
		/// Runtime metadata for the Java-style member. The second attribute declares that a clone
		/// call may throw CloneNotSupportedException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the Java-style clone on this instance. Its return value is not used.
			com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object) (this)));
			// The returned copy comes from base.MemberwiseClone, a shallow copy. It shares the
			// insert and undo references and carries over whatever hash was already cached.
			return base.MemberwiseClone();
		}
	}
}
