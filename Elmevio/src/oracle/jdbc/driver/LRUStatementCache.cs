using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using oracle.jdbc.dbaccess;
	
namespace oracle.jdbc.driver
{
	/**
		LRUStatementCache is a Least Recently Used algorithm for caching
		prepared statements.  This class is totally transparent to the
		user.
		
		There are two kinds of prepared statement caching: implict and explicit.
		A statement can be in either (or neither) cache.
		
		A) Implicit caching: when a prepared statement is closed and implicit
		caching is enabled, it is put into the cache, keyed by its SQL,
		column key and statement type.  A later search with the same key
		returns the cached statement, saving the overhead of re-opening and
		re-preparing it.
		
		B) Explict caching is caching where the application declares a prepared
		statement to be cachable.  Those statements are keyed by their SQL only.
		
		When the cache is full, the least recently used entry is purged.
		
	*/
	public class LRUStatementCache
	{
		/// <summary>
		/// Invariant: numElements &lt;= cacheSize, and numElements counts entries on the
		/// application list, whose start is most recent and end least recent.
		/// </summary>
		private int cacheSize;
		private int numElements;
		private OracleStatementCacheEntry applicationCacheStart;
		private OracleStatementCacheEntry applicationCacheEnd;
		/// <summary>
		/// Each entry sits on the application list and on exactly one of the implicit or explicit
		/// lists, chosen by onImplicit.
		/// </summary>
		private OracleStatementCacheEntry implicitCacheStart;
		private OracleStatementCacheEntry explicitCacheStart;
		public bool implicitCacheEnabled;
		public bool explicitCacheEnabled;
		private bool debug;
		
		/**
		
		Creates an empty cache of the given size, with both implicit and
		explicit caching disabled.
		
		@param        int cacheSize         The size of the cache.
		@exception    java.sql.SQLException Illegal aguments
		*/
		public LRUStatementCache(int cacheSize)
		{
			debug = false;
			// Zero is allowed and turns both caches into no-ops; only negatives are rejected.
			if (cacheSize < 0)
				DBError.throwSqlException(123, null);
			this.cacheSize = cacheSize;
			numElements = 0;
			implicitCacheStart = null;
			explicitCacheStart = null;
			implicitCacheEnabled = false;
			explicitCacheEnabled = false;
		}
		
		public virtual void  resize(int newSize)
		{
			if (newSize < 0)
				DBError.throwSqlException(123, null);
			// No eviction is needed when growing or when the entries already fit the new size.
			if (newSize >= cacheSize || newSize >= numElements)
			{
				cacheSize = newSize;
				return ;
			}
			
			OracleStatementCacheEntry entry = applicationCacheEnd;
			// Evicts from the least recently used end; the predecessor is read after purging,
			// which works because purgeCacheEntry does not clear the entry's own links.
			while (numElements > newSize)
			{
                purgeCacheEntry(entry);
				entry = entry.applicationPrev;
			}
			cacheSize = newSize;
		}
		
		/**
		 * setImplicitCachingEnabled
		 *
		 * If the flag is false, its contents are cleared because
		 * cached data may not be valid.
		 *
		 * @param    boolean  it has been enabled or disabled.
		 */
		public virtual void  setImplicitCachingEnabled(bool flag)
		{
			if (flag == false)
			{
				// Purge before changing the flag so the statements are closed instead of left in
				// the cache.
				purgeImplicitCache();
			}
			implicitCacheEnabled = flag;
		}
		
		public virtual bool getImplicitCachingEnabled()
		{
			// A cache of size 0 reports itself disabled even when the flag is set.
			return cacheSize != 0 && implicitCacheEnabled;
		}
		
		
		/**
		 * setExplicitCachingEnabled
		 *
		 * If the flag is false, its contents are cleared because
		 * cached data may not be valid.
		 *
		 * @param    boolean  it has been enabled or disabled.
		 */
		public virtual void  setExplicitCachingEnabled(bool flag)
		{
			if (flag == false)
			{
				purgeExplicitCache();
			}
			explicitCacheEnabled = flag;
		}
		
		public virtual bool getExplicitCachingEnabled()
		{
			return cacheSize != 0 && explicitCacheEnabled;
		}
		
		
		/*
		
		searchImplicitCache probes the implit cache for the given statement
		parameters passed to it.  If there is a match of the key built from
		the SQL string, column key and statement type, the statement is returned.
		Else the method returns null.
		It also removes that statement from the cache.
		
		params
		----------
		sql
		This is the SQL String as passed to the prepareStatment call.
		colKey
		The column type key descriptor for this PreparedStatement.
		
		
		*/
		virtual public OracleStatement searchImplicitCache(System.String sql, int colKey, int stmtType)
		{
			if (debug)
				printCache("start of searchImplicitCache");

			if (!implicitCacheEnabled)
				return null;
			
			// go through the cache until we find a matching statement
			System.String key = createImplicitKey(sql, colKey, stmtType);
			OracleStatementCacheEntry entry = implicitCacheStart;
			while (entry != null)
			{
				if (key.Equals(entry.key))
					break;
				entry = entry.implicitNext;
			}
			
			// A hit is unlinked from both lists and handed back as active, so one cached statement
			// is never returned twice.
			if (entry != null)
			{
				// remove it from the application LRU list
				if (entry.applicationPrev != null)
				{
					entry.applicationPrev.applicationNext = entry.applicationNext;
				}
				if (entry.applicationNext != null)
				{
					entry.applicationNext.applicationPrev = entry.applicationPrev;
				}

				if (applicationCacheStart == entry)
				{
					applicationCacheStart = entry.applicationNext;
				}
				if (applicationCacheEnd == entry)
				{
					applicationCacheEnd = entry.applicationPrev;
				}

				// now remove it from the implicit list
				if (entry.implicitPrev != null)
				{
					entry.implicitPrev.implicitNext = entry.implicitNext;
				}
				if (entry.implicitNext != null)
				{
					entry.implicitNext.implicitPrev = entry.implicitPrev;
				}
				if (implicitCacheStart == entry)
				{
					implicitCacheStart = entry.implicitNext;
				}
				
				numElements--;
				
				// Moves the statement back to active; it is not closed, unlike a purge.
				entry.statement.exitImplicitCacheToActive();
				
				
				if (debug)
					printCache("searchImplicitCache, about to return success");
				
				return entry.statement;
			}
			return null;
		}
		
		
		/*
		
		searchExplicitCache probes the explicit cache for the given SQL
		string.  If there is a match, the statement is returned.
		Else the method returns null.
		It also removes that statement from the cache.
		
		params
		----------
		sql
		This is the SQL String as passed to the prepareStatment call.
		
		
		*/
		virtual public OracleStatement searchExplicitCache(System.String sql)
		{
			if (debug)
				printCache("start of searchExplicitCache");

			if (!explicitCacheEnabled)
				return null;
			
			// go through the cache until we find a matching statement
			OracleStatementCacheEntry entry = explicitCacheStart;
			while (entry != null)
			{
				// Explicit keys are the bare SQL, so an implicit entry's composite key cannot
				// match here; a null sql throws unless the list is empty.
				if (entry.key.Equals(sql))
					break;
                else
                    entry = entry.explicitNext;
			}
			
			if (entry != null)
			{
				// remove it from the application LRU list
				if (entry.applicationPrev != null)
				{
					entry.applicationPrev.applicationNext = entry.applicationNext;
				}
				if (entry.applicationNext != null)
				{
					entry.applicationNext.applicationPrev = entry.applicationPrev;
				}

				if (applicationCacheStart == entry)
				{
					applicationCacheStart = entry.applicationNext;
				}
				if (applicationCacheEnd == entry)
				{
					applicationCacheEnd = entry.applicationPrev;
				}

				// now remove it from the explicit list
				if (entry.explicitPrev != null)
				{
					entry.explicitPrev.explicitNext = entry.explicitNext;
				}
				if (entry.explicitNext != null)
				{
					entry.explicitNext.explicitPrev = entry.explicitPrev;
				}
				if (explicitCacheStart == entry)
				{
					explicitCacheStart = entry.explicitNext;
				}

				
				numElements--;
				
				entry.statement.exitExplicitCacheToActive();
				
				if (debug)
					printCache("searchExplicitCache, about to return success");
				
				return entry.statement;
			}
			return null;
		}
		
		
		/*
		
		addToImplicitCache first tests whether the statment is cachable.
		If yes, it adds it to the cache.  If the cache is full, it first removes
		the LRU element.  If no, it leave the statment along.
		
		params
		----------
		statement
		The statement to attempt to add to the cache
		sql
		This is the SQL String as passed to the prepareStatment call.
		colKey
		The column type key decriptor for this PreparedStatement.
		
		*/
		public virtual void  addToImplicitCache(OraclePreparedStatement statement, System.String sql, int colKey, int stmtType)
		{
			if (debug)
				printCache("start of addToImplicitCache");

			// A statement already CACHED is refused so it cannot be linked into the lists twice.
			if (!implicitCacheEnabled ||
				(cacheSize == 0) ||
				(statement.cacheState == OracleStatement.CACHED))
				/* the last is a test to make sure we are not trying to add a 
				statement already in cache...which would wreak havoc */
			{
				if (debug)
					System.Console.Out.WriteLine("addToImplicitCache: Not caching " + statement);
				return ;
			}
			
			// A full cache evicts the least recently used entry of either kind before the new one
			// is added, keeping numElements at or below cacheSize.
			if (numElements == cacheSize)
			{
				purgeCacheEntry(applicationCacheEnd);
			}
			
			// set the state of this statement to "IN_CACHE"
			statement.enterImplicitCache();
			
			// add this statement to the implicit list
			OracleStatementCacheEntry entry = new OracleStatementCacheEntry();
			entry.statement = statement;
			entry.onImplicit = true;
			entry.key = createImplicitKey(sql, colKey, stmtType);
			// New entries go to the head of the application list, so the tail stays the oldest.
			entry.applicationNext = applicationCacheStart;
			entry.applicationPrev = null;
			if (applicationCacheStart != null)
			{
				applicationCacheStart.applicationPrev = entry;
			}
			applicationCacheStart = entry;
			entry.implicitNext = implicitCacheStart;
			entry.implicitPrev = null;
			if (implicitCacheStart != null)
			{
				implicitCacheStart.implicitPrev = entry;
			}
			implicitCacheStart = entry;
			

			// On an empty cache the new entry is both head and tail.
			if (applicationCacheEnd == null)
			{
				applicationCacheEnd = entry;
			}
			
			numElements++;
			
			if (debug)
				printCache("end of addToImplicitCache");
			
			return ;
		}
		
		
		/*
		
		addToExplicitCache first tests whether the statment is cachable.
		If yes, it adds it to the cache.  If the cache is full, it first removes
		the LRU element.  If no, it leave the statment along.
		
		params
		----------
		statement
		The statement to attempt to add to the cache
		sql
		This is the SQL String as passed to the prepareStatment call.
		
		*/
		public virtual void  addToExplicitCache(OraclePreparedStatement statement, System.String sql)
		{
			if (debug)
				printCache("start of addToExplicitCache");

			if (!explicitCacheEnabled ||
				(cacheSize == 0) ||
				(statement.cacheState == OracleStatement.CACHED))
				/* the last is a test to make sure we are not trying to add a 
				statement already in cache...which would wreak havoc */
			{
				if (debug)
					System.Console.Out.WriteLine("addToImplicitCache: Not caching " + statement);
				return ;
			}
			
			if (numElements == cacheSize)
			{
				purgeCacheEntry(applicationCacheEnd);
			}
			
			// set the state of this statement to "IN_CACHE"
			statement.enterExplicitCache();
			
			// add this statement to the Explicit list
			OracleStatementCacheEntry entry = new OracleStatementCacheEntry();
			entry.statement = statement;
			// The explicit key is the SQL alone, so column key and statement type are not matched.
			entry.key = sql;
			entry.onImplicit = false;
			entry.applicationNext = applicationCacheStart;
			entry.applicationPrev = null;
			if (applicationCacheStart != null)
			{
				applicationCacheStart.applicationPrev = entry;
			}
			applicationCacheStart = entry;
			entry.explicitNext = explicitCacheStart;
			entry.explicitPrev = null;
			if (explicitCacheStart != null)
			{
				explicitCacheStart.explicitPrev = entry;
			}
			explicitCacheStart = entry;
			
			
			if (applicationCacheEnd == null)
			{
                applicationCacheEnd = entry;
			}
			
			numElements++;
			
			if (debug)
				printCache("end of addToExplicitCache");
			
			return ;
		}
		
		
		/*
		
		purgeImplicitCache simply go through the list of implicit cached statements,
		purges each one, and empties the implicit list.
		
		*/
		public virtual void  purgeImplicitCache()
		{
			// The next pointer is read after purgeCacheEntry, which leaves the entry's own links
			// intact, so the walk goes on.
			for (OracleStatementCacheEntry entry = implicitCacheStart; entry != null; entry = entry.implicitNext)
			{
				purgeCacheEntry(entry);
			}
			// Clears the head even though purgeCacheEntry has already advanced it.
			implicitCacheStart = null;
		}
		
		/*
		
		purgeExplicitCache simply go through the list of explicitly cached statements,
		purges each one, and empties the explicit list.
		
		*/
		public virtual void  purgeExplicitCache()
		{
			for (OracleStatementCacheEntry entry = explicitCacheStart; entry != null; entry = entry.explicitNext)
			{
				purgeCacheEntry(entry);
			}
			explicitCacheStart = null;
		}
		
        /**
        purgeCacheEntry is a utility method for purging a statement cache
        entry.  It removes that element from the application LRU chain and
        from the implicit or explicit chain, and calls the statement's
        exitImplicitCacheToClose or exitExplicitCacheToClose.

        */
        private void purgeCacheEntry(OracleStatementCacheEntry entry)
        {
            if (entry.applicationNext != null)
            {
                entry.applicationNext.applicationPrev = entry.applicationPrev;
            }
            if (entry.applicationPrev != null)
            {
                entry.applicationPrev.applicationNext = entry.applicationNext;
            }
            // Head and tail are moved only when the entry is at an end; a middle entry is bridged
            // by the lines above.
            if (applicationCacheStart == entry)
                applicationCacheStart = entry.applicationNext;
            if (applicationCacheEnd == entry)
                applicationCacheEnd = entry.applicationPrev;
            // onImplicit picks which secondary list holds the entry.
            if (entry.onImplicit)
            {
                if (entry.implicitNext != null)
                {
                    entry.implicitNext.implicitPrev = entry.implicitPrev;
                }
                if (entry.implicitPrev != null)
                {
                    entry.implicitPrev.implicitNext = entry.implicitNext;
                }
                if (implicitCacheStart == entry)
                    implicitCacheStart = entry.implicitNext;
            }
            else
            {
                if (entry.explicitNext != null)
                {
                    entry.explicitNext.explicitPrev = entry.explicitPrev;
                }
                if (entry.explicitPrev != null)
                {
                    entry.explicitPrev.explicitNext = entry.explicitNext;
                }
                if (explicitCacheStart == entry)
                    explicitCacheStart = entry.explicitNext;
            }
            numElements--;
            // A purged statement is closed rather than reactivated, unlike a search hit.
            if (entry.onImplicit)
            {
                entry.statement.exitImplicitCacheToClose();
            }
            else
            {
                entry.statement.exitExplicitCacheToClose();
            }
        }
		
		/* accessor methods */
		public virtual int getCacheSize()
		{
			return cacheSize;
		}
		
		/*

createImplicitKey transforms the sql + colKey + stmtType params for implict
look-up into a single string.

*/
		private System.String createImplicitKey(System.String sql, int colKey, int stmtType)
		{
			// A null sql becomes the text "null"; "$$" separates the parts, for example sql
			// "select 1", colKey 3, stmtType 1 gives "select 1$$3$$1".
			System.Text.StringBuilder sb = new System.Text.StringBuilder(sql ?? "null");
			return sb.Append("$$").Append(colKey).Append("$$").Append(stmtType).ToString();
		}
		
		/* useful methods for debugging */
		public virtual void  printCache(System.String locationInfo)
		{
			System.Console.Out.WriteLine("*** Start of Statement Cache Dump (" + locationInfo + ") ***");
			System.Console.Out.WriteLine("cache size: " + cacheSize + " num elements: " + numElements + " implicit enabled: " + (implicitCacheEnabled ? "true" : "false") + " explicit enabled: " + (explicitCacheEnabled ? "true" : "false"));
			System.Console.Out.WriteLine("applicationStart: " + applicationCacheStart + "  applicationEnd: " + applicationCacheEnd);
			
			OracleStatementCacheEntry entry = applicationCacheStart;
			while (entry != null)
			{
                entry.print();
				entry = entry.applicationNext;
			}
			System.Console.Out.WriteLine("implicitStart: " + implicitCacheStart);
			entry = implicitCacheStart;
			while (entry != null)
			{
                entry.print();
				entry = entry.implicitNext;
			}
			System.Console.Out.WriteLine("explicitStart: " + explicitCacheStart);
			entry = explicitCacheStart;
			while (entry != null)
			{
                entry.print();
				entry = entry.explicitNext;
			}
			System.Console.Out.WriteLine("*** End of Statement Cache Dump (" + locationInfo + ") ***");
		}

		public virtual void  close()
		{
			// go through all the application cached statements and close them
			for (OracleStatementCacheEntry entry = applicationCacheStart; entry != null; entry = entry.applicationNext)
			{
				if (entry.onImplicit)
					entry.statement.exitImplicitCacheToClose();
				else
					entry.statement.exitExplicitCacheToClose();
			}
			applicationCacheStart = null;
			applicationCacheEnd = null;
			implicitCacheStart = null;
			explicitCacheStart = null;
			numElements = 0;
		}
	}
}
