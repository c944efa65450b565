/*
 * Rebuilds an Oracle data source object from a naming Reference when it is looked up.
 * getObjectInstance picks the concrete type from the reference's class name and applies settings
 * specific to the connection cache or the OCI connection pool. It then copies the shared
 * connection properties, such as URL, user, password, server and port, from string address entries
 * onto the new object. For the OCI pool, pool settings are first collected into a Properties set
 * and handed over only at the end, after the shared properties are set.
 */
using System;
using com.ms.vjsharp.lang;
using java.util;

namespace oracle.jdbc.pool
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;javax/naming/spi/ObjectFactory;")]
	public class OracleDataSourceFactory : javax.naming.spi.ObjectFactory
	{
		
		/// <summary>
		/// Returns null for a class name it does not recognise. Throws if obj is not a Reference,
		/// if a present entry is not a StringRefAddr, or if a present limit, scheme or port value
		/// is not numeric, because parseInt then throws.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Exception;")]
		public virtual object getObjectInstance(object obj, javax.naming.Name name, javax.naming.Context nameCtx, Hashtable environment)
		{
			javax.naming.Reference reference = (javax.naming.Reference) obj;
			OracleDataSource dataSource = null;
			string className = reference.getClassName();
			// Created on every call, but filled and used only by the OCI connection pool branch.
			Properties poolConfig = new Properties();
			// Reused for every lookup; each assignment inside a condition overwrites it, so only
			// the latest match is read.
			javax.naming.StringRefAddr addr;
			// Class names must match exactly. Each branch creates an object that all later setters
			// reach through the OracleDataSource type.
			if (StringImpl.equals(className, (object) "oracle.jdbc.pool.OracleDataSource"))
			{
				dataSource = new OracleDataSource();
			}
			else if (StringImpl.equals(className, (object) "oracle.jdbc.pool.OracleConnectionPoolDataSource"))
			{
				dataSource = new OracleConnectionPoolDataSource();
			}
			else if (StringImpl.equals(className, (object) "oracle.jdbc.xa.client.OracleXADataSource"))
			{
				dataSource = new oracle.jdbc.xa.client.OracleXADataSource();
			}
			else if (StringImpl.equals(className, (object) "oracle.jdbc.pool.OracleConnectionCacheImpl"))
			{
				OracleConnectionCacheImpl cacheImpl = new OracleConnectionCacheImpl();
				dataSource = cacheImpl;
				// For example, a minLimit entry of "2" becomes setMinLimit(2). An absent entry
				// leaves its setter uncalled.
				if ((addr = (javax.naming.StringRefAddr) reference.get("minLimit")) != null)
				{
					cacheImpl.setMinLimit(java.lang.Integer.parseInt((string) addr.getContent()));
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("maxLimit")) != null)
				{
					cacheImpl.setMaxLimit(java.lang.Integer.parseInt((string) addr.getContent()));
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("cacheScheme")) != null)
				{
					cacheImpl.setCacheScheme(java.lang.Integer.parseInt((string) addr.getContent()));
				}
			}
			else if (StringImpl.equals(className, (object) "oracle.jdbc.pool.OracleOCIConnectionPool"))
			{
				dataSource = new OracleOCIConnectionPool();
				string minLimit = null;
				string maxLimit = null;
				string increment = null;
				string activeSize = null;
				string poolSize = null;
				string timeout = null;
				string noWait = null;
				string transactionsDistributed = null;
				// Pool values stay as strings here: they are gathered and copied into poolConfig
				// under the same keys, never parsed or checked.
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_MIN_LIMIT)) != null)
				{
					minLimit = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_MAX_LIMIT)) != null)
				{
					maxLimit = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_INCREMENT)) != null)
				{
					increment = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_ACTIVE_SIZE)) != null)
				{
					activeSize = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_POOL_SIZE)) != null)
				{
					poolSize = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_TIMEOUT)) != null)
				{
					timeout = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_NOWAIT)) != null)
				{
					noWait = (string) addr.getContent();
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("transactions_distributed")) != null)
				{
					transactionsDistributed = (string) addr.getContent();
				}
				if (minLimit != null) poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_MIN_LIMIT, (object) minLimit);
				if (maxLimit != null) poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_MAX_LIMIT, (object) maxLimit);
				if (increment != null) poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_INCREMENT, (object) increment);
				if (activeSize != null) poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_ACTIVE_SIZE, (object) activeSize);
				if (poolSize != null) poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_POOL_SIZE, (object) poolSize);
				if (timeout != null) poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_TIMEOUT, (object) timeout);
				// Unlike the six values above, nowait and transactions_distributed are stored only
				// when they equal "true" exactly. "TRUE", "false" or any other text leaves them
				// out of the set.
				if (noWait == "true")
				{
					poolConfig.put((object) OracleOCIConnectionPool.CONNPOOL_NOWAIT, (object) noWait);
				}
				if (transactionsDistributed == "true")
				{
					poolConfig.put((object) "transactions_distributed", (object) transactionsDistributed);
				}
			}
			else
			{
				// Returning null rather than throwing means an unknown class name simply yields no
				// object.
				return null;
			}

			if (dataSource != null)
			{
				if ((addr = (javax.naming.StringRefAddr) reference.get("url")) != null)
				{
					dataSource.setURL((string) addr.getContent());
				}
				// Because || stops at the first hit, the first key present wins and addr holds
				// that entry. For example, a reference with only "user" fails the first two
				// lookups and sets the user from the third.
				if ((addr = (javax.naming.StringRefAddr) reference.get("userName")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("u")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("user")) != null)
				{
					dataSource.setUser((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("passWord")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("password")) != null)
				{
					dataSource.setPassword((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("description")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("describe")) != null)
				{
					dataSource.setDescription((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("driverType")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("driver")) != null)
				{
					dataSource.setDriverType((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("serverName")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("host")) != null)
				{
					dataSource.setServerName((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("databaseName")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("sid")) != null)
				{
					dataSource.setDatabaseName((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("networkProtocol")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("protocol")) != null)
				{
					dataSource.setNetworkProtocol((string) addr.getContent());
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("portNumber")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("port")) != null)
				{
					// For example, a port entry of "1521" sets port number 1521. If both
					// portNumber and port exist, portNumber is used.
					string port = (string) addr.getContent();
					dataSource.setPortNumber(java.lang.Integer.parseInt(port));
				}
				if ((addr = (javax.naming.StringRefAddr) reference.get("tnsentryname")) != null
					|| (addr = (javax.naming.StringRefAddr) reference.get("tns")) != null)
				{
					dataSource.setTNSEntryName((string) addr.getContent());
				}
				// Checks the class name again because dataSource is typed as the base class. This
				// is the only case where poolConfig has been filled.
				if (StringImpl.equals(className, (object) "oracle.jdbc.pool.OracleOCIConnectionPool"))
				{
					string isPoolCreated = null;
					if ((addr = (javax.naming.StringRefAddr) reference.get(OracleOCIConnectionPool.CONNPOOL_IS_POOLCREATED)) != null)
					{
						isPoolCreated = (string) addr.getContent();
					}
					// The gathered pool settings are applied only when the pool-created flag
					// equals "true". Otherwise poolConfig is dropped and the pool keeps only the
					// shared properties.
					if (StringImpl.equals(isPoolCreated, (object) "true"))
					{
						((OracleOCIConnectionPool) dataSource).setPoolConfig(poolConfig);
					}
				}
			}
			return dataSource;
		}
		/// <summary>
		/// The factory has no fields, so one instance can serve any number of lookups.
		/// </summary>
		public OracleDataSourceFactory()
		{
		}
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override string ToString()
		{
			return (string) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// Calls ObjectImpl.clone first and discards its result, then returns the shallow copy
			// made by base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
