/*
 * Decides whether pasted content or a given entity can be inserted as columns into an existing
 * grid at a grid vertical-line place. For a paste, it can also return the parameter names found in
 * the source grid's query. Both checks compare the item at index 0 of the environment stack built
 * for the source with the one built from the destination grid's data context. A place other than a
 * grid vertical line, or content that is not exactly one grid, gives false or null. Unknown place
 * or element kinds raise an inconsistent-schema error.
 */
#region

using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

#endregion

namespace elmevio.manip.impl.data
{
	public class GridPasteChecker {
		/// <summary>
		/// Content qualifies only when it is a single grid whose base reference, resolved with the
		/// given tails, yields the same environment item as the destination grid.
		/// </summary>
		public static bool canInsertContentAsGridCols(ERSchema schema, ReportSchema report, RSGridPlace place, RSContent insertContent, RSGrid destGrid, EntityTails tails) {
			RSGrid sourceGrid = tryGetGrid(insertContent);
			bool retval = sourceGrid != null && equalBaseRefs(schema, report, place, destGrid, sourceGrid, tails);
			return retval;
		}

		private static bool equalBaseRefs(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid, RSGrid sourceGrid, EntityTails tails) {
			EnvItem sourceEntity = getSourceGridEntity(schema, sourceGrid, tails);
			EnvItem destEntity = getDestGridEntity(schema, report, place, destGrid);
			bool retval = isSame(sourceEntity, destEntity);
			return retval;
		}

		/// <summary>
		/// Entity items match only entity items and value items match only value items, so an
		/// entity against a value gives false; any other item kind is an inconsistent schema.
		/// </summary>
		private static bool isSame(EnvItem sourceEntity, EnvItem destEntity) {
			bool retval;
			if (sourceEntity.isEntity()) {
				retval = destEntity.isEntity() && isSame(sourceEntity.asEntity(), destEntity.asEntity());
			}
			else if (sourceEntity.isValue()) {
				retval = destEntity.isValue() && isSame(sourceEntity.asValue(), destEntity.asValue());
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}

		/// <summary>
		/// Only the entities returned by getEntity are compared; other parts of the entity types
		/// are not.
		/// </summary>
		private static bool isSame(EntityType sourceEntity, EntityType destEntity) {
			bool retval = sourceEntity.getEntity().eq(destEntity.getEntity());
			return retval;
		}

		/// <summary>
		/// Value items match when their detail types are equal and DatatypeComparator accepts their
		/// data types as matching.
		/// </summary>
		private static bool isSame(DataItem sourceItem, DataItem destItem) {
			bool retval = sourceItem.getDetailType().eq(destItem.getDetailType()) &&
				DatatypeComparator.isMatchingType(sourceItem.getType(), destItem.getType());
			return retval;
		}

		/// <summary>
		/// Builds the environment from the data context of the grid pointed to by the place and
		/// takes the item at index 0 of its stack.
		/// </summary>
		private static EnvItem getDestGridEntity(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid) {
			DataContext dataContext = DataContextUtil.getGridDataContext(report, place.getGridPtr());
			DataEnv env = DataContextUtil.createInitialEnv(schema, dataContext);
			EnvItem retval = env.getEnv().getStack().get(0).getItem();
			return retval;
		}

		/// <summary>
		/// The source environment comes from a data context holding the tails as entity parameters,
		/// no value parameters and the grid's base reference as the only iterator reference; the
		/// item at index 0 of its stack is taken.
		/// </summary>
		private static EnvItem getSourceGridEntity(ERSchema schema, RSGrid sourceGrid, EntityTails tails) {
			IterRef baseRef = sourceGrid.getBaseRef();
			DataContext sourceDataContext = DataContext.create(ContextConverter.toEntityParams(tails), RSQueryValueParams.EMPTY, RSIterRefArray.EMPTY.add(baseRef));
			DataEnv sourceEnv = DataContextUtil.createInitialEnv(schema, sourceDataContext);
			EnvItem retval = sourceEnv.getEnv().getStack().get(0).getItem();
			return retval;
		}
		
		/// <summary>
		/// Entity overload: false when the place is not a grid vertical line; otherwise the entity
		/// is compared with the destination grid's item.
		/// </summary>
		public static bool canInsertContentAsGridCols(ERSchema schema, RSPlace place, ReportSchema report, EntityRef entity) {
			RSGridPlace gridPlace = tryGetGridVLine(place);
			bool retval;
			if (gridPlace == null) {
				retval = false;
			}
			else {
				RSGrid destGrid = getDestGrid(gridPlace, report);
				retval = canInsertContentAsGridCols(schema, report, gridPlace, destGrid, entity);
			}
			return retval;
		}

		/// <summary>
		/// The element at the grid pointer's position must be a grid; a known non-grid kind raises
		/// wrongData and an unknown kind raises an inconsistent-schema error.
		/// </summary>
		private static RSGrid getDestGrid(RSGridPlace place, ReportSchema report) {
			RSContent content = ReportManip.getContent(report, place.getGridPtr().getContent());
			RSContentElem elem = content.getElems().get(place.getGridPtr().getPos());
			RSGrid retval;
			if (elem.isGrid()) {
				retval = elem.asGrid();
			}
			else {
				if (elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isChart()) {
					throw ManipErrors.wrongData();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}

		private static bool canInsertContentAsGridCols(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid, EntityRef entity) {
			bool retval = equalBaseRefs(schema, report, place, destGrid, entity);
			return retval;
		}

		/// <summary>
		/// The source item is built straight from the entity reference as an entity type, with no
		/// environment involved, then compared like pasted content.
		/// </summary>
		private static bool equalBaseRefs(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid, EntityRef entity) {
			EnvItem sourceEntity = EnvItem.createEntity(EntityType.create(EntityRefOption.createEntity(entity), false));
			EnvItem destEntity = getDestGridEntity(schema, report, place, destGrid);
			bool retval = isSame(sourceEntity, destEntity);
			return retval;
		}
		
		/// <summary>
		/// Null means the content cannot be pasted as grid columns at this place; a non-null set,
		/// possibly empty, holds the names collected from the source grid's query.
		/// </summary>
		public static StringSet tryGetGridPasteGridTailNames(ERSchema schema, RSPlace place, ReportSchema report, RSContent insertContent,
				EntityTails @params) {
			RSGridPlace gridPlace = tryGetGridVLine(place);
			StringSet retval;
			if (gridPlace == null) {
				retval = null;
			}
			else {
				retval = tryGetGridPasteGridTailNames(schema, gridPlace, report, insertContent, @params);
			}
			return retval;
		}

		/// <summary>
		/// Caret, table cross, table vertical line and chart places give null rather than an error,
		/// so callers treat them as not applicable.
		/// </summary>
		private static RSGridPlace tryGetGridVLine(RSPlace place) {
			RSGridPlace retval;
			if (place.isCaret() || place.isTableCross() || place.isTableVLine() || place.isChart()) {
				retval = null;
			}
			else if (place.isGridVLine()) {
				retval = place.asGridVLine();
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}

		private static StringSet tryGetGridPasteGridTailNames(ERSchema schema, RSGridPlace place, ReportSchema report, RSContent insertContent, EntityTails tails) {
			RSGrid destGrid = getDestGrid(place, report);
			RSGrid sourceGrid = tryGetGrid(insertContent);
			StringSet retval;
			if (sourceGrid != null && equalBaseRefs(schema, report, place, destGrid, sourceGrid, tails)) {
				retval = getGridTailNames(schema, sourceGrid);
			}
			else {
				retval = null;
			}
			return retval;
		}

		/// <summary>
		/// Returns the grid only when the content has exactly one element and that element is a
		/// grid; empty content, several elements, or a single table, iterator, page break,
		/// paragraph or chart all give null.
		/// </summary>
		private static RSGrid tryGetGrid(RSContent insertContent) {
			RSGrid retval;
			if (insertContent.getElems().size() == 0) {
				retval = null;
			}
			else if (insertContent.getElems().size() != 1) {
				retval = null;
			}
			else {
				RSContentElem elem = insertContent.getElems().get(0);
				if (elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isChart()) {
					retval = null;
				}
				else if (elem.isGrid()) {
					retval = elem.asGrid();
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return retval;
		}

		/// <summary>
		/// Walks the iterator of the grid's base query in an empty environment with empty
		/// parameters, under the base reference's identifier, and returns the names
		/// ParamsFindVisitor collected.
		/// </summary>
		private static StringSet getGridTailNames(ERSchema schema, RSGrid gr) {
			ParamsFindVisitor findParamsVisitor = new ParamsFindVisitor();
			VarRefWalker varRefWalker = new VarRefWalker(NewExprDict.EMPTY, findParamsVisitor, schema);
			varRefWalker.walk(gr.getBaseRef().getQuery().getExpr().getIter(), DataEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY)), EnvIdent.createIdent(gr.getBaseRef().getIdent()));
			StringSet retval = findParamsVisitor.getResult();
			return retval;
		}
	}
}
