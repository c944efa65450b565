using java.util;
using java.io;
using java.lang;
using oracle.jdbc;
using oracle.sql;
using oracle.jdbc.oracore;

namespace oracle.jdbc.driver
{
    // This implementation of the OracleResultSetCache interface uses
    // a vector of vectors.
    public class OracleResultSetCacheImpl : OracleResultSetCache
    {
        private static int DEFAULT_WIDTH = 25;
		private static int DEFAULT_SIZE = 100;

        // m_rows is a vector of vectors
		public Vector m_rows;
        public int m_width;
        
        public OracleResultSetCacheImpl() : this(DEFAULT_WIDTH) 
        { 
        }

		/// <summary>
		/// A width of zero or less leaves m_width at its default of 0, so new rows start with
		/// capacity 0 and only grow as columns are put.
		/// </summary>
		public OracleResultSetCacheImpl(int width)
		{
			if (width > 0)
				m_width = width;
			m_rows = new Vector(DEFAULT_SIZE);
		}

        // put an object at (row,column) in the cache
		public virtual void put(int i,int j,object o)
		{
            // Row and column numbers are 1-based; putting at row 5 into an empty cache creates
            // rows 1 through 5, padding any gap with empty rows.
            while (m_rows.size() < i) 
            {
                // we just got a new row
                Vector nrow = new Vector(m_width);
                m_rows.addElement(nrow);
            }

            Vector row = (Vector)(m_rows.elementAt(i-1));
            // Missing columns are filled with null so setElementAt at j-1 is in range; putting at
            // column 3 of an empty row yields [null, null, o].
            while (row.size() < j) 
            {
                // expand the row to accommodate column
                row.addElement(null);
            }
            row.setElementAt(o,j-1);
        }

        // get an object at (row,column) in the cache
		public virtual object get(int i,int j)
		{
			// Reading a row or column that was never put throws from Vector rather than returning
			// null.
			Vector row = (Vector)(m_rows.elementAt(i-1));
            object o = row.elementAt(j-1);
            return o;
        }

        // remove a row from the cache
		public virtual void remove(int i)
		{
			// Later rows shift down by one, so row numbers held by callers move after a remove.
			m_rows.removeElementAt(i-1);
        }

        // remove a row from the cache
		public virtual void remove(int i, int j)
		{
			// The column argument is ignored; the whole row i is removed.
			m_rows.removeElementAt(i-1);
        }

		public virtual void clear()
		{
			// do nothing
        }

		public virtual void close()
		{
			// do nothing
        }

		public virtual int getLength()
		{
			return 0;
        }
	};
}
