/*
 * Finds the data environment in force at a position in a report. Trailing table edges are first
 * removed from the position's content pointer. The last remaining grid or iterator edge then
 * decides the result: in a detail band the environment passes through unchanged, while in a
 * header, footer, page header or page footer the base reference of that grid or iterator is pushed
 * onto it. An empty pointer also returns the environment unchanged.
 */
#region

using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

#endregion

namespace elmevio.manip.impl.data
{
	public class GridEnvExtractor {
		public static DataEnv getGridEnv(ERSchema schema, DataEnv env, ReportSchema report, RSReportContPtr repPtr) {
			RSContentPtr ptr = repPtr.getPtr();
			ptr = findLast(ptr);
			DataEnv retval;
			if (ptr.eq(RSContentPtr.EMPTY)) {
				retval = env;
			}
			else {
				int size = ptr.size();
				int lastItemIndex = size-1;
				// The last edge is split off, so the shortened pointer addresses the content that
				// holds the grid or iterator element at index pos.
				RSContentEdge edge = ptr.get(lastItemIndex);
				ptr = ptr.remove(lastItemIndex);
				int pos = edge.getPos();
				RSContent content = ReportManip.getContent(report, repPtr.setPtr(ptr));
				RSContentElem elem = content.getElems().get(pos);
				RSContentElemEdge elemEdge = edge.getElemEdge();
				bool detail;
				// findLast has already stripped the trailing table edges, so a table edge here is
				// an internal error.
				if (elemEdge.isTable()) {
					throw ManipErrors.internalError();
				}
				else if (elemEdge.isGrid()) {
					detail = isDetail(elemEdge.asGrid().getRow());
				}
				else if (elemEdge.isIter()) {
					detail = isDetail(elemEdge.asIter());
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
				// For example, a pointer ending in a grid edge whose row is a header pushes that
				// grid's base reference, while a detail row leaves the environment as it was
				// passed.
				if (detail) {
					retval = env;
				}
				else {
					if (elem.isGrid()) {
						env = DataEnvManip.push(schema, env, elem.asGrid().getBaseRef());
					}
					else if (elem.isIter()) {
						env = DataEnvManip.push(schema, env, elem.asIter().getBaseRef());
					}
					else {
						if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()) {
							throw ManipErrors.internalError();
						}
						throw ManipErrors.inconsistentSchema();
					}
					retval = env;
				}
			}
			return retval;
		}

		/// <summary>
		/// Scans from the end and drops table edges until a grid or iterator edge is reached; any
		/// other edge kind is an inconsistent schema. For example, [grid, table, table] becomes
		/// [grid], and a pointer made only of table edges becomes empty.
		/// </summary>
		private static RSContentPtr findLast(RSContentPtr ptr) {
			int i = ptr.size() - 1;
			while (i >= 0) {
				RSContentEdge edge = ptr.get(i);
				RSContentElemEdge elemEdge = edge.getElemEdge();
				if (elemEdge.isTable()) {
					ptr = ptr.remove(i);
					i = i - 1;
				}
				else {
					if (elemEdge.isGrid() || elemEdge.isIter()) {
						break;
					}
					throw ManipErrors.inconsistentSchema();
				}
			}
			return ptr;
		}

		/// <summary>
		/// Only the detail band counts as detail; the four header and footer kinds return false,
		/// and any other band is an inconsistent schema.
		/// </summary>
		private static bool isDetail(RSIterEdge iterEdge) {
			bool retval;
			if (iterEdge.isDetail()) {
				retval = true;
			}
			else if (iterEdge.isHeader() || iterEdge.isFooter() || iterEdge.isPageHeader() || iterEdge.isPageFooter()) {
				retval = false;
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}
	}
}
