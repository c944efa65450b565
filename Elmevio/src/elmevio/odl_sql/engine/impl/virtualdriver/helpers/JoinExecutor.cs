/*
 * Executes one join step of a FROM clause in memory. It reads the operand rowsets from a
 * RowsetDict keyed by slot number and stores the joined rowset at slot pos + dictOffset. When both
 * operands are already materialized, it pairs every left row with every right row. A cross join
 * simply concatenates each pair, while other joins substitute both rows' values into a generated
 * SELECT, run it, and record which rows matched so that outer joins can append null-padded
 * unmatched rows. When the right operand is absent, it is queried again for each left row with
 * that row's values substituted in. Result columns are renamed col1..colN under a fresh aux_t
 * alias, and the statement is rewritten to refer to them.
 */
using System;
using elmevio.odl_sql.engine.impl.virtualdriver.exception;
using elmevio.odl_sql.engine.impl.virtualdriver.types;
using elmevio.odl_sql.sql.types;
using ocean.common;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
	public class JoinExecutor {
		/// <summary>
		/// Every query this instance issues goes through this driver with the parameters below.
		/// </summary>
		private readonly CachedSQLDriver driver;
		private readonly NamedParams @params;
		
		private JoinExecutor(CachedSQLDriver driver, NamedParams @params) {
			this.driver = driver;
			this.@params = @params;
		}

		/// <summary>
		/// Builds a fresh executor for each call, so no state carries over between join steps.
		/// </summary>
		public static ExecuteRes execute(CachedSQLDriver driver, NamedParams @params, 
				SelectStmt stmt, RowsetDict dict, TableAliasExpr left, TableAliasExpr right,
				TableJoinKind kind, UsedCols usedCols, int pos, int dictOffset) {
            JoinExecutor executor = new JoinExecutor(driver, @params);
			return executor.execute(stmt, dict, left, right, kind, usedCols, pos, dictOffset);
		}
		
		private ExecuteRes execute(SelectStmt stmt, RowsetDict dict, TableAliasExpr left, 
				  TableAliasExpr right, TableJoinKind kind, UsedCols usedCols, int pos, int dictOffset) {
			// The existing aliases are collected only so that the generated alias for the result
			// cannot collide with one of them.
			FromClause from = FromClauseHelper.getFrom(stmt);
			StringMap aliases = FromClauseHelper.getTableAliases(from);
            // The right operand sits at slot pos - 1 and the left at pos - 2, both shifted by
            // dictOffset; a missing right rowset means it has to be queried once per left row,
            // except for a right or full outer join, which pads the right rows that no left row
            // matched and so needs them all at once.
            ExtSqlRowsetElem rightSqlRowset = kind.isOther()
                    && (kind.asOther().getKind().isRightOuter() || kind.asOther().getKind().isFullOuter())
                ? this.getRowset(dict, pos - 1 + dictOffset, right, usedCols)
                : dict.tryGet("" + (pos - 1 + dictOffset));
            // The left operand is always materialized, either taken from its slot or queried
            // through TableExecutor if that slot is empty.
            ExtSqlRowsetElem leftSqlRowset = this.getRowset(dict, pos - 2 + dictOffset, left, usedCols);
            String newTableAlias = getTableAlias(aliases);
            JoinRes joinRes;
            if (rightSqlRowset != null) {
                joinRes = this.doJoin(leftSqlRowset, rightSqlRowset, newTableAlias, kind);
            } else {
                joinRes = this.doExtJoin(leftSqlRowset, right, newTableAlias, kind, usedCols);
            }
            // Column references in the rest of the statement are rewritten through the change map,
            // so later steps see the joined rowset's colN names instead of the operands' original
            // names.
            stmt = Substitutor.substituteColNames(stmt, joinRes.getColsChangeMap(), joinRes.getRowset(), pos);
            // The key is the decimal string of the slot number, matching how the operands were
            // looked up; the dictionary returned by put is the one handed back to the caller.
            dict = dict.put("" + (pos + dictOffset), joinRes.getRowset());
            return ExecuteRes.create(dict, stmt);
		}
		
		private ExtSqlRowsetElem getRowset(RowsetDict dict, int pos, TableAliasExpr left, UsedCols usedCols) {
            ExtSqlRowsetElem rowsetElem = dict.tryGet("" + pos);
            if (rowsetElem == null) {
                rowsetElem = TableExecutor.execute(driver, @params, left, usedCols);
            }
			return rowsetElem;
		}
		
        /// <summary>
        /// Used when both operands are materialized; the column renaming is derived only from the
        /// two operands' column lists and aliases, independent of the join kind.
        /// </summary>
        private JoinRes doJoin(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, String newTableAlias,
				TableJoinKind kind) {
			SqlRowset leftSqlRowset = leftRowset.getRowset();
			SqlRowset rightSqlRowset = rightRowset.getRowset();
			SqlRowset retSqlRowset = SqlRowset.EMPTY;
            ChangeRes changeRes = this.mkChangeMap(leftRowset.getCols(), rightRowset.getCols(),
                                                   leftRowset.getTableAlias(), rightRowset.getTableAlias());
			if (kind.isCross()) {
				retSqlRowset = this.doCrossJoin(leftSqlRowset, rightSqlRowset);
			} else if (kind.isOther()) {
				retSqlRowset = this.doOtherJoin(leftRowset, rightRowset, kind.asOther());
			} else {
				throw Err.errM(kind);
			}
            return JoinRes.create(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(newTableAlias,
                                                                                    changeRes.getColNames(), retSqlRowset)),
                                  changeRes.getChangeMap());
		}
		
		/// <summary>
		/// Nested loop over all row pairs. The left row's values are substituted first as side 0,
		/// then the right row's as side 1, and the resolved statement is run through getResult. Any
		/// non-empty result marks both rows as matched. Result rows accumulate left-major; for
		/// example, 2 left rows and 3 right rows mean 6 statement evaluations.
		/// </summary>
		private SqlRowset doOtherJoin(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, JoinInfo info) {
			SqlRowset leftSqlRowset = leftRowset.getRowset();
			SqlRowset rightSqlRowset = rightRowset.getRowset();
			int leftSize = leftSqlRowset.size();
			int rightSize = rightSqlRowset.size();
			SqlRowset retSqlRowset = SqlRowset.EMPTY;
			SelectStmt joinStmt = TableExprCreator.getJoinStmt(leftRowset, rightRowset, info);
			bool[] leftMathes = new bool[leftSize];
			bool[] rightMathes = new bool[rightSize];
			// Both flag arrays start all false, so any row that never produces a result is treated
			// as unmatched later on.
			initMathes(leftMathes);
			initMathes(rightMathes);
			for (int i = 0; i < leftSize; i++) {
				SqlRow leftRow = leftSqlRowset.get(i);
				SelectStmt leftResolvedJoinStmt = Substitutor.substituteVals(joinStmt, leftRow, 
				             leftRowset.getCols(), leftRowset.getTableAlias(), 0);
				for (int j = 0; j < rightSize; j++) {
					SqlRow rightRow = rightSqlRowset.get(j);
					SelectStmt rightResolvedJoinStmt = Substitutor.substituteVals(leftResolvedJoinStmt, rightRow, 
			             rightRowset.getCols(), rightRowset.getTableAlias(), 1);
					SqlRowset rowset = this.getResult(rightResolvedJoinStmt);
					if (rowset.size() > 0) {
						leftMathes[i] = true;
						rightMathes[j] = true;
					}
					retSqlRowset = retSqlRowset.concat(rowset);
				}
			}
			retSqlRowset = addMissingRows(retSqlRowset, leftSqlRowset, rightSqlRowset,
			              leftMathes, rightMathes, leftRowset.getCols().size(), rightRowset.getCols().size(), info.getKind());
			return retSqlRowset;
		}
		
		/// <summary>
		/// Inner joins keep only the matched results. Left outer joins append unmatched left rows
		/// padded with nulls, and right outer joins append unmatched right rows. Full outer joins
		/// append the unmatched left rows first and then the unmatched right rows, after all
		/// matched results.
		/// </summary>
		private SqlRowset addMissingRows(SqlRowset retSqlRowset, SqlRowset leftSqlRowset, SqlRowset rightSqlRowset,
				bool[] leftMathes, bool[] rightMathes, int leftColSize, int rightColSize, JoinKind kind) {
			if (kind.isInnerJoin()) {
				// Nothing to do
			} else if (kind.isLeftOuter()) {
				retSqlRowset = addLeftMissingRows(retSqlRowset, leftSqlRowset, leftMathes, rightColSize);
			} else if (kind.isRightOuter()) {
				retSqlRowset = addRightMissingRows(retSqlRowset, rightSqlRowset, rightMathes, leftColSize);
			} else if (kind.isFullOuter()) {
				retSqlRowset = addLeftMissingRows(retSqlRowset, leftSqlRowset, leftMathes, rightColSize);
				retSqlRowset = addRightMissingRows(retSqlRowset, rightSqlRowset, rightMathes, leftColSize);
			} else {
				throw Err.errM(kind);
			}
			return retSqlRowset;
		}
		
		/// <summary>
		/// The same null scalar is repeated size times, and a size of 0 yields an empty row.
		/// </summary>
		private static SqlRow getNullRow(int size) {
			SqlRow retSqlRow = SqlRow.EMPTY;
			SqlScalar nullSqlScalar = SqlScalar.create(null, false);
			for (int i = 0; i < size; i++) {
				retSqlRow = retSqlRow.add(nullSqlScalar);
			}
			return retSqlRow;
		}

		private SqlRowset addRightMissingRows(SqlRowset retSqlRowset, SqlRowset rightSqlRowset,
				bool[] rightMathes, int leftColSize) {
			// The nulls are placed before the right row, so column positions follow the
			// left-then-right order used by mkChangeMap.
			SqlRow nullLeftRow = getNullRow(leftColSize);
			for (int i = 0; i < rightMathes.Length; i++) {
				if (!rightMathes[i]) {
					retSqlRowset = retSqlRowset.add(nullLeftRow.concat(rightSqlRowset.get(i)));
				}
			}
			return retSqlRowset;
		}
		
		private SqlRowset addLeftMissingRows(SqlRowset retSqlRowset, SqlRowset leftSqlRowset,
				bool[] leftMathes, int rightColSize) {
			// Builds the padding once and reuses it for every unmatched left row, placing it after
			// the left values.
			SqlRow nullRightRow = getNullRow(rightColSize);
			for (int i = 0; i < leftMathes.Length; i++) {
				if (!leftMathes[i]) {
					retSqlRowset = retSqlRowset.add(leftSqlRowset.get(i).concat(nullRightRow));
				}
			}
			return retSqlRowset;
		}

		/// <summary>
		/// Maps the driver's result to a rowset. A connection failure becomes ConnectionError, an
		/// SQL failure becomes SqlError carrying its detail, and any other result kind goes to
		/// Err.errM.
		/// </summary>
		private SqlRowset execute(SelectStmt stmt) {
            SQLQueryResult res = driver.executeQuery(stmt, @params);
			if (res.isConnectionError()) {
				throw new ConnectionError();
			} else if (res.isSqlError()) {
				throw new SqlError(res.asSqlError());
			} else if (res.isData()) {
				return res.asData();
			} else {
				throw Err.errM(res);
			}
		}

		private void initMathes(bool[] mathes) {
            for (int i = 0; i < mathes.Length; i++) {
				mathes[i] = false;
			}
		}
		
		/// <summary>
		/// Produces left-major concatenated rows; 2 left rows by 3 right rows gives 6 rows, and an
		/// empty side gives an empty result.
		/// </summary>
		private SqlRowset doCrossJoin(SqlRowset leftSqlRowset, SqlRowset rightSqlRowset) {
			int leftSize = leftSqlRowset.size();
			int rightSize = rightSqlRowset.size();
			SqlRowset retSqlRowset = SqlRowset.EMPTY;
			for (int i = 0; i < leftSize; i++) {
				SqlRow leftRow = leftSqlRowset.get(i);
				for (int j = 0; j < rightSize; j++) {
					SqlRow newRow = leftRow.concat(rightSqlRowset.get(j));
					retSqlRowset = retSqlRowset.add(newRow);
				}
			}
			return retSqlRowset;
		}
		
		/// <summary>
		/// Numbers columns across both sides in sequence. For example, left columns a and b under
		/// alias L and right column c under alias R give col1, col2 and col3, with L mapping a to
		/// col1 and b to col2, and R mapping c to col3.
		/// </summary>
		private ChangeRes mkChangeMap(ColNames leftCols, ColNames rightCols,
				String leftTableAlias, String rightTableAlias) {
			ColNames retColNames = ColNames.EMPTY;
			ColsChangeMap retColsChangeMap = ColsChangeMap.EMPTY;
			StringMap leftChanges = StringMap.EMPTY;
			StringMap rightChanges = StringMap.EMPTY;
			int leftColSize = leftCols.size();
			int rightColSize = rightCols.size();
			int colSize = leftColSize + rightColSize;
			for (int i = 0; i < colSize; i++) {
				String newColName = "col" + (i + 1);
				if (i < leftColSize) {
					leftChanges = leftChanges.put(leftCols.get(i), newColName);
				} else {
					rightChanges = rightChanges.put(rightCols.get(i - leftColSize), newColName);
				}
				retColNames = retColNames.add(newColName);
			}
			retColsChangeMap = retColsChangeMap.put(leftTableAlias, leftChanges);
			retColsChangeMap = retColsChangeMap.put(rightTableAlias, rightChanges);
			return ChangeRes.create(retColNames, retColsChangeMap);
		}
		
		/// <summary>
		/// Reached only when the right rowset is not in the dictionary, which execute never allows
		/// for right or full outer joins. The right table is queried once per left row with that
		/// row's values substituted in.
		/// </summary>
		private JoinRes doExtJoin(ExtSqlRowsetElem leftRowset, TableAliasExpr right,
				String newTableAlias, TableJoinKind kind, UsedCols usedCols) {
			String rightAlias = right.tryGetAlias();
			Err.errN(rightAlias);
			SqlRowset leftSqlRowset = leftRowset.getRowset();
			SqlRowset retSqlRowset = SqlRowset.EMPTY;
			ColNames rightCols = TableExprCreator.getColNames(right, usedCols);
            ChangeRes changeRes = this.mkChangeMap(leftRowset.getCols(), rightCols,
                                                   leftRowset.getTableAlias(), rightAlias);
			int leftSize = leftSqlRowset.size();
			if (kind.isCross()) {
				SelectStmt joinStmt = TableExprCreator.getJoinStmt(leftRowset, right, rightCols);
				for (int i = 0; i < leftSize; i++) {
					SqlRow leftRow = leftSqlRowset.get(i);
					ExtSqlRowsetElem rightRowset = getRightRowset(joinStmt, leftRow,
                           leftRowset.getCols(), leftRowset.getTableAlias(), usedCols);
					// Each left row is crossed alone with its own right result, so output order
					// follows the left rows.
					retSqlRowset = retSqlRowset.concat(doCrossJoin(getSimpleRowset(leftRow), rightRowset.getRowset()));
				}
			} else if (kind.isOther()) {
				SelectStmt joinStmt = TableExprCreator.getJoinStmt(leftRowset, right, 
				                                                   rightCols, kind.asOther());
				for (int i = 0; i < leftSize; i++) {
					SqlRow leftRow = leftSqlRowset.get(i);
					ExtSqlRowsetElem rightRowset = getRightRowset(joinStmt, leftRow,
                            leftRowset.getCols(), leftRowset.getTableAlias(), usedCols);
                    // The left side is narrowed to this single row, so the match flags and any
                    // left-outer padding in doOtherJoin apply per left row.
                    SqlRowset rowset = doOtherJoin(leftRowset.setRowset(getSimpleRowset(leftRow)), rightRowset, kind.asOther());
					retSqlRowset = retSqlRowset.concat(rowset);
				}
			} else {
				throw Err.errM(kind);
			}
			return JoinRes.create(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(newTableAlias,
                                                                                    changeRes.getColNames(), retSqlRowset)),
                                   changeRes.getChangeMap());
		}
		
		private SqlRowset getSimpleRowset(SqlRow row) {
			return SqlRowset.EMPTY.add(row);
		}
		
        /// <summary>
        /// Substitutes the row as side 0 and then executes the table at source index 1 of the
        /// resolved FROM, which is where the right operand sits in the generated join statement.
        /// </summary>
        private ExtSqlRowsetElem getRightRowset(SelectStmt joinStmt, SqlRow row, ColNames cols,
                String tableAlias, UsedCols usedCols) {
			SelectStmt resolvedJoinStmt = Substitutor.substituteVals(joinStmt, row, cols, tableAlias, 0);
			FromClause from = FromClauseHelper.getFrom(resolvedJoinStmt);
			TableAliasExpr rightTable = FromClauseHelper.getTable(
					FromClauseHelper.getTableSource(from, 1));
            return TableExecutor.execute(driver, @params, rightTable, usedCols);
		}

		/// <summary>
		/// Tries aux_t1, aux_t2 and so on, returning the first one not already used; if aux_t1 is
		/// taken, the result is aux_t2.
		/// </summary>
		private String getTableAlias(StringMap aliases) {
			int counter = 0;
			String baseAlias = "aux_t";
			String alias;
			do {
				counter ++;
				alias = baseAlias + counter;
			} while (aliases.hasKey(alias));
			return alias;
		}
		
		/// <summary>
		/// A statement is sent to the driver only when ConstStatementProcessor returns null,
		/// meaning it could not evaluate the statement locally.
		/// </summary>
		private SqlRowset getResult(SelectStmt stmt) {
			SqlRowset optRowset = ConstStatementProcessor.tryExecuteConstStmt(stmt);
			if (optRowset != null) {
				return optRowset;
			} else {
				return this.execute(stmt);
			}
		}
    }
}
