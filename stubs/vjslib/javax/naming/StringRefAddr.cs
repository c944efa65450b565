// Stand-in for the Visual J# runtime (vjslib): javax.naming.StringRefAddr, written from the project's callers.
namespace javax.naming
{
	public class StringRefAddr : RefAddr
	{
		private readonly string contents;

		public StringRefAddr(string addrType, string addr) : base(addrType) { contents = addr; }

		public override object getContent() { return contents; }
	}
}
