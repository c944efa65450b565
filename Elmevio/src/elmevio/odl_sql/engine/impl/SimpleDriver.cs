/*
 * Wraps the SQLDriver passed to the constructor and forwards three calls to it, adding no checks,
 * caching or state of its own.
 */
using com.ms.vjsharp.cor;
using elmevio.odl_sql.engine.impl.virtualdriver;
using elmevio.odl_sql.sql;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl
{
    /// <summary>
    /// Narrows a full SQLDriver down to the SimpleSQLDriver surface of query, batch and hierarchy
    /// support, forwarding each call unchanged.
    /// </summary>
    [JavaInterfaces("1;elmevio/odl_sql/engine/impl/virtualdriver/SimpleSQLDriver;")]
    public class SimpleDriver: SimpleSQLDriver
    {
        /// <summary>
        /// This class has no close method, so whoever built the driver keeps ownership and must
        /// close it.
        /// </summary>
        private readonly SQLDriver driver;
        
        /// <summary>
        /// No null check is made, so a null driver fails only at the first forwarded call.
        /// </summary>
        public SimpleDriver(SQLDriver driver)
        {
            this.driver = driver;
        }
        
        public virtual SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params)
        {
            SQLQueryResult result = this.driver.executeQuery(stmt, @params);
            return result;
        }
        
        public virtual bool hierarchySupport()
        {
            bool result = this.driver.hierarchySupport();
            return result;
        }
        
        /// <summary>
        /// The array reaches the driver as given, so how statements run and errors are reported
        /// depends on the wrapped driver.
        /// </summary>
        public virtual SQLMultiQueryResult executeQueries(string[] sql)
        {
            SQLMultiQueryResult result = this.driver.executeQueries(sql);
            return result;
        }
    }
}
