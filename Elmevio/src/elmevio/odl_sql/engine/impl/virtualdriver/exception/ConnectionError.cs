/*
 * Unchecked exception without data, thrown by the virtual driver when a query result reports a
 * connection error.
 */
using elmevio.odl_sql.sql.types;
using java.lang;

namespace elmevio.odl_sql.engine.impl.virtualdriver.exception
{    
    public class ConnectionError : RuntimeException
    {
        public ConnectionError()
        { }               
    }

}
