// Stand-in for the Visual J# runtime (vjslib): javax.naming.RefAddr, written from the project's callers.
namespace javax.naming
{
	public abstract class RefAddr
	{
		protected string addrType;

		protected RefAddr(string addrType) { this.addrType = addrType; }

		public virtual string getType() { return addrType; }

		public abstract object getContent();

		public override string ToString() { return "Type: " + addrType + "\nContent: " + com.ms.vjsharp.lang.StringImpl.valueOf(getContent()) + "\n"; }
	}
}
