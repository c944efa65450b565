/*
 * Wraps one native OCI connection pool as a data source that hands out plain, proxy and aliased
 * connections drawn from it. The pool is created once, either in a credentialed constructor or
 * lazily by the first method that needs it, and is held in m_connection_pool, whose db_access is
 * passed to the driver with every later connect call. Every connection handed out, and the pool
 * connection itself, is recorded in m_lconnections until connectionClosed removes it or close
 * shuts them all. Pool settings live in the native layer: setters validate and push them there,
 * getters read them back live, and storePoolProperties caches a copy for getReference.
 */
using oracle.jdbc.dbaccess;
using oracle.jdbc.oci;
using oracle.jdbc.oci8;
using System;
using System.Runtime.CompilerServices;
using javax.naming;
using java.sql;

using Properties = java.util.Properties;
using Enumeration = java.util.Enumeration;
using Hashtable = java.util.Hashtable;
using OracleOCIConnection = oracle.jdbc.oci.OracleOCIConnection;

using SQLException = java.sql.SQLException;
using  oracle.jdbc.driver;
using java.util;

namespace oracle.jdbc.pool
{
    public class OracleOCIConnectionPool : OracleDataSource
    {
        /// <summary>
        /// The pool's own connection; its db_access is the pool handle sent as connpool_object, and
        /// it is also registered in m_lconnections, which is why close skips it in the loop and
        /// closes it last.
        /// </summary>
        public OracleOCIConnection m_connection_pool;
        // Value lost; no caller determines it.
        public static readonly System.String IS_CONNECTION_POOLING;

        /// <summary>
        /// Cached copies of the pool settings, filled only by storePoolProperties; getReference
        /// serializes these, while the public getters query the live pool instead.
        /// </summary>
        private int m_conn_min_limit;
        private int m_conn_max_limit;
        private int m_conn_increment;
        private int m_conn_active_size;
        private int m_conn_pool_size;
        private int m_conn_timeout;
        /// <summary>
        /// Keeps its "false" default until storePoolProperties overwrites it with the pool's
        /// reported value.
        /// </summary>
        private System.String m_conn_nowait = "false";
        /// <summary>
        /// Set to 1 only when the creating configuration carried transactions_distributed; any
        /// other value reads as disabled in isDistributedTransEnabled.
        /// </summary>
        private int m_is_transactions_distributed;

        // Value lost; no caller determines it.
        public static readonly System.String CONNPOOL_OBJECT;
        // Value lost; no caller determines it.
        public static readonly System.String CONNPOOL_LOGON_MODE;
        // Value lost; no caller determines it.
        public static readonly System.String CONNECTION_POOL;
        // Value lost; no caller determines it.
        public static readonly System.String CONNPOOL_CONNECTION;
        // Value lost; no caller determines it.
        public static readonly System.String CONNPOOL_PROXY_CONNECTION;
        // Value lost; no caller determines it.
        public static readonly System.String CONNPOOL_ALIASED_CONNECTION;
        // Value lost; no caller determines it.
        public static readonly System.String PROXY_USER_NAME;
        // Value lost; no caller determines it.
        public static readonly System.String PROXY_DISTINGUISHED_NAME;
        // Value lost; no caller determines it.
        public static readonly System.String PROXY_CERTIFICATE;
        // Value lost; no caller determines it.
        public static readonly System.String PROXY_ROLES;
        // Value lost; no caller determines it.
        public static readonly System.String PROXY_NUM_ROLES;
        // Value lost; no caller determines it.
        public static readonly System.String PROXY_PASSWORD;
        // Value lost; no caller determines it.
        public static readonly System.String PROXYTYPE;
        // Value lost; no caller determines it.
        public static readonly System.String PROXYTYPE_USER_NAME;
        // Value lost; no caller determines it.
        public static readonly System.String PROXYTYPE_DISTINGUISHED_NAME;
        // Value lost; no caller determines it.
        public static readonly System.String PROXYTYPE_CERTIFICATE;
        // Value lost; no caller determines it.
        public static readonly System.String CONNECTION_ID;

        // Value lost; no caller determines it.
        public static System.String CONNPOOL_MIN_LIMIT;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_MAX_LIMIT;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_INCREMENT;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_ACTIVE_SIZE;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_POOL_SIZE;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_TIMEOUT;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_NOWAIT;
        // Value lost; no caller determines it.
        public static System.String CONNPOOL_IS_POOLCREATED;
        // Value lost; no caller determines it.
        public static readonly System.String TRANSACTIONS_DISTRIBUTED;

        /// <summary>
        /// Used as a set, with each connection stored as both key and value, so connectionClosed
        /// can detect a connection this pool never issued or already released.
        /// </summary>
        private Hashtable m_lconnections;

        /// <summary>
        /// Guards against creating the pool twice; set before storePoolProperties runs so
        /// getPoolConfig does not call createConnectionPool again.
        /// </summary>
        bool m_poolCreated = false;
        private OracleDriver m_oracleDriver = new OracleDriver();

        /// <summary>
        /// Applied to each connection at hand-out time; changing it later does not reach
        /// connections already issued.
        /// </summary>
        public int m_stmtCacheSize;
        public bool m_stmtClearMetaData = false;

        /// <summary>
        /// Creates the pool immediately with the given settings, so a bad configuration or missing
        /// credentials fail here rather than on first use.
        /// </summary>
        public OracleOCIConnectionPool(System.String user, System.String password, System.String url, Properties poolConfig) //throws SQLException
        {
            // Initial capacity 10; the table grows as more connections are handed out.
            m_lconnections = new Hashtable(10);

            setDriverType("oci8");

            setURL(url);
            setUser(user);
            setPassword(password);
            createConnectionPool(poolConfig);
        }

        /// <summary>
        /// Same as the four-argument constructor but the pool starts with whatever defaults the
        /// native layer applies to an empty configuration.
        /// </summary>
        public OracleOCIConnectionPool(System.String user, System.String password, System.String url)     // throws SQLException
        {
            m_lconnections = new Hashtable(10);
            setDriverType("oci8");
            setURL(url);
            setUser(user);

            setPassword(password);
            createConnectionPool(null);
        }

        /// <summary>
        /// Defers pool creation: user and password must be set before the first getter or
        /// getConnection call, otherwise createConnectionPool throws error 106.
        /// </summary>
        public OracleOCIConnectionPool()  //throws SQLException
        {
            m_lconnections = new Hashtable(10);
            setDriverType("oci8");
        }

        /// <summary>
        /// Hands out a pooled connection for the data source's own credentials by delegating to the
        /// two-argument overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Connection getConnection()     // throws SQLException
        {
            if (!isPoolCreated())
                createConnectionPool(null);

            Connection conn = getConnection(m_user, m_password);
            return conn;
        }

        /// <summary>
        /// Each call opens a new logical connection on the shared pool by passing the pool handle
        /// through the driver's connect properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Connection getConnection(System.String username, System.String password)
        // throws SQLException
        {
            if (!isPoolCreated())
                createConnectionPool(null);

            Properties attrs = new Properties();

            // These keys tell the driver to open a connection within an existing pool rather than
            // a standalone session; connpool_object carries the pool handle.
            attrs.put("is_connection_pooling","true");
            attrs.put("user", username);
            attrs.put("password", password);

            attrs.put("connection_pool", "connpool_connection");
            attrs.put("connpool_object", (OCIDBAccess)this.m_connection_pool.db_access);

            OracleOCIConnection conn = (OracleOCIConnection)this.m_oracleDriver.connect(this.m_url, attrs);

            // Copies the pool's current statement-cache setting onto the new connection.
            conn.setStmtCacheSize(this.m_stmtCacheSize, this.m_stmtClearMetaData);

            // Registering the connection and linking it back to this pool lets close find it and
            // lets its own close report through connectionClosed.
            m_lconnections.put(conn, conn);
            conn.setConnectionPool(this);
            return conn;
        }

        /// <summary>
        /// Builds a naming Reference from the base data source properties plus the cached pool
        /// settings, so a factory can rebuild an equivalent pool.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Reference getReference()
        // throws NamingException
        {
            Reference res = new Reference(com.ms.vjsharp.lang.ObjectImpl.getClass(this).getName(),"oracle.jdbc.pool.OracleDataSourceFactory", null);

            addRefProperties(res);

            // Values come from the m_conn_* fields, so they reflect the last storePoolProperties
            // call rather than querying the pool.
            res.add(new StringRefAddr(CONNPOOL_MIN_LIMIT, System.Convert.ToString(m_conn_min_limit)));
            res.add(new StringRefAddr(CONNPOOL_MAX_LIMIT, System.Convert.ToString(m_conn_max_limit)));
            res.add(new StringRefAddr(CONNPOOL_INCREMENT, System.Convert.ToString(m_conn_increment)));
            res.add(new StringRefAddr(CONNPOOL_ACTIVE_SIZE, System.Convert.ToString(m_conn_active_size)));
            res.add(new StringRefAddr(CONNPOOL_POOL_SIZE, System.Convert.ToString(m_conn_pool_size)));
            res.add(new StringRefAddr(CONNPOOL_TIMEOUT, System.Convert.ToString(m_conn_timeout)));
            res.add(new StringRefAddr(CONNPOOL_NOWAIT, m_conn_nowait));
            res.add(new StringRefAddr(CONNPOOL_IS_POOLCREATED, isPoolCreated() ? "true" : "false"));
            res.add(new StringRefAddr("transactions_distributed", isDistributedTransEnabled() ? "true" : "false"));
            return res;
        }

        /// <summary>
        /// Opens a connection on behalf of a proxied identity; the caller's Properties object is
        /// modified in place and passed to the driver.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual OracleConnection getProxyConnection(System.String proxytype, Properties proxyparam)
        //throws SQLException
        {
            if (!isPoolCreated())
                createConnectionPool(null);

            // The proxy type picks which parameter becomes the "user" entry: proxytype_user_name
            // and proxytype_certificate read proxy_user_name, proxytype_distinguished_name reads
            // proxy_distinguished_name.
            if(proxytype=="proxytype_user_name")
            {
                proxyparam.put("user",proxyparam.getProperty("proxy_user_name"));
            }
            else if (proxytype=="proxytype_distinguished_name")
            {
                proxyparam.put("user",proxyparam.getProperty("proxy_distinguished_name"));
            }
            else if (proxytype=="proxytype_certificate")
            {
                // When proxy_user_name is absent the literal string "null" is stored rather than a
                // null value.
                proxyparam.put("user",proxyparam.getProperty("proxy_user_name") ?? "null");
            }
            else
            {
                // Any other proxy type string is rejected with error 107.
                DBError.throwSqlException(107, "null properties");
            }
            String[] proxyargsandroles;

            proxyparam.put("is_connection_pooling","true");

            proxyparam.put("proxytype", proxytype);
            // proxy_roles must hold a String array when present; its length becomes
            // proxy_num_roles, so three roles give 3 and no entry gives 0.
            if ((proxyargsandroles = (String[])proxyparam.get("proxy_roles"))!=null)
            {
                proxyparam.put("proxy_num_roles", new java.lang.Integer(proxyargsandroles.Length));
            }
            else
            {
                proxyparam.put("proxy_num_roles", new java.lang.Integer(0));
            }

            proxyparam.put("connection_pool", "connpool_proxy_connection");
            proxyparam.put("connpool_object", (OCIDBAccess)this.m_connection_pool.db_access);

            OracleOCIConnection conn = (OracleOCIConnection)this.m_oracleDriver.connect(this.m_url, proxyparam);

            conn.setStmtCacheSize(this.m_stmtCacheSize, this.m_stmtClearMetaData);

            m_lconnections.put(conn, conn);
            conn.setConnectionPool(this);
            return conn;
        }

        /// <summary>
        /// Opens a connection tied to an existing session identified by baseId, passed to the
        /// driver unchanged as connection_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual OracleConnection getAliasedConnection(sbyte[] baseId)
        //throws SQLException
        {
            if (!isPoolCreated())
                createConnectionPool(null);

            Properties attrs = new Properties();

            attrs.put("is_connection_pooling", "true");

            attrs.put("connection_id", (Object)baseId);

            attrs.put("connection_pool", "connpool_alias_connection");
            attrs.put("connpool_object", (OCIDBAccess)this.m_connection_pool.db_access);

            OracleOCIConnection conn = (OracleOCIConnection)this.m_oracleDriver.connect(this.m_url, attrs);

            conn.setStmtCacheSize(this.m_stmtCacheSize, this.m_stmtClearMetaData);

            m_lconnections.put(conn, conn);
            conn.setConnectionPool(this);
            return conn;
        }

        /// <summary>
        /// Does nothing if no pool exists; otherwise closes each issued connection, then the pool
        /// connection itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void close()  //throws SQLException
        {
            if (!isPoolCreated())
                return;
            Enumeration connections = m_lconnections.elements();
            OracleOCIConnection curr_connect;

            // close all connections in the cache List

            while (connections.hasMoreElements()) {
                curr_connect = (OracleOCIConnection)connections.nextElement();
                // The pool connection sits in the same table, so it is skipped here and closed
                // once after all dependent connections.
                if (curr_connect != null && curr_connect != m_connection_pool) {
                    curr_connect.close();
                }
            }  // while

            this.m_connection_pool.close();
        }

        /// <summary>
        /// Rejects a null configuration with error 106; before the pool exists the configuration
        /// becomes its creation settings, afterwards it is validated and pushed to the live pool,
        /// and either way the cached fields are refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setPoolConfig(Properties poolConfig)
        //throws SQLException
        {
            Properties poolprop = new Properties();
            if (poolConfig == null)
            {
                DBError.throwSqlException(106, "null properties");
            }
            if (!isPoolCreated())
            {
                createConnectionPool(poolConfig);
            }
            else
            {
                checkPoolConfig(poolConfig, poolprop);

                ((OCIDBAccess)this.m_connection_pool.db_access).setConnectionPoolInfo(poolprop, this.m_connection_pool);
            }
            this.storePoolProperties();
        }

        /// <summary>
        /// Validates a configuration and copies every property into poolprop, throwing error 106 on
        /// the first failed check.
        /// </summary>
        private void checkPoolConfig(Properties poolConfig, Properties poolprop)
        //throws SQLException
        {

            String transdist = (String)poolConfig.get("transactions_distributed");
            String nowait = (String)poolConfig.get(CONNPOOL_NOWAIT);
            // Fails when transactions_distributed or the nowait key is present with a value other
            // than "true" (case ignored), when min, max or increment is missing, or when any of
            // those three decodes below zero. Integer.decode also accepts hex, so "0x10" passes as
            // 16, while "-1" fails.
            if (((transdist != null) && (!String.Equals(transdist, "true", StringComparison.OrdinalIgnoreCase)))
                ||((nowait != null) && (!String.Equals(nowait, "true", StringComparison.OrdinalIgnoreCase)))
                ||(poolConfig.get(CONNPOOL_MIN_LIMIT) == null)
                ||(poolConfig.get(CONNPOOL_MAX_LIMIT) == null)
                ||(poolConfig.get(CONNPOOL_INCREMENT) == null)
                ||(java.lang.Integer.decode((String)poolConfig.get(CONNPOOL_MIN_LIMIT)).intValue() < 0)
                ||(java.lang.Integer.decode((String)poolConfig.get(CONNPOOL_MAX_LIMIT)).intValue() < 0)
                ||(java.lang.Integer.decode((String)poolConfig.get(CONNPOOL_INCREMENT)).intValue() < 0)
            ) {
                DBError.throwSqlException(106, "");
            }

            Enumeration ProEn = poolConfig.propertyNames();
            String curr;
            String currvalue;

            while (ProEn.hasMoreElements()) {
                curr = (String)ProEn.nextElement();
                currvalue = poolConfig.getProperty(curr);
                // The two flag keys are stored as "true" whatever case the caller used, since the
                // check above allows only that value; all other properties pass through unchanged.
                if (curr == "transactions_distributed" || curr == CONNPOOL_NOWAIT) {
                    poolprop.put(curr, "true");
                }
                else
                {
                    poolprop.put(curr, currvalue);
                }
            }
        }

        /// <summary>
        /// Refreshes the m_conn_* cache from the pool's reported settings; each numeric setting
        /// must be present and decodable or this throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void storePoolProperties() // throws SQLException
        {
            Properties prop = getPoolConfig();

            m_conn_min_limit = java.lang.Integer.decode(prop.getProperty(CONNPOOL_MIN_LIMIT)).intValue();
            m_conn_max_limit = java.lang.Integer.decode(prop.getProperty(CONNPOOL_MAX_LIMIT)).intValue();
            m_conn_increment = java.lang.Integer.decode(prop.getProperty(CONNPOOL_INCREMENT)).intValue();
            m_conn_active_size = java.lang.Integer.decode(prop.getProperty(CONNPOOL_ACTIVE_SIZE)).intValue();
            m_conn_pool_size = java.lang.Integer.decode(prop.getProperty(CONNPOOL_POOL_SIZE)).intValue();
            m_conn_timeout = java.lang.Integer.decode(prop.getProperty(CONNPOOL_TIMEOUT)).intValue();
            m_conn_nowait = prop.getProperty(CONNPOOL_NOWAIT);
        }

        /// <summary>
        /// Reads the settings from the native pool each time, creating the pool first if needed,
        /// and adds the created flag, which is therefore "true" whenever this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual Properties getPoolConfig()
        //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }
            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();

            prop.put(CONNPOOL_IS_POOLCREATED, isPoolCreated() ? "true" : "false");
            return prop;
        }

        /// <summary>
        /// Returns the live active size from the pool info, not the cached m_conn_active_size.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getActiveSize() //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }

            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();
            String value = prop.getProperty(CONNPOOL_ACTIVE_SIZE);

            int activeresult = java.lang.Integer.decode(value).intValue();
            return activeresult;
        }

        /// <summary>
        /// Like getActiveSize, reads the pool size freshly from the native pool info.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getPoolSize()
        //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }
            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();
            String value = prop.getProperty(CONNPOOL_POOL_SIZE);

            int poolresult = java.lang.Integer.decode(value).intValue();

            return poolresult;
        }

        /// <summary>
        /// Reads the timeout freshly from the pool and decodes it as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getTimeout()
        //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }

            Properties prop = ((OCIDBAccess)m_connection_pool.db_access).getConnectionPoolInfo();
            String value= prop.getProperty(CONNPOOL_TIMEOUT);
            int timeoutresult= java.lang.Integer.decode(value).intValue();
            return timeoutresult;
        }

        /// <summary>
        /// Returns the nowait setting as the pool reports it, as a string rather than a boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual System.String getNoWait()
        //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }

            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();
            return prop.getProperty(CONNPOOL_NOWAIT);
        }

        /// <summary>
        /// Reads the live minimum limit from the pool info.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getMinLimit() //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }

            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();
            String value = prop.getProperty(CONNPOOL_MIN_LIMIT);

            int intvalue = java.lang.Integer.decode(value).intValue();
            return intvalue;
        }

        /// <summary>
        /// Reads the live maximum limit from the pool info.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getMaxLimit()
        //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }
            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();
            String value = prop.getProperty(CONNPOOL_MAX_LIMIT);
            int intvalue = java.lang.Integer.decode(value).intValue();
            return intvalue;
        }

        /// <summary>
        /// Reads the live connection increment from the pool info.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getConnectionIncrement()
        //throws SQLException
        {
            if (!isPoolCreated())
            {
                createConnectionPool(null);
            }

            Properties prop = ((OCIDBAccess)this.m_connection_pool.db_access).getConnectionPoolInfo();
            String value = prop.getProperty(CONNPOOL_INCREMENT);

            int intvalue = java.lang.Integer.decode(value).intValue();
            return intvalue;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool isDistributedTransEnabled()
        {
            if (m_is_transactions_distributed == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Not synchronized itself; it is reached from the constructors or from synchronized
        /// methods. A second call after success returns at once.
        /// </summary>
        private void createConnectionPool(Properties poolConfig)
        //throws SQLException
        {
            // pool created, should be a no-op
            if (isPoolCreated())
                return;

            // no username or password specified, its a error condition
            if (m_user == null || m_password == null)
            {
                // throwSqlException raises, so the return is never reached; it only ends the
                // branch for the compiler.
                DBError.throwSqlException(106, " ");
                return;
            }

            Properties poolprop = new Properties();

            // A null configuration skips validation, leaving the native layer to use its own
            // defaults.
            if (poolConfig != null)
                checkPoolConfig(poolConfig, poolprop);

            poolprop.put("is_connection_pooling", "true");

            poolprop.put("user", this.m_user);
            poolprop.put("password", this.m_password);

            // Unlike the connpool_* kinds used for per-user connections, this kind asks the driver
            // to create the pool itself.
            poolprop.put("connection_pool", "connection_pool");

            // The URL is built from the other data source properties only when none was set
            // explicitly.
            if (getURL() == null)
                makeURL();

            m_connection_pool = (OracleOCIConnection)m_oracleDriver.connect(m_url, poolprop);

            // Must precede storePoolProperties: that call goes through getPoolConfig, which would
            // otherwise try to create the pool again.
            m_poolCreated = true;
            m_connection_pool.setConnectionPool(this);
            m_lconnections.put(m_connection_pool, m_connection_pool);

            this.storePoolProperties();
            // Distributed transactions are recorded only here at creation; a later setPoolConfig
            // does not change the flag.
            if ((poolConfig != null) && (poolConfig.getProperty("transactions_distributed") != null))
                m_is_transactions_distributed = 1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool isPoolCreated()
        {
            return m_poolCreated;
        }

        /// <summary>
        /// Called when an issued connection closes; a connection not in the table, such as one
        /// closed twice, raises error 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void connectionClosed(OracleOCIConnection conn)
        //throws SQLException
        {
            if (m_lconnections.remove(conn) == null)
                DBError.throwSqlException(1, "internal OracleOCIConnectionPool error");
        }

        /// <summary>
        /// Sets the cache size while leaving metadata clearing off.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setStmtCacheSize(int cacheSize)
        //throws SQLException
        {
            setStmtCacheSize (cacheSize, false);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setStmtCacheSize(int cacheSize, bool clearMetaData)
        //throws SQLException
        {
            // Negative sizes raise error 68; zero is allowed and disables caching per
            // isStmtCacheEnabled.
            if (cacheSize < 0) DBError.throwSqlException(68, null);
            m_stmtCacheSize = cacheSize;
            m_stmtClearMetaData = clearMetaData;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getStmtCacheSize()
        {
            return m_stmtCacheSize;
        }

        /// <summary>
        /// Enabled only for a cache size of at least 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool isStmtCacheEnabled()
        {
            if (m_stmtCacheSize > 0) return true;
            else return false;
        }
    }
}
