// Stand-in for the Visual J# runtime (vjslib): javax.transaction.xa.Xid, written from the project's callers.
namespace javax.transaction.xa
{
	public interface Xid
	{
		int getFormatId();
		sbyte[] getGlobalTransactionId();
		sbyte[] getBranchQualifier();
	}
}
