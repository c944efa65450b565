/*
 * Keeps a scrollable result set in step with the database by re-reading rows as the cursor reaches
 * them. The window from m_beginLastFetchedIdx to m_endLastFetchedIdx marks the rows read in the
 * last fetch. Each cursor move that succeeds goes through handle_refetch, which calls refreshRow
 * when the new row lies outside that window. refreshRow then resets the window to the rows it
 * refreshed, and removing a cached row shrinks or clears it.
 */
using System;
namespace oracle.jdbc.driver
{
	
	public class SensitiveScrollableResultSet:ScrollableResultSet
	{
		new public static bool DEBUG = false; // System.Boolean
		
		public SensitiveScrollableResultSet(ScrollRsetStatement statement, OracleResultSetImpl resultSet, int type, int concurrency):base(statement, resultSet, type, concurrency)
		{
			// Rows the wrapped result set already holds count as the first fetch, so the window
			// starts as 1..validRows, or 0..0 when there are none.
			int validRows = resultSet.getValidRows();
			if (validRows > 0)
			{
				m_beginLastFetchedIdx = 1;
				m_endLastFetchedIdx = validRows;
			}
			else
			{
				m_beginLastFetchedIdx = 0;
				m_endLastFetchedIdx = 0;
			}
		}
		
		public override bool next()
		{
			lock (this)
			{
				if (base.next())
				{
					// The refetch runs only after a successful move, so m_currentRow already names
					// the new row.
					handle_refetch();
					return true;
				}
				else
					return false;
			}
		}
		
		public override bool first()
		{
			lock (this)
			{
				if (base.first())
				{
					handle_refetch();
					return true;
				}
				else
					return false;
			}
		}
		
		public override bool last()
		{
			lock (this)
			{
				if (base.last())
				{
					handle_refetch();
					return true;
				}
				else
					return false;
			}
		}
		
		public override bool absolute(int row)
		{
			lock (this)
			{
				if (base.absolute(row))
				{
					handle_refetch();
					return true;
				}
				else
					return false;
			}
		}
		
		public override bool relative(int rows)
		{
			lock (this)
			{
				if (base.relative(rows))
				{
					handle_refetch();
					return true;
				}
				else
					return false;
			}
		}
		
		public override bool previous()
		{
			lock (this)
			{
				if (base.previous())
				{
					handle_refetch();
					return true;
				}
				else
					return false;
			}
		}
		
		public override void refreshRow()
		{
			lock (this)
			{
				if (!isValidRow(m_currentRow))
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(11);
				}
				int fetchDirection = this.getFetchDirection();
				int refreshed = 0;
				try
				{
					// Re-reads up to the fetch size of rows, starting at the current row.
					refreshed = refreshRowsInCache(m_currentRow, getFetchSize(), fetchDirection);
				}
				catch (java.sql.SQLException sqlexception)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(sqlexception, 90, "Unsupported syntax for refreshRow()");
				}
				if (refreshed != 0)
				{
					// For example, refreshing 10 rows at row 11 gives the window 11..20.
					m_beginLastFetchedIdx = m_currentRow;
					m_endLastFetchedIdx = m_currentRow + refreshed - 1;
				}
			}
		}
		
		public override int removeRowInCache(int row)
		{
			lock (this)
			{
				int removed = base.removeRowInCache(row);
				if (removed != 0)
				{
					// Deleting row 6 from the window 5..8 leaves 5..7. Deleting a row outside the
					// window, or its only row, clears the window to 0..0 so later moves refetch.
					if (row >= m_beginLastFetchedIdx && row <= m_endLastFetchedIdx && m_beginLastFetchedIdx != m_endLastFetchedIdx)
					{
						m_endLastFetchedIdx--;
					}
					else
					{
						m_endLastFetchedIdx = (m_beginLastFetchedIdx = 0);
					}
				}
				return removed;
			}
		}
		
		private bool handle_refetch()
		{
			// The test accepts the window's ends in either order.
			if (m_currentRow >= m_beginLastFetchedIdx && m_currentRow <= m_endLastFetchedIdx || m_currentRow >= m_endLastFetchedIdx && m_currentRow <= m_beginLastFetchedIdx)
			{
				return false;
			}
			else
			{
				refreshRow();
				return true;
			}
		}
		
		private int m_beginLastFetchedIdx = 0; // System.Int32
		private int m_endLastFetchedIdx = 0; // System.Int32
	}
}
