// Stand-in for the Visual J# runtime (vjslib): javax.transaction.xa.XAResource, written from the project's callers.
namespace javax.transaction.xa
{
	public interface XAResource
	{
		void start(Xid xid, int flags);
		void end(Xid xid, int flags);
		int prepare(Xid xid);
		void commit(Xid xid, bool onePhase);
		void rollback(Xid xid);
		void forget(Xid xid);
		bool isSameRM(XAResource xares);
		int getTransactionTimeout();
		bool setTransactionTimeout(int seconds);
	}
}
