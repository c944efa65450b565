/*
 * Turns the flat SQL rowsets of a query plan into one nested tree: each plan node's rows become an
 * array of records, and each child iterator's records are attached as array fields on the parent
 * records they point to. mergeSqlResults starts at the plan root. collapseNode builds a fresh
 * merger for each node, so the records, id index, parent references and limits belong to one
 * level, while the rowset dictionary is shared by all levels. A level first sorts its rows and
 * turns each row into a record. It then recurses into its iterators and joins their results back
 * in by row id. Only the first root record and its limits are returned.
 */
using System;
using System.Text;

namespace elmevio.odl_sql.engine.impl
{
	using Err = ocean.common.Err;
	using ArrData = elmevio.odl.intf.types.datatypes.ArrData;
	using ArrDataLimits = elmevio.odl.intf.types.datatypes.ArrDataLimits;
	using DataValueArray = elmevio.odl.intf.types.datatypes.DataValueArray;
	using FieldData = elmevio.odl.intf.types.datatypes.FieldData;
	using LimitedTreeData = elmevio.odl.intf.types.datatypes.LimitedTreeData;
	using TreeData = elmevio.odl.intf.types.datatypes.TreeData;
	using TreeDataLimits = elmevio.odl.intf.types.datatypes.TreeDataLimits;
	using TreeDataLimitsArray = elmevio.odl.intf.types.datatypes.TreeDataLimitsArray;
	using ArrIndex = elmevio.odl_sql.engine.sqlplan.ArrIndex;
	using IdentArr = elmevio.odl_sql.engine.sqlplan.IdentArr;
	using LevelId = elmevio.odl_sql.engine.sqlplan.LevelId;
	using PlanError = elmevio.odl_sql.engine.sqlplan.PlanError;
	using PlanErrors = elmevio.odl_sql.engine.sqlplan.PlanErrors;
	using PlanIdentVar = elmevio.odl_sql.engine.sqlplan.PlanIdentVar;
	using PlanIdentVars = elmevio.odl_sql.engine.sqlplan.PlanIdentVars;
	using PlanIter = elmevio.odl_sql.engine.sqlplan.PlanIter;
	using PlanIters = elmevio.odl_sql.engine.sqlplan.PlanIters;
	using PlanNode = elmevio.odl_sql.engine.sqlplan.PlanNode;
	using PlanVar = elmevio.odl_sql.engine.sqlplan.PlanVar;
	using PlanVars = elmevio.odl_sql.engine.sqlplan.PlanVars;
	using QuerySqlPlan = elmevio.odl_sql.engine.sqlplan.QuerySqlPlan;
	using SqlRowsetDict = elmevio.odl_sql.engine.sqlplan.SqlRowsetDict;
	using LimitedSqlRowset = elmevio.odl_sql.sql.types.LimitedSqlRowset;
	using SqlRow = elmevio.odl_sql.sql.types.SqlRow;
	using SqlRowset = elmevio.odl_sql.sql.types.SqlRowset;

	public class RowsetMerger
	{
		/// <summary>
		/// Parent reference given to the single error record of an empty level. A child record
		/// carrying it is attached to every record of its parent level, as joinData shows.
		/// </summary>
		private const string AMBIGUOUS_ID = "all";
		/// <summary>
		/// Prefix of every id built by getRowId, so those ids never equal AMBIGUOUS_ID.
		/// </summary>
		private const string DISTINCT_ID = "id";
		private readonly SqlRowsetDict dict;
		/// <summary>
		/// Records of this level in sorted row order. limitArr keeps one limits entry at the same
		/// position for each record, and putElemField relies on that.
		/// </summary>
		private ArrData arr = ArrData.EMPTY;
		/// <summary>
		/// Maps a row id to a position in arr. Only the first record with a given id is stored, so
		/// later duplicates never get child records joined onto them.
		/// </summary>
		private ArrIndex index = ArrIndex.EMPTY;
		/// <summary>
		/// For a non-root level, holds the parent row id of each record, aligned with arr. The root
		/// level leaves it empty.
		/// </summary>
		private IdentArr parentRefs = IdentArr.EMPTY;
		private TreeDataLimitsArray limitArr = TreeDataLimitsArray.EMPTY;

		public static LimitedTreeData mergeSqlResults(QuerySqlPlan plan, SqlRowsetDict sqlResults)
		{
			// The root level gets no parent references, and any root records after the first are
			// dropped by getFirstElem.
			LimitedTreeData result = getFirstElem(collapseNode(plan.getRoot(), true, sqlResults));

			return result;
		}

		/// <summary>
		/// Result of collapsing one level: its records, the parent reference of each record at the
		/// same position, and limits built from the rowset's more-data flag and the per-record
		/// limits.
		/// </summary>
		private sealed class LevelData
		{
			public readonly ArrData arr;
			public readonly IdentArr refs;
			public readonly ArrDataLimits limits;

			public LevelData(ArrData arr, IdentArr refs, ArrDataLimits limits)
			{
				this.arr = arr;
				this.refs = refs;
				this.limits = limits;
			}
		}


		private static LevelData collapseNode(PlanNode node, Boolean isRoot, SqlRowsetDict dict)
		{
			// A new merger for each node keeps this level's arrays and index apart from the
			// parent's while the recursion in addIter runs.
			RowsetMerger merger = new RowsetMerger(dict);
			LevelData result = merger.doCollapseNode(node, isRoot);
			return result;
		}

		private RowsetMerger(SqlRowsetDict dict)
		{
			this.dict = dict;
		}

		private LevelData doCollapseNode(PlanNode node, Boolean isRoot)
		{
			LimitedSqlRowset rows = dict.tryGet(node.getDictRef());
			Err.errN(rows);
			SqlRowset rowset = rows.getRows();
			// Sorting happens before any record is added, so record positions, index entries and
			// parent references all follow the plan's sort order.
			rowset = RowsetSorter.sort(rowset, node.getSortOrder());

			// An empty rowset still yields one record holding only the node's errors, so this path
			// never produces an empty level.
			if (rowset.size() == 0)
			{
				addErrorSqlRow(node.getErrors(), isRoot);
			}
			else
			{
				for (int i = 0; i < rowset.size(); i++)
				{
					addSqlRow(node, isRoot, rowset.get(i));
				}
			}
			// Children are joined only after every row of this level exists, because joinData
			// looks up positions in the finished index.
			PlanIters iters = node.getIters();
			for (int i = 0; i < iters.size(); i++)
			{
				addIter(iters.get(i));
			}
			// The more-data flag comes from the rowset, while limitArr carries the per-record
			// limits filled in by the joins.
			LevelData result = new LevelData(this.arr, this.parentRefs, ArrDataLimits.create(rows.getMoreData(), this.limitArr));

			return result;
		}

		private void addErrorSqlRow(PlanErrors errors, Boolean isRoot)
		{
			// The error record refers to AMBIGUOUS_ID instead of a parent row, so the parent
			// attaches it to all of its records. Its own index maps AMBIGUOUS_ID to position 0, so
			// an ambiguous record from a child level lands on this record.
			if (!isRoot)
				parentRefs = parentRefs.add(AMBIGUOUS_ID);
			index = index.put(AMBIGUOUS_ID, 0);
			limitArr = limitArr.add(TreeDataLimits.EMPTY);
			TreeData rec = TreeData.EMPTY;
			rec = putErrors(errors, rec);
			arr = arr.add(rec);
		}

		private void addSqlRow(PlanNode node, Boolean isRoot, SqlRow row)
		{
			if (!isRoot)
				parentRefs = parentRefs.add(getRowId(row, node.tryGetParentId()));
			String id = getRowId(row, node.getLevelId());
			if (!index.hasKey(id))
				index = index.put(id, arr.size());
			// An empty limits entry for each record keeps limitArr aligned with arr.
			limitArr = limitArr.add(TreeDataLimits.EMPTY);
			TreeData rec = TreeData.EMPTY;
			rec = putVars(node.getVars(), row, rec);
			rec = putIdentVars(node.getIdentVars(), row, rec);
			// Errors are written last, so an error replaces a variable or ident value stored under
			// the same key.
			rec = putErrors(node.getErrors(), rec);
			arr = arr.add(rec);
		}

		private static TreeData putIdentVars(PlanIdentVars vars, SqlRow row, TreeData rec)
		{
			for (int i = 0; i < vars.size(); i++)
			{
				PlanIdentVar var = vars.get(i);
				DataValueArray array = DataValueArray.EMPTY;
				// The column range is inclusive, so getBeg 3 and getEnd 5 give three values. A SQL
				// null becomes an empty string, so the ident still holds one value per column.
				for (int j = var.getBeg(); j <= var.getEnd(); j++)
				{
					String value2 = row.get(j).tryGetValue();
					if (value2 == null)
						value2 = "";
					array = array.add(value2);
				}
				rec = rec.put(var.getKey(), FieldData.createIdent(array));
			}
			return rec;
		}

		private void addIter(PlanIter iter)
		{
			String key = iter.getKey();
			// The child level is collapsed in full by its own merger before it is joined into this
			// level's records.
			LevelData data = collapseNode(iter.getNode(), false, dict);
			joinData(index, key, data.arr, data.refs, data.limits);
		}

		private void joinData(ArrIndex index, String key, ArrData childArr, IdentArr refs, ArrDataLimits limits)
		{
			Boolean moreData = limits.getMoreData();
			// refs, childArr and the child limits share positions, so element i of each belongs to
			// the same child record. Example: parent ids id'1' and id'2' sit at positions 0 and 1,
			// and child refs id'1', id'1', id'2' give parent 0 a two-element array under key and
			// parent 1 a one-element array.
			for (int i = 0; i < refs.size(); i++)
			{
				String rowId = refs.get(i);
				java.lang.Integer position = index.tryGet(rowId);
				// A reference that matches no parent id and is not AMBIGUOUS_ID is skipped, so
				// that child record is dropped.
				if (position != null)
				{
					TreeData elem = tryGet(childArr, i);
					if (elem != null)
					{
						TreeDataLimits elemLimit = getLimit(limits, i);
						putElemField(position.intValue(), key, elem, moreData, elemLimit);
					}
				}
				else if ((object) rowId == (object) AMBIGUOUS_ID)
				{
					// This branch handles an ambiguous reference that has no index entry. The test
					// compares by reference against the constant that addErrorSqlRow adds, and the
					// child record is then copied into every record of this level.
					TreeData elem = tryGet(childArr, i);
					if (elem != null)
					{
						TreeDataLimits elemLimit = getLimit(limits, i);
						fillArr(key, elem, moreData, elemLimit);
					}
				}
			}
		}

		private static TreeDataLimits getLimit(ArrDataLimits limits, int ix)
		{
			TreeDataLimits result;
			// Out-of-range positions fall back to empty limits rather than failing.
			if (ix < 0 || ix >= limits.getChildren().size())
			{
				result = TreeDataLimits.EMPTY;
			}
			else
			{
				result = limits.getChildren().get(ix);
			}
			return result;
		}

		private static TreeData tryGet(ArrData childArr, int ix)
		{
			TreeData result;
			// Returns null instead of failing when refs is longer than the child array, and
			// joinData then skips that reference.
			if (ix < 0 || ix >= childArr.size())
			{
				result = null;
			}
			else
			{
				result = childArr.get(ix);
			}
			return result;
		}

		private void fillArr(String key, TreeData data, Boolean moreData, TreeDataLimits limit)
		{
			// The same child record and limit are appended to every record of the level.
			for (int i = 0; i < arr.size(); i++)
			{
				putElemField(i, key, data, moreData, limit);
			}
		}

		private void putElemField(int ix, String key, TreeData rec, Boolean moreData, TreeDataLimits limit)
		{
			TreeData oldRec = arr.get(ix);
			FieldData oldFieldData = oldRec.tryGet(key);
			// getElems keeps an existing array and discards any other field kind, so repeated
			// calls for one key grow the array. A field holding a scalar or an error becomes a
			// one-element array on the first child.
			ArrData newArr = getElems(oldFieldData);
			newArr = newArr.add(rec);
			oldRec = oldRec.put(key, FieldData.createArr(newArr));
			arr = arr.put(ix, oldRec);

			TreeDataLimits oldLimit = limitArr.get(ix);
			ArrDataLimits oldFieldLimits = oldLimit.tryGet(key);
			// The field's more-data flag is set only when its limits are first created. Later
			// children for the same key append to the existing limits.
			if (oldFieldLimits == null)
				oldFieldLimits = ArrDataLimits.create(moreData, TreeDataLimitsArray.EMPTY);
			TreeDataLimitsArray newLimits = oldFieldLimits.getChildren();
			// Child limits are appended in the same order as the child records, so the n-th limit
			// describes the n-th array element.
			newLimits = newLimits.add(limit);
			oldFieldLimits = oldFieldLimits.setChildren(newLimits);
			oldLimit = oldLimit.put(key, oldFieldLimits);
			limitArr = limitArr.put(ix, oldLimit);
		}

		private static ArrData getElems(FieldData slotOrNull)
		{
			ArrData result;
			if (slotOrNull == null)
			{
				result = ArrData.EMPTY;
			}
			else if (slotOrNull.isScalar() || slotOrNull.isNull() || slotOrNull.isIdent() || slotOrNull.isError())
			{
				result = ArrData.EMPTY;
			}
			else if (slotOrNull.isArr())
			{
				result = slotOrNull.asArr();
			}
			else
			{
				// Any field kind other than those tested above ends in an error.
				throw Err.errM(slotOrNull);
			}
			return result;
		}

		private static TreeData putVars(PlanVars vars, SqlRow row, TreeData rec)
		{
			for (int i = 0; i < vars.size(); i++)
			{
				PlanVar var = vars.get(i);
				String value = row.get(var.getSqlCol()).tryGetValue();
				FieldData fieldData;
				// A SQL null becomes a null field, which is distinct from an empty-string scalar.
				if (value == null)
				{
					fieldData = FieldData.createNull();
				}
				else
				{
					fieldData = FieldData.createScalar(value);
				}
				rec = rec.put(var.getKey(), fieldData);
			}
			return rec;
		}

		private static TreeData putErrors(PlanErrors errors, TreeData rec)
		{
			for (int i = 0; i < errors.size(); i++)
			{
				PlanError error = errors.get(i);
				rec = rec.put(error.getKey(), FieldData.createError(error.getError()));
			}
			return rec;
		}

		private static LimitedTreeData getFirstElem(LevelData data)
		{
			ArrData array = data.arr;
			LimitedTreeData result;
			// An empty level gives an empty tree with empty limits.
			if (array.size() == 0)
			{
				result = LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY);
			}
			else
			{
				result = LimitedTreeData.create(array.get(0), getFirstLimit(data));
			}
			return result;
		}

		private static TreeDataLimits getFirstLimit(LevelData data)
		{
			TreeDataLimits result;
			// Missing per-record limits fall back to empty limits.
			if (data.limits.getChildren().size() == 0)
			{
				result = TreeDataLimits.EMPTY;
			}
			else
			{
				result = data.limits.getChildren().get(0);
			}
			return result;
		}

		private static String getRowId(SqlRow row, LevelId id)
		{
			int beg = id.getBeg();
			int end = id.getEnd();
			StringBuilder sb = new StringBuilder();
			// Example: the values a'b and a SQL null in the id columns give id'a\'b',null.
			sb.Append(DISTINCT_ID);
			for (int i = beg; i <= end; i++)
			{
				if (i > beg)
					sb.Append(",");
				String value = row.get(i).tryGetValue();
				// A SQL null produces an unquoted null; the literal text "null" is quoted, so they
				// yield different ids.
				if (value == null)
				{
					sb.Append("null");
				}
				else if (String.Equals(value, "NULL"))
				{
					// The exact text NULL is written unquoted in upper case, which still differs
					// from the lower-case marker of a SQL null.
					sb.Append("NULL");
				}
				else
				{
					appendQuoted(sb, value);
				}
			}
			String result = sb.ToString();
			return result;
		}

		private static void appendQuoted(StringBuilder sb, String str)
		{
            sb.Append("'");
            for (int i = 0; i < str.Length; i++)
			{
				char chr = str[i];
				// Escaping backslash and quote keeps ids unambiguous. The single value a','b gives
				// 'a\',\'b', while the two values a and b give 'a','b'.
				if (chr == '\\' || chr == '\'')
					sb.Append('\\');
				sb.Append(chr);
			}
			sb.Append("'");
		}
	}
}
