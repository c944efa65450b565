/*
 * Wraps another SQLDriver and memoizes stored-procedure results that consist of a single rowset.
 * executeCachedProc formats the statement into its execution string, looks that string up in
 * CachedProcQueries, and on a miss runs the procedure through the wrapped driver and stores the
 * rowset. Every other method goes straight to the wrapped driver and never reads or writes the
 * cache, so executeProc always runs the procedure. The cache field is reassigned with whatever put
 * returns, and nothing in this class removes entries, so a stored rowset is reused for the life of
 * the wrapper.
 */
using com.ms.vjsharp.cor;
using elmevio.odl_sql.sql;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.sql.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
    [JavaInterfaces("1;elmevio/odl_sql/sql/connection/SQLDriver;")]
    public class CachedSQLDriver: SQLDriver
    {
        private readonly SQLDriver driver;
        
        /// <summary>
        /// Keyed by the formatted execution string. It starts as EMPTY and is changed only in
        /// execAndSave.
        /// </summary>
        private CachedProcQueries cachedProcQueries;
        
        public CachedSQLDriver(SQLDriver driver)
        {
            this.driver = driver;
            this.cachedProcQueries = CachedProcQueries.EMPTY;
        }
        
        public virtual SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params)
        {
            SQLQueryResult result = this.driver.executeQuery(stmt, @params);
            return result;
        }
        
        public virtual SQLProcQuerySimpleResult executeCachedProc(ProcExecStmt stmt)
        {
            // Statements that format to the same string share one entry: calling the same
            // procedure twice with the same argument values yields one key, so the second call is
            // served from the cache.
            string query = SqlFormatter.getExecString(stmt);
            CachedProcQuery rset = this.cachedProcQueries.tryGet(query);
            SQLProcQuerySimpleResult result;
            // On a hit the cached rowset is wrapped as data and the wrapped driver is not called
            // at all.
            if (rset != null)
                result = SQLProcQuerySimpleResult.createData(rset.getRes());
            else
                result = this.execAndSave(query, stmt);
            return result;
        }
        
        /// <summary>
        /// Converts the full procedure result into the simple one. Connection errors and SQL errors
        /// pass through. Data must contain exactly one rowset: zero rowsets becomes a
        /// NoRowsetWithMetaData SQL error, and more than one becomes a ManyRowsetsWithMetaData
        /// error. Only the single-rowset case is cached, so after an error the next call runs the
        /// procedure again. Any other result kind is thrown through Err.errM.
        /// </summary>
        private SQLProcQuerySimpleResult execAndSave(string query, ProcExecStmt stmt)
        {
            SQLProcQueryResult res = this.driver.executeProc(stmt);
            SQLProcQuerySimpleResult result;
            if (res.isConnectionError())
                result = SQLProcQuerySimpleResult.createConnectionError();
            else
                if (res.isSqlError())
                result = SQLProcQuerySimpleResult.createSqlError(res.asSqlError());
            else
                if (res.isData())
            {
                SqlRowsetWithMetaArray rsets = res.asData();
                if (rsets.size() == 0)
                    result = SQLProcQuerySimpleResult.createSqlError(SqlErrorInfo.createNoRowsetWithMetaData());
                else
                    if (rsets.size() > 1)
                    result = SQLProcQuerySimpleResult.createSqlError(SqlErrorInfo.createManyRowsetsWithMetaData());
                else
                {
                    SqlRowsetWithMetadata rset = rsets.get(0);
                    // Stores the rowset under the query key before returning it, so the next
                    // executeCachedProc with the same string hits the cache.
                    this.cachedProcQueries = this.cachedProcQueries.put(CachedProcQuery.create(query, rset));
                    result = SQLProcQuerySimpleResult.createData(rset);
                }
            }
            else
                throw ocean.common.Err.errM(res);
            return result;
        }
        
        public virtual elmevio.odl.intf.types.server.SetServerResult setServer(elmevio.odl.intf.types.server.Server server)
        {
            elmevio.odl.intf.types.server.SetServerResult result = this.driver.setServer(server);
            return result;
        }
        
        public virtual elmevio.odl.intf.types.server.Server getServer()
        {
            elmevio.odl.intf.types.server.Server result = this.driver.getServer();
            return result;
        }
        
        public virtual SQLMultiQueryResult executeQueries(string[] sql)
        {
            SQLMultiQueryResult result = this.driver.executeQueries(sql);
            return result;
        }
        
        /// <summary>
        /// Runs the procedure directly, so its result is neither looked up in nor added to the
        /// cache.
        /// </summary>
        public virtual SQLProcQueryResult executeProc(ProcExecStmt stmt)
        {
            SQLProcQueryResult result = this.driver.executeProc(stmt);
            return result;
        }
        
        public virtual SQLMetadataQueryResult getQueryMetadata(string query)
        {
            SQLMetadataQueryResult result = this.driver.getQueryMetadata(query);
            return result;
        }
        
        public virtual bool hierarchySupport()
        {
            bool result = this.driver.hierarchySupport();
            return result;
        }
        
        /// <summary>
        /// Closes only the wrapped driver; the cached rowsets remain in this object.
        /// </summary>
        public virtual void close()
        {
            this.driver.close();
        }
    }
}
