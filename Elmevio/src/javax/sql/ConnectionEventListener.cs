/*
 * Mirrors the JDBC javax.sql.ConnectionEventListener as a java.util.EventListener that is notified
 * when a pooled connection is closed or hits an error.
 */
using javax.sql;
using com.ms.vjsharp.cor;

namespace javax.sql
{
	[JavaInterface]
	[JavaInterfaces("1;java/util/EventListener;")]
	public interface ConnectionEventListener : java.util.EventListener
	{
		void connectionClosed(javax.sql.ConnectionEvent @event);
		void connectionErrorOccurred(javax.sql.ConnectionEvent @event);
	}
}
