/*
 * Rewrites the environment references in a grid's or iteration's content after the group item at
 * index itemIx is removed from a group-by environment. changeGroupItemEnvRefs builds a one-use
 * instance that holds the item index, schema, starting environment and that environment's stack
 * size. It then hands each content to a DataWalker that calls back into MyDataWalkerVisitor, which
 * passes every expression to the shared MyExprWalker. The walker renumbers references relative to
 * the starting stack size, so env must be the environment the content is walked from.
 */
namespace elmevio.manip.impl.complex
{
	using elmevio.manip.impl.common;
	using elmevio.manip.impl.common.helpers;
	using elmevio.manip.impl.common.visitors;
	using elmevio.manip.impl.err;
	using elmevio.manip.impl.types;
	using elmevio.odl.helpers;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;
	using elmevio.reportschema.document;
public partial class GroupItemEnvRefChanger
	{
		
		private readonly int itemIx;
		
		private readonly ERSchema er;
		
		private readonly DataEnv env;
		
		private readonly int stackSize;
		
		private readonly GroupItemEnvRefChanger.MyExprWalker exprWalker;
		
		private readonly NewExprDict exprDict;
		
		private GroupItemEnvRefChanger(int itemIx, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			this.itemIx = itemIx;
			this.er = er;
			this.env = env;
			this.exprDict = exprDict;
			// Computed once, before the walker is built, because the walker takes it as its clip
			// height and also reads it back through its owner as the baseline depth.
			stackSize = DataEnvHelpers.getStackSize(env);
			exprWalker = new GroupItemEnvRefChanger.MyExprWalker(this, stackSize);
		}
		
		public static GridOrIter changeGroupItemEnvRefs(GridOrIter gridOrIter, int itemIx
			, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			GroupItemEnvRefChanger gc = new GroupItemEnvRefChanger(itemIx, er, env, exprDict);
			return gc.doChange(gridOrIter);
		}
		
		private GridOrIter doChange(GridOrIter gridOrIter)
		{
			GridOrIter res;
			if (gridOrIter.isGrid())
			{
				RSGrid grid = gridOrIter.asGrid();
				res = GridOrIter.createGrid(this.changeGrid(grid));
			}
			else if (gridOrIter.isIter())
			{
				RSIter iter = gridOrIter.asIter();
				res = GridOrIter.createIter(this.changeIter(iter));
			}
			else
			{
				// Anything other than a grid or an iteration counts as a schema inconsistency and
				// aborts the whole change.
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		
		private RSIter changeIter(RSIter iter)
		{
			iter = iter.setContent(changeContent(iter.getContent()));
			return iter;
		}
		
		private RSContent changeContent(RSContent content)
		{
			DataWalker dw = new DataWalker(er);
			// A fresh DataWalker is made on each call. It starts from the constructor's env and
			// calls back into the visitor for the nodes it meets.
			content = dw.walk(env, content, new GroupItemEnvRefChanger.MyDataWalkerVisitor(this));
			RSContent @out = content;
			return @out;
		}
		
		private RSGrid changeGrid(RSGrid grid)
		{
			RSGridColumns cols = grid.getColumns();
			// Only each column's detail cell is rewritten. Every setter's result is reassigned and
			// the updated column is put back at index i, so the column order stays the same.
			for (int i = 0; i < cols.size(); i++)
			{
				RSGridColumn col = cols.get(i);
				RSCell cell = col.getDetail();
				cell = cell.setContent(changeContent(cell.getContent()));
				col = col.setDetail(cell);
				cols = cols.put(i, col);
			}
			RSGrid res = grid.setColumns(cols);
			return res;
		}
	}
}
