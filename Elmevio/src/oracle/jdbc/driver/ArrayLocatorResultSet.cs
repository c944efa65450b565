using System;

namespace oracle.jdbc.driver
{
	
	/// <summary> <p>A specialized OracleResultSet.  Only to be used via OraclePreparedStatement.getArray().
	/// This allows array values retrieval using an array locator and a simple non-journaled LOB reference. </p>
	/// 
	/// </summary>
	/// <seealso cref="oracle.jdbc.driver.OraclePreparedStatement.getArray">
	/// </seealso>
	public class ArrayLocatorResultSet : OracleResultSetImpl
	{
		
		// See OracleResultSet
		public static int COUNT_UNLIMITED = - 1;
		
		//**************** Data Members ***********************
		
		/// <summary> Index-Element pairs represented in the database table, and the retrieved values</summary>
		/// <seealso cref="oracle.sql.Datum">
		/// </seealso>
		/// <seealso cref="java.util.Dictionary">
		/// </seealso>
		public java.util.Dictionary m_map;
		
		//************** members related to reducing the range of rows returned in a query
		
		/// <summary> the first row to be returned</summary>
		public long m_beginIdx;
		
		/// <summary> the number of rows to be returned</summary>
		public int m_count;
		
		/// <summary> the row counter</summary>
		public long m_idx;
		//************** end of members for 'range' feature
		//*************** end of Data Members *************    
		
        /**************** Constructors ***********************/

/// <summary> Creates an instance of this class
/// </summary>
/// <param name="conn">The OracleConnection by which this ResultSet is produced
/// </param>
/// <param name="desc">The ArrayDescriptor that describes this array 
/// </param>
/// <param name="locator">The locator from which this resultset is created
/// </param>
/// <param name="oMap">The map associating with the data structures in the database
/// </param>
/// <throws>  SQLException whenever fails </throws>
		public ArrayLocatorResultSet(OracleConnection conn, oracle.sql.ArrayDescriptor desc, sbyte[] locator, java.util.Dictionary oMap):this(conn, desc, locator, 0, oracle.jdbc.driver.ArrayLocatorResultSet.COUNT_UNLIMITED, oMap)
		{
		}
		
		/// <summary> Creates an instance of this class
		/// </summary>
		/// <param name="conn">The OracleConnection by which this ResultSet is produced
		/// </param>
		/// <param name="desc">The ArrayDescriptor that describes this array 
		/// </param>
		/// <param name="locator">The locator from which this resultset is created
		/// </param>
		/// <param name="beginIndex">The index of the first element to retrieve
		/// </param>
		/// <param name="count">The number of elements to retrieve
		/// </param>
		/// <param name="oMap">The map associating with the data structures in the database 
		/// </param>
		/// <throws>  SQLException whenever fails </throws>
		public ArrayLocatorResultSet(OracleConnection conn, oracle.sql.ArrayDescriptor desc, sbyte[] locator, long beginIndex, int count, java.util.Dictionary oMap):base(conn, null)
		{
			
			if (desc == null || conn == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Invalid arguments");
			}
			
			// The statement prepared below belongs to this result set and is closed along with it.
			this.close_statement_on_close = true;
			this.m_count = count;
			this.m_idx = 0;
			this.m_beginIdx = beginIndex;
			this.m_map = oMap;
			
			oracle.sql.ARRAY loc = new oracle.sql.ARRAY(desc, conn, null);
			loc.setLocator(locator);
			
			System.String query;
			
		    // Warning: Hardcoded constant from OracleTypes.STRUCT (2002)
		    // and OracleTypes.OPAQUE (2008) are used here
			if (desc.getBaseType() == 2002 || desc.getBaseType() == 2008)
			{
				// Object and opaque element types are read through SYS_NC_ROWINFO$, all other
				// element types through COLUMN_VALUE; ROWNUM becomes column 1 and the element
				// column 2.
				query = "SELECT ROWNUM, SYS_NC_ROWINFO$ FROM TABLE( CAST(? AS " + desc.getName() + ") )";
			}
			else
			{
				query = "SELECT ROWNUM, COLUMN_VALUE FROM TABLE( CAST(? AS " + desc.getName() + ") )";
			}
			
			oracle.jdbc.driver.OraclePreparedStatement s = (oracle.jdbc.driver.OraclePreparedStatement) conn.prepareStatement(query);
			
			s.setArray(1, loc);
			s.executeQuery();
			
			this.statement = s;
		}
		
		/// <summary> Moves the ResultSet pointer forward one row.
		/// 
		/// </summary>
		/// <returns> True if the new current row is valid, false if there are no more rows
		/// </returns>
		/// <throws>  SQLException </throws>
		public override bool next()
		{
			lock (this)
			{
				
				// The first call skips forward until m_idx reaches m_beginIdx and reports the row
				// it lands on; if the underlying set runs out first, false is returned.
				if (m_idx < m_beginIdx)
				{
					while (m_idx < m_beginIdx)
					{
						m_idx++;
						if (!(base.next()))
							return false;
					}
					return true;
				}
				
				// COUNT_UNLIMITED (-1) turns off the upper bound once the start position has been
				// reached.
				if (m_count == oracle.jdbc.driver.ArrayLocatorResultSet.COUNT_UNLIMITED)
					return base.next();
				
				// With a limit, rows are returned while m_idx stays below m_beginIdx + m_count -
				// 1; for example begin 1, count 3 allows m_idx 1 and 2 to advance to 2 and 3.
				if (m_idx < m_beginIdx + m_count - 1)
				{
					m_idx++;
					return base.next();
				}
				
				return false;
			}
		}
		
        /// <summary> Retrieves the value of a column using the map by index specified.</summary>
        /// <param name="i">the index of the column.</param>
        /// <returns>The value of the column as a Java Object</returns>
        /// <exception cref="SQLException">if the value cannot be retrieved.</exception> 
		public override System.Object getObject(int i)
		{
			// Elements are materialised through the map supplied at construction, which may be
			// null.
			lock (this)
				return getObject(i, m_map);
		}

        /// <summary>retrieves the column index with the given column name</summary>
        /// <param name="columnName">the requested column name</param>
        /// <returns>the column index specified, 1 for INDEX, 2 for VALUE column.</returns>
        /// <exception cref="SQLException">Column name is not found if the columnName is invalid.</exception>
		public override int findColumn(System.String columnName)
		{
			lock (this)
			{
				// Names are matched ignoring case; anything other than "index" or "value" raises
				// an SQL error, and the return of 0 follows that call.
				if (columnName.Equals("index", System.StringComparison.OrdinalIgnoreCase))
					return 1;
				if (columnName.Equals("value", System.StringComparison.OrdinalIgnoreCase))
					return 2;
				oracle.jdbc.dbaccess.DBError.throwSqlException(6, "get_column_index");
				return 0;
			}
		}
	}
}
