/*
 * Maps a result-set type code, an index into s_allRsetTypes whose rows pair a scroll type with a
 * concurrency, to behaviour. createScrollResultSet stacks scrollable, sensitive and updatable
 * wrappers over a base result set according to the code. The predicates report whether a code
 * needs a row identifier, a cache or refreshRow support. Their two-argument overloads first turn a
 * scroll type and concurrency into a code through getRsetTypeCode. The string helpers rewrite
 * query text by prefixing rowid after "select" or cutting a trailing "for update".
 */
using System;
using System.Text;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
	public class ResultSetUtil
	{
		public static OracleResultSet createScrollResultSet(ScrollRsetStatement statement, OracleResultSet resultSet, int typeCode)
		{
			SensitiveScrollableResultSet sensitive;
			ScrollableResultSet scrollable, scrollableSource;
			UpdatableResultSet updatable;
			// Code 1 returns the input unchanged. Codes 3 and 5 wrap it once. Codes 2, 4 and 6 put
			// an updatable layer on top. Any other code, 0 included, goes to the default branch
			// and error 23.
			switch (typeCode)
			{
				case 1: 
					return resultSet;
				case 2: 
					updatable = new UpdatableResultSet(statement, (OracleResultSetImpl)resultSet, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					return updatable;
				case 3: 
					scrollable = new ScrollableResultSet(statement, (OracleResultSetImpl)resultSet, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					return scrollable;
				case 4: 
					scrollable = new ScrollableResultSet(statement, (OracleResultSetImpl)resultSet, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					scrollableSource = scrollable;
					// The updatable layer wraps the scrollable wrapper rather than the raw set, so
					// both behaviours stack.
					updatable = new UpdatableResultSet(statement, scrollableSource, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					return updatable;
				case 5: 
					sensitive = new SensitiveScrollableResultSet(statement, (OracleResultSetImpl)resultSet, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					return sensitive;
				case 6: 
					sensitive = new SensitiveScrollableResultSet(statement, (OracleResultSetImpl)resultSet, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					SensitiveScrollableResultSet sensitiveSource = sensitive;
					updatable = new UpdatableResultSet(statement, sensitiveSource, s_allRsetTypes[typeCode][0], s_allRsetTypes[typeCode][1]);

					return updatable;
				default: 
					DBError.throwSqlException(23, null);

					return null;
			}
		}

		/// <summary>
		/// Drops everything up to and including the first case-insensitive "select" and puts
		/// "select rowid," in front of the rest; error 88 is raised when there is none. For
		/// example, "  SELECT a FROM t" has selectIndex 2, the kept part is " a FROM t", and the
		/// result is "select rowid, a FROM t".
		/// </summary>
		public static string addIdentifierToSql(string sql)
		{
			string lowerSql = sql.ToLower();
			int selectIndex = lowerSql.IndexOf("select");
			if (selectIndex == - 1)
				DBError.throwSqlException(88, null);

			StringBuilder builder = new StringBuilder("select rowid,");
            return builder.Append(sql.Substring(selectIndex + "select".Length)).ToString();
		}

		/// <summary>
		/// Only the last "for" is checked, and only when it is past index 0; only space characters
		/// are skipped after it. For example, "select a from t for update" has "for" at 16 and pos
		/// 20, which is less than 21, so six characters "update" follow and the result is "select a
		/// from t ".
		/// </summary>
		public static string removeForUpdate(string sql)
		{
			string lowerSql = sql.ToLower();
			string result = sql;
			int length = result.Length;
			int forIndex = 0;
			int ch = 0;
			int pos = 0;
			forIndex = lowerSql.LastIndexOf("for");
			if (forIndex > 0)
			{
				pos = forIndex + 3;
				for (; pos < length;  ++pos)
				{
					ch = result[pos];
					if (ch != 32)
					    break;
				}
				// This ensures six characters remain for the Substring.
				if (pos < length - 5)
				{
					string word = result.Substring(pos, 6);
					if (word.ToUpper() == "update".ToUpper())
					{
						result = result.Substring(0, forIndex);
						return result;
					}
				}
				return sql;
			}
			return sql;
		}

		/// <summary>
		/// No range check is done, so a code outside 0 to 6 raises the array's
		/// IndexOutOfRangeException.
		/// </summary>
		public static int getScrollType(int typeCode)
		{
			return s_allRsetTypes[typeCode][0];
		}

		public static int getUpdateConcurrency(int typeCode)
		{
			return s_allRsetTypes[typeCode][1];
		}

		/// <summary>
		/// Returns the first row matching both values and raises error 68 if none matches.
		/// </summary>
		public static int getRsetTypeCode(int scrollType, int concurrency)
		{
			for (int index = 0; index < s_allRsetTypes.Length; ++index)
			{
				if (s_allRsetTypes[index][0] == scrollType && s_allRsetTypes[index][1] == concurrency)
				{
					return index;
				}
			}
			DBError.throwSqlException(68, null);

			return 0;
		}

		public static bool needIdentifier(int typeCode)
		{
			// Codes 1 and 3 are the read-only rows; every other code returns true.
			if (typeCode == 1 || typeCode == 3)
				return false;

			return true;
		}

		public static bool needIdentifier(int scrollType, int concurrency)
		{
			// An unknown pair raises error 68 here before the test.
			int typeCode = getRsetTypeCode(scrollType, concurrency);
			if (typeCode == 1 || typeCode == 3)
				return false;

			return true;
		}

		public static bool needCache(int typeCode)
		{
			// The scrollable codes 3 to 6 need a cache.
			if (typeCode < 3)
				return false;

			return true;
		}

		public static bool needCache(int scrollType, int concurrency)
		{
			int typeCode = getRsetTypeCode(scrollType, concurrency);
			if (typeCode < 3)
				return false;

			return true;
		}

		public static bool supportRefreshRow(int typeCode)
		{
			// Only codes 4 and above support refreshRow.
			if (typeCode < 4)
				return false;

			return true;
		}

		public static bool supportRefreshRow(int scrollType, int concurrency)
		{
			int typeCode = getRsetTypeCode(scrollType, concurrency);
			if (typeCode < 4)
				return false;

			return true;
		}
		/// <summary>
		/// The scroll type and concurrency of each code. The initializer was lost; the rows follow
		/// from the code above: 1 is the plain result set, 2 adds updating, 3 scrolls, 4 scrolls
		/// and updates, 5 is sensitive and 6 sensitive and updatable, codes 1 and 3 being the
		/// read-only ones. Row 0 (no type chosen) lost its value and no caller determines it; it
		/// is left as zeros, which no JDBC type or concurrency matches.
		/// </summary>
		public static readonly int[][] s_allRsetTypes = new int[][]
		{
			new int[] { 0, 0 },
			new int[] { OracleResultSet.TYPE_FORWARD_ONLY, OracleResultSet.CONCUR_READ_ONLY },
			new int[] { OracleResultSet.TYPE_FORWARD_ONLY, OracleResultSet.CONCUR_UPDATABLE },
			new int[] { OracleResultSet.TYPE_SCROLL_INSENSITIVE, OracleResultSet.CONCUR_READ_ONLY },
			new int[] { OracleResultSet.TYPE_SCROLL_INSENSITIVE, OracleResultSet.CONCUR_UPDATABLE },
			new int[] { OracleResultSet.TYPE_SCROLL_SENSITIVE, OracleResultSet.CONCUR_READ_ONLY },
			new int[] { OracleResultSet.TYPE_SCROLL_SENSITIVE, OracleResultSet.CONCUR_UPDATABLE }
		};
	}
}
