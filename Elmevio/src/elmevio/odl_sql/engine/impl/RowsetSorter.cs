/*
 * Orders the rows of one SQL rowset by a plan's list of sort columns before they are merged into
 * records. sort copies the rows into an array, hands it to Sorter with a RowComparator, and
 * rebuilds a rowset in the new order. An empty sort order returns the input unchanged. Rows are
 * compared column by column until one column differs, and each column is compared by locale text,
 * by plain character code, or as a number, according to its sort kind.
 */
using System;

namespace elmevio.odl_sql.engine.impl
{
	using Sorter = elmevio.odl.helpers.Sorter;
	using ODL = elmevio.odl.ODLFactory;
	using SortKind = elmevio.odl.intf.types.query.SortKind;
	using PlanSortOrder = elmevio.odl_sql.engine.sqlplan.PlanSortOrder;
	using PlanSortVar = elmevio.odl_sql.engine.sqlplan.PlanSortVar;
	using SqlRow = elmevio.odl_sql.sql.types.SqlRow;
	using SqlRowset = elmevio.odl_sql.sql.types.SqlRowset;
	using ODLSqlErr = elmevio.odl_sql.common.ODLSqlErr;

    public partial class RowsetSorter
	{
        /// <summary>
        /// Adapts doCompare to Sorter's object-based comparator, so both arguments must be SqlRow.
        /// </summary>
        public class RowComparator : Sorter.Comparator
        {
            public readonly PlanSortOrder order;

            public virtual int compare(object o1, object o2)
            {
                int result = doCompare((SqlRow)o1, (SqlRow)o2, order);
                return result;
            }

            public RowComparator(PlanSortOrder order)
            {
                this.order = order;
            }
        }

        public static SqlRowset sort(SqlRowset rowset, PlanSortOrder order)
		{
			SqlRowset result;
			if (order.size() == 0)
			{
				result = rowset;
			}
			else
			{
				int size = rowset.size();
				SqlRow[] toSort = new SqlRow[size];
				for (int i = 0; i < toSort.Length; i++)
				{
					toSort[i] = rowset.get(i);
				}
				Sorter.sort(toSort, new RowsetSorter.RowComparator(order));
				SqlRowset sorted = SqlRowset.EMPTY;
				for (int i = 0; i < toSort.Length; i++)
				{
					sorted = sorted.add(toSort[i]);
				}
				result = sorted;
			}
			return result;
		}

		private static int doCompare(SqlRow row1, SqlRow row2, PlanSortOrder order)
		{
			// Earlier sort columns take priority, and a later column is consulted only on a tie. A
			// descending column negates the difference, so 1 becomes -1.
			for (int i = 0; i < order.size(); i++)
			{
				PlanSortVar var = order.get(i);
				int ix = var.getSqlCol();
				int diff = compareValues(row1.get(ix).tryGetValue(), row2.get(ix).tryGetValue(), var.getKind());
				if (diff != 0)
				{
					int result = var.getAscending()?diff:(-diff);
					return result;
				}
			}
			return 0;
		}

		private static int compareValues(String string1, String string2, SortKind kind)
		{
			// SQL nulls compare as the empty string, so they sort with empty text and, for
			// numbers, as 0.
			if (string1 == null)
				string1 = "";
			if (string2 == null)
				string2 = "";
			int result;
			if (kind.isLexical())
			{
				result = ODL.create().compareLocalePL(string1, string2);
			}
			else if (kind.isDatetime())
			{
				result = cmpDatatime(string1, string2);
			}
			else if (kind.isNumbers())
			{
				result = cmpNumeric(string1, string2);
			}
			else
			{
				// A sort kind that is none of the three ends in an error.
				throw ODLSqlErr.err();
			}
			return result;
		}

		public static int cmpDatatime(String string1, String string2)
		{
			// Compares the raw text by character code, with no parsing of the date.
			int result = String.CompareOrdinal(string1, string2);
			return result;
		}

		public static int cmpNumeric(String string1, String string2)
		{
			// Text that does not parse counts as 0. For example, abc against -1 compares as 0
			// against -1 and gives 1.
			int result = cmpDouble(asDouble(string1, 0), asDouble(string2, 0));
			return result;
		}

		/// <summary>
		/// The number the text stands for, or def when it is no number.
		/// </summary>
		private static double asDouble(String s, double def)
		{
			double result;
			// Parsing uses the invariant culture without thousands separators, so 1.5 parses but
			// 1,5 does not and yields def.
			if (s == null || !double.TryParse(s.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
			{
				result = def;
			}
			return result;
		}

		private static int cmpDouble(double d, double e)
		{
			// NaN is neither less nor greater than any value, so it compares as equal to
			// everything.
			int result;
			if (d < e)
			{
				result = -1;
			}
			else
			{
				result = (d > e) ? 1 : 0;
			}
			return result;
		}
	}
}
